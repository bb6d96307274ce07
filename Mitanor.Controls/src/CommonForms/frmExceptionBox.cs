/*
 * Shows a PaseoException in a dialog with a message area, a level icon, an expandable details area
 * and buttons to copy the text or toggle the details. Every constructor chains to the
 * four-argument one. That one builds the designer controls, sets up sizes and the resource
 * manager, stores the exception and optional command, applies the initial expanded or collapsed
 * state, then fills in the texts. Toggling goes through the DetailsDisplayed setter into
 * HideShowExceptionDetails, which swaps the size limits and carries the details panel height
 * across toggles in panelDetailsHeight. All visible labels come from the resource manager by
 * string key.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Controls.CommonForms
{
	internal class frmExceptionBox : System.Windows.Forms.Form
	{
		#region Membres

		/// <summary>
		/// Backing field for DetailsDisplayed; HideShowExceptionDetails reads it to pick the
		/// expanded or collapsed layout.
		/// </summary>
		private bool detailsDisplayed;
		/// <summary>
		/// Added to the collapsed height when expanding; refreshed each time the details are
		/// hidden.
		/// </summary>
		private int panelDetailsHeight;

		/// <summary>
		/// Set by the constructor; ExceptionLevel and LoadExceptionInformations dereference it
		/// without a null check.
		/// </summary>
		private PaseoException sysarelEx = null;
		/// <summary>
		/// Optional; when present, its XML serialization is appended to the details text.
		/// </summary>
		private PaseoCommand sysarelCmd = null;

		private PaseoRessourcesManager sysarelResMgr = null;

		/// <summary>
		/// Collapsed form size, 446 by 245, and the base for both size limits in
		/// HideShowExceptionDetails.
		/// </summary>
		private System.Drawing.Size minimalSize;

		private System.Windows.Forms.ImageList ilLevel;
		private Janus.Windows.EditControls.UIButton btnCopy;
		private Janus.Windows.EditControls.UIButton btnDetails;
		private System.Windows.Forms.RichTextBox rtbDetails;
		private Janus.Windows.GridEX.EditControls.EditBox rtbMessage;
		private Janus.Windows.UI.Dock.UIPanelManager uiPanelMgr;
		private Janus.Windows.UI.Dock.UIPanel uiPanelExceptionInfo;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelExceptionInfoContainer;
		private Janus.Windows.UI.Dock.UIPanel uiPanelButtons;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelButtonsContainer;
		private Janus.Windows.EditControls.UIButton btnAccept;
		private Janus.Windows.UI.Dock.UIPanel uiPanelExceptionDetails;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelExceptionDetailsContainer;
		private Janus.Windows.UI.StatusBar.UIStatusBar uiStatusBar1;
		private System.ComponentModel.IContainer components;

		#endregion

		/// <summary>
		/// Three docked panels with drag, drop and resize turned off: info and buttons stacked at
		/// the top, details at the bottom. The bracketed placeholder texts are replaced at runtime
		/// from resources. Because btnAccept has a DialogResult, clicking it closes the form when
		/// it is shown with ShowDialog.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExceptionBox));
			this.uiPanelMgr = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
			this.uiPanelExceptionInfo = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanelExceptionInfoContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.rtbMessage = new Janus.Windows.GridEX.EditControls.EditBox();
			this.ilLevel = new System.Windows.Forms.ImageList(this.components);
			this.uiPanelButtons = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanelButtonsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.btnCopy = new Janus.Windows.EditControls.UIButton();
			this.btnAccept = new Janus.Windows.EditControls.UIButton();
			this.btnDetails = new Janus.Windows.EditControls.UIButton();
			this.uiPanelExceptionDetails = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanelExceptionDetailsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.rtbDetails = new System.Windows.Forms.RichTextBox();
			this.uiStatusBar1 = new Janus.Windows.UI.StatusBar.UIStatusBar();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelExceptionInfo)).BeginInit();
			this.uiPanelExceptionInfo.SuspendLayout();
			this.uiPanelExceptionInfoContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelButtons)).BeginInit();
			this.uiPanelButtons.SuspendLayout();
			this.uiPanelButtonsContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelExceptionDetails)).BeginInit();
			this.uiPanelExceptionDetails.SuspendLayout();
			this.uiPanelExceptionDetailsContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiPanelMgr
			// 
			this.uiPanelMgr.AllowPanelDrag = false;
			this.uiPanelMgr.AllowPanelDrop = false;
			this.uiPanelMgr.AllowPanelResize = false;
			this.uiPanelMgr.BackColorGradientAutoHideStrip = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(245)), ((System.Byte)(243)));
			this.uiPanelMgr.BackColorSplitter = System.Drawing.SystemColors.Window;
			this.uiPanelMgr.ContainerControl = this;
			this.uiPanelMgr.SplitterSize = 2;
			this.uiPanelExceptionInfo.Id = new System.Guid("07add69f-174e-4d26-9532-a3df88a97bac");
			this.uiPanelMgr.Panels.Add(this.uiPanelExceptionInfo);
			this.uiPanelButtons.Id = new System.Guid("750a6cbc-9aa9-492b-b834-852b145f0427");
			this.uiPanelMgr.Panels.Add(this.uiPanelButtons);
			this.uiPanelExceptionDetails.Id = new System.Guid("7d53fff2-b344-4916-90fa-e7665cae5cd8");
			this.uiPanelMgr.Panels.Add(this.uiPanelExceptionDetails);
			this.uiPanelMgr.BeginPanelInfo();
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("07add69f-174e-4d26-9532-a3df88a97bac"), Janus.Windows.UI.Dock.PanelDockStyle.Top, new System.Drawing.Size(426, 165), true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("750a6cbc-9aa9-492b-b834-852b145f0427"), Janus.Windows.UI.Dock.PanelDockStyle.Top, new System.Drawing.Size(426, 32), true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("7d53fff2-b344-4916-90fa-e7665cae5cd8"), Janus.Windows.UI.Dock.PanelDockStyle.Bottom, new System.Drawing.Size(426, 194), true);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("07add69f-174e-4d26-9532-a3df88a97bac"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("750a6cbc-9aa9-492b-b834-852b145f0427"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("7d53fff2-b344-4916-90fa-e7665cae5cd8"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.EndPanelInfo();
			// 
			// uiPanelExceptionInfo
			// 
			this.uiPanelExceptionInfo.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelExceptionInfo.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelExceptionInfo.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelExceptionInfo.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
			this.uiPanelExceptionInfo.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelExceptionInfo.InnerContainer = this.uiPanelExceptionInfoContainer;
			this.uiPanelExceptionInfo.Location = new System.Drawing.Point(3, 3);
			this.uiPanelExceptionInfo.Name = "uiPanelExceptionInfo";
			this.uiPanelExceptionInfo.Size = new System.Drawing.Size(426, 165);
			this.uiPanelExceptionInfo.TabIndex = 0;
			this.uiPanelExceptionInfo.Text = "<Exception Informations>";
			// 
			// uiPanelExceptionInfoContainer
			// 
			this.uiPanelExceptionInfoContainer.Controls.Add(this.rtbMessage);
			this.uiPanelExceptionInfoContainer.Location = new System.Drawing.Point(0, 23);
			this.uiPanelExceptionInfoContainer.Name = "uiPanelExceptionInfoContainer";
			this.uiPanelExceptionInfoContainer.Size = new System.Drawing.Size(426, 140);
			this.uiPanelExceptionInfoContainer.TabIndex = 0;
			// 
			// rtbMessage
			// 
			this.rtbMessage.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.rtbMessage.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.rtbMessage.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
			this.rtbMessage.CausesValidation = false;
			this.rtbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbMessage.ImageIndex = 0;
			this.rtbMessage.ImageList = this.ilLevel;
			this.rtbMessage.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
			this.rtbMessage.Location = new System.Drawing.Point(0, 0);
			this.rtbMessage.Multiline = true;
			this.rtbMessage.Name = "rtbMessage";
			this.rtbMessage.ReadOnly = true;
			this.rtbMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.rtbMessage.Size = new System.Drawing.Size(426, 140);
			this.rtbMessage.TabIndex = 0;
			this.rtbMessage.TabStop = false;
			this.rtbMessage.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.rtbMessage.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// ilLevel
			// 
			this.ilLevel.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilLevel.ImageStream")));
			this.ilLevel.TransparentColor = System.Drawing.Color.Transparent;
			this.ilLevel.Images.SetKeyName(0, "Information");
			this.ilLevel.Images.SetKeyName(1, "Warning");
			this.ilLevel.Images.SetKeyName(2, "Error");
			// 
			// uiPanelButtons
			// 
			this.uiPanelButtons.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelButtons.BackColor = System.Drawing.Color.White;
			this.uiPanelButtons.BorderPanel = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelButtons.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelButtons.InnerContainer = this.uiPanelButtonsContainer;
			this.uiPanelButtons.InnerContainerFormatStyle.BackColor = System.Drawing.Color.White;
			this.uiPanelButtons.InnerContainerFormatStyle.BackColorGradient = System.Drawing.Color.Silver;
			this.uiPanelButtons.InnerContainerFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
			this.uiPanelButtons.Location = new System.Drawing.Point(3, 168);
			this.uiPanelButtons.Name = "uiPanelButtons";
			this.uiPanelButtons.Size = new System.Drawing.Size(426, 32);
			this.uiPanelButtons.TabIndex = 1;
			this.uiPanelButtons.Text = "Buttons";
			// 
			// uiPanelButtonsContainer
			// 
			this.uiPanelButtonsContainer.Controls.Add(this.btnCopy);
			this.uiPanelButtonsContainer.Controls.Add(this.btnAccept);
			this.uiPanelButtonsContainer.Controls.Add(this.btnDetails);
			this.uiPanelButtonsContainer.Location = new System.Drawing.Point(0, 0);
			this.uiPanelButtonsContainer.Name = "uiPanelButtonsContainer";
			this.uiPanelButtonsContainer.Size = new System.Drawing.Size(426, 30);
			this.uiPanelButtonsContainer.TabIndex = 0;
			// 
			// btnCopy
			// 
			this.btnCopy.HighlightActiveButton = false;
			this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
			this.btnCopy.Location = new System.Drawing.Point(96, 2);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(88, 28);
			this.btnCopy.TabIndex = 1;
			this.btnCopy.Text = "<Copy>";
			this.btnCopy.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// btnAccept
			// 
			this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAccept.HighlightActiveButton = false;
			this.btnAccept.Icon = ((System.Drawing.Icon)(resources.GetObject("btnAccept.Icon")));
			this.btnAccept.Location = new System.Drawing.Point(337, 2);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(88, 28);
			this.btnAccept.TabIndex = 2;
			this.btnAccept.Text = "<Valider>";
			this.btnAccept.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// btnDetails
			// 
			this.btnDetails.HighlightActiveButton = false;
			this.btnDetails.Image = ((System.Drawing.Image)(resources.GetObject("btnDetails.Image")));
			this.btnDetails.Location = new System.Drawing.Point(0, 2);
			this.btnDetails.Name = "btnDetails";
			this.btnDetails.Size = new System.Drawing.Size(88, 28);
			this.btnDetails.TabIndex = 0;
			this.btnDetails.Text = "<Details...>";
			this.btnDetails.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
			// 
			// uiPanelExceptionDetails
			// 
			this.uiPanelExceptionDetails.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelExceptionDetails.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelExceptionDetails.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelExceptionDetails.InnerContainer = this.uiPanelExceptionDetailsContainer;
			this.uiPanelExceptionDetails.Location = new System.Drawing.Point(3, 200);
			this.uiPanelExceptionDetails.Name = "uiPanelExceptionDetails";
			this.uiPanelExceptionDetails.Size = new System.Drawing.Size(426, 194);
			this.uiPanelExceptionDetails.TabIndex = 3;
			this.uiPanelExceptionDetails.Text = "<Exception Details>";
			// 
			// uiPanelExceptionDetailsContainer
			// 
			this.uiPanelExceptionDetailsContainer.Controls.Add(this.rtbDetails);
			this.uiPanelExceptionDetailsContainer.Location = new System.Drawing.Point(1, 23);
			this.uiPanelExceptionDetailsContainer.Name = "uiPanelExceptionDetailsContainer";
			this.uiPanelExceptionDetailsContainer.Size = new System.Drawing.Size(424, 170);
			this.uiPanelExceptionDetailsContainer.TabIndex = 0;
			// 
			// rtbDetails
			// 
			this.rtbDetails.BackColor = System.Drawing.SystemColors.Info;
			this.rtbDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtbDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbDetails.Location = new System.Drawing.Point(0, 0);
			this.rtbDetails.Name = "rtbDetails";
			this.rtbDetails.ReadOnly = true;
			this.rtbDetails.Size = new System.Drawing.Size(424, 170);
			this.rtbDetails.TabIndex = 0;
			this.rtbDetails.Text = "";
			// 
			// uiStatusBar1
			// 
			this.uiStatusBar1.Location = new System.Drawing.Point(0, 397);
			this.uiStatusBar1.Name = "uiStatusBar1";
			this.uiStatusBar1.PanelsBorderColor = System.Drawing.SystemColors.ControlDark;
			this.uiStatusBar1.Size = new System.Drawing.Size(432, 16);
			this.uiStatusBar1.TabIndex = 4;
			// 
			// frmExceptionBox
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(432, 413);
			this.Controls.Add(this.uiPanelExceptionDetails);
			this.Controls.Add(this.uiPanelButtons);
			this.Controls.Add(this.uiPanelExceptionInfo);
			this.Controls.Add(this.uiStatusBar1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(0, 45);
			this.Name = "frmExceptionBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "<ExceptionBox>";
			((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelExceptionInfo)).EndInit();
			this.uiPanelExceptionInfo.ResumeLayout(false);
			this.uiPanelExceptionInfoContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelButtons)).EndInit();
			this.uiPanelButtons.ResumeLayout(false);
			this.uiPanelButtonsContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelExceptionDetails)).EndInit();
			this.uiPanelExceptionDetails.ResumeLayout(false);
			this.uiPanelExceptionDetailsContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public frmExceptionBox(PaseoException ex) : this(ex, null)
		{
		}

		public frmExceptionBox(PaseoException ex, PaseoCommand cmd) : this(ex, cmd, null, false)
		{
		}

		public frmExceptionBox(PaseoException ex, PaseoCommand cmd, string title) : this(ex, cmd, title, false)
		{
		}

		/// <summary>
		/// displayDetails picks the initial state, and a null title falls back to the resource
		/// title.
		/// </summary>
		public frmExceptionBox(PaseoException ex, PaseoCommand cmd, string title, bool displayDetails)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must run before the DetailsDisplayed setter below, which reads minimalSize,
			// panelDetailsHeight and sysarelResMgr to size the form and label the button.
			InitializeProperties();
			sysarelCmd = cmd;
			sysarelEx = ex;
			this.DetailsDisplayed = displayDetails;
			InitializeText();
			// ex must not be null: its Level, number, message and trace are read here.
			LoadExceptionInformations();
			// Only null triggers the fallback; an empty title is used as given.
			if (title == null)
				this.Text = sysarelResMgr.GetRessource("Controls.ExceptionBox.Title");
			else
				Text = title;
		}

		public bool DetailsDisplayed
		{
			get
			{
				return detailsDisplayed;
			}
			// Every assignment reruns the layout, even if the value has not changed, so setting
			// false again re-saves the current panel height.
			set
			{
				detailsDisplayed = value;

				uiPanelExceptionDetails.Visible = value;
	
				HideShowExceptionDetails();
			}
		}

		public string ExceptionDetails
		{
			// The text as displayed, with the labels from LoadExceptionInformations, not the raw
			// exception fields.
			get
			{
				return rtbDetails.Text;
			}
		}

		public string ExceptionMessage
		{
			// Includes the formatted error-number line ahead of the exception message.
			get
			{
				return rtbMessage.Text;
			}
		}

		public int ExceptionLevel
		{
			// The same value LoadExceptionInformations uses as the icon index.
			get
			{
				return sysarelEx.Level;
			}
		}

		private void InitializeProperties()
		{
			sysarelResMgr = new PaseoRessourcesManager();

			// Captured before any collapse, so the first expansion restores the designed details
			// height, e.g. 194 + 245 = 439.
			panelDetailsHeight = uiPanelExceptionDetails.Height;
			// The designer shows these captions; they are hidden at runtime.
			uiPanelExceptionInfo.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
			uiPanelExceptionDetails.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
			minimalSize = new System.Drawing.Size(446, 245);
			MinimumSize = new Size(minimalSize.Width, minimalSize.Height);
		}

		private void InitializeText()
		{
			if (sysarelResMgr != null)
			{
				this.btnAccept.Text = sysarelResMgr.GetRessource("Controls.ExceptionBox.Accept");
				this.btnCopy.Text = sysarelResMgr.GetRessource("Controls.ExceptionBox.Copy");
				this.btnDetails.Text = sysarelResMgr.GetRessource("Controls.ExceptionBox.Details.Show");
			}
		}

		private void LoadExceptionInformations()
		{
			// Level is used directly as an image index: 0 Information, 1 Warning, 2 Error.
			this.rtbMessage.ImageIndex = sysarelEx.Level;
			// The resource text is a format string that takes the error number as its argument.
			this.rtbMessage.Text = String.Format(sysarelResMgr.GetRessource("Controls.ExceptionBox.ExceptionNumber"),sysarelEx.PaseoErrorNumber) + "\r\n";
			this.rtbMessage.Text = rtbMessage.Text + sysarelEx.Message;

			// Each section is a resource format string filled with one exception field; sections
			// are separated by blank lines.
			this.rtbDetails.Text = String.Format(sysarelResMgr.GetRessource("Controls.ExceptionBox.SystemMessage"),sysarelEx.DetailedMessage) + "\n\n";
			rtbDetails.Text = rtbDetails.Text + String.Format(sysarelResMgr.GetRessource("Controls.ExceptionBox.Source"),sysarelEx.Source) + "\n\n";
			rtbDetails.Text = rtbDetails.Text + sysarelResMgr.GetRessource("Controls.ExceptionBox.StackTrace") + "\n" + sysarelEx.StackTrace + "\n\n";
	
			if (sysarelCmd != null)
				rtbDetails.Text = rtbDetails.Text + String.Format(sysarelResMgr.GetRessource("Controls.ExceptionBox.SysarelCommand"),SerializationTools.ObjectToXml(sysarelCmd));

		}

		private void HideShowExceptionDetails()
		{
			if (detailsDisplayed)
			{
				// A zero maximum size lifts the limit, so the expanded form can be resized freely.
				this.MaximumSize	= new Size(0,0);
				// The expanded form is never less than 245 + 100 = 345 pixels high.
				this.MinimumSize	= new Size(minimalSize.Width,minimalSize.Height + 100);
				this.Height			= panelDetailsHeight + minimalSize.Height;
				btnDetails.Text		= sysarelResMgr.GetRessource("Controls.ExceptionBox.Details.Hide");
			}
			else
			{
				// While collapsed, the height is pinned to 245, so the user can only widen the
				// form, up to the primary screen's working area.
				this.MaximumSize	= new Size(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width, minimalSize.Height);
				this.MinimumSize	= new Size(minimalSize.Width, minimalSize.Height);
				// Saved each time the details are hidden, so the next expansion uses this height.
				panelDetailsHeight	= uiPanelExceptionDetails.Height;
				// Collapsed height, e.g. 245, whatever the details height was.
				this.Height			= minimalSize.Height;
				btnDetails.Text		= sysarelResMgr.GetRessource("Controls.ExceptionBox.Details.Show");
			}
		}

		#region EvènementComposants

		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			// Passing true keeps the copied text on the clipboard after the application exits.
			System.Windows.Forms.Clipboard.SetDataObject(rtbMessage.Text + "\r\n" + rtbDetails.Text,true);
		}

		private void btnDetails_Click(object sender, System.EventArgs e)
		{
			// Flips the state; the setter does all the resizing and relabels the button.
			DetailsDisplayed = !DetailsDisplayed;
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container holds the panel manager and image list; the controls
			// themselves are disposed through base.Dispose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
