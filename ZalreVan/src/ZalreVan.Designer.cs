namespace ZalreVan
{
    partial class ZalreVan
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Janus.Windows.UI.Dock.UIPanelManager uiPanelManager1;
        private Janus.Windows.UI.Dock.UIPanel uiPanelProcess;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelProcessContainer;
        private Janus.Windows.UI.Dock.UIPanel uiPanelProperties;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelPropertiesContainer;
        private System.Windows.Forms.TreeView tvServices;
        private System.Windows.Forms.ImageList ilControlsButtons;
        private System.Windows.Forms.ImageList ilServicesIcons;
        private System.Windows.Forms.TabControl tcProcess;
        private System.Windows.Forms.TabPage tpServices;
        private System.Windows.Forms.TabPage tpApplications;
        private Janus.Windows.UI.StatusBar.UIStatusBar sbInfo;
        private System.Windows.Forms.ImageList ilSmallServicesIcons;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpInformations;
        private System.Windows.Forms.TabPage tpParameters;
        private System.Windows.Forms.NotifyIcon trayIcon;
        private System.Windows.Forms.TreeView tvApplications;
        private Janus.Windows.EditControls.UIButton btnSaveParameters;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandMgr;
        private Janus.Windows.UI.CommandBars.UICommand mnuFile;
        private Janus.Windows.UI.CommandBars.UICommand mnuServices;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UICommandBar uiCommandBar1;
        private Janus.Windows.UI.CommandBars.UICommand mnuConfigure1;
        private Janus.Windows.UI.CommandBars.UICommand mnuConfigure;
        private Janus.Windows.UI.CommandBars.UICommand mnuFile1;
        private Janus.Windows.UI.CommandBars.UICommand mnuServices1;
        private Janus.Windows.UI.CommandBars.UICommand mnuRefresh;
        private Janus.Windows.UI.CommandBars.UICommand mnuRefresh1;
        private Janus.Windows.UI.CommandBars.UICommand mnuRefresh2;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIContextMenu cmTrayIconMenu;
        private System.Windows.Forms.ImageList ilMenus;
        private Janus.Windows.UI.CommandBars.UICommand mnuExit1;
        private Janus.Windows.UI.CommandBars.UICommand mnuExit;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                trayIcon.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZalreVan));
            Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanel1 = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            this.uiPanelManager1 = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.uiPanelProcess = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelProcessContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.tcProcess = new System.Windows.Forms.TabControl();
            this.tpServices = new System.Windows.Forms.TabPage();
            this.tvServices = new System.Windows.Forms.TreeView();
            this.ilControlsButtons = new System.Windows.Forms.ImageList(this.components);
            this.tpApplications = new System.Windows.Forms.TabPage();
            this.tvApplications = new System.Windows.Forms.TreeView();
            this.ilMenus = new System.Windows.Forms.ImageList(this.components);
            this.uiPanelProperties = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelPropertiesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.tcInfo = new System.Windows.Forms.TabControl();
            this.tpInformations = new System.Windows.Forms.TabPage();
            this.tpParameters = new System.Windows.Forms.TabPage();
            this.ilSmallServicesIcons = new System.Windows.Forms.ImageList(this.components);
            this.ilServicesIcons = new System.Windows.Forms.ImageList(this.components);
            this.sbInfo = new Janus.Windows.UI.StatusBar.UIStatusBar();
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.uiCommandMgr = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiCommandBar1 = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.mnuFile1 = new Janus.Windows.UI.CommandBars.UICommand("mnuFile");
            this.mnuServices1 = new Janus.Windows.UI.CommandBars.UICommand("mnuServices");
            this.mnuFile = new Janus.Windows.UI.CommandBars.UICommand("mnuFile");
            this.mnuExit1 = new Janus.Windows.UI.CommandBars.UICommand("mnuExit");
            this.mnuServices = new Janus.Windows.UI.CommandBars.UICommand("mnuServices");
            this.mnuConfigure1 = new Janus.Windows.UI.CommandBars.UICommand("mnuConfigure");
            this.mnuRefresh1 = new Janus.Windows.UI.CommandBars.UICommand("mnuRefresh");
            this.mnuConfigure = new Janus.Windows.UI.CommandBars.UICommand("mnuConfigure");
            this.mnuExit = new Janus.Windows.UI.CommandBars.UICommand("mnuExit");
            this.mnuRefresh = new Janus.Windows.UI.CommandBars.UICommand("mnuRefresh");
            this.cmTrayIconMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.mnuRefresh2 = new Janus.Windows.UI.CommandBars.UICommand("mnuRefresh");
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelProcess)).BeginInit();
            this.uiPanelProcess.SuspendLayout();
            this.uiPanelProcessContainer.SuspendLayout();
            this.tcProcess.SuspendLayout();
            this.tpServices.SuspendLayout();
            this.tpApplications.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelProperties)).BeginInit();
            this.uiPanelProperties.SuspendLayout();
            this.uiPanelPropertiesContainer.SuspendLayout();
            this.tcInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmTrayIconMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.TopRebar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPanelManager1
            // 
            this.uiPanelManager1.BackColorGradientAutoHideStrip = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(245)))), ((int)(((byte)(243)))));
            this.uiPanelManager1.ContainerControl = this;
            this.uiPanelProcess.Id = new System.Guid("892a908b-80c2-44bd-9fee-9c72c3c151e0");
            this.uiPanelManager1.Panels.Add(this.uiPanelProcess);
            this.uiPanelProperties.Id = new System.Guid("5997e726-459f-4e42-8255-1c9ca8d558ee");
            this.uiPanelManager1.Panels.Add(this.uiPanelProperties);
            this.uiPanelManager1.BeginPanelInfo();
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("892a908b-80c2-44bd-9fee-9c72c3c151e0"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(241, 300), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("5997e726-459f-4e42-8255-1c9ca8d558ee"), Janus.Windows.UI.Dock.PanelDockStyle.Fill, new System.Drawing.Size(559, 300), true);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("892a908b-80c2-44bd-9fee-9c72c3c151e0"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("5997e726-459f-4e42-8255-1c9ca8d558ee"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.EndPanelInfo();
            // 
            // uiPanelProcess
            // 
            this.uiPanelProcess.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelProcess.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelProcess.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelProcess.InnerContainer = this.uiPanelProcessContainer;
            this.uiPanelProcess.Location = new System.Drawing.Point(3, 27);
            this.uiPanelProcess.Name = "uiPanelProcess";
            this.uiPanelProcess.Size = new System.Drawing.Size(241, 300);
            this.uiPanelProcess.TabIndex = 4;
            this.uiPanelProcess.Text = "<Process>";
            // 
            // uiPanelProcessContainer
            // 
            this.uiPanelProcessContainer.Controls.Add(this.tcProcess);
            this.uiPanelProcessContainer.Location = new System.Drawing.Point(1, 1);
            this.uiPanelProcessContainer.Name = "uiPanelProcessContainer";
            this.uiPanelProcessContainer.Size = new System.Drawing.Size(235, 298);
            this.uiPanelProcessContainer.TabIndex = 0;
            // 
            // tcProcess
            // 
            this.tcProcess.Controls.Add(this.tpServices);
            this.tcProcess.Controls.Add(this.tpApplications);
            this.tcProcess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcProcess.Location = new System.Drawing.Point(0, 0);
            this.tcProcess.Name = "tcProcess";
            this.tcProcess.SelectedIndex = 0;
            this.tcProcess.Size = new System.Drawing.Size(235, 298);
            this.tcProcess.TabIndex = 2;
            // 
            // tpServices
            // 
            this.tpServices.Controls.Add(this.tvServices);
            this.tpServices.Location = new System.Drawing.Point(4, 22);
            this.tpServices.Name = "tpServices";
            this.tpServices.Padding = new System.Windows.Forms.Padding(3);
            this.tpServices.Size = new System.Drawing.Size(227, 272);
            this.tpServices.TabIndex = 0;
            this.tpServices.Text = "_Services";
            this.tpServices.Enter += new System.EventHandler(this.tpServices_Enter);
            // 
            // tvServices
            // 
            this.tvServices.BackColor = System.Drawing.Color.Honeydew;
            this.tvServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvServices.ImageIndex = 0;
            this.tvServices.ImageList = this.ilControlsButtons;
            this.tvServices.Location = new System.Drawing.Point(3, 3);
            this.tvServices.Name = "tvServices";
            this.tvServices.SelectedImageIndex = 0;
            this.tvServices.Size = new System.Drawing.Size(221, 266);
            this.tvServices.TabIndex = 0;
            this.tvServices.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvServices_AfterSelect);
            // 
            // ilControlsButtons
            // 
            this.ilControlsButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilControlsButtons.ImageStream")));
            this.ilControlsButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.ilControlsButtons.Images.SetKeyName(0, "eclipse_play");
            this.ilControlsButtons.Images.SetKeyName(1, "eclipse_stop");
            this.ilControlsButtons.Images.SetKeyName(2, "eclipse_pause");
            this.ilControlsButtons.Images.SetKeyName(3, "eclipse_resume");
            this.ilControlsButtons.Images.SetKeyName(4, "services");
            this.ilControlsButtons.Images.SetKeyName(5, "sysarel");
            // 
            // tpApplications
            // 
            this.tpApplications.Controls.Add(this.tvApplications);
            this.tpApplications.Location = new System.Drawing.Point(4, 22);
            this.tpApplications.Name = "tpApplications";
            this.tpApplications.Padding = new System.Windows.Forms.Padding(3);
            this.tpApplications.Size = new System.Drawing.Size(227, 272);
            this.tpApplications.TabIndex = 1;
            this.tpApplications.Text = "_Applications";
            this.tpApplications.Enter += new System.EventHandler(this.tpApplications_Enter);
            // 
            // tvApplications
            // 
            this.tvApplications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvApplications.ImageIndex = 2;
            this.tvApplications.ImageList = this.ilMenus;
            this.tvApplications.Location = new System.Drawing.Point(3, 3);
            this.tvApplications.Name = "tvApplications";
            this.tvApplications.SelectedImageIndex = 0;
            this.tvApplications.Size = new System.Drawing.Size(221, 266);
            this.tvApplications.TabIndex = 0;
            this.tvApplications.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvApplications_AfterSelect);
            // 
            // ilMenus
            // 
            this.ilMenus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMenus.ImageStream")));
            this.ilMenus.TransparentColor = System.Drawing.Color.Transparent;
            this.ilMenus.Images.SetKeyName(0, "Configure");
            this.ilMenus.Images.SetKeyName(1, "Exit");
            this.ilMenus.Images.SetKeyName(2, "File");
            this.ilMenus.Images.SetKeyName(3, "save.png");
            this.ilMenus.Images.SetKeyName(4, "refresh.png");
            // 
            // uiPanelProperties
            // 
            this.uiPanelProperties.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelProperties.InnerContainer = this.uiPanelPropertiesContainer;
            this.uiPanelProperties.Location = new System.Drawing.Point(244, 27);
            this.uiPanelProperties.Name = "uiPanelProperties";
            this.uiPanelProperties.Size = new System.Drawing.Size(559, 300);
            this.uiPanelProperties.TabIndex = 4;
            this.uiPanelProperties.Text = "Properties";
            // 
            // uiPanelPropertiesContainer
            // 
            this.uiPanelPropertiesContainer.AutoScroll = true;
            this.uiPanelPropertiesContainer.Controls.Add(this.tcInfo);
            this.uiPanelPropertiesContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanelPropertiesContainer.Location = new System.Drawing.Point(1, 1);
            this.uiPanelPropertiesContainer.Name = "uiPanelPropertiesContainer";
            this.uiPanelPropertiesContainer.Size = new System.Drawing.Size(557, 298);
            this.uiPanelPropertiesContainer.TabIndex = 0;
            // 
            // tcInfo
            // 
            this.tcInfo.Controls.Add(this.tpInformations);
            this.tcInfo.Controls.Add(this.tpParameters);
            this.tcInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcInfo.Location = new System.Drawing.Point(0, 0);
            this.tcInfo.Name = "tcInfo";
            this.tcInfo.SelectedIndex = 0;
            this.tcInfo.Size = new System.Drawing.Size(557, 298);
            this.tcInfo.TabIndex = 0;
            this.tcInfo.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcInfo_Selected);
            // 
            // tpInformations
            // 
            this.tpInformations.AutoScroll = true;
            this.tpInformations.Location = new System.Drawing.Point(4, 22);
            this.tpInformations.Name = "tpInformations";
            this.tpInformations.Padding = new System.Windows.Forms.Padding(3);
            this.tpInformations.Size = new System.Drawing.Size(549, 272);
            this.tpInformations.TabIndex = 0;
            this.tpInformations.Text = "<Informations>";
            // 
            // tpParameters
            // 
            this.tpParameters.AutoScroll = true;
            this.tpParameters.Location = new System.Drawing.Point(4, 22);
            this.tpParameters.Name = "tpParameters";
            this.tpParameters.Padding = new System.Windows.Forms.Padding(3);
            this.tpParameters.Size = new System.Drawing.Size(-8, -26);
            this.tpParameters.TabIndex = 1;
            this.tpParameters.Text = "<Parameters>";
            this.tpParameters.Validated += new System.EventHandler(this.tpParameters_Validated);
            // 
            // ilSmallServicesIcons
            // 
            this.ilSmallServicesIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSmallServicesIcons.ImageStream")));
            this.ilSmallServicesIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.ilSmallServicesIcons.Images.SetKeyName(0, "sce_executeur_start_16");
            this.ilSmallServicesIcons.Images.SetKeyName(1, "sce_executeur_stop_16");
            this.ilSmallServicesIcons.Images.SetKeyName(2, "sce_executeur_pause_16");
            this.ilSmallServicesIcons.Images.SetKeyName(3, "sysarel_start_16");
            this.ilSmallServicesIcons.Images.SetKeyName(4, "sysarel_stop_16");
            this.ilSmallServicesIcons.Images.SetKeyName(5, "sysarel_pause_16");
            this.ilSmallServicesIcons.Images.SetKeyName(6, "sce_communication_start_16");
            this.ilSmallServicesIcons.Images.SetKeyName(7, "sce_communication_stop_16");
            this.ilSmallServicesIcons.Images.SetKeyName(8, "sce_communication_pause_16");
            // 
            // ilServicesIcons
            // 
            this.ilServicesIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilServicesIcons.ImageStream")));
            this.ilServicesIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.ilServicesIcons.Images.SetKeyName(0, "sce_executeur_start_64");
            this.ilServicesIcons.Images.SetKeyName(1, "sce_executeur_stop_64");
            this.ilServicesIcons.Images.SetKeyName(2, "sce_executeur_pause_64");
            this.ilServicesIcons.Images.SetKeyName(3, "sysarel_start_64");
            this.ilServicesIcons.Images.SetKeyName(4, "sysarel_stop_64");
            this.ilServicesIcons.Images.SetKeyName(5, "sysarel_pause_64");
            this.ilServicesIcons.Images.SetKeyName(6, "sce_communication_start_64");
            this.ilServicesIcons.Images.SetKeyName(7, "sce_communication_stop_64");
            this.ilServicesIcons.Images.SetKeyName(8, "sce_communication_pause_64");
            // 
            // sbInfo
            // 
            this.sbInfo.ImageList = this.ilSmallServicesIcons;
            this.sbInfo.Location = new System.Drawing.Point(0, 330);
            this.sbInfo.Name = "sbInfo";
            uiStatusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            uiStatusBarPanel1.BorderColor = System.Drawing.Color.Empty;
            uiStatusBarPanel1.DrawBorder = false;
            uiStatusBarPanel1.ImageIndex = 6;
            uiStatusBarPanel1.Key = "InfoBar";
            uiStatusBarPanel1.ProgressBarValue = 0;
            uiStatusBarPanel1.Width = 20;
            this.sbInfo.Panels.AddRange(new Janus.Windows.UI.StatusBar.UIStatusBarPanel[] {
            uiStatusBarPanel1});
            this.sbInfo.PanelsBorderColor = System.Drawing.SystemColors.ControlDark;
            this.sbInfo.Size = new System.Drawing.Size(806, 23);
            this.sbInfo.TabIndex = 5;
            // 
            // trayIcon
            // 
            this.trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("trayIcon.Icon")));
            this.trayIcon.Visible = true;
            this.trayIcon.DoubleClick += new System.EventHandler(this.trayIcon_DoubleClick);
            // 
            // uiCommandMgr
            // 
            this.uiCommandMgr.BottomRebar = this.BottomRebar1;
            this.uiCommandMgr.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.uiCommandBar1});
            this.uiCommandMgr.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuFile,
            this.mnuServices,
            this.mnuConfigure,
            this.mnuExit,
            this.mnuRefresh});
            this.uiCommandMgr.ContainerControl = this;
            this.uiCommandMgr.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.cmTrayIconMenu});
            this.uiCommandMgr.Id = new System.Guid("15018536-6f16-4c79-8fd7-72469e4abc27");
            this.uiCommandMgr.ImageList = this.ilMenus;
            this.uiCommandMgr.LeftRebar = this.LeftRebar1;
            this.uiCommandMgr.RightRebar = this.RightRebar1;
            this.uiCommandMgr.TopRebar = this.TopRebar1;
            this.uiCommandMgr.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiCommandMgr_CommandClick);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandMgr;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
            this.BottomRebar1.TabIndex = 0;
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.CommandBarType = Janus.Windows.UI.CommandBars.CommandBarType.MenuBar;
            this.uiCommandBar1.CommandManager = this.uiCommandMgr;
            this.uiCommandBar1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuFile1,
            this.mnuServices1});
            this.uiCommandBar1.Key = "CommandBar1";
            this.uiCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.uiCommandBar1.Name = "uiCommandBar1";
            this.uiCommandBar1.RowIndex = 0;
            this.uiCommandBar1.Size = new System.Drawing.Size(806, 24);
            this.uiCommandBar1.TabIndex = 0;
            this.uiCommandBar1.Text = "CommandBar1";
            // 
            // mnuFile1
            // 
            this.mnuFile1.Key = "mnuFile";
            this.mnuFile1.Name = "mnuFile1";
            // 
            // mnuServices1
            // 
            this.mnuServices1.Key = "mnuServices";
            this.mnuServices1.Name = "mnuServices1";
            // 
            // mnuFile
            // 
            this.mnuFile.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuExit1});
            this.mnuFile.Key = "mnuFile";
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "<File>";
            // 
            // mnuExit1
            // 
            this.mnuExit1.Key = "mnuExit";
            this.mnuExit1.Name = "mnuExit1";
            // 
            // mnuServices
            // 
            this.mnuServices.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuConfigure1,
            this.mnuRefresh1});
            this.mnuServices.Key = "mnuServices";
            this.mnuServices.Name = "mnuServices";
            this.mnuServices.Text = "<Services>";
            // 
            // mnuConfigure1
            // 
            this.mnuConfigure1.Key = "mnuConfigure";
            this.mnuConfigure1.Name = "mnuConfigure1";
            // 
            // mnuRefresh1
            // 
            this.mnuRefresh1.Key = "mnuRefresh";
            this.mnuRefresh1.Name = "mnuRefresh1";
            // 
            // mnuConfigure
            // 
            this.mnuConfigure.ImageIndex = 0;
            this.mnuConfigure.Key = "mnuConfigure";
            this.mnuConfigure.Name = "mnuConfigure";
            this.mnuConfigure.Text = "<Configurer>";
            // 
            // mnuExit
            // 
            this.mnuExit.ImageIndex = 1;
            this.mnuExit.Key = "mnuExit";
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "<Exit>";
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.ImageIndex = 4;
            this.mnuRefresh.Key = "mnuRefresh";
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.mnuRefresh.Text = "<Refresh>";
            // 
            // cmTrayIconMenu
            // 
            this.cmTrayIconMenu.CommandManager = this.uiCommandMgr;
            this.cmTrayIconMenu.Key = "cmTrayIconMenu";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandMgr;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
            this.LeftRebar1.TabIndex = 0;
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandMgr;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 0);
            this.RightRebar1.TabIndex = 0;
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.uiCommandBar1});
            this.TopRebar1.CommandManager = this.uiCommandMgr;
            this.TopRebar1.Controls.Add(this.uiCommandBar1);
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(806, 24);
            this.TopRebar1.TabIndex = 6;
            // 
            // mnuRefresh2
            // 
            this.mnuRefresh2.Key = "mnuRefresh";
            this.mnuRefresh2.Name = "mnuRefresh2";
            // 
            // ZalreVan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 353);
            this.Controls.Add(this.uiPanelProperties);
            this.Controls.Add(this.uiPanelProcess);
            this.Controls.Add(this.sbInfo);
            this.Controls.Add(this.TopRebar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(814, 380);
            this.Name = "ZalreVan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZalreVan";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ZalreVan_FormClosed);
            this.Resize += new System.EventHandler(this.ZalreVan_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelProcess)).EndInit();
            this.uiPanelProcess.ResumeLayout(false);
            this.uiPanelProcessContainer.ResumeLayout(false);
            this.tcProcess.ResumeLayout(false);
            this.tpServices.ResumeLayout(false);
            this.tpApplications.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelProperties)).EndInit();
            this.uiPanelProperties.ResumeLayout(false);
            this.uiPanelPropertiesContainer.ResumeLayout(false);
            this.tcInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmTrayIconMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.TopRebar1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
