/*
 * Provides a small button that, when clicked, opens a dialog chosen by CommonDialogType (open
 * file, save file, folder, network computer or table) and keeps what the user picked. A click runs
 * OnClick, which calls DoClick. DoClick turns the configured title and filter keys into text
 * through the shared resource manager and shows the dialog. On OK it writes the choice into the
 * read-only Selected* properties and then raises SelectedNamesChanged. The table selector is built
 * from the Scenario passed to UpdateScenarioCommand, so that must be set before a SelectTable
 * click. A companion designer hides the inherited appearance properties and the result properties
 * from the property grid.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;

using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.Controls.Buttons
{
	/// <summary>
	/// PaseoEllipsisButton.
	/// </summary>
	[Designer(typeof(Mitanor.Controls.Buttons.PaseoEllipsisButtonDesigner))]
	[ToolboxBitmap(typeof(Janus.Windows.EditControls.UIButton))]
	public class PaseoEllipsisButton : Janus.Windows.EditControls.UIButton, ICommandUser
	{
		/// <summary>
		/// Created by InitializeComponent and released in Dispose.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private CommonDialogSelection commonDialogType;
		/// <summary>
		/// Holds resource keys, not filter text; DoClick looks up each key and joins the results.
		/// </summary>
		private string[] dialogFilters;
		private string initialDirectory;
		private string commonDialogTitleRessourceKey;
		private bool commonDialogMultiselect;
		/// <summary>
		/// The result fields below change only when a dialog returns OK, so a cancelled dialog
		/// leaves the previous selection in place.
		/// </summary>
		private string selectedComputerIP;
		private string selectedComputerName;
		private string selectedName;
		private string[] selectedNames;
		private bool showOnlyFileName;
		/// <summary>
		/// Used by the CommonDialogType setter and by DoClick, so it must exist before either runs.
		/// </summary>
		private PaseoRessourcesManager resMgr;
		private MelnoRen.PaseoObjects.Scenario scenario;

		// Evenements
	
		public event SelectedNamesChanged SelectedNamesChanged;
		[Category("PaseoEllipsisButton Parameters"), Description("Specifies the common dialog to use.")]
		public CommonDialogSelection CommonDialogType
		{
			get
			{
				return this.commonDialogType;
			}
			set
			{
				this.commonDialogType = value;
				// The tooltip key is built from the enum name; for example, SaveFile looks up
				// "Controls.EllipsisButton.SaveFile".
				ToolTipText = resMgr.GetRessource(String.Format ("Controls.EllipsisButton.{0}", value.ToString()));
			}
		}
		/// <summary>
		/// Only the OpenFile and SaveFile dialogs use these keys; the other dialog types ignore
		/// them.
		/// </summary>
		[Category("PaseoEllipsisButton Parameters"), Description("Specifies the common dialog filter ressurce key for localization.")]
		public string[] DialogFilters
		{
			get
			{
				return this.dialogFilters;
			}
			set
			{
				this.dialogFilters = value;
			}
		}
		[Category("PaseoEllipsisButton Parameters"), Description("Specifies the common dialog initial directory.")]
		public string InitialDirectory
		{
			get
			{
				return this.initialDirectory;
			}
			set
			{
				this.initialDirectory = value;
			}
		}
		[Category("PaseoEllipsisButton Parameters"), Description("Specifies the common dialog name displayed on the title bar.")]
		public string CommonDialogTitleRessourceKey
		{
			get
			{
				return this.commonDialogTitleRessourceKey;
			}
			set
			{
				this.commonDialogTitleRessourceKey = value;
			}
		}
		[Category("PaseoEllipsisButton Parameters"), Description("Specifies the common dialog possibility to choose more than one file.")]
		public bool CommonDialogMultiselect
		{
			get
			{
				return this.commonDialogMultiselect;
			}
			set
			{
				this.commonDialogMultiselect = value;
			}
		}
		/// <summary>
		/// This and the following Selected* properties have no setters; only DoClick assigns them.
		/// </summary>
		[Category("PaseoEllipsisButton Parameters"), Description("Obtains the IP address of computer selected in common dialogs.")]
		public string SelectedComputerIP
		{
			get
			{
				return this.selectedComputerIP;
			}
		}
		[Category("PaseoEllipsisButton Parameters"), Description("Obtains the name of computer selected in common dialogs.")]
		public string SelectedComputerName
		{
			get
			{
				return this.selectedComputerName;
			}
		}
		[Category("PaseoEllipsisButton Parameters"), Description("Obtains the name of item selected in common dialogs.")]
		public string SelectedName
		{
			get
			{
				return this.selectedName;
			}
		}
		[Category("PaseoEllipsisButton Parameters"), Description("Obtains the name(s) of item(s) selected in common dialogs.")]
		public string[] SelectedNames
		{
			get
			{
				return this.selectedNames;
			}
		}
		/// <summary>
		/// Applies only to a single-selection OpenFile; multiselect, save and folder results always
		/// keep full paths.
		/// </summary>
		[Category("PaseoEllipsisButton Parameters"), Description("Specifies the common dialog file name display mode (Full path or file name only).")]
		public bool ShowOnlyFileName
		{
			get
			{
				return this.showOnlyFileName;
			}
			set
			{
				this.showOnlyFileName = value;
			}
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		public PaseoEllipsisButton()
		{
			InitializeComponent();

			ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Standard; 
			Size = new System.Drawing.Size(20, 20);
			// Assigns the field, not the property, because the property setter calls resMgr, which
			// is created only further down.
			commonDialogType = CommonDialogSelection.OpenFile;
			HighlightActiveButton = false;
			// Routes every click to DoClick.
			this.Click += new EventHandler(this.OnClick);

			resMgr = new PaseoRessourcesManager();

			// Default of a single filter key, used until DialogFilters is set.
			this.dialogFilters = new string [] { "ScenarioDesigner.Filter.All" };
		}
		/// <summary>
		/// Public, so callers can open the configured dialog without a real click.
		/// </summary>
		public void DoClick()
		{
			string title = string.Empty;

			// Without a key, the OpenFile title stays empty; the save and folder cases look the
			// key up again with no such check.
			if (this.commonDialogTitleRessourceKey != null)
				title = resMgr.GetRessource(this.commonDialogTitleRessourceKey);
			// Filled only by whichever file case runs, since a single case executes per call.
			System.Collections.Generic.List<string> fileFilter = new System.Collections.Generic.List<string>();

			switch (commonDialogType)
			{
				#region Common Dialogs

				case CommonDialogSelection.OpenFile :
					OpenFileDialog openFileDialog = new OpenFileDialog();
					// Lets the user type the name of a file that does not exist yet, as long as
					// its folder exists.
					openFileDialog.CheckFileExists = false;
					openFileDialog.CheckPathExists = true;
					openFileDialog.Title = title;
					openFileDialog.InitialDirectory = this.initialDirectory;
					openFileDialog.Multiselect = this.commonDialogMultiselect;
					foreach (string filter in this.dialogFilters)
					{
						fileFilter.Add(resMgr.GetRessource(filter));
					}
					// The looked-up texts are joined with "|"; for example, two keys whose
					// resources are R1 and R2 give the filter "R1|R2".
					openFileDialog.Filter = string.Join("|", fileFilter.ToArray());

					if (openFileDialog.ShowDialog() == DialogResult.OK)
					{
						if (this.commonDialogMultiselect)
						{
							// Full paths go into selectedNames, and selectedName is left unchanged
							// in this mode.
							selectedNames = openFileDialog.FileNames;
							if (SelectedNamesChanged != null)
								SelectedNamesChanged(this, new PaseoEllipsisButtonEventArgs(this.selectedNames));
						}
						else
						{
							// For example, C:\data\a.xml is stored as a.xml when ShowOnlyFileName
							// is true.
							if (showOnlyFileName)
								selectedName = System.IO.Path.GetFileName(openFileDialog.FileName);
							else
								selectedName = openFileDialog.FileName;
							if (SelectedNamesChanged != null)
								SelectedNamesChanged(this, new PaseoEllipsisButtonEventArgs(this.selectedName));
						}
					}
					break;
				case CommonDialogSelection.SaveFile :
					SaveFileDialog saveFileDialog = new SaveFileDialog();
					title = resMgr.GetRessource(this.commonDialogTitleRessourceKey);
					saveFileDialog.Title = title;
					saveFileDialog.InitialDirectory = this.initialDirectory;
					foreach (string filter in this.dialogFilters)
					{
						fileFilter.Add(resMgr.GetRessource(filter));
					}
					saveFileDialog.Filter = string.Join("|", fileFilter.ToArray());
					if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						selectedName = saveFileDialog.FileName;
						if (SelectedNamesChanged != null)
							SelectedNamesChanged(this, new PaseoEllipsisButtonEventArgs(this.selectedName));
					}
					break;
				case CommonDialogSelection.SelectDirectory :
					FolderBrowserDialog directoryBrowserDialog = new FolderBrowserDialog();
					title = resMgr.GetRessource(this.commonDialogTitleRessourceKey);
					directoryBrowserDialog.Description = title;
					directoryBrowserDialog.ShowNewFolderButton = true;
					// Opens the browser with the initial directory already selected.
					directoryBrowserDialog.SelectedPath = this.initialDirectory;
					if (directoryBrowserDialog.ShowDialog() == DialogResult.OK)
					{
						selectedName = directoryBrowserDialog.SelectedPath;
						if (SelectedNamesChanged != null)
							SelectedNamesChanged(this, new PaseoEllipsisButtonEventArgs(this.selectedName));
					}
					break;
				case CommonDialogSelection.NetworkBrowser :
					// Only PaseoException is caught and shown in the exception box; any other
					// exception reaches the caller.
					try
					{
						CommonForms.frmNetworkBrowser networkBrowser = new Mitanor.Controls.CommonForms.frmNetworkBrowser();
						DialogResult result = networkBrowser.ShowDialog();
						if (result == DialogResult.OK)
						{
							this.selectedComputerIP = networkBrowser.SelectedComputerIP;
							this.selectedComputerName = networkBrowser.SelectedComputerName;
							// The event carries the computer name; the IP address is read from
							// SelectedComputerIP.
							if (SelectedNamesChanged != null)
								SelectedNamesChanged(this, new PaseoEllipsisButtonEventArgs(this.selectedComputerName));
						}
					}
					catch (MelnoRen.Exceptions.PaseoException exp)
					{
						Mitanor.Controls.CommonForms.ExceptionBox.Show(exp);
					}
					break;
				#endregion
				#region Select Table
				case CommonDialogSelection.SelectTable :
					// The selector is built from whatever scenario was last stored, and it is
					// shown with this button as its owner.
					CommonForms.frmTableSelector frm = new Mitanor.Controls.CommonForms.frmTableSelector(scenario);
					if (frm.ShowDialog(this) == DialogResult.OK)
					{
						// Keeps only the table's name, not the table object.
						selectedName = frm.SelectedTable.Name;
						if (SelectedNamesChanged != null)
							SelectedNamesChanged(this, new PaseoEllipsisButtonEventArgs(this.selectedName));
					}
					break;
				#endregion
			}
		}
		/// <summary>
		/// OnClick management.
		/// </summary>
		private void OnClick(object sender, System.EventArgs e)
		{
			DoClick();
		}
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on explicit disposal; the base class is disposed
			// in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur de composants
		/// <summary>
		/// Méthode requise pour la gestion du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region ICommandUser Membres

		/// <summary>
		/// Renames and deletes have no effect on this button.
		/// </summary>
		public void ApplyRename(PaseoElement element, string oldName, string newName)
		{
		}

		public void ApplyDelete(PaseoElement element, string elementToDelete)
		{
		}

		/// <summary>
		/// Always reports false, so the button never claims to reference an element.
		/// </summary>
		public bool Contains(PaseoElement element, string elementToFind)
		{
			return false;
		}

		public void UpdateScenarioCommand(MelnoRen.PaseoObjects.Scenario scenario)
		{
			// Stored for the SelectTable dialog, which passes it to the table selector.
			this.scenario = scenario;
		}

		public MelnoRen.PaseoObjects.Scenario GetScenarioCommand()
		{
			return this.scenario;
		}

		#endregion

		#region IHasChanged Membres

		/// <summary>
		/// Accepts the handler and does nothing with it.
		/// </summary>
		public void HookHasChangedEvent(EventHandler e)
		{
		}

		#endregion
	}
	public class PaseoEllipsisButtonDesigner : ControlDesigner
	{
		public PaseoEllipsisButtonDesigner():base()
		{
		}
		/// <summary>
		/// Removing these names from the dictionary hides them in the designer's property grid,
		/// including Text and the read-only result properties.
		/// </summary>
		protected override void PostFilterProperties (System.Collections.IDictionary Properties)
		{
			Properties.Remove("ButtonStyle");
			Properties.Remove("BackgroundImage");
			Properties.Remove("DisabledImageIndex");
			Properties.Remove("FlatBorderColor");
			Properties.Remove("HotImageIndex");
			Properties.Remove("Icon");
			Properties.Remove("Image");
			Properties.Remove("ImageHorizontalAlignment");
			Properties.Remove("ImageList");
			Properties.Remove("ImageIndex");
			Properties.Remove("ImageSize");
			Properties.Remove("ImageVerticalAlignment");
			Properties.Remove("PressedImageIndex");
			Properties.Remove("Text");
			Properties.Remove("TextHorizontalAlignment");
			Properties.Remove("TextVerticalAlignment");
			Properties.Remove("SelectedComputerIP");
			Properties.Remove("SelectedComputerName");
			Properties.Remove("SelectedName");
			Properties.Remove("SelectedNames");
		}
	}
}
