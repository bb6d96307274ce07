namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    partial class frmWelcomeScreen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWelcomeScreen));
            this.uiPanelMgr = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.uiPanelHeadband = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelHeadbandContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.pehWelcome = new Mitanor.Controls.Picture.PaseoEditionHeadband();
            this.uiPanelLinks = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelLinksContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.lblCheckForUpdate = new System.Windows.Forms.Label();
            this.lblCoolExtras = new System.Windows.Forms.Label();
            this.lblWebsite = new System.Windows.Forms.Label();
            this.lblHelpBrowser = new System.Windows.Forms.Label();
            this.lblTour = new System.Windows.Forms.Label();
            this.lnkCheckForUpdate = new System.Windows.Forms.LinkLabel();
            this.ilCubes = new System.Windows.Forms.ImageList(this.components);
            this.lnkCoolExtras = new System.Windows.Forms.LinkLabel();
            this.lnkWebsite = new System.Windows.Forms.LinkLabel();
            this.lnkHelpBrowser = new System.Windows.Forms.LinkLabel();
            this.lnkTour = new System.Windows.Forms.LinkLabel();
            this.uiPanelActions = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelActionsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.lnkSupervisionSample = new System.Windows.Forms.LinkLabel();
            this.ilActions = new System.Windows.Forms.ImageList(this.components);
            this.lnkPingMySitesSample = new System.Windows.Forms.LinkLabel();
            this.lnkDiskInformationSample = new System.Windows.Forms.LinkLabel();
            this.lnkScriptSamples = new System.Windows.Forms.LinkLabel();
            this.lnkNewScenario = new System.Windows.Forms.LinkLabel();
            this.lnkScenarioManager = new System.Windows.Forms.LinkLabel();
            this.chkShowAtStartup = new Janus.Windows.EditControls.UICheckBox();
            this.ilStars = new System.Windows.Forms.ImageList(this.components);
            this.ilPins = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
            this.uiBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelHeadband)).BeginInit();
            this.uiPanelHeadband.SuspendLayout();
            this.uiPanelHeadbandContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelLinks)).BeginInit();
            this.uiPanelLinks.SuspendLayout();
            this.uiPanelLinksContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelActions)).BeginInit();
            this.uiPanelActions.SuspendLayout();
            this.uiPanelActionsContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiBackground
            // 
            this.uiBackground.Controls.Add(this.chkShowAtStartup);
            this.uiBackground.Controls.Add(this.uiPanelActions);
            this.uiBackground.Controls.Add(this.uiPanelLinks);
            this.uiBackground.Controls.Add(this.uiPanelHeadband);
            this.uiBackground.Size = new System.Drawing.Size(642, 483);
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelLinks, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelActions, 0);
            this.uiBackground.Controls.SetChildIndex(this.chkShowAtStartup, 0);
            // 
            // uiButtonsPanel
            // 
            this.uiButtonsPanel.Location = new System.Drawing.Point(0, 444);
            this.uiButtonsPanel.Size = new System.Drawing.Size(642, 39);
            // 
            // uiPanelMgr
            // 
            this.uiPanelMgr.AllowPanelDrag = false;
            this.uiPanelMgr.AllowPanelDrop = false;
            this.uiPanelMgr.AllowPanelResize = false;
            this.uiPanelMgr.BackColorAutoHideStrip = System.Drawing.SystemColors.Window;
            this.uiPanelMgr.BackColorGradientAutoHideStrip = System.Drawing.Color.FromArgb(246, 245, 243);
            this.uiPanelMgr.ContainerControl = this.uiBackground;
            this.uiPanelMgr.DefaultPanelSettings.AutoHideButtonVisible = false;
            this.uiPanelMgr.DefaultPanelSettings.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.None;
            this.uiPanelMgr.DefaultPanelSettings.CaptionVisible = false;
            this.uiPanelMgr.DefaultPanelSettings.CloseButtonVisible = false;
            this.uiPanelMgr.DefaultPanelSettings.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Window;
            this.uiPanelHeadband.Id = new System.Guid("f525e8b9-a233-4e8d-9414-35e307aba7f6");
            this.uiPanelMgr.Panels.Add(this.uiPanelHeadband);
            this.uiPanelLinks.Id = new System.Guid("3e697552-da32-46fa-9832-39427e6d33a9");
            this.uiPanelMgr.Panels.Add(this.uiPanelLinks);
            this.uiPanelActions.Id = new System.Guid("3847606b-50e4-4b0e-9368-ec4b0ed8c465");
            this.uiPanelMgr.Panels.Add(this.uiPanelActions);
            // 
            // Design Time Panel Info
            // 
            this.uiPanelMgr.BeginPanelInfo();
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("f525e8b9-a233-4e8d-9414-35e307aba7f6"), Janus.Windows.UI.Dock.PanelDockStyle.Top, new System.Drawing.Size(636, 85), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("3847606b-50e4-4b0e-9368-ec4b0ed8c465"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(386, 353), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("3e697552-da32-46fa-9832-39427e6d33a9"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(250, 353), true);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("f525e8b9-a233-4e8d-9414-35e307aba7f6"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("3e697552-da32-46fa-9832-39427e6d33a9"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("3847606b-50e4-4b0e-9368-ec4b0ed8c465"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.EndPanelInfo();
            // 
            // uiPanelHeadband
            // 
            this.uiPanelHeadband.InnerContainer = this.uiPanelHeadbandContainer;
            this.uiPanelHeadband.Location = new System.Drawing.Point(3, 3);
            this.uiPanelHeadband.Name = "uiPanelHeadband";
            this.uiPanelHeadband.Size = new System.Drawing.Size(636, 85);
            this.uiPanelHeadband.TabIndex = 4;
            // 
            // uiPanelHeadbandContainer
            // 
            this.uiPanelHeadbandContainer.Controls.Add(this.pehWelcome);
            this.uiPanelHeadbandContainer.Location = new System.Drawing.Point(1, 1);
            this.uiPanelHeadbandContainer.Name = "uiPanelHeadbandContainer";
            this.uiPanelHeadbandContainer.Size = new System.Drawing.Size(634, 79);
            this.uiPanelHeadbandContainer.TabIndex = 0;
            // 
            // pehWelcome
            // 
            this.pehWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pehWelcome.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pehWelcome.Location = new System.Drawing.Point(0, 0);
            this.pehWelcome.Name = "pehWelcome";
            this.pehWelcome.Size = new System.Drawing.Size(634, 79);
            this.pehWelcome.TabIndex = 0;
            // 
            // uiPanelLinks
            // 
            this.uiPanelLinks.InnerContainer = this.uiPanelLinksContainer;
            this.uiPanelLinks.Location = new System.Drawing.Point(389, 88);
            this.uiPanelLinks.Name = "uiPanelLinks";
            this.uiPanelLinks.Size = new System.Drawing.Size(250, 353);
            this.uiPanelLinks.TabIndex = 4;
            // 
            // uiPanelLinksContainer
            // 
            this.uiPanelLinksContainer.Controls.Add(this.lblCheckForUpdate);
            this.uiPanelLinksContainer.Controls.Add(this.lblCoolExtras);
            this.uiPanelLinksContainer.Controls.Add(this.lblWebsite);
            this.uiPanelLinksContainer.Controls.Add(this.lblHelpBrowser);
            this.uiPanelLinksContainer.Controls.Add(this.lblTour);
            this.uiPanelLinksContainer.Controls.Add(this.lnkCheckForUpdate);
            this.uiPanelLinksContainer.Controls.Add(this.lnkCoolExtras);
            this.uiPanelLinksContainer.Controls.Add(this.lnkWebsite);
            this.uiPanelLinksContainer.Controls.Add(this.lnkHelpBrowser);
            this.uiPanelLinksContainer.Controls.Add(this.lnkTour);
            this.uiPanelLinksContainer.Location = new System.Drawing.Point(5, 1);
            this.uiPanelLinksContainer.Name = "uiPanelLinksContainer";
            this.uiPanelLinksContainer.Size = new System.Drawing.Size(244, 351);
            this.uiPanelLinksContainer.TabIndex = 0;
            // 
            // lblCheckForUpdate
            // 
            this.lblCheckForUpdate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCheckForUpdate.AutoSize = true;
            this.lblCheckForUpdate.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckForUpdate.Location = new System.Drawing.Point(15, 306);
            this.lblCheckForUpdate.Name = "lblCheckForUpdate";
            this.lblCheckForUpdate.Size = new System.Drawing.Size(148, 13);
            this.lblCheckForUpdate.TabIndex = 9;
            this.lblCheckForUpdate.Text = "<Get the latest version>";
            // 
            // lblCoolExtras
            // 
            this.lblCoolExtras.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCoolExtras.AutoSize = true;
            this.lblCoolExtras.BackColor = System.Drawing.Color.Transparent;
            this.lblCoolExtras.Location = new System.Drawing.Point(15, 244);
            this.lblCoolExtras.Name = "lblCoolExtras";
            this.lblCoolExtras.Size = new System.Drawing.Size(122, 13);
            this.lblCoolExtras.TabIndex = 7;
            this.lblCoolExtras.Text = "<Download scripts>";
            // 
            // lblWebsite
            // 
            this.lblWebsite.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWebsite.AutoSize = true;
            this.lblWebsite.BackColor = System.Drawing.Color.Transparent;
            this.lblWebsite.Location = new System.Drawing.Point(15, 182);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(171, 13);
            this.lblWebsite.TabIndex = 5;
            this.lblWebsite.Text = "<Get the latest information>";
            // 
            // lblHelpBrowser
            // 
            this.lblHelpBrowser.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblHelpBrowser.AutoSize = true;
            this.lblHelpBrowser.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpBrowser.Location = new System.Drawing.Point(15, 120);
            this.lblHelpBrowser.Name = "lblHelpBrowser";
            this.lblHelpBrowser.Size = new System.Drawing.Size(134, 13);
            this.lblHelpBrowser.TabIndex = 3;
            this.lblHelpBrowser.Text = "<Learn to use Paseo>";
            // 
            // lblTour
            // 
            this.lblTour.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTour.AutoSize = true;
            this.lblTour.BackColor = System.Drawing.Color.Transparent;
            this.lblTour.Location = new System.Drawing.Point(15, 58);
            this.lblTour.Name = "lblTour";
            this.lblTour.Size = new System.Drawing.Size(178, 13);
            this.lblTour.TabIndex = 1;
            this.lblTour.Text = "<Take a quick tour of Paseo>";
            // 
            // lnkCheckForUpdate
            // 
            this.lnkCheckForUpdate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lnkCheckForUpdate.BackColor = System.Drawing.Color.Transparent;
            this.lnkCheckForUpdate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkCheckForUpdate.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lnkCheckForUpdate.ImageKey = "Yellow";
            this.lnkCheckForUpdate.ImageList = this.ilCubes;
            this.lnkCheckForUpdate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkCheckForUpdate.LinkColor = System.Drawing.Color.Black;
            this.lnkCheckForUpdate.Location = new System.Drawing.Point(15, 276);
            this.lnkCheckForUpdate.Name = "lnkCheckForUpdate";
            this.lnkCheckForUpdate.Size = new System.Drawing.Size(180, 30);
            this.lnkCheckForUpdate.TabIndex = 8;
            this.lnkCheckForUpdate.TabStop = true;
            this.lnkCheckForUpdate.Text = "<Check for update>";
            this.lnkCheckForUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnkCheckForUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCheckForUpdate_LinkClicked);
            // 
            // ilCubes
            // 
            this.ilCubes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilCubes.ImageStream")));
            this.ilCubes.TransparentColor = System.Drawing.Color.Transparent;
            this.ilCubes.Images.SetKeyName(0, "Blue");
            this.ilCubes.Images.SetKeyName(1, "Green");
            this.ilCubes.Images.SetKeyName(2, "Purple");
            this.ilCubes.Images.SetKeyName(3, "Red");
            this.ilCubes.Images.SetKeyName(4, "Yellow");
            // 
            // lnkCoolExtras
            // 
            this.lnkCoolExtras.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lnkCoolExtras.BackColor = System.Drawing.Color.Transparent;
            this.lnkCoolExtras.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkCoolExtras.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lnkCoolExtras.ImageKey = "Green";
            this.lnkCoolExtras.ImageList = this.ilCubes;
            this.lnkCoolExtras.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkCoolExtras.LinkColor = System.Drawing.Color.Black;
            this.lnkCoolExtras.Location = new System.Drawing.Point(15, 214);
            this.lnkCoolExtras.Name = "lnkCoolExtras";
            this.lnkCoolExtras.Size = new System.Drawing.Size(196, 30);
            this.lnkCoolExtras.TabIndex = 6;
            this.lnkCoolExtras.TabStop = true;
            this.lnkCoolExtras.Text = "<Browse cool Extras>";
            this.lnkCoolExtras.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnkCoolExtras.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCoolExtras_LinkClicked);
            // 
            // lnkWebsite
            // 
            this.lnkWebsite.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lnkWebsite.BackColor = System.Drawing.Color.Transparent;
            this.lnkWebsite.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkWebsite.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lnkWebsite.ImageKey = "Purple";
            this.lnkWebsite.ImageList = this.ilCubes;
            this.lnkWebsite.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkWebsite.LinkColor = System.Drawing.Color.Black;
            this.lnkWebsite.Location = new System.Drawing.Point(15, 152);
            this.lnkWebsite.Name = "lnkWebsite";
            this.lnkWebsite.Size = new System.Drawing.Size(116, 30);
            this.lnkWebsite.TabIndex = 4;
            this.lnkWebsite.TabStop = true;
            this.lnkWebsite.Text = "<Website>";
            this.lnkWebsite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWebsite_LinkClicked);
            // 
            // lnkHelpBrowser
            // 
            this.lnkHelpBrowser.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lnkHelpBrowser.BackColor = System.Drawing.Color.Transparent;
            this.lnkHelpBrowser.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkHelpBrowser.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lnkHelpBrowser.ImageKey = "Red";
            this.lnkHelpBrowser.ImageList = this.ilCubes;
            this.lnkHelpBrowser.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkHelpBrowser.LinkColor = System.Drawing.Color.Black;
            this.lnkHelpBrowser.Location = new System.Drawing.Point(15, 90);
            this.lnkHelpBrowser.Name = "lnkHelpBrowser";
            this.lnkHelpBrowser.Size = new System.Drawing.Size(154, 30);
            this.lnkHelpBrowser.TabIndex = 2;
            this.lnkHelpBrowser.TabStop = true;
            this.lnkHelpBrowser.Text = "<Help Browser>";
            this.lnkHelpBrowser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnkHelpBrowser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHelpBrowser_LinkClicked);
            // 
            // lnkTour
            // 
            this.lnkTour.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lnkTour.BackColor = System.Drawing.Color.Transparent;
            this.lnkTour.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkTour.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lnkTour.ImageKey = "Blue";
            this.lnkTour.ImageList = this.ilCubes;
            this.lnkTour.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkTour.LinkColor = System.Drawing.Color.Black;
            this.lnkTour.Location = new System.Drawing.Point(15, 28);
            this.lnkTour.Name = "lnkTour";
            this.lnkTour.Size = new System.Drawing.Size(175, 30);
            this.lnkTour.TabIndex = 0;
            this.lnkTour.TabStop = true;
            this.lnkTour.Text = "<Tour of Features>";
            this.lnkTour.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnkTour.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTour_LinkClicked);
            // 
            // uiPanelActions
            // 
            this.uiPanelActions.InnerContainer = this.uiPanelActionsContainer;
            this.uiPanelActions.Location = new System.Drawing.Point(3, 88);
            this.uiPanelActions.Name = "uiPanelActions";
            this.uiPanelActions.Size = new System.Drawing.Size(386, 353);
            this.uiPanelActions.TabIndex = 4;
            // 
            // uiPanelActionsContainer
            // 
            this.uiPanelActionsContainer.Controls.Add(this.lnkSupervisionSample);
            this.uiPanelActionsContainer.Controls.Add(this.lnkPingMySitesSample);
            this.uiPanelActionsContainer.Controls.Add(this.lnkDiskInformationSample);
            this.uiPanelActionsContainer.Controls.Add(this.lnkScriptSamples);
            this.uiPanelActionsContainer.Controls.Add(this.lnkNewScenario);
            this.uiPanelActionsContainer.Controls.Add(this.lnkScenarioManager);
            this.uiPanelActionsContainer.Location = new System.Drawing.Point(1, 1);
            this.uiPanelActionsContainer.Name = "uiPanelActionsContainer";
            this.uiPanelActionsContainer.Size = new System.Drawing.Size(384, 351);
            this.uiPanelActionsContainer.TabIndex = 0;
            // 
            // lnkSupervisionSample
            // 
            this.lnkSupervisionSample.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lnkSupervisionSample.AutoSize = true;
            this.lnkSupervisionSample.BackColor = System.Drawing.Color.Transparent;
            this.lnkSupervisionSample.ImageList = this.ilActions;
            this.lnkSupervisionSample.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkSupervisionSample.LinkColor = System.Drawing.Color.Black;
            this.lnkSupervisionSample.Location = new System.Drawing.Point(115, 324);
            this.lnkSupervisionSample.Name = "lnkSupervisionSample";
            this.lnkSupervisionSample.Size = new System.Drawing.Size(152, 13);
            this.lnkSupervisionSample.TabIndex = 6;
            this.lnkSupervisionSample.TabStop = true;
            this.lnkSupervisionSample.Text = "< - Supervision Sample>";
            this.lnkSupervisionSample.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSupervision_LinkClicked);
            // 
            // ilActions
            // 
            this.ilActions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilActions.ImageStream")));
            this.ilActions.TransparentColor = System.Drawing.Color.Transparent;
            this.ilActions.Images.SetKeyName(0, "Blue");
            this.ilActions.Images.SetKeyName(1, "Green");
            this.ilActions.Images.SetKeyName(2, "Orange");
            this.ilActions.Images.SetKeyName(3, "Red");
            this.ilActions.Images.SetKeyName(4, "Yellow");
            this.ilActions.Images.SetKeyName(5, "Blank");
            this.ilActions.Images.SetKeyName(6, "Tools");
            // 
            // lnkPingMySitesSample
            // 
            this.lnkPingMySitesSample.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lnkPingMySitesSample.AutoSize = true;
            this.lnkPingMySitesSample.BackColor = System.Drawing.Color.Transparent;
            this.lnkPingMySitesSample.ImageList = this.ilActions;
            this.lnkPingMySitesSample.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkPingMySitesSample.LinkColor = System.Drawing.Color.Black;
            this.lnkPingMySitesSample.Location = new System.Drawing.Point(115, 303);
            this.lnkPingMySitesSample.Name = "lnkPingMySitesSample";
            this.lnkPingMySitesSample.Size = new System.Drawing.Size(161, 13);
            this.lnkPingMySitesSample.TabIndex = 5;
            this.lnkPingMySitesSample.TabStop = true;
            this.lnkPingMySitesSample.Text = "< - Ping My Sites Sample>";
            this.lnkPingMySitesSample.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPingMySitesSample_LinkClicked);
            // 
            // lnkDiskInformationSample
            // 
            this.lnkDiskInformationSample.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lnkDiskInformationSample.AutoSize = true;
            this.lnkDiskInformationSample.BackColor = System.Drawing.Color.Transparent;
            this.lnkDiskInformationSample.ImageList = this.ilActions;
            this.lnkDiskInformationSample.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkDiskInformationSample.LinkColor = System.Drawing.Color.Black;
            this.lnkDiskInformationSample.Location = new System.Drawing.Point(115, 282);
            this.lnkDiskInformationSample.Name = "lnkDiskInformationSample";
            this.lnkDiskInformationSample.Size = new System.Drawing.Size(181, 13);
            this.lnkDiskInformationSample.TabIndex = 4;
            this.lnkDiskInformationSample.TabStop = true;
            this.lnkDiskInformationSample.Text = "< - Disk Information Sample>";
            this.lnkDiskInformationSample.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDiskInformationSample_LinkClicked);
            // 
            // lnkScriptSamples
            // 
            this.lnkScriptSamples.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lnkScriptSamples.BackColor = System.Drawing.Color.Transparent;
            this.lnkScriptSamples.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkScriptSamples.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lnkScriptSamples.ImageKey = "Tools";
            this.lnkScriptSamples.ImageList = this.ilActions;
            this.lnkScriptSamples.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkScriptSamples.LinkColor = System.Drawing.Color.Black;
            this.lnkScriptSamples.Location = new System.Drawing.Point(25, 229);
            this.lnkScriptSamples.Name = "lnkScriptSamples";
            this.lnkScriptSamples.Size = new System.Drawing.Size(209, 70);
            this.lnkScriptSamples.TabIndex = 3;
            this.lnkScriptSamples.TabStop = true;
            this.lnkScriptSamples.Text = "<Script Samples>";
            this.lnkScriptSamples.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnkScriptSamples.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkScriptSamples_LinkClicked);
            // 
            // lnkNewScenario
            // 
            this.lnkNewScenario.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lnkNewScenario.BackColor = System.Drawing.Color.Transparent;
            this.lnkNewScenario.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkNewScenario.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lnkNewScenario.ImageKey = "Blank";
            this.lnkNewScenario.ImageList = this.ilActions;
            this.lnkNewScenario.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkNewScenario.LinkColor = System.Drawing.Color.Black;
            this.lnkNewScenario.Location = new System.Drawing.Point(25, 135);
            this.lnkNewScenario.Name = "lnkNewScenario";
            this.lnkNewScenario.Size = new System.Drawing.Size(252, 70);
            this.lnkNewScenario.TabIndex = 2;
            this.lnkNewScenario.TabStop = true;
            this.lnkNewScenario.Text = "<Create New Scenario>";
            this.lnkNewScenario.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnkNewScenario.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNewScenario_LinkClicked);
            // 
            // lnkScenarioManager
            // 
            this.lnkScenarioManager.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lnkScenarioManager.BackColor = System.Drawing.Color.Transparent;
            this.lnkScenarioManager.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkScenarioManager.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lnkScenarioManager.ImageKey = "Blue";
            this.lnkScenarioManager.ImageList = this.ilActions;
            this.lnkScenarioManager.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkScenarioManager.LinkColor = System.Drawing.Color.Black;
            this.lnkScenarioManager.Location = new System.Drawing.Point(25, 41);
            this.lnkScenarioManager.Name = "lnkScenarioManager";
            this.lnkScenarioManager.Size = new System.Drawing.Size(274, 70);
            this.lnkScenarioManager.TabIndex = 1;
            this.lnkScenarioManager.TabStop = true;
            this.lnkScenarioManager.Text = "<Open Scenario Manager>";
            this.lnkScenarioManager.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnkScenarioManager.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkScenarioManager_LinkClicked);
            // 
            // chkShowAtStartup
            // 
            this.chkShowAtStartup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowAtStartup.BackColor = System.Drawing.Color.Transparent;
            this.chkShowAtStartup.Location = new System.Drawing.Point(15, 458);
            this.chkShowAtStartup.Name = "chkShowAtStartup";
            this.chkShowAtStartup.Size = new System.Drawing.Size(340, 13);
            this.chkShowAtStartup.TabIndex = 3;
            this.chkShowAtStartup.Text = "<Show at startup>";
            this.chkShowAtStartup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // ilStars
            // 
            this.ilStars.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStars.ImageStream")));
            this.ilStars.TransparentColor = System.Drawing.Color.Transparent;
            this.ilStars.Images.SetKeyName(0, "Blue");
            this.ilStars.Images.SetKeyName(1, "Green");
            this.ilStars.Images.SetKeyName(2, "Purple");
            this.ilStars.Images.SetKeyName(3, "Red");
            this.ilStars.Images.SetKeyName(4, "Yellow");
            // 
            // ilPins
            // 
            this.ilPins.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilPins.ImageStream")));
            this.ilPins.TransparentColor = System.Drawing.Color.Transparent;
            this.ilPins.Images.SetKeyName(0, "Blue");
            this.ilPins.Images.SetKeyName(1, "Green");
            this.ilPins.Images.SetKeyName(2, "Purple");
            this.ilPins.Images.SetKeyName(3, "Red");
            this.ilPins.Images.SetKeyName(4, "Yellow");
            // 
            // frmWelcomeScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(642, 483);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(505, 200);
            this.Name = "frmWelcomeScreen";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmWelcomeScreen_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmWelcomeScreen_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
            this.uiBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelHeadband)).EndInit();
            this.uiPanelHeadband.ResumeLayout(false);
            this.uiPanelHeadbandContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelLinks)).EndInit();
            this.uiPanelLinks.ResumeLayout(false);
            this.uiPanelLinksContainer.ResumeLayout(false);
            this.uiPanelLinksContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelActions)).EndInit();
            this.uiPanelActions.ResumeLayout(false);
            this.uiPanelActionsContainer.ResumeLayout(false);
            this.uiPanelActionsContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Janus.Windows.UI.Dock.UIPanelManager uiPanelMgr;
        private Janus.Windows.UI.Dock.UIPanel uiPanelActions;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelActionsContainer;
        private Janus.Windows.UI.Dock.UIPanel uiPanelLinks;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelLinksContainer;
        private Janus.Windows.UI.Dock.UIPanel uiPanelHeadband;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelHeadbandContainer;
        private Mitanor.Controls.Picture.PaseoEditionHeadband pehWelcome;
        private Janus.Windows.EditControls.UICheckBox chkShowAtStartup;
        private System.Windows.Forms.LinkLabel lnkTour;
        private System.Windows.Forms.ImageList ilCubes;
        private System.Windows.Forms.LinkLabel lnkCheckForUpdate;
        private System.Windows.Forms.LinkLabel lnkCoolExtras;
        private System.Windows.Forms.LinkLabel lnkWebsite;
        private System.Windows.Forms.LinkLabel lnkHelpBrowser;
        private System.Windows.Forms.Label lblTour;
        private System.Windows.Forms.Label lblCheckForUpdate;
        private System.Windows.Forms.Label lblCoolExtras;
        private System.Windows.Forms.Label lblWebsite;
        private System.Windows.Forms.Label lblHelpBrowser;
        private System.Windows.Forms.ImageList ilStars;
        private System.Windows.Forms.ImageList ilPins;
        private System.Windows.Forms.LinkLabel lnkScenarioManager;
        private System.Windows.Forms.ImageList ilActions;
        private System.Windows.Forms.LinkLabel lnkScriptSamples;
        private System.Windows.Forms.LinkLabel lnkNewScenario;
        private System.Windows.Forms.LinkLabel lnkDiskInformationSample;
        private System.Windows.Forms.LinkLabel lnkPingMySitesSample;
        private System.Windows.Forms.LinkLabel lnkSupervisionSample;
    }
}
