/*
 * Static helpers for Windows Forms and Janus controls: conversions between booleans, Janus
 * tri-state values, localized yes/no text and hex colour codes; combo items with icons; XML
 * reading and writing of a DefLinkManager; and saving and restoring a frmLayoutBase form's size,
 * position, window state and panel layout for the connected profile. LoadLayout and SaveLayout
 * build the same "<prefix>.<profile ID>.xml" path in the preferences folder, so a layout is found
 * again only with the same prefix and profile. Most file operations catch every exception, write
 * its message to the console and return null or carry on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;
using Janus.Windows.EditControls;
using Janus.Windows.ButtonBar;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.SettingsObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.Controls.Picture;
using System.Collections;
using Mitanor.Controls.CommonForms;
using System.IO;
using System.Xml.Serialization;
using Mitanor.Controls.AddFlow;
using System.Text;
using System.Xml;


namespace Mitanor.Controls.Toolbox
{
	public class ControlTools
	{
		#region Constants
		public const char DEFAULT_PASSWORD_CHAR	= '*';
		public static readonly Color PaseoLightGreen = Color.FromArgb(192,255,192);
		public const string MNEMONIC			= "&";
		#endregion
		#region Constructors and destructors
		/// <summary>
		/// Private so the class is used only through its static members.
		/// </summary>
		private ControlTools()
		{
		}
		#endregion
		#region Methods
		/// <summary>
		/// Every existing colon is removed before " :" is appended, so "Name:" and "Name" both give
		/// "Name :"; a null label throws.
		/// </summary>
		public static string AddColon(string label)
		{
			return string.Format("{0} :", label.Replace(":", string.Empty));
		}
		/// <summary>
		/// Only True gives true; False and any other InheritableBoolean value give false.
		/// </summary>
		public static bool ConvertToBoolean(Janus.Windows.UI.InheritableBoolean ib)
		{
			if(ib == Janus.Windows.UI.InheritableBoolean.True)
				return true;
			else
				return false;
		}
		/// <summary>
		/// The reverse mapping never produces an inherited value, only True or False.
		/// </summary>
		public static Janus.Windows.UI.InheritableBoolean ConvertToInheritableBoolean(bool boolean)
		{
			if(boolean == false)
				return Janus.Windows.UI.InheritableBoolean.False;
			else
				return Janus.Windows.UI.InheritableBoolean.True;
		}
		public static string ConvertToYesNo(bool boolean)
		{
			// A new resource manager is created on each call; the result is the localized text
			// under the yes or no key.
			PaseoRessourcesManager resMgr = new PaseoRessourcesManager();
			string key = boolean?"Common.Info.Yes":"Common.Info.No";
			return resMgr.GetRessource(key);
		}
		public static bool ConvertToTrueFalse(string data)
		{
			PaseoRessourcesManager resMgr = new PaseoRessourcesManager();
			// Both localized strings and the input are lowered, so the match ignores case; the
			// localized no and any unrecognised text both return false, so only the localized yes
			// gives true.
			string trueString = resMgr.GetRessource("Common.Info.Yes").ToLower();
			string falseString = resMgr.GetRessource("Common.Info.No").ToLower();
			if(data.ToLower() == trueString) return true;
			if(data.ToLower() == falseString) return false;
			return false;
		}
		/// <summary>
		/// Convertit un code hexadécimal d'une couleur en objet Color
		/// </summary>
		/// <param name="hexString"></param>
		/// <returns></returns>
		public static System.Drawing.Color ConvertHexaColor(string hexString)
		{
			// Falls back to white unless the string is "#" plus exactly six characters; e.g.
			// "#FF8000" splits into "FF", "80", "00", giving R=255, G=128, B=0, while non-hex
			// characters at the right length make int.Parse throw.
			System.Drawing.Color color = Color.White;
			int R = 0, G = 0, B = 0;
			if(hexString.StartsWith("#") && hexString.Length == 7)
			{
				R = ConvertHexaToInteger(hexString.Substring(1,2));
				G = ConvertHexaToInteger(hexString.Substring(3,2));
				B = ConvertHexaToInteger(hexString.Substring(5,2));
				color = Color.FromArgb(R,G,B);
			}
			return color;
		}
		public static int ConvertHexaToInteger(string hexNumber)
		{
			// HexNumber style accepts no "0x" prefix; "FF" gives 255.
			return int.Parse(hexNumber,System.Globalization.NumberStyles.HexNumber);
		}
		public static UIComboBoxItem[] CreateVariableComboBoxItemList(VariableCollection vc)
	
		{
			// Each item shows the variable's SurroundedName, carries the Variable itself as its
			// value, and takes a gallery icon keyed by the runtime type name of v.Type, a dot, and
			// v.Type's text.
			System.Collections.Generic.List<UIComboBoxItem> list = new System.Collections.Generic.List<UIComboBoxItem>();
			foreach (Variable v in vc)
			{
				UIComboBoxItem itm = new UIComboBoxItem(v.SurroundedName, v);
				itm.Image = IconsToolbox.LoadImageFromGallery(string.Format("{0}.{1}",v.Type.GetType().Name,v.Type.ToString()));
				list.Add(itm);
			}
			return list.ToArray();
		}
		/// <summary>
		/// Deserializes an XML representation of a LinkDef manager
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public static DefLinkManager DeserializeDefLinkManager(string fileName)
		{
			// Returns null both when the file is absent and when reading or deserializing fails;
			// the file is read with the system default encoding, the same one
			// SerializeDefLinkManager writes with.
			try
			{
				FileInfo fi = new FileInfo(fileName);
				if(fi.Exists)
				{
					XmlSerializer x = new XmlSerializer(typeof(DefLinkManager));
					StreamReader fos = new StreamReader(fileName, System.Text.Encoding.Default);
					object obj = x.Deserialize(fos);
					fos.Close();
					return (DefLinkManager)obj;
				}
				else return null;
			}
			catch(Exception eX)
			{
				Console.WriteLine(eX.Message);
				return null;
			}
		}
		/// <summary>
		/// Returns an image colorized with the given color
		/// </summary>
		/// <param name="color"></param>
		/// <param name="side"></param>
		/// <returns></returns>
		public static System.Drawing.Image GetColorizedImage(System.Drawing.Color color, int side)
		{
			// Builds a square swatch whose one-pixel outer border is black and every inner pixel
			// the given colour; e.g. side 4 leaves a 2x2 coloured centre. Because width and height
			// are equal, passing i and j as x and y still reaches every pixel.
			Bitmap bmp = new Bitmap(side,side);
			for(int i = 0; i < bmp.Height; i ++)
			{
				for(int j = 0; j < bmp.Width; j ++)
				{
					if( i == 0 || j == 0 || i == bmp.Height - 1 || j == bmp.Width - 1)
					{
						bmp.SetPixel(i,j,Color.Black);
					}
					else bmp.SetPixel(i,j,color);
				}
			}
			return bmp;
		}
		public static Color GetLogLevelColor(LogMessageLevel level)
		{
			switch(level)
			{
				case LogMessageLevel.Error:
					return Color.Orange;
					
				case LogMessageLevel.Information:
					return Color.Green;

				case LogMessageLevel.DebugOnly:
					return Color.DarkGray;

				// Warning falls through to the default window text colour. LogMessageLevel has
				// no Exception or FatalError level (Error is its highest).
				case LogMessageLevel.Warning:
					break;

			}

			// Reached for Warning and any level without its own case above.
			return SystemColors.WindowText;
		}
	
		public static Variable GetVariableFromItem(System.Windows.Forms.ListViewItem itm)
		{
			// A null Tag returns null; a Tag of another type throws InvalidCastException.
			return (Variable)itm.Tag;
		}
		public static void LoadLayout(frmLayoutBase form, Profile connectedProfile)
		{
			// Uses the form's own LayoutFilePrefix to choose the layout file.
			LoadLayout(form, connectedProfile, form.LayoutFilePrefix);
		}
		/// <summary>
		/// Charge un fichier setting d'un formulaire dérivé de frmLayoutBase
		/// </summary>
		public static void LoadLayout(frmLayoutBase form, Profile connectedProfile, string layoutFilePrefix)
		{
			// Size, location and window state are restored from the entry stored under the form's
			// Name; with no entry only DefaultWindowsState is applied and size and location stay
			// as they are.
			Preferences prefs = connectedProfile.GetPreferences();
			FormLayout fl = prefs.GetFormLayout(form.Name);
			if(fl != null)
			{
				form.Size = new System.Drawing.Size(fl.Size.Width, fl.Size.Height);
				form.Location = new System.Drawing.Point(fl.Location.X, fl.Location.Y);
				form.WindowState = fl.WindowState;
			}
			else form.WindowState = form.DefaultWindowsState;
			// Chargement du fichier layout
			string validFileName = string.Format("{0}.{1}.xml",layoutFilePrefix, connectedProfile.ID);
			// Same path that SaveLayout writes for this prefix and profile.
			string validToolbarLayoutFilePath = Path.Combine(Preferences.GetPreferencesFolderPath(), validFileName);
			if (System.IO.File.Exists(validToolbarLayoutFilePath))
			{

				FileStream fs = null;
				try
				{
					// Layout stays suspended while the panel layout is added and made current; the
					// finally block resumes it whether or not loading failed.
					form.SuspendLayout();
					fs = new FileStream(validToolbarLayoutFilePath, FileMode.Open);
					UIPanelLayout l = UIPanelLayout.FromStream(fs);
					form.uiPanelMgr.Layouts.Add(l);
					form.uiPanelMgr.CurrentLayout = l;					
					fs.Close();
				}
				catch(Exception eX)
				{
					Console.WriteLine(eX.Message);
					if(fs != null) fs.Close();
				}
				finally
				{
					form.ResumeLayout();
				}
			}
			// Called whether or not a layout file existed or loaded.
			form.UpdateAllToggleCommands();
		}

		public static void SaveLayout(frmLayoutBase form, Profile connectedProfile)
		{
			SaveLayout(form, connectedProfile, form.LayoutFilePrefix);
		}
		public static void SaveLayout(frmLayoutBase form, Profile connectedProfile, string layoutFilePrefix)
		{
			Preferences prefs = connectedProfile.GetPreferences();
			FormLayout fl = prefs.GetFormLayout(form.Name);
			// Any previous entry for this form name is removed first so the new one replaces it.
			if(fl != null) prefs.FormLayouts.Remove(fl);
			fl = new FormLayout(form);
			// A minimized form gets no entry, so its old entry is gone too and the next LoadLayout
			// falls back to DefaultWindowsState.
			if(fl.WindowState == FormWindowState.Normal || fl.WindowState == FormWindowState.Maximized)
				prefs.FormLayouts.Add(fl);
			// Preferences are written before, and outside the try block of, the panel layout save.
			SerializationTools.SerializePreferences(prefs, connectedProfile.GetPreferencesFilePath());

			string validFileName = string.Format("{0}.{1}.xml",layoutFilePrefix, connectedProfile.ID);
			string validToolbarLayoutFilePath = Path.Combine(Preferences.GetPreferencesFolderPath(), validFileName);
			FileStream fs			= null;
			try
			{
				// FileMode.Create overwrites any earlier layout file for this prefix and profile;
				// the layout is tagged with the form's CurrentLayoutKey before it is saved.
				fs					= new FileStream(validToolbarLayoutFilePath, FileMode.Create);
				UIPanelLayout l		= form.uiPanelMgr.GetLayout();
				l.Key				= form.CurrentLayoutKey;
				l.Save(fs);
				fs.Flush();
				fs.Close();
			}
			catch(Exception eX)
			{
				Console.WriteLine(eX.Message);
				if(fs != null) fs.Close();
			}
			finally
			{
				// Pending window messages are processed after both a successful and a failed save.
				Application.DoEvents();
			}
		}
		public static void SerializeDefLinkManager(DefLinkManager dlm, string outputFilePath)
		{
			System.IO.Stream output = null;
			try
			{
				// RemoveSystemDefLinks runs on the caller's own manager instance before writing;
				// the file is overwritten with indented XML in the system default encoding.
				dlm.RemoveSystemDefLinks();
				XmlSerializer x		= new XmlSerializer(typeof(DefLinkManager));
				output				= new FileStream(outputFilePath, FileMode.Create);
				XmlTextWriter xtw	= new XmlTextWriter(output, System.Text.Encoding.Default);
				xtw.Formatting		= Formatting.Indented;
				x.Serialize(xtw, dlm);
				xtw.Close();
				output.Close();
			}
			catch(Exception eX)
			{
				Console.WriteLine(eX.Message);
				Console.WriteLine(eX.StackTrace);
				// Wrapped in its own try because output is still null when the failure came before
				// the stream was opened.
				try{output.Close();}catch{}
			}

		}
		public static UICommand MakeSeparator() 
		{
			// Each call returns a new separator command keyed "Separator" with empty text.
			return new UICommand("Separator", string.Empty, CommandType.Separator); 
		} 
		/// <summary>
		/// Return a boolean telling if the node has a given child node
		/// </summary>
		/// <param name="parentNode"></param>
		/// <param name="child"></param>
		/// <returns></returns>
		public static bool NodeHasChild(TreeNode parentNode, TreeNode child)
		{
			// Depth-first search through all descendants, not only direct children, comparing with
			// Equals and returning as soon as a match is found at any level.
			bool bRetval = false;
			foreach(TreeNode node in parentNode.Nodes)
			{
				if(node.Equals(child)) return true;
				bRetval				= NodeHasChild(node, child);
				if(bRetval) break;
			}
			return bRetval;
		}
		public static void AutoSizeControl(Control c, int leftMargin)
		{
			Graphics g = c.CreateGraphics();
			// Width becomes left margin plus measured text width plus left padding; e.g. margin
			// 10, text 80 px and padding 3 give 93.
			int width = (int)g.MeasureString(c.Text, c.Font).ToSize().Width;
			c.Width = leftMargin + width + c.Padding.Left;
		}
		public static void PopulateCommandManagerToolTipText(UICommandManager commandBarMgr)
		{
			// Each command's text, with every "&" removed, becomes its tooltip; commands with null
			// or empty text keep their tooltip, and a failure on one command is written to the
			// console and the loop moves on.
			foreach(UICommand cmd in commandBarMgr.Commands)
			{
				try
				{
					if(cmd.Text != null && cmd.Text != string.Empty)
					{
						// Add the tooltip text
						cmd.ToolTipText = cmd.Text.Replace(ControlTools.MNEMONIC, "");
					}
				}
				catch(Exception eX)
				{
					Console.WriteLine(eX.Message);
				}
			}
		}
		public static string RemoveChevrons(string text)
		{
			// Removes every "<" and ">" anywhere in the text, not only a surrounding pair.
			return text.Replace("<", "").Replace(">", "");
		}
		public static string RemoveMnemonic(string text)
		{
			// Removes every "&", including each one of a doubled "&&".
			return text.Replace(MNEMONIC, "");
		}
		public static void SortAlphabetically(ButtonBarGroup group)
		{
			// Boucle de sélection
			ArrayList lEnabled		= new ArrayList();
			// Enabled items are sorted by Text; disabled items keep their original order and are
			// passed second to MergeArrayLists.
			ArrayList lDisabled		= new ArrayList();
			foreach(ButtonBarItem item in group.Items)
			{
				if(item.Enabled)lEnabled.Add(item);
				else lDisabled.Add(item);
			}
			// Bubble sort with culture-sensitive CompareTo: after pass i the last i+1 entries are
			// final; e.g. B,C,A becomes B,A,C then A,B,C.
			for(int i=0;i<lEnabled.Count;i++)
			{
				for(int j=0; j<lEnabled.Count-1-i;j++)
				{
					ButtonBarItem item1			= (ButtonBarItem)lEnabled[j];
					ButtonBarItem item2			= (ButtonBarItem)lEnabled[j+1];
					if(item1.Text.CompareTo(item2.Text) > 0)
					{
						lEnabled[j]				= item2;
						lEnabled[j+1]			= item1;
					}
				}
			}
			ArrayList list			= GenericTools.MergeArrayLists(lEnabled, lDisabled);
			// The group is emptied and refilled from the merged list.
			group.Items.Clear();
			foreach(object o in list)
			{
				ButtonBarItem item		= (ButtonBarItem)o;
				group.Items.Add(item);
			}
		}

		public static void UpdateSmallFlow(PaseoSmallFlow smallFlow, Image addFlowImage, Color backColor, Size clientSize, Point scrollPosition, float zoomFactor)
		{
			// Nothing changes while the small flow reports IsUpdating. If setting the image,
			// display rectangle or zoom throws, the preview is blanked, its selection rectangle
			// painted in the back colour and the control disabled.
			if(!smallFlow.IsUpdating)
			{
				smallFlow.SelectionRectangleColor = Color.Black;
				smallFlow.Enabled = true;
				smallFlow.BackColor = backColor;
				smallFlow.PageViewSize = clientSize;
				try
				{
					smallFlow.Image = addFlowImage;
					smallFlow.SetDisplayRect(scrollPosition);
					smallFlow.ZoomFactor = zoomFactor;
				}
				catch
				{
					smallFlow.Image = null;
					smallFlow.SelectionRectangleColor = smallFlow.BackColor;
					smallFlow.Enabled = false;
				}
			}
		}

		#endregion
	}
}
