namespace NormeTix
{
    partial class frmCatalogEditor
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCatalogEditor));
            this.uiCommandMgr = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.jcbMenu = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.mnuFile1 = new Janus.Windows.UI.CommandBars.UICommand("mnuFile");
            this.jcbStandard = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.mnuNewCatalog2 = new Janus.Windows.UI.CommandBars.UICommand("mnuNewCatalog");
            this.mnuOpenCatalog2 = new Janus.Windows.UI.CommandBars.UICommand("mnuOpenCatalog");
            this.Separator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuSaveCatalog2 = new Janus.Windows.UI.CommandBars.UICommand("mnuSaveCatalog");
            this.Separator4 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuAssociate1 = new Janus.Windows.UI.CommandBars.UICommand("mnuAssociate");
            this.mnuAbout = new Janus.Windows.UI.CommandBars.UICommand("mnuAbout");
            this.mnuExit = new Janus.Windows.UI.CommandBars.UICommand("mnuExit");
            this.mnuFile = new Janus.Windows.UI.CommandBars.UICommand("mnuFile");
            this.mnuNewCatalog1 = new Janus.Windows.UI.CommandBars.UICommand("mnuNewCatalog");
            this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuOpenCatalog1 = new Janus.Windows.UI.CommandBars.UICommand("mnuOpenCatalog");
            this.mnuSaveCatalog1 = new Janus.Windows.UI.CommandBars.UICommand("mnuSaveCatalog");
            this.mnuSaveCatalogAs1 = new Janus.Windows.UI.CommandBars.UICommand("mnuSaveCatalogAs");
            this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuExit1 = new Janus.Windows.UI.CommandBars.UICommand("mnuExit");
            this.mnuHelp = new Janus.Windows.UI.CommandBars.UICommand("mnuHelp");
            this.mnuAbout1 = new Janus.Windows.UI.CommandBars.UICommand("mnuAbout");
            this.mnuNewCatalog = new Janus.Windows.UI.CommandBars.UICommand("mnuNewCatalog");
            this.mnuOpenCatalog = new Janus.Windows.UI.CommandBars.UICommand("mnuOpenCatalog");
            this.mnuSaveCatalog = new Janus.Windows.UI.CommandBars.UICommand("mnuSaveCatalog");
            this.mnuSaveCatalogAs = new Janus.Windows.UI.CommandBars.UICommand("mnuSaveCatalogAs");
            this.mnuAssociate = new Janus.Windows.UI.CommandBars.UICommand("mnuAssociate");
            this.uiBackground = new Janus.Windows.EditControls.UIGroupBox();
            this.uiBackgroundControls = new Janus.Windows.EditControls.UIGroupBox();
            this.lblCategoryGroup = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cbxCategory = new Janus.Windows.EditControls.UIComboBox();
            this.cbxCategoryGroup = new Janus.Windows.EditControls.UIComboBox();
            this.btnNewGUID = new Janus.Windows.EditControls.UIButton();
            this.txtWrapperID = new Janus.Windows.GridEX.EditControls.EditBox();
            this.lblLargeImagePath = new System.Windows.Forms.Label();
            this.lblSmallImagePath = new System.Windows.Forms.Label();
            this.picLargeImage = new System.Windows.Forms.PictureBox();
            this.picSmallImage = new System.Windows.Forms.PictureBox();
            this.lblEdition = new System.Windows.Forms.Label();
            this.lblTechnology = new System.Windows.Forms.Label();
            this.lblWrapperID = new System.Windows.Forms.Label();
            this.cbxTechnology = new Janus.Windows.EditControls.UIComboBox();
            this.cbxEdition = new Janus.Windows.EditControls.UIComboBox();
            this.lblEnglishSummary = new System.Windows.Forms.Label();
            this.txtEnglishSummary = new Janus.Windows.GridEX.EditControls.EditBox();
            this.lblFrenchSummary = new System.Windows.Forms.Label();
            this.txtFrenchSummary = new Janus.Windows.GridEX.EditControls.EditBox();
            this.lblEnglishTitle = new System.Windows.Forms.Label();
            this.txtEnglishTitle = new Janus.Windows.GridEX.EditControls.EditBox();
            this.lblFrenchTitle = new System.Windows.Forms.Label();
            this.txtFrenchTitle = new Janus.Windows.GridEX.EditControls.EditBox();
            this.uiBottomBar = new Janus.Windows.UI.StatusBar.UIStatusBar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.ilToolbar = new System.Windows.Forms.ImageList(this.components);
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jcbMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jcbStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
            this.uiBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiBackgroundControls)).BeginInit();
            this.uiBackgroundControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLargeImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSmallImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.TopRebar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            this.SuspendLayout();
            // 
            // uiCommandMgr
            // 
            this.uiCommandMgr.BottomRebar = this.BottomRebar1;
            this.uiCommandMgr.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.jcbMenu,
            this.jcbStandard});
            this.uiCommandMgr.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuAbout,
            this.mnuExit,
            this.mnuFile,
            this.mnuHelp,
            this.mnuNewCatalog,
            this.mnuOpenCatalog,
            this.mnuSaveCatalog,
            this.mnuSaveCatalogAs,
            this.mnuAssociate});
            this.uiCommandMgr.ContainerControl = this.uiBackground;
            this.uiCommandMgr.Id = new System.Guid("7b92c43a-888d-4f69-8797-959ba5d6c5b5");
            this.uiCommandMgr.ImageList = this.ilToolbar;
            this.uiCommandMgr.LeftRebar = this.LeftRebar1;
            this.uiCommandMgr.LockCommandBars = true;
            this.uiCommandMgr.RightRebar = this.RightRebar1;
            this.uiCommandMgr.TopRebar = this.TopRebar1;
            this.uiCommandMgr.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiCommandMgr_CommandClick);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandMgr;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 511);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(748, 0);
            this.BottomRebar1.TabIndex = 3;
            // 
            // jcbMenu
            // 
            this.jcbMenu.CommandBarType = Janus.Windows.UI.CommandBars.CommandBarType.Menu;
            this.jcbMenu.CommandManager = this.uiCommandMgr;
            this.jcbMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuFile1});
            this.jcbMenu.Key = "jcbMenu";
            this.jcbMenu.Location = new System.Drawing.Point(0, 0);
            this.jcbMenu.Name = "jcbMenu";
            this.jcbMenu.RowIndex = 0;
            this.jcbMenu.Size = new System.Drawing.Size(748, 24);
            this.jcbMenu.TabIndex = 0;
            this.jcbMenu.Text = "<jcbMenu>";
            // 
            // mnuFile1
            // 
            this.mnuFile1.Key = "mnuFile";
            this.mnuFile1.Name = "mnuFile1";
            // 
            // jcbStandard
            // 
            this.jcbStandard.CommandManager = this.uiCommandMgr;
            this.jcbStandard.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuNewCatalog2,
            this.mnuOpenCatalog2,
            this.Separator3,
            this.mnuSaveCatalog2,
            this.Separator4,
            this.mnuAssociate1});
            this.jcbStandard.CommandsStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
            this.jcbStandard.Key = "jcbStandard";
            this.jcbStandard.Location = new System.Drawing.Point(0, 24);
            this.jcbStandard.Name = "jcbStandard";
            this.jcbStandard.RowIndex = 1;
            this.jcbStandard.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
            this.jcbStandard.Size = new System.Drawing.Size(147, 26);
            this.jcbStandard.TabIndex = 1;
            this.jcbStandard.Text = "<jcbStandard>";
            // 
            // mnuNewCatalog2
            // 
            this.mnuNewCatalog2.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.Text;
            this.mnuNewCatalog2.Key = "mnuNewCatalog";
            this.mnuNewCatalog2.Name = "mnuNewCatalog2";
            // 
            // mnuOpenCatalog2
            // 
            this.mnuOpenCatalog2.Key = "mnuOpenCatalog";
            this.mnuOpenCatalog2.Name = "mnuOpenCatalog2";
            // 
            // Separator3
            // 
            this.Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator3.Key = "Separator";
            this.Separator3.Name = "Separator3";
            // 
            // mnuSaveCatalog2
            // 
            this.mnuSaveCatalog2.Key = "mnuSaveCatalog";
            this.mnuSaveCatalog2.Name = "mnuSaveCatalog2";
            // 
            // Separator4
            // 
            this.Separator4.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator4.Key = "Separator";
            this.Separator4.Name = "Separator4";
            // 
            // mnuAssociate1
            // 
            this.mnuAssociate1.Key = "mnuAssociate";
            this.mnuAssociate1.Name = "mnuAssociate1";
            // 
            // mnuAbout
            // 
            this.mnuAbout.Key = "mnuAbout";
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Text = "<About>";
            // 
            // mnuExit
            // 
            this.mnuExit.Key = "mnuExit";
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "<Exit>";
            // 
            // mnuFile
            // 
            this.mnuFile.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuNewCatalog1,
            this.Separator1,
            this.mnuOpenCatalog1,
            this.mnuSaveCatalog1,
            this.mnuSaveCatalogAs1,
            this.Separator2,
            this.mnuExit1});
            this.mnuFile.Key = "mnuFile";
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "<File>";
            // 
            // mnuNewCatalog1
            // 
            this.mnuNewCatalog1.Key = "mnuNewCatalog";
            this.mnuNewCatalog1.Name = "mnuNewCatalog1";
            // 
            // Separator1
            // 
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            // 
            // mnuOpenCatalog1
            // 
            this.mnuOpenCatalog1.Key = "mnuOpenCatalog";
            this.mnuOpenCatalog1.Name = "mnuOpenCatalog1";
            // 
            // mnuSaveCatalog1
            // 
            this.mnuSaveCatalog1.Key = "mnuSaveCatalog";
            this.mnuSaveCatalog1.Name = "mnuSaveCatalog1";
            // 
            // mnuSaveCatalogAs1
            // 
            this.mnuSaveCatalogAs1.Key = "mnuSaveCatalogAs";
            this.mnuSaveCatalogAs1.Name = "mnuSaveCatalogAs1";
            // 
            // Separator2
            // 
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            // 
            // mnuExit1
            // 
            this.mnuExit1.Key = "mnuExit";
            this.mnuExit1.Name = "mnuExit1";
            // 
            // mnuHelp
            // 
            this.mnuHelp.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuAbout1});
            this.mnuHelp.Key = "mnuHelp";
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Text = "<?>";
            // 
            // mnuAbout1
            // 
            this.mnuAbout1.Key = "mnuAbout";
            this.mnuAbout1.Name = "mnuAbout1";
            // 
            // mnuNewCatalog
            // 
            this.mnuNewCatalog.ImageIndex = 2;
            this.mnuNewCatalog.Key = "mnuNewCatalog";
            this.mnuNewCatalog.Name = "mnuNewCatalog";
            this.mnuNewCatalog.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.mnuNewCatalog.Text = "<New>";
            // 
            // mnuOpenCatalog
            // 
            this.mnuOpenCatalog.ImageIndex = 3;
            this.mnuOpenCatalog.Key = "mnuOpenCatalog";
            this.mnuOpenCatalog.Name = "mnuOpenCatalog";
            this.mnuOpenCatalog.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.mnuOpenCatalog.Text = "<Open>";
            // 
            // mnuSaveCatalog
            // 
            this.mnuSaveCatalog.ImageIndex = 4;
            this.mnuSaveCatalog.Key = "mnuSaveCatalog";
            this.mnuSaveCatalog.Name = "mnuSaveCatalog";
            this.mnuSaveCatalog.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.mnuSaveCatalog.Text = "<Save>";
            // 
            // mnuSaveCatalogAs
            // 
            this.mnuSaveCatalogAs.Key = "mnuSaveCatalogAs";
            this.mnuSaveCatalogAs.Name = "mnuSaveCatalogAs";
            this.mnuSaveCatalogAs.Shortcut = System.Windows.Forms.Shortcut.F12;
            this.mnuSaveCatalogAs.Text = "<Save As>";
            // 
            // mnuAssociate
            // 
            this.mnuAssociate.CommandType = Janus.Windows.UI.CommandBars.CommandType.ImageAndCheck;
            this.mnuAssociate.Key = "mnuAssociate";
            this.mnuAssociate.Name = "mnuAssociate";
            this.mnuAssociate.Text = "<Associate>";
            // 
            // uiBackground
            // 
            this.uiBackground.BackgroundStyle = Janus.Windows.EditControls.BackgroundStyle.Panel;
            this.uiBackground.Controls.Add(this.uiBackgroundControls);
            this.uiBackground.Controls.Add(this.uiBottomBar);
            this.uiBackground.Controls.Add(this.TopRebar1);
            this.uiBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiBackground.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiBackground.Location = new System.Drawing.Point(0, 0);
            this.uiBackground.Name = "uiBackground";
            this.uiBackground.Size = new System.Drawing.Size(748, 522);
            this.uiBackground.TabIndex = 1;
            this.uiBackground.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // uiBackgroundControls
            // 
            this.uiBackgroundControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.uiBackgroundControls.BackColor = System.Drawing.Color.Transparent;
            this.uiBackgroundControls.Controls.Add(this.lblCategoryGroup);
            this.uiBackgroundControls.Controls.Add(this.lblCategory);
            this.uiBackgroundControls.Controls.Add(this.cbxCategory);
            this.uiBackgroundControls.Controls.Add(this.cbxCategoryGroup);
            this.uiBackgroundControls.Controls.Add(this.btnNewGUID);
            this.uiBackgroundControls.Controls.Add(this.txtWrapperID);
            this.uiBackgroundControls.Controls.Add(this.lblLargeImagePath);
            this.uiBackgroundControls.Controls.Add(this.lblSmallImagePath);
            this.uiBackgroundControls.Controls.Add(this.picLargeImage);
            this.uiBackgroundControls.Controls.Add(this.picSmallImage);
            this.uiBackgroundControls.Controls.Add(this.lblEdition);
            this.uiBackgroundControls.Controls.Add(this.lblTechnology);
            this.uiBackgroundControls.Controls.Add(this.lblWrapperID);
            this.uiBackgroundControls.Controls.Add(this.cbxTechnology);
            this.uiBackgroundControls.Controls.Add(this.cbxEdition);
            this.uiBackgroundControls.Controls.Add(this.lblEnglishSummary);
            this.uiBackgroundControls.Controls.Add(this.txtEnglishSummary);
            this.uiBackgroundControls.Controls.Add(this.lblFrenchSummary);
            this.uiBackgroundControls.Controls.Add(this.txtFrenchSummary);
            this.uiBackgroundControls.Controls.Add(this.lblEnglishTitle);
            this.uiBackgroundControls.Controls.Add(this.txtEnglishTitle);
            this.uiBackgroundControls.Controls.Add(this.lblFrenchTitle);
            this.uiBackgroundControls.Controls.Add(this.txtFrenchTitle);
            this.uiBackgroundControls.Location = new System.Drawing.Point(3, 54);
            this.uiBackgroundControls.Name = "uiBackgroundControls";
            this.uiBackgroundControls.Size = new System.Drawing.Size(738, 449);
            this.uiBackgroundControls.TabIndex = 1;
            this.uiBackgroundControls.Text = "<Catalog Informations>";
            // 
            // lblCategoryGroup
            // 
            this.lblCategoryGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCategoryGroup.AutoSize = true;
            this.lblCategoryGroup.Location = new System.Drawing.Point(413, 314);
            this.lblCategoryGroup.Name = "lblCategoryGroup";
            this.lblCategoryGroup.Size = new System.Drawing.Size(117, 13);
            this.lblCategoryGroup.TabIndex = 25;
            this.lblCategoryGroup.Text = "<Category Group>";
            // 
            // lblCategory
            // 
            this.lblCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new System.Drawing.Point(413, 287);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(78, 13);
            this.lblCategory.TabIndex = 24;
            this.lblCategory.Text = "<Category>";
            // 
            // cbxCategory
            // 
            this.cbxCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCategory.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbxCategory.Location = new System.Drawing.Point(556, 283);
            this.cbxCategory.Name = "cbxCategory";
            this.cbxCategory.Size = new System.Drawing.Size(176, 21);
            this.cbxCategory.TabIndex = 8;
            this.cbxCategory.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.cbxCategory.SelectedItemChanged += new System.EventHandler(this.cbxCategory_SelectedItemChanged);
            // 
            // cbxCategoryGroup
            // 
            this.cbxCategoryGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCategoryGroup.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbxCategoryGroup.Location = new System.Drawing.Point(556, 310);
            this.cbxCategoryGroup.Name = "cbxCategoryGroup";
            this.cbxCategoryGroup.Size = new System.Drawing.Size(176, 21);
            this.cbxCategoryGroup.TabIndex = 9;
            this.cbxCategoryGroup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.cbxCategoryGroup.SelectedItemChanged += new System.EventHandler(this.Catalog_Changed);
            // 
            // btnNewGUID
            // 
            this.btnNewGUID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewGUID.HighlightActiveButton = false;
            this.btnNewGUID.Location = new System.Drawing.Point(497, 30);
            this.btnNewGUID.Name = "btnNewGUID";
            this.btnNewGUID.Size = new System.Drawing.Size(86, 21);
            this.btnNewGUID.TabIndex = 1;
            this.btnNewGUID.Text = "New GUID";
            this.btnNewGUID.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnNewGUID.Click += new System.EventHandler(this.btnNewGUID_Click);
            // 
            // txtWrapperID
            // 
            this.txtWrapperID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWrapperID.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtWrapperID.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtWrapperID.Location = new System.Drawing.Point(222, 30);
            this.txtWrapperID.Name = "txtWrapperID";
            this.txtWrapperID.Size = new System.Drawing.Size(269, 21);
            this.txtWrapperID.TabIndex = 0;
            this.txtWrapperID.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtWrapperID.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.txtWrapperID.TextChanged += new System.EventHandler(this.Catalog_Changed);
            // 
            // lblLargeImagePath
            // 
            this.lblLargeImagePath.AutoSize = true;
            this.lblLargeImagePath.Location = new System.Drawing.Point(19, 401);
            this.lblLargeImagePath.Name = "lblLargeImagePath";
            this.lblLargeImagePath.Size = new System.Drawing.Size(127, 13);
            this.lblLargeImagePath.TabIndex = 19;
            this.lblLargeImagePath.Text = "<Large Image Path>";
            // 
            // lblSmallImagePath
            // 
            this.lblSmallImagePath.AutoSize = true;
            this.lblSmallImagePath.Location = new System.Drawing.Point(19, 347);
            this.lblSmallImagePath.Name = "lblSmallImagePath";
            this.lblSmallImagePath.Size = new System.Drawing.Size(127, 13);
            this.lblSmallImagePath.TabIndex = 18;
            this.lblSmallImagePath.Text = "<Small Image Path>";
            // 
            // picLargeImage
            // 
            this.picLargeImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picLargeImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLargeImage.Location = new System.Drawing.Point(222, 375);
            this.picLargeImage.Name = "picLargeImage";
            this.picLargeImage.Size = new System.Drawing.Size(64, 64);
            this.picLargeImage.TabIndex = 16;
            this.picLargeImage.TabStop = false;
            this.picLargeImage.Click += new System.EventHandler(this.picImage_Click);
            // 
            // picSmallImage
            // 
            this.picSmallImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSmallImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSmallImage.Location = new System.Drawing.Point(222, 337);
            this.picSmallImage.Name = "picSmallImage";
            this.picSmallImage.Size = new System.Drawing.Size(32, 32);
            this.picSmallImage.TabIndex = 15;
            this.picSmallImage.TabStop = false;
            this.picSmallImage.Click += new System.EventHandler(this.picImage_Click);
            // 
            // lblEdition
            // 
            this.lblEdition.AutoSize = true;
            this.lblEdition.Location = new System.Drawing.Point(19, 314);
            this.lblEdition.Name = "lblEdition";
            this.lblEdition.Size = new System.Drawing.Size(63, 13);
            this.lblEdition.TabIndex = 13;
            this.lblEdition.Text = "<Edition>";
            // 
            // lblTechnology
            // 
            this.lblTechnology.AutoSize = true;
            this.lblTechnology.Location = new System.Drawing.Point(19, 287);
            this.lblTechnology.Name = "lblTechnology";
            this.lblTechnology.Size = new System.Drawing.Size(90, 13);
            this.lblTechnology.TabIndex = 12;
            this.lblTechnology.Text = "<Technology>";
            // 
            // lblWrapperID
            // 
            this.lblWrapperID.AutoSize = true;
            this.lblWrapperID.Location = new System.Drawing.Point(19, 34);
            this.lblWrapperID.Name = "lblWrapperID";
            this.lblWrapperID.Size = new System.Drawing.Size(92, 13);
            this.lblWrapperID.TabIndex = 11;
            this.lblWrapperID.Text = "<Wrapper ID>";
            // 
            // cbxTechnology
            // 
            this.cbxTechnology.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbxTechnology.Location = new System.Drawing.Point(222, 283);
            this.cbxTechnology.Name = "cbxTechnology";
            this.cbxTechnology.Size = new System.Drawing.Size(176, 21);
            this.cbxTechnology.TabIndex = 6;
            this.cbxTechnology.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.cbxTechnology.SelectedValueChanged += new System.EventHandler(this.Catalog_Changed);
            // 
            // cbxEdition
            // 
            this.cbxEdition.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbxEdition.Location = new System.Drawing.Point(222, 310);
            this.cbxEdition.Name = "cbxEdition";
            this.cbxEdition.Size = new System.Drawing.Size(176, 21);
            this.cbxEdition.TabIndex = 7;
            this.cbxEdition.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.cbxEdition.SelectedValueChanged += new System.EventHandler(this.Catalog_Changed);
            // 
            // lblEnglishSummary
            // 
            this.lblEnglishSummary.AutoSize = true;
            this.lblEnglishSummary.Location = new System.Drawing.Point(19, 197);
            this.lblEnglishSummary.Name = "lblEnglishSummary";
            this.lblEnglishSummary.Size = new System.Drawing.Size(125, 13);
            this.lblEnglishSummary.TabIndex = 7;
            this.lblEnglishSummary.Text = "<English Summary>";
            // 
            // txtEnglishSummary
            // 
            this.txtEnglishSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEnglishSummary.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtEnglishSummary.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtEnglishSummary.Location = new System.Drawing.Point(222, 197);
            this.txtEnglishSummary.Multiline = true;
            this.txtEnglishSummary.Name = "txtEnglishSummary";
            this.txtEnglishSummary.Size = new System.Drawing.Size(510, 80);
            this.txtEnglishSummary.TabIndex = 5;
            this.txtEnglishSummary.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtEnglishSummary.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.txtEnglishSummary.TextChanged += new System.EventHandler(this.Catalog_Changed);
            // 
            // lblFrenchSummary
            // 
            this.lblFrenchSummary.AutoSize = true;
            this.lblFrenchSummary.Location = new System.Drawing.Point(19, 111);
            this.lblFrenchSummary.Name = "lblFrenchSummary";
            this.lblFrenchSummary.Size = new System.Drawing.Size(123, 13);
            this.lblFrenchSummary.TabIndex = 5;
            this.lblFrenchSummary.Text = "<French Summary>";
            // 
            // txtFrenchSummary
            // 
            this.txtFrenchSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFrenchSummary.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtFrenchSummary.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtFrenchSummary.Location = new System.Drawing.Point(222, 111);
            this.txtFrenchSummary.Multiline = true;
            this.txtFrenchSummary.Name = "txtFrenchSummary";
            this.txtFrenchSummary.Size = new System.Drawing.Size(510, 80);
            this.txtFrenchSummary.TabIndex = 4;
            this.txtFrenchSummary.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtFrenchSummary.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.txtFrenchSummary.TextChanged += new System.EventHandler(this.Catalog_Changed);
            // 
            // lblEnglishTitle
            // 
            this.lblEnglishTitle.AutoSize = true;
            this.lblEnglishTitle.Location = new System.Drawing.Point(19, 88);
            this.lblEnglishTitle.Name = "lblEnglishTitle";
            this.lblEnglishTitle.Size = new System.Drawing.Size(93, 13);
            this.lblEnglishTitle.TabIndex = 3;
            this.lblEnglishTitle.Text = "<English Title>";
            // 
            // txtEnglishTitle
            // 
            this.txtEnglishTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEnglishTitle.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtEnglishTitle.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtEnglishTitle.Location = new System.Drawing.Point(222, 84);
            this.txtEnglishTitle.Name = "txtEnglishTitle";
            this.txtEnglishTitle.Size = new System.Drawing.Size(510, 21);
            this.txtEnglishTitle.TabIndex = 3;
            this.txtEnglishTitle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtEnglishTitle.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.txtEnglishTitle.TextChanged += new System.EventHandler(this.Catalog_Changed);
            // 
            // lblFrenchTitle
            // 
            this.lblFrenchTitle.AutoSize = true;
            this.lblFrenchTitle.Location = new System.Drawing.Point(19, 61);
            this.lblFrenchTitle.Name = "lblFrenchTitle";
            this.lblFrenchTitle.Size = new System.Drawing.Size(91, 13);
            this.lblFrenchTitle.TabIndex = 1;
            this.lblFrenchTitle.Text = "<French Title>";
            // 
            // txtFrenchTitle
            // 
            this.txtFrenchTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFrenchTitle.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtFrenchTitle.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtFrenchTitle.Location = new System.Drawing.Point(222, 57);
            this.txtFrenchTitle.Name = "txtFrenchTitle";
            this.txtFrenchTitle.Size = new System.Drawing.Size(510, 21);
            this.txtFrenchTitle.TabIndex = 2;
            this.txtFrenchTitle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtFrenchTitle.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.txtFrenchTitle.TextChanged += new System.EventHandler(this.Catalog_Changed);
            // 
            // uiBottomBar
            // 
            this.uiBottomBar.Location = new System.Drawing.Point(0, 511);
            this.uiBottomBar.Name = "uiBottomBar";
            this.uiBottomBar.PanelsBorderColor = System.Drawing.SystemColors.ControlDark;
            this.uiBottomBar.Size = new System.Drawing.Size(748, 11);
            this.uiBottomBar.TabIndex = 4;
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.jcbMenu,
            this.jcbStandard});
            this.TopRebar1.CommandManager = this.uiCommandMgr;
            this.TopRebar1.Controls.Add(this.jcbMenu);
            this.TopRebar1.Controls.Add(this.jcbStandard);
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(748, 50);
            this.TopRebar1.TabIndex = 0;
            // 
            // ilToolbar
            // 
            this.ilToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolbar.ImageStream")));
            this.ilToolbar.TransparentColor = System.Drawing.Color.Transparent;
            this.ilToolbar.Images.SetKeyName(0, "Close");
            this.ilToolbar.Images.SetKeyName(1, "Delete");
            this.ilToolbar.Images.SetKeyName(2, "New");
            this.ilToolbar.Images.SetKeyName(3, "Open");
            this.ilToolbar.Images.SetKeyName(4, "Save");
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandMgr;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 50);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 472);
            this.LeftRebar1.TabIndex = 1;
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandMgr;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(748, 50);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 472);
            this.RightRebar1.TabIndex = 2;
            // 
            // frmCatalogEditor
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(748, 522);
            this.Controls.Add(this.uiBackground);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(425, 545);
            this.Name = "frmCatalogEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "<Catalog Manager>";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmCatalogEditor_DragDrop);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCatalogEditor_FormClosing);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmCatalogEditor_DragEnter);
            this.Load += new System.EventHandler(this.frmCatalogEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jcbMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jcbStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
            this.uiBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiBackgroundControls)).EndInit();
            this.uiBackgroundControls.ResumeLayout(false);
            this.uiBackgroundControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLargeImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSmallImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.TopRebar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandMgr;
        private System.Windows.Forms.ImageList ilToolbar;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UICommand mnuNewCatalog;
        private Janus.Windows.UI.CommandBars.UICommand mnuOpenCatalog;
        private Janus.Windows.UI.CommandBars.UICommand mnuSaveCatalog;
        private Janus.Windows.UI.CommandBars.UICommand mnuSaveCatalogAs;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UICommandBar jcbMenu;
        private Janus.Windows.UI.CommandBars.UICommand mnuAbout;
        private Janus.Windows.UI.CommandBars.UICommand mnuExit;
        private Janus.Windows.UI.CommandBars.UICommand mnuFile;
        private Janus.Windows.UI.CommandBars.UICommand mnuHelp;
        private Janus.Windows.UI.CommandBars.UICommand mnuNewCatalog1;
        private Janus.Windows.UI.CommandBars.UICommand Separator1;
        private Janus.Windows.UI.CommandBars.UICommand mnuOpenCatalog1;
        private Janus.Windows.UI.CommandBars.UICommand mnuFile1;
        private Janus.Windows.UI.CommandBars.UICommandBar jcbStandard;
        private Janus.Windows.UI.CommandBars.UICommand mnuSaveCatalog1;
        private Janus.Windows.UI.CommandBars.UICommand mnuSaveCatalogAs1;
        private Janus.Windows.UI.CommandBars.UICommand Separator2;
        private Janus.Windows.UI.CommandBars.UICommand mnuExit1;
        private Janus.Windows.UI.CommandBars.UICommand mnuAbout1;
        private Janus.Windows.UI.CommandBars.UICommand mnuNewCatalog2;
        private Janus.Windows.UI.CommandBars.UICommand mnuOpenCatalog2;
        private Janus.Windows.UI.CommandBars.UICommand Separator3;
        private Janus.Windows.UI.CommandBars.UICommand mnuSaveCatalog2;
        private Janus.Windows.EditControls.UIGroupBox uiBackground;
        private Janus.Windows.UI.StatusBar.UIStatusBar uiBottomBar;
        private Janus.Windows.EditControls.UIGroupBox uiBackgroundControls;
        private Janus.Windows.GridEX.EditControls.EditBox txtFrenchTitle;
        private System.Windows.Forms.Label lblFrenchTitle;
        private System.Windows.Forms.Label lblEnglishTitle;
        private Janus.Windows.GridEX.EditControls.EditBox txtEnglishTitle;
        private System.Windows.Forms.Label lblFrenchSummary;
        private Janus.Windows.GridEX.EditControls.EditBox txtFrenchSummary;
        private System.Windows.Forms.Label lblEnglishSummary;
        private Janus.Windows.GridEX.EditControls.EditBox txtEnglishSummary;
        private Janus.Windows.EditControls.UIComboBox cbxTechnology;
        private Janus.Windows.EditControls.UIComboBox cbxEdition;
        private System.Windows.Forms.Label lblWrapperID;
        private System.Windows.Forms.Label lblEdition;
        private System.Windows.Forms.Label lblTechnology;
        private System.Windows.Forms.PictureBox picLargeImage;
        private System.Windows.Forms.PictureBox picSmallImage;
        private System.Windows.Forms.Label lblLargeImagePath;
        private System.Windows.Forms.Label lblSmallImagePath;
        private Janus.Windows.GridEX.EditControls.EditBox txtWrapperID;
        private Janus.Windows.EditControls.UIButton btnNewGUID;
        private System.Windows.Forms.Label lblCategoryGroup;
        private System.Windows.Forms.Label lblCategory;
        private Janus.Windows.EditControls.UIComboBox cbxCategory;
        private Janus.Windows.EditControls.UIComboBox cbxCategoryGroup;
        private Janus.Windows.UI.CommandBars.UICommand Separator4;
        private Janus.Windows.UI.CommandBars.UICommand mnuAssociate1;
        private Janus.Windows.UI.CommandBars.UICommand mnuAssociate;
    }
}
