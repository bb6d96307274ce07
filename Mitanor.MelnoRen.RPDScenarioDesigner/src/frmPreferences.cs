/*
 * Shows a preferences dialog that edits a clone of the caller's Preferences. On Accept it writes
 * the control values back into that clone, and the caller reads the result through
 * ResultPreferences, CategoriesChanged and CategoriesReset. The constructor fills the shared image
 * list, the combo boxes, the fixed defaults, the preference values and the category tree, in that
 * order, because later steps select items or image indexes that earlier steps create. On the
 * categories tab, categories are top-level tree nodes tagged with Category objects, and wrappers
 * are their child nodes tagged with CatalogEntry objects. The list view holds wrappers that belong
 * to no category. Buttons, context-menu commands, Ctrl+Shift arrows and drag and drop all go
 * through a few helpers that move nodes or items between the two controls and mark the categories
 * as changed; Accept runs CheckPreferences and only then SavePreferences.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Janus.Windows.EditControls;
using Mitanor.MelnoRen.Catalog;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.SettingsObjects;
using Mitanor.Controls.Toolbox;

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    /// <summary>
    /// Summary description for frmPreferences.
    /// </summary>
    public partial class frmPreferences : Mitanor.Controls.CommonForms.frmSmoothBase
    {
        #region Private Members

        /// <summary>
        /// Set by every tree edit: add, modify, rename, delete, move, sort, and assigning or
        /// removing wrappers. It is never set back to false while the dialog lives.
        /// </summary>
        private bool categoriesChanged = false;
        /// <summary>
        /// Set only by the reset-to-default command. CheckPreferences asks for a confirmation at
        /// Accept while this flag is set.
        /// </summary>
        private bool categoriesReset = false;
        /// <summary>
        /// The designer form passed to the constructor is stored here and is not read again in this
        /// class.
        /// </summary>
        private frmDesigner masterDesigner = null;
        /// <summary>
        /// Set once by InitializeImageList. It is added to every Category.IconIndex that
        /// AddCategory, ModifyCategory and LoadCategories turn into a tree image index.
        /// </summary>
        private int ilOffset = 0;
        /// <summary>
        /// The working copy built by the constructor. Every load, reset and save in this class
        /// reads or writes this object, never the caller's instance.
        /// </summary>
        private Mitanor.MelnoRen.SettingsObjects.Preferences prefs = null;

        #endregion

        #region Controls

        private Janus.Windows.EditControls.UIGroupBox uiBackTab;
        private Janus.Windows.UI.Dock.UIPanelManager uiPanelMgr;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTipPrefs;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCmdMgr;
        private Janus.Windows.UI.CommandBars.UICommand mnuAddCategory;
        private Janus.Windows.UI.CommandBars.UICommand mnuDeleteCategory;
        private Janus.Windows.UI.CommandBars.UICommand mnuRenameCategory;
        private Janus.Windows.UI.CommandBars.UICommand mnuMoveUp;
        private Janus.Windows.UI.CommandBars.UICommand mnuMoveDown;
        private Janus.Windows.UI.CommandBars.UICommand mnuAddToCategory;
        private Janus.Windows.UI.CommandBars.UICommand mnuRemoveFromCategory;
        private Janus.Windows.UI.CommandBars.UIContextMenu cmCategories;
        private Janus.Windows.UI.CommandBars.UIContextMenu cmUnaffected;
        private Janus.Windows.UI.CommandBars.UICommand mnuAddCategory1;
        private Janus.Windows.UI.CommandBars.UICommand mnuDeleteCategory1;
        private Janus.Windows.UI.CommandBars.UICommand Separator1;
        private Janus.Windows.UI.CommandBars.UICommand mnuMoveUp1;
        private Janus.Windows.UI.CommandBars.UICommand mnuMoveDown1;
        private Janus.Windows.UI.CommandBars.UICommand mnuRemoveFromCategory1;
        private Janus.Windows.UI.CommandBars.UICommand Separator2;
        private Janus.Windows.UI.CommandBars.UICommand mnuAddToCategory1;
        private Janus.Windows.UI.CommandBars.UICommand mnuModifyCategory1;
        private System.Windows.Forms.GroupBox groupBox1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UICommand mnuResetDefaultCategories;
        private Janus.Windows.UI.CommandBars.UICommand mnuResetDefaultCategories1;
        private Janus.Windows.UI.CommandBars.UICommand Separator3;
        /// <summary>
        /// One image list for both controls: catalog images stored under their keys come first,
        /// then category images. InitializeImageList fills it, and lvWrappers uses it as its
        /// SmallImageList.
        /// </summary>
        private System.Windows.Forms.ImageList ilCommon;
        private Janus.Windows.UI.Tab.UITab uiTabPreferences;
        private Janus.Windows.UI.Tab.UITabPage uiTabCategories;
        private Janus.Windows.EditControls.UIButton btnDown;
        private Janus.Windows.EditControls.UIButton btnUp;
        private System.Windows.Forms.Label lblCategories;
        private System.Windows.Forms.Label lblAvailableWrappers;
        private Janus.Windows.EditControls.UIButton btnRemove;
        private Janus.Windows.EditControls.UIButton btnAdd;
        /// <summary>
        /// Drop target for list items and drag source for its own nodes. Its top-level nodes define
        /// the category order that SavePreferences stores.
        /// </summary>
        private System.Windows.Forms.TreeView tvCategories;
        /// <summary>
        /// Holds the wrappers that are in no category. Items move here from the tree through
        /// RemoveAffectedWrapper and DeleteCategory, and leave through
        /// AddUnaffectedWrappersToCategory.
        /// </summary>
        private System.Windows.Forms.ListView lvWrappers;
        private System.Windows.Forms.ColumnHeader chName;
        private Janus.Windows.UI.Tab.UITabPage uiTabDisplay;
        private System.Windows.Forms.GroupBox gbxAddFlow;
        private Janus.Windows.EditControls.UIComboBox cbZoomLevels;
        private System.Windows.Forms.Label lblLinkStyle;
        private Janus.Windows.EditControls.UIComboBox cbLinkStyle;
        private System.Windows.Forms.Label lblLoopFlowBackColor;
        private Janus.Windows.EditControls.UIColorButton ucbLoopFlowBackColor;
        private System.Windows.Forms.Label lblGridStyle;
        private Janus.Windows.EditControls.UIComboBox cbGridStyle;
        private System.Windows.Forms.Label lblZoomLevel;
        private Janus.Windows.EditControls.UICheckBox chkShowGrid;
        private System.Windows.Forms.Label lblMasterViewBackColor;
        private Janus.Windows.EditControls.UIColorButton ucbMasterViewBackColor;
        private System.Windows.Forms.GroupBox gbxGeneral;
        private Janus.Windows.EditControls.UIComboBox cbWrappersView;
        private System.Windows.Forms.Label lblWrappersView;
        private System.Windows.Forms.Label lblPreviewTextSize;
        private System.Windows.Forms.Label lblTextSize;
        private Janus.Windows.EditControls.UIComboBox cbTextSize;
        private Janus.Windows.UI.Tab.UITabPage uiTabCommunication;
        private System.Windows.Forms.PictureBox pbWarning;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.GroupBox gbxCommunicationParams;
        private System.Windows.Forms.Label lblSender;
        /// <summary>
        /// Read-only. Its value comes from SetDefaultValues, and CheckPreferences compares it with
        /// the communication engine port.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtPortStartRange;
        private Janus.Windows.EditControls.UIComboBox cbLocalIPs;
        private System.Windows.Forms.Label lblPortRange;
        private Janus.Windows.UI.Tab.UITabPage uiTabAdvanced;
        private System.Windows.Forms.GroupBox gbxAdvanced;
        private System.Windows.Forms.Label lblExecutionBackupFileNumber;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown iudExecutionBackupFileNumber;
        private Janus.Windows.EditControls.UIButton btnDefault;
        private Janus.Windows.EditControls.UIButton btnResetCustomMessageBox;
        private System.Windows.Forms.Label lblResetAllCustomMessageBox;
        private Janus.Windows.EditControls.UIButton btnRenewCatalogsImages;
        private System.Windows.Forms.Label lblResetCatalogsImages;
        private System.Windows.Forms.Label lblStopMessages;
        /// <summary>
        /// One checkable node per custom message state. Each node is keyed by the message key so
        /// that SavePreferences can look it up by name.
        /// </summary>
        private System.Windows.Forms.TreeView tvResetCustomMessagesBoxes;
        private Janus.Windows.UI.CommandBars.UICommand mnuSortAlphabetically;
        private Janus.Windows.UI.CommandBars.UICommand mnuSortAlphabetically1;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtPortEndRange;
        private Janus.Windows.EditControls.UICheckBox chkNewScenarioSheetAtStart;
        private Janus.Windows.UI.CommandBars.UICommand mnuModifyCategory;

        #endregion

        #region Properties

        /// <summary>
        /// CatÃ©gories modifiÃ©es
        /// </summary>
        public bool CategoriesChanged
        {
            // This is true once the tree or its wrappers were edited in this dialog.
            get { return categoriesChanged; }
        }

        /// <summary>
        /// Categories supprimÃ©es
        /// </summary>
        public bool CategoriesReset
        {
            // This is true once the default categories were restored in this dialog.
            get { return categoriesReset; }
        }

        /// <summary>
        /// Instance contenant les prÃ©fÃ©rences utilisateurs modifiÃ©es par l'utilisateur
        /// </summary>
        public Mitanor.MelnoRen.SettingsObjects.Preferences ResultPreferences
        {
            // This is the clone, which holds the saved values once Accept has succeeded.
            get { return prefs; }
        }

        #endregion

        #region Constructor

		/// <summary>
		/// The prefs argument must not be null, because Clone is called on it first. After
		/// InitializeComponent, each step below fills something the next step reads, so the order
		/// of the calls matters.
		/// </summary>
		public frmPreferences(Mitanor.MelnoRen.SettingsObjects.Preferences prefs, frmDesigner designer)
		{
            this.masterDesigner = designer;
            // The dialog works on a clone so that Cancel leaves the caller's object untouched.
            // Every edit goes to the clone, which ResultPreferences returns.
            this.prefs = (Mitanor.MelnoRen.SettingsObjects.Preferences)prefs.Clone();   // On clone l'objet afin de pouvoir l'annuler si disponible.
            
			// Required for Windows Form Designer support
			InitializeComponent();
            // This reads the font from the parameter, the caller's original preferences, which the
            // argument shadows here.
            this.Font = prefs.GetFont();
			// Runs after InitializeComponent so that every control whose caption it sets already
			// exists.
			InitializeText();
            // The image list must be filled before LoadCategories, because node image indexes
            // depend on ilOffset.
            this.InitializeImageList();
            // The combos are filled before values are loaded so that their selected values can be
            // matched to existing items.
            this.PopulateCombos();
            // Adds the zoom levels and port values that LoadPreferences and CheckPreferences rely
            // on. The zoom list must exist before LoadPreferences selects prefs.ZoomLevel in it.
            this.SetDefaultValues();
            this.LoadPreferences();     // Affectation des valeurs utilisateurs
            // Adds only the top-level category nodes, with images shifted by ilOffset. It also
            // clears the wrapper list.
            this.LoadCategories();
            // The wrapper list gets focus when the dialog first shows.
            this.ActiveControl = this.lvWrappers;     // Donne le focus
        }

        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// If a check fails, nothing is written to prefs, so ResultPreferences still holds the
        /// values the dialog opened with, plus any category reset already applied to the clone.
        /// </summary>
        public override void Accept()
        {
            // The preferences are saved and the dialog closed only when every check passes;
            // otherwise it stays open on the offending tab.
            if (CheckPreferences())
            {
                // SavePreferences runs only after every check has passed, so it can rely on a
                // selected IP and a non-empty port start.
                SavePreferences();
                base.Accept();
            }
        }

        #endregion

        #region Private Methods

        #region Designer generated code

        /// <summary>
        /// Builds the four tabs and the command manager, with Ins, Del and F2 shortcuts. It wires
        /// every event handler in this class. The copies of the commands in the two context menus
        /// share their command's key. The wrapper list and the add and remove buttons start hidden.
        /// The port boxes are read-only ushort fields preset to 9900 and 9999 until
        /// SetDefaultValues overwrites them.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPreferences));
            this.uiBackTab = new Janus.Windows.EditControls.UIGroupBox();
            this.uiTabPreferences = new Janus.Windows.UI.Tab.UITab();
            this.uiTabCategories = new Janus.Windows.UI.Tab.UITabPage();
            this.tvCategories = new System.Windows.Forms.TreeView();
            this.btnDown = new Janus.Windows.EditControls.UIButton();
            this.btnUp = new Janus.Windows.EditControls.UIButton();
            this.lblCategories = new System.Windows.Forms.Label();
            this.lblAvailableWrappers = new System.Windows.Forms.Label();
            this.btnRemove = new Janus.Windows.EditControls.UIButton();
            this.btnAdd = new Janus.Windows.EditControls.UIButton();
            this.lvWrappers = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.ilCommon = new System.Windows.Forms.ImageList(this.components);
            this.uiTabDisplay = new Janus.Windows.UI.Tab.UITabPage();
            this.btnDefault = new Janus.Windows.EditControls.UIButton();
            this.gbxAddFlow = new System.Windows.Forms.GroupBox();
            this.cbZoomLevels = new Janus.Windows.EditControls.UIComboBox();
            this.lblLinkStyle = new System.Windows.Forms.Label();
            this.cbLinkStyle = new Janus.Windows.EditControls.UIComboBox();
            this.lblLoopFlowBackColor = new System.Windows.Forms.Label();
            this.ucbLoopFlowBackColor = new Janus.Windows.EditControls.UIColorButton();
            this.lblGridStyle = new System.Windows.Forms.Label();
            this.cbGridStyle = new Janus.Windows.EditControls.UIComboBox();
            this.lblZoomLevel = new System.Windows.Forms.Label();
            this.chkShowGrid = new Janus.Windows.EditControls.UICheckBox();
            this.lblMasterViewBackColor = new System.Windows.Forms.Label();
            this.ucbMasterViewBackColor = new Janus.Windows.EditControls.UIColorButton();
            this.gbxGeneral = new System.Windows.Forms.GroupBox();
            this.cbWrappersView = new Janus.Windows.EditControls.UIComboBox();
            this.lblWrappersView = new System.Windows.Forms.Label();
            this.lblPreviewTextSize = new System.Windows.Forms.Label();
            this.lblTextSize = new System.Windows.Forms.Label();
            this.cbTextSize = new Janus.Windows.EditControls.UIComboBox();
            this.uiTabCommunication = new Janus.Windows.UI.Tab.UITabPage();
            this.pbWarning = new System.Windows.Forms.PictureBox();
            this.lblWarning = new System.Windows.Forms.Label();
            this.gbxCommunicationParams = new System.Windows.Forms.GroupBox();
            this.lblSender = new System.Windows.Forms.Label();
            this.txtPortEndRange = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtPortStartRange = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.cbLocalIPs = new Janus.Windows.EditControls.UIComboBox();
            this.lblPortRange = new System.Windows.Forms.Label();
            this.uiTabAdvanced = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxAdvanced = new System.Windows.Forms.GroupBox();
            this.lblStopMessages = new System.Windows.Forms.Label();
            this.tvResetCustomMessagesBoxes = new System.Windows.Forms.TreeView();
            this.btnRenewCatalogsImages = new Janus.Windows.EditControls.UIButton();
            this.lblResetCatalogsImages = new System.Windows.Forms.Label();
            this.btnResetCustomMessageBox = new Janus.Windows.EditControls.UIButton();
            this.lblResetAllCustomMessageBox = new System.Windows.Forms.Label();
            this.lblExecutionBackupFileNumber = new System.Windows.Forms.Label();
            this.iudExecutionBackupFileNumber = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.uiPanelMgr = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.toolTipPrefs = new System.Windows.Forms.ToolTip(this.components);
            this.uiCmdMgr = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.mnuAddCategory = new Janus.Windows.UI.CommandBars.UICommand("mnuAddCategory");
            this.mnuDeleteCategory = new Janus.Windows.UI.CommandBars.UICommand("mnuDeleteCategory");
            this.mnuRenameCategory = new Janus.Windows.UI.CommandBars.UICommand("mnuRenameCategory");
            this.mnuMoveUp = new Janus.Windows.UI.CommandBars.UICommand("mnuMoveUp");
            this.mnuMoveDown = new Janus.Windows.UI.CommandBars.UICommand("mnuMoveDown");
            this.mnuAddToCategory = new Janus.Windows.UI.CommandBars.UICommand("mnuAddToCategory");
            this.mnuModifyCategory = new Janus.Windows.UI.CommandBars.UICommand("mnuModifyCategory");
            this.mnuRemoveFromCategory = new Janus.Windows.UI.CommandBars.UICommand("mnuRemoveFromCategory");
            this.cmUnaffected = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.mnuAddToCategory1 = new Janus.Windows.UI.CommandBars.UICommand("mnuAddToCategory");
            this.cmCategories = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.mnuAddCategory1 = new Janus.Windows.UI.CommandBars.UICommand("mnuAddCategory");
            this.mnuDeleteCategory1 = new Janus.Windows.UI.CommandBars.UICommand("mnuDeleteCategory");
            this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuMoveUp1 = new Janus.Windows.UI.CommandBars.UICommand("mnuMoveUp");
            this.mnuMoveDown1 = new Janus.Windows.UI.CommandBars.UICommand("mnuMoveDown");
            this.mnuRemoveFromCategory1 = new Janus.Windows.UI.CommandBars.UICommand("mnuRemoveFromCategory");
            this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuModifyCategory1 = new Janus.Windows.UI.CommandBars.UICommand("mnuModifyCategory");
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.mnuResetDefaultCategories = new Janus.Windows.UI.CommandBars.UICommand("mnuResetDefaultCategories");
            this.mnuResetDefaultCategories1 = new Janus.Windows.UI.CommandBars.UICommand("mnuResetDefaultCategories");
            this.Separator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuSortAlphabetically = new Janus.Windows.UI.CommandBars.UICommand("mnuSortAlphabetically");
            this.mnuSortAlphabetically1 = new Janus.Windows.UI.CommandBars.UICommand("mnuSortAlphabetically");
            this.chkNewScenarioSheetAtStart = new Janus.Windows.EditControls.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
            this.uiBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiBackTab)).BeginInit();
            this.uiBackTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiTabPreferences)).BeginInit();
            this.uiTabPreferences.SuspendLayout();
            this.uiTabCategories.SuspendLayout();
            this.uiTabDisplay.SuspendLayout();
            this.gbxAddFlow.SuspendLayout();
            this.gbxGeneral.SuspendLayout();
            this.uiTabCommunication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).BeginInit();
            this.gbxCommunicationParams.SuspendLayout();
            this.uiTabAdvanced.SuspendLayout();
            this.gbxAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCmdMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmUnaffected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.SuspendLayout();
            // 
            // uiBackground
            // 
            this.uiBackground.Size = new System.Drawing.Size(654, 475);
            // 
            // uiButtonsPanel
            // 
            this.uiButtonsPanel.Location = new System.Drawing.Point(0, 436);
            this.uiButtonsPanel.Size = new System.Drawing.Size(654, 39);
            // 
            // uiBackTab
            //
            this.uiBackTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiBackTab.BackgroundStyle = Janus.Windows.EditControls.BackgroundStyle.Panel;
            this.uiBackTab.Controls.Add(this.uiTabPreferences);
            this.uiBackTab.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiBackTab.Location = new System.Drawing.Point(0, 0);
            this.uiBackTab.Name = "uiBackTab";
            this.uiBackTab.Size = new System.Drawing.Size(654, 436);
            this.uiBackTab.TabIndex = 30;
            this.uiBackTab.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // uiTabPreferences
            // 
            this.uiTabPreferences.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTabPreferences.Controls.Add(this.uiTabCategories);
            this.uiTabPreferences.Controls.Add(this.uiTabDisplay);
            this.uiTabPreferences.Controls.Add(this.uiTabCommunication);
            this.uiTabPreferences.Controls.Add(this.uiTabAdvanced);
            this.uiTabPreferences.Location = new System.Drawing.Point(2, 2);
            this.uiTabPreferences.Name = "uiTabPreferences";
            this.uiTabPreferences.ShowFocusRectangle = false;
            this.uiTabPreferences.Size = new System.Drawing.Size(650, 432);
            this.uiTabPreferences.TabIndex = 30;
            this.uiTabPreferences.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.uiTabCategories,
            this.uiTabDisplay,
            this.uiTabCommunication,
            this.uiTabAdvanced});
            this.uiTabPreferences.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2003;
            // 
            // uiTabCategories
            // 
            this.uiTabCategories.Controls.Add(this.tvCategories);
            this.uiTabCategories.Controls.Add(this.btnDown);
            this.uiTabCategories.Controls.Add(this.btnUp);
            this.uiTabCategories.Controls.Add(this.lblCategories);
            this.uiTabCategories.Controls.Add(this.lblAvailableWrappers);
            this.uiTabCategories.Controls.Add(this.btnRemove);
            this.uiTabCategories.Controls.Add(this.btnAdd);
            this.uiTabCategories.Controls.Add(this.lvWrappers);
            this.uiTabCategories.Image = ((System.Drawing.Image)(resources.GetObject("uiTabCategories.Image")));
            this.uiTabCategories.Key = "tpCategories";
            this.uiTabCategories.Location = new System.Drawing.Point(1, 23);
            this.uiTabCategories.Name = "uiTabCategories";
            this.uiTabCategories.Size = new System.Drawing.Size(648, 408);
            this.uiTabCategories.TabIndex = 1;
            this.uiTabCategories.Text = "<Categories>";
            this.uiTabCategories.Visible = false;
            // 
            // tvCategories
            // 
            this.tvCategories.AllowDrop = true;
            this.tvCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tvCategories.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvCategories.FullRowSelect = true;
            this.tvCategories.HideSelection = false;
            this.tvCategories.Location = new System.Drawing.Point(8, 25);
            this.tvCategories.Name = "tvCategories";
            this.tvCategories.Size = new System.Drawing.Size(595, 371);
            this.tvCategories.TabIndex = 3;
            this.tvCategories.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvCategories_DragDrop);
            this.tvCategories.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvCategories_AfterLabelEdit);
            this.tvCategories.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCategories_AfterSelect);
            this.tvCategories.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvCategories_DragEnter);
            this.tvCategories.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvCategories_BeforeLabelEdit);
            this.tvCategories.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvCategories_KeyDown);
            this.tvCategories.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvCategories_ItemDrag);
            this.tvCategories.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvCategories_MouseDown);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.HighlightActiveButton = false;
            this.btnDown.Icon = ((System.Drawing.Icon)(resources.GetObject("btnDown.Icon")));
            this.btnDown.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnDown.Location = new System.Drawing.Point(609, 59);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(32, 32);
            this.btnDown.TabIndex = 5;
            this.btnDown.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            this.btnDown.MouseHover += new System.EventHandler(this.btnDown_MouseHover);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.HighlightActiveButton = false;
            this.btnUp.Icon = ((System.Drawing.Icon)(resources.GetObject("btnUp.Icon")));
            this.btnUp.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnUp.Location = new System.Drawing.Point(609, 25);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(32, 32);
            this.btnUp.TabIndex = 4;
            this.btnUp.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            this.btnUp.MouseHover += new System.EventHandler(this.btnUp_MouseHover);
            // 
            // lblCategories
            // 
            this.lblCategories.AutoSize = true;
            this.lblCategories.BackColor = System.Drawing.Color.Transparent;
            this.lblCategories.Location = new System.Drawing.Point(8, 4);
            this.lblCategories.Name = "lblCategories";
            this.lblCategories.Size = new System.Drawing.Size(87, 13);
            this.lblCategories.TabIndex = 5;
            this.lblCategories.Text = "<Categories>";
            this.lblCategories.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblAvailableWrappers
            // 
            this.lblAvailableWrappers.AutoSize = true;
            this.lblAvailableWrappers.BackColor = System.Drawing.Color.Transparent;
            this.lblAvailableWrappers.Location = new System.Drawing.Point(9, 2);
            this.lblAvailableWrappers.Name = "lblAvailableWrappers";
            this.lblAvailableWrappers.Size = new System.Drawing.Size(132, 13);
            this.lblAvailableWrappers.TabIndex = 4;
            this.lblAvailableWrappers.Text = "<AvailableWrappers>";
            this.lblAvailableWrappers.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblAvailableWrappers.Visible = false;
            // 
            // btnRemove
            // 
            this.btnRemove.HighlightActiveButton = false;
            this.btnRemove.Icon = ((System.Drawing.Icon)(resources.GetObject("btnRemove.Icon")));
            this.btnRemove.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnRemove.Location = new System.Drawing.Point(318, 196);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(32, 32);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Visible = false;
            this.btnRemove.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnRemove.MouseHover += new System.EventHandler(this.btnRemove_MouseHover);
            // 
            // btnAdd
            // 
            this.btnAdd.HighlightActiveButton = false;
            this.btnAdd.Icon = ((System.Drawing.Icon)(resources.GetObject("btnAdd.Icon")));
            this.btnAdd.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnAdd.Location = new System.Drawing.Point(318, 161);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(32, 32);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Visible = false;
            this.btnAdd.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.MouseHover += new System.EventHandler(this.btnAdd_MouseHover);
            // 
            // lvWrappers
            // 
            this.lvWrappers.AllowDrop = true;
            this.lvWrappers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lvWrappers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvWrappers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName});
            this.uiCmdMgr.SetContextMenu(this.lvWrappers, this.cmUnaffected);
            this.lvWrappers.FullRowSelect = true;
            this.lvWrappers.Location = new System.Drawing.Point(8, 25);
            this.lvWrappers.Name = "lvWrappers";
            this.lvWrappers.Size = new System.Drawing.Size(300, 371);
            this.lvWrappers.SmallImageList = this.ilCommon;
            this.lvWrappers.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvWrappers.TabIndex = 0;
            this.lvWrappers.UseCompatibleStateImageBehavior = false;
            this.lvWrappers.View = System.Windows.Forms.View.Details;
            this.lvWrappers.Visible = false;
            this.lvWrappers.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvWrappers_DragEnter);
            this.lvWrappers.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvWrappers_DragDrop);
            this.lvWrappers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvWrappers_KeyDown);
            this.lvWrappers.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvWrappers_ItemDrag);
            // 
            // chName
            // 
            this.chName.Text = "<Name>";
            this.chName.Width = 284;
            // 
            // ilCommon
            // 
            this.ilCommon.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.ilCommon.ImageSize = new System.Drawing.Size(32, 32);
            this.ilCommon.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // uiTabDisplay
            // 
            this.uiTabDisplay.Controls.Add(this.btnDefault);
            this.uiTabDisplay.Controls.Add(this.gbxAddFlow);
            this.uiTabDisplay.Controls.Add(this.gbxGeneral);
            this.uiTabDisplay.Image = ((System.Drawing.Image)(resources.GetObject("uiTabDisplay.Image")));
            this.uiTabDisplay.Key = "tpGeneral";
            this.uiTabDisplay.Location = new System.Drawing.Point(1, 23);
            this.uiTabDisplay.Name = "uiTabDisplay";
            this.uiTabDisplay.Size = new System.Drawing.Size(648, 408);
            this.uiTabDisplay.TabIndex = 0;
            this.uiTabDisplay.Text = "<Display>";
            // 
            // btnDefault
            // 
            this.btnDefault.HighlightActiveButton = false;
            this.btnDefault.Location = new System.Drawing.Point(16, 368);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(110, 28);
            this.btnDefault.TabIndex = 55;
            this.btnDefault.Text = "<Default>";
            this.btnDefault.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // gbxAddFlow
            // 
            this.gbxAddFlow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxAddFlow.BackColor = System.Drawing.Color.Transparent;
            this.gbxAddFlow.Controls.Add(this.cbZoomLevels);
            this.gbxAddFlow.Controls.Add(this.lblLinkStyle);
            this.gbxAddFlow.Controls.Add(this.cbLinkStyle);
            this.gbxAddFlow.Controls.Add(this.lblLoopFlowBackColor);
            this.gbxAddFlow.Controls.Add(this.ucbLoopFlowBackColor);
            this.gbxAddFlow.Controls.Add(this.lblGridStyle);
            this.gbxAddFlow.Controls.Add(this.cbGridStyle);
            this.gbxAddFlow.Controls.Add(this.lblZoomLevel);
            this.gbxAddFlow.Controls.Add(this.chkShowGrid);
            this.gbxAddFlow.Controls.Add(this.lblMasterViewBackColor);
            this.gbxAddFlow.Controls.Add(this.ucbMasterViewBackColor);
            this.gbxAddFlow.Location = new System.Drawing.Point(16, 152);
            this.gbxAddFlow.Name = "gbxAddFlow";
            this.gbxAddFlow.Size = new System.Drawing.Size(620, 210);
            this.gbxAddFlow.TabIndex = 1;
            this.gbxAddFlow.TabStop = false;
            this.gbxAddFlow.Text = "<AddFlow>";
            // 
            // cbZoomLevels
            // 
            this.cbZoomLevels.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbZoomLevels.Location = new System.Drawing.Point(324, 98);
            this.cbZoomLevels.Name = "cbZoomLevels";
            this.cbZoomLevels.Size = new System.Drawing.Size(192, 21);
            this.cbZoomLevels.TabIndex = 55;
            this.cbZoomLevels.TextAlignment = Janus.Windows.EditControls.TextAlignment.Center;
            this.cbZoomLevels.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // lblLinkStyle
            // 
            this.lblLinkStyle.AutoSize = true;
            this.lblLinkStyle.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkStyle.Location = new System.Drawing.Point(11, 180);
            this.lblLinkStyle.Name = "lblLinkStyle";
            this.lblLinkStyle.Size = new System.Drawing.Size(81, 13);
            this.lblLinkStyle.TabIndex = 53;
            this.lblLinkStyle.Text = "<Link Style>";
            this.lblLinkStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLinkStyle
            // 
            this.cbLinkStyle.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbLinkStyle.Location = new System.Drawing.Point(324, 176);
            this.cbLinkStyle.Name = "cbLinkStyle";
            this.cbLinkStyle.Size = new System.Drawing.Size(192, 21);
            this.cbLinkStyle.TabIndex = 52;
            this.cbLinkStyle.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // lblLoopFlowBackColor
            // 
            this.lblLoopFlowBackColor.AutoSize = true;
            this.lblLoopFlowBackColor.BackColor = System.Drawing.Color.Transparent;
            this.lblLoopFlowBackColor.Location = new System.Drawing.Point(11, 64);
            this.lblLoopFlowBackColor.Name = "lblLoopFlowBackColor";
            this.lblLoopFlowBackColor.Size = new System.Drawing.Size(136, 13);
            this.lblLoopFlowBackColor.TabIndex = 51;
            this.lblLoopFlowBackColor.Text = "<LoopFlowBackColor>";
            this.lblLoopFlowBackColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucbLoopFlowBackColor
            // 
            this.ucbLoopFlowBackColor.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.ucbLoopFlowBackColor.ColorPicker.Name = "";
            this.ucbLoopFlowBackColor.ColorPicker.SelectedColor = System.Drawing.Color.Azure;
            this.ucbLoopFlowBackColor.ColorPicker.Size = new System.Drawing.Size(100, 100);
            this.ucbLoopFlowBackColor.ColorPicker.TabIndex = 0;
            this.ucbLoopFlowBackColor.HighlightActiveButton = false;
            this.ucbLoopFlowBackColor.ImageReplaceableColor = System.Drawing.Color.Empty;
            this.ucbLoopFlowBackColor.ImageSize = new System.Drawing.Size(32, 16);
            this.ucbLoopFlowBackColor.Location = new System.Drawing.Point(324, 58);
            this.ucbLoopFlowBackColor.Name = "ucbLoopFlowBackColor";
            this.ucbLoopFlowBackColor.SelectedColor = System.Drawing.Color.Azure;
            this.ucbLoopFlowBackColor.Size = new System.Drawing.Size(192, 24);
            this.ucbLoopFlowBackColor.TabIndex = 50;
            this.ucbLoopFlowBackColor.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // lblGridStyle
            // 
            this.lblGridStyle.AutoSize = true;
            this.lblGridStyle.BackColor = System.Drawing.Color.Transparent;
            this.lblGridStyle.Location = new System.Drawing.Point(11, 153);
            this.lblGridStyle.Name = "lblGridStyle";
            this.lblGridStyle.Size = new System.Drawing.Size(78, 13);
            this.lblGridStyle.TabIndex = 49;
            this.lblGridStyle.Text = "<GridStyle>";
            this.lblGridStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbGridStyle
            // 
            this.cbGridStyle.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbGridStyle.Location = new System.Drawing.Point(324, 149);
            this.cbGridStyle.Name = "cbGridStyle";
            this.cbGridStyle.Size = new System.Drawing.Size(192, 21);
            this.cbGridStyle.TabIndex = 3;
            this.cbGridStyle.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // lblZoomLevel
            // 
            this.lblZoomLevel.AutoSize = true;
            this.lblZoomLevel.BackColor = System.Drawing.Color.Transparent;
            this.lblZoomLevel.Location = new System.Drawing.Point(11, 102);
            this.lblZoomLevel.Name = "lblZoomLevel";
            this.lblZoomLevel.Size = new System.Drawing.Size(88, 13);
            this.lblZoomLevel.TabIndex = 48;
            this.lblZoomLevel.Text = "<ZoomLevel>";
            this.lblZoomLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkShowGrid
            // 
            this.chkShowGrid.BackColor = System.Drawing.Color.Transparent;
            this.chkShowGrid.Location = new System.Drawing.Point(13, 126);
            this.chkShowGrid.Name = "chkShowGrid";
            this.chkShowGrid.Size = new System.Drawing.Size(384, 16);
            this.chkShowGrid.TabIndex = 2;
            this.chkShowGrid.Text = "<AddFlowShowGrid>";
            this.chkShowGrid.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chkShowGrid.CheckedChanged += new System.EventHandler(this.chkShowGrid_CheckedChanged);
            // 
            // lblMasterViewBackColor
            // 
            this.lblMasterViewBackColor.AutoSize = true;
            this.lblMasterViewBackColor.BackColor = System.Drawing.Color.Transparent;
            this.lblMasterViewBackColor.Location = new System.Drawing.Point(11, 30);
            this.lblMasterViewBackColor.Name = "lblMasterViewBackColor";
            this.lblMasterViewBackColor.Size = new System.Drawing.Size(149, 13);
            this.lblMasterViewBackColor.TabIndex = 45;
            this.lblMasterViewBackColor.Text = "<MasterViewBackColor>";
            this.lblMasterViewBackColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucbMasterViewBackColor
            // 
            this.ucbMasterViewBackColor.ColorPicker.Location = new System.Drawing.Point(0, 0);
            this.ucbMasterViewBackColor.ColorPicker.Name = "";
            this.ucbMasterViewBackColor.ColorPicker.SelectedColor = System.Drawing.Color.White;
            this.ucbMasterViewBackColor.ColorPicker.Size = new System.Drawing.Size(100, 100);
            this.ucbMasterViewBackColor.ColorPicker.TabIndex = 0;
            this.ucbMasterViewBackColor.HighlightActiveButton = false;
            this.ucbMasterViewBackColor.ImageReplaceableColor = System.Drawing.Color.Empty;
            this.ucbMasterViewBackColor.ImageSize = new System.Drawing.Size(32, 16);
            this.ucbMasterViewBackColor.Location = new System.Drawing.Point(324, 24);
            this.ucbMasterViewBackColor.Name = "ucbMasterViewBackColor";
            this.ucbMasterViewBackColor.SelectedColor = System.Drawing.Color.White;
            this.ucbMasterViewBackColor.Size = new System.Drawing.Size(192, 24);
            this.ucbMasterViewBackColor.TabIndex = 0;
            this.ucbMasterViewBackColor.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // gbxGeneral
            // 
            this.gbxGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxGeneral.BackColor = System.Drawing.Color.Transparent;
            this.gbxGeneral.Controls.Add(this.cbWrappersView);
            this.gbxGeneral.Controls.Add(this.lblWrappersView);
            this.gbxGeneral.Controls.Add(this.lblPreviewTextSize);
            this.gbxGeneral.Controls.Add(this.lblTextSize);
            this.gbxGeneral.Controls.Add(this.cbTextSize);
            this.gbxGeneral.Location = new System.Drawing.Point(16, 8);
            this.gbxGeneral.Name = "gbxGeneral";
            this.gbxGeneral.Size = new System.Drawing.Size(620, 138);
            this.gbxGeneral.TabIndex = 0;
            this.gbxGeneral.TabStop = false;
            this.gbxGeneral.Text = "<General>";
            // 
            // cbWrappersView
            // 
            this.cbWrappersView.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbWrappersView.Location = new System.Drawing.Point(324, 24);
            this.cbWrappersView.Name = "cbWrappersView";
            this.cbWrappersView.Size = new System.Drawing.Size(192, 21);
            this.cbWrappersView.TabIndex = 42;
            this.cbWrappersView.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // lblWrappersView
            // 
            this.lblWrappersView.AutoSize = true;
            this.lblWrappersView.BackColor = System.Drawing.Color.Transparent;
            this.lblWrappersView.Location = new System.Drawing.Point(11, 29);
            this.lblWrappersView.Name = "lblWrappersView";
            this.lblWrappersView.Size = new System.Drawing.Size(105, 13);
            this.lblWrappersView.TabIndex = 41;
            this.lblWrappersView.Text = "<Wrapper View>";
            this.lblWrappersView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPreviewTextSize
            // 
            this.lblPreviewTextSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPreviewTextSize.BackColor = System.Drawing.Color.Transparent;
            this.lblPreviewTextSize.Location = new System.Drawing.Point(322, 91);
            this.lblPreviewTextSize.Name = "lblPreviewTextSize";
            this.lblPreviewTextSize.Size = new System.Drawing.Size(292, 34);
            this.lblPreviewTextSize.TabIndex = 1;
            this.lblPreviewTextSize.Text = "<Preview>";
            // 
            // lblTextSize
            // 
            this.lblTextSize.AutoSize = true;
            this.lblTextSize.BackColor = System.Drawing.Color.Transparent;
            this.lblTextSize.Location = new System.Drawing.Point(11, 65);
            this.lblTextSize.Name = "lblTextSize";
            this.lblTextSize.Size = new System.Drawing.Size(74, 13);
            this.lblTextSize.TabIndex = 40;
            this.lblTextSize.Text = "<TextSize>";
            this.lblTextSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbTextSize
            // 
            this.cbTextSize.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbTextSize.Location = new System.Drawing.Point(324, 60);
            this.cbTextSize.Name = "cbTextSize";
            this.cbTextSize.Size = new System.Drawing.Size(192, 21);
            this.cbTextSize.TabIndex = 0;
            this.cbTextSize.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.cbTextSize.SelectedIndexChanged += new System.EventHandler(this.cbTextSize_SelectedIndexChanged);
            // 
            // uiTabCommunication
            // 
            this.uiTabCommunication.Controls.Add(this.pbWarning);
            this.uiTabCommunication.Controls.Add(this.lblWarning);
            this.uiTabCommunication.Controls.Add(this.gbxCommunicationParams);
            this.uiTabCommunication.Image = ((System.Drawing.Image)(resources.GetObject("uiTabCommunication.Image")));
            this.uiTabCommunication.Key = "tpCommunication";
            this.uiTabCommunication.Location = new System.Drawing.Point(1, 23);
            this.uiTabCommunication.Name = "uiTabCommunication";
            this.uiTabCommunication.Size = new System.Drawing.Size(648, 408);
            this.uiTabCommunication.TabIndex = 3;
            this.uiTabCommunication.Text = "<Communication>";
            // 
            // pbWarning
            // 
            this.pbWarning.BackColor = System.Drawing.Color.Transparent;
            this.pbWarning.Image = ((System.Drawing.Image)(resources.GetObject("pbWarning.Image")));
            this.pbWarning.Location = new System.Drawing.Point(32, 104);
            this.pbWarning.Name = "pbWarning";
            this.pbWarning.Size = new System.Drawing.Size(32, 32);
            this.pbWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWarning.TabIndex = 2;
            this.pbWarning.TabStop = false;
            this.pbWarning.Visible = false;
            // 
            // lblWarning
            // 
            this.lblWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWarning.BackColor = System.Drawing.Color.Transparent;
            this.lblWarning.Location = new System.Drawing.Point(72, 112);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(564, 246);
            this.lblWarning.TabIndex = 1;
            this.lblWarning.Text = "<Warning>";
            this.lblWarning.Visible = false;
            // 
            // gbxCommunicationParams
            // 
            this.gbxCommunicationParams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxCommunicationParams.BackColor = System.Drawing.Color.Transparent;
            this.gbxCommunicationParams.Controls.Add(this.lblSender);
            this.gbxCommunicationParams.Controls.Add(this.txtPortEndRange);
            this.gbxCommunicationParams.Controls.Add(this.txtPortStartRange);
            this.gbxCommunicationParams.Controls.Add(this.cbLocalIPs);
            this.gbxCommunicationParams.Controls.Add(this.lblPortRange);
            this.gbxCommunicationParams.Location = new System.Drawing.Point(16, 8);
            this.gbxCommunicationParams.Name = "gbxCommunicationParams";
            this.gbxCommunicationParams.Size = new System.Drawing.Size(620, 88);
            this.gbxCommunicationParams.TabIndex = 0;
            this.gbxCommunicationParams.TabStop = false;
            this.gbxCommunicationParams.Text = "<Paramétrage Communication>";
            // 
            // lblSender
            // 
            this.lblSender.AutoSize = true;
            this.lblSender.BackColor = System.Drawing.Color.Transparent;
            this.lblSender.Location = new System.Drawing.Point(14, 24);
            this.lblSender.Name = "lblSender";
            this.lblSender.Size = new System.Drawing.Size(86, 13);
            this.lblSender.TabIndex = 31;
            this.lblSender.Text = "<Expéditeur>";
            // 
            // txtPortEndRange
            // 
            this.txtPortEndRange.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtPortEndRange.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtPortEndRange.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtPortEndRange.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Integer;
            this.txtPortEndRange.Location = new System.Drawing.Point(379, 48);
            this.txtPortEndRange.Name = "txtPortEndRange";
            this.txtPortEndRange.ReadOnly = true;
            this.txtPortEndRange.Size = new System.Drawing.Size(88, 21);
            this.txtPortEndRange.TabIndex = 1;
            this.txtPortEndRange.TabStop = false;
            this.txtPortEndRange.Text = "9999";
            this.txtPortEndRange.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.txtPortEndRange.Value = ((ushort)(9999));
            this.txtPortEndRange.ValueType = Janus.Windows.GridEX.NumericEditValueType.UInt16;
            this.txtPortEndRange.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // txtPortStartRange
            // 
            this.txtPortStartRange.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtPortStartRange.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtPortStartRange.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtPortStartRange.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Integer;
            this.txtPortStartRange.Location = new System.Drawing.Point(264, 48);
            this.txtPortStartRange.Name = "txtPortStartRange";
            this.txtPortStartRange.ReadOnly = true;
            this.txtPortStartRange.Size = new System.Drawing.Size(88, 21);
            this.txtPortStartRange.TabIndex = 1;
            this.txtPortStartRange.TabStop = false;
            this.txtPortStartRange.Text = "9900";
            this.txtPortStartRange.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.txtPortStartRange.Value = ((ushort)(9900));
            this.txtPortStartRange.ValueType = Janus.Windows.GridEX.NumericEditValueType.UInt16;
            this.txtPortStartRange.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // cbLocalIPs
            // 
            this.cbLocalIPs.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbLocalIPs.Location = new System.Drawing.Point(16, 48);
            this.cbLocalIPs.Name = "cbLocalIPs";
            this.cbLocalIPs.Size = new System.Drawing.Size(224, 21);
            this.cbLocalIPs.TabIndex = 0;
            this.cbLocalIPs.Text = "255.255.255.255";
            this.cbLocalIPs.TextAlignment = Janus.Windows.EditControls.TextAlignment.Center;
            this.cbLocalIPs.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.cbLocalIPs.SelectedIndexChanged += new System.EventHandler(this.cbLocalIPs_SelectedIndexChanged);
            this.cbLocalIPs.SelectedValueChanged += new System.EventHandler(this.cbLocalIPs_SelectedValueChanged);
            // 
            // lblPortRange
            // 
            this.lblPortRange.AutoSize = true;
            this.lblPortRange.BackColor = System.Drawing.Color.Transparent;
            this.lblPortRange.Location = new System.Drawing.Point(262, 24);
            this.lblPortRange.Name = "lblPortRange";
            this.lblPortRange.Size = new System.Drawing.Size(85, 13);
            this.lblPortRange.TabIndex = 32;
            this.lblPortRange.Text = "<Port range>";
            // 
            // uiTabAdvanced
            // 
            this.uiTabAdvanced.Controls.Add(this.gbxAdvanced);
            this.uiTabAdvanced.Image = ((System.Drawing.Image)(resources.GetObject("uiTabAdvanced.Image")));
            this.uiTabAdvanced.Key = "tpMisc";
            this.uiTabAdvanced.Location = new System.Drawing.Point(1, 23);
            this.uiTabAdvanced.Name = "uiTabAdvanced";
            this.uiTabAdvanced.Size = new System.Drawing.Size(648, 408);
            this.uiTabAdvanced.TabIndex = 2;
            this.uiTabAdvanced.Text = "<Advanced>";
            // 
            // gbxAdvanced
            // 
            this.gbxAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxAdvanced.BackColor = System.Drawing.Color.Transparent;
            this.gbxAdvanced.Controls.Add(this.chkNewScenarioSheetAtStart);
            this.gbxAdvanced.Controls.Add(this.lblStopMessages);
            this.gbxAdvanced.Controls.Add(this.tvResetCustomMessagesBoxes);
            this.gbxAdvanced.Controls.Add(this.btnRenewCatalogsImages);
            this.gbxAdvanced.Controls.Add(this.lblResetCatalogsImages);
            this.gbxAdvanced.Controls.Add(this.btnResetCustomMessageBox);
            this.gbxAdvanced.Controls.Add(this.lblResetAllCustomMessageBox);
            this.gbxAdvanced.Controls.Add(this.lblExecutionBackupFileNumber);
            this.gbxAdvanced.Controls.Add(this.iudExecutionBackupFileNumber);
            this.gbxAdvanced.Location = new System.Drawing.Point(16, 8);
            this.gbxAdvanced.Name = "gbxAdvanced";
            this.gbxAdvanced.Size = new System.Drawing.Size(620, 397);
            this.gbxAdvanced.TabIndex = 0;
            this.gbxAdvanced.TabStop = false;
            this.gbxAdvanced.Text = "<Advanced>";
            // 
            // lblStopMessages
            // 
            this.lblStopMessages.AutoSize = true;
            this.lblStopMessages.BackColor = System.Drawing.Color.Transparent;
            this.lblStopMessages.Location = new System.Drawing.Point(16, 95);
            this.lblStopMessages.Name = "lblStopMessages";
            this.lblStopMessages.Size = new System.Drawing.Size(110, 13);
            this.lblStopMessages.TabIndex = 3;
            this.lblStopMessages.Text = "<Stop Messages>";
            this.lblStopMessages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tvResetCustomMessagesBoxes
            // 
            this.tvResetCustomMessagesBoxes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvResetCustomMessagesBoxes.CheckBoxes = true;
            this.tvResetCustomMessagesBoxes.FullRowSelect = true;
            this.tvResetCustomMessagesBoxes.Location = new System.Drawing.Point(19, 118);
            this.tvResetCustomMessagesBoxes.Name = "tvResetCustomMessagesBoxes";
            this.tvResetCustomMessagesBoxes.ShowLines = false;
            this.tvResetCustomMessagesBoxes.ShowRootLines = false;
            this.tvResetCustomMessagesBoxes.Size = new System.Drawing.Size(485, 143);
            this.tvResetCustomMessagesBoxes.TabIndex = 4;
            // 
            // btnRenewCatalogsImages
            // 
            this.btnRenewCatalogsImages.HighlightActiveButton = false;
            this.btnRenewCatalogsImages.Location = new System.Drawing.Point(393, 329);
            this.btnRenewCatalogsImages.Name = "btnRenewCatalogsImages";
            this.btnRenewCatalogsImages.Size = new System.Drawing.Size(110, 28);
            this.btnRenewCatalogsImages.TabIndex = 8;
            this.btnRenewCatalogsImages.Text = "<Reset>";
            this.btnRenewCatalogsImages.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnRenewCatalogsImages.Click += new System.EventHandler(this.btnRenewCatalogsImages_Click);
            // 
            // lblResetCatalogsImages
            // 
            this.lblResetCatalogsImages.BackColor = System.Drawing.Color.Transparent;
            this.lblResetCatalogsImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResetCatalogsImages.Location = new System.Drawing.Point(19, 329);
            this.lblResetCatalogsImages.Name = "lblResetCatalogsImages";
            this.lblResetCatalogsImages.Size = new System.Drawing.Size(368, 57);
            this.lblResetCatalogsImages.TabIndex = 7;
            this.lblResetCatalogsImages.Text = "<Reset Catalogs Images>";
            // 
            // btnResetCustomMessageBox
            // 
            this.btnResetCustomMessageBox.HighlightActiveButton = false;
            this.btnResetCustomMessageBox.Location = new System.Drawing.Point(393, 267);
            this.btnResetCustomMessageBox.Name = "btnResetCustomMessageBox";
            this.btnResetCustomMessageBox.Size = new System.Drawing.Size(110, 28);
            this.btnResetCustomMessageBox.TabIndex = 6;
            this.btnResetCustomMessageBox.Text = "<Reset>";
            this.btnResetCustomMessageBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnResetCustomMessageBox.Click += new System.EventHandler(this.btnResetCustomMessageBox_Click);
            // 
            // lblResetAllCustomMessageBox
            // 
            this.lblResetAllCustomMessageBox.BackColor = System.Drawing.Color.Transparent;
            this.lblResetAllCustomMessageBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResetAllCustomMessageBox.Location = new System.Drawing.Point(19, 267);
            this.lblResetAllCustomMessageBox.Name = "lblResetAllCustomMessageBox";
            this.lblResetAllCustomMessageBox.Size = new System.Drawing.Size(368, 57);
            this.lblResetAllCustomMessageBox.TabIndex = 5;
            this.lblResetAllCustomMessageBox.Text = "<Reset All CustomMessageBox>";
            // 
            // lblExecutionBackupFileNumber
            // 
            this.lblExecutionBackupFileNumber.AutoSize = true;
            this.lblExecutionBackupFileNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblExecutionBackupFileNumber.Location = new System.Drawing.Point(16, 59);
            this.lblExecutionBackupFileNumber.Name = "lblExecutionBackupFileNumber";
            this.lblExecutionBackupFileNumber.Size = new System.Drawing.Size(198, 13);
            this.lblExecutionBackupFileNumber.TabIndex = 1;
            this.lblExecutionBackupFileNumber.Text = "<Execution Backup File Number>";
            this.lblExecutionBackupFileNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iudExecutionBackupFileNumber
            // 
            this.iudExecutionBackupFileNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.iudExecutionBackupFileNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.iudExecutionBackupFileNumber.Location = new System.Drawing.Point(393, 55);
            this.iudExecutionBackupFileNumber.Minimum = 1;
            this.iudExecutionBackupFileNumber.Name = "iudExecutionBackupFileNumber";
            this.iudExecutionBackupFileNumber.Size = new System.Drawing.Size(110, 21);
            this.iudExecutionBackupFileNumber.TabIndex = 2;
            this.iudExecutionBackupFileNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.iudExecutionBackupFileNumber.Value = 1;
            this.iudExecutionBackupFileNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // uiPanelMgr
            // 
            this.uiPanelMgr.BackColorGradientAutoHideStrip = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(247)))));
            this.uiPanelMgr.ContainerControl = this.uiBackTab;
            this.uiPanelMgr.PanelPadding.Bottom = 1;
            this.uiPanelMgr.PanelPadding.Left = 1;
            this.uiPanelMgr.PanelPadding.Right = 1;
            this.uiPanelMgr.PanelPadding.Top = 1;
            // 
            // uiCmdMgr
            // 
            this.uiCmdMgr.BottomRebar = this.BottomRebar1;
            this.uiCmdMgr.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuAddCategory,
            this.mnuAddToCategory,
            this.mnuModifyCategory,
            this.mnuDeleteCategory,
            this.mnuRemoveFromCategory,
            this.mnuRenameCategory,
            this.mnuResetDefaultCategories,
            this.mnuMoveUp,
            this.mnuMoveDown,
            this.mnuSortAlphabetically});
            this.uiCmdMgr.ContainerControl = this;
            this.uiCmdMgr.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.cmUnaffected,
            this.cmCategories});
            this.uiCmdMgr.Id = new System.Guid("0a5fba4b-fa83-4ebd-9a03-395799dd5266");
            this.uiCmdMgr.LeftRebar = this.LeftRebar1;
            this.uiCmdMgr.RightRebar = this.RightRebar1;
            this.uiCmdMgr.TopRebar = this.TopRebar1;
            this.uiCmdMgr.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiCmdMgr_CommandClick);
            // 
            // cmUnaffected
            // 
            this.cmUnaffected.CommandManager = this.uiCmdMgr;
            this.cmUnaffected.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuAddToCategory1});
            this.cmUnaffected.Key = "cmUnaffected";
            this.cmUnaffected.Popup += new System.EventHandler(this.cmUnaffected_Popup);
            // 
            // mnuAddToCategory1
            // 
            this.mnuAddToCategory1.Key = "mnuAddToCategory";
            this.mnuAddToCategory1.Name = "mnuAddToCategory1";
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCmdMgr;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
            this.BottomRebar1.TabIndex = 0;
            // 
            // mnuAddCategory
            // 
            this.mnuAddCategory.Key = "mnuAddCategory";
            this.mnuAddCategory.Name = "mnuAddCategory";
            this.mnuAddCategory.Shortcut = System.Windows.Forms.Shortcut.Ins;
            this.mnuAddCategory.Text = "<Add>";
            // 
            // mnuAddToCategory
            // 
            this.mnuAddToCategory.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuAddToCategory.Icon")));
            this.mnuAddToCategory.Key = "mnuAddToCategory";
            this.mnuAddToCategory.Name = "mnuAddToCategory";
            this.mnuAddToCategory.Text = "<AddToCateogry>";
            // 
            // mnuModifyCategory
            // 
            this.mnuModifyCategory.Key = "mnuModifyCategory";
            this.mnuModifyCategory.Name = "mnuModifyCategory";
            this.mnuModifyCategory.Text = "<ChangeImage>";
            // 
            // mnuDeleteCategory
            // 
            this.mnuDeleteCategory.Key = "mnuDeleteCategory";
            this.mnuDeleteCategory.Name = "mnuDeleteCategory";
            this.mnuDeleteCategory.Shortcut = System.Windows.Forms.Shortcut.Del;
            this.mnuDeleteCategory.Text = "<Delete>";
            // 
            // mnuRemoveFromCategory
            // 
            this.mnuRemoveFromCategory.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuRemoveFromCategory.Icon")));
            this.mnuRemoveFromCategory.Key = "mnuRemoveFromCategory";
            this.mnuRemoveFromCategory.Name = "mnuRemoveFromCategory";
            this.mnuRemoveFromCategory.Text = "<RemoveFromCategory>";
            // 
            // mnuRenameCategory
            // 
            this.mnuRenameCategory.Key = "mnuRenameCategory";
            this.mnuRenameCategory.Name = "mnuRenameCategory";
            this.mnuRenameCategory.Shortcut = System.Windows.Forms.Shortcut.F2;
            this.mnuRenameCategory.Text = "<Rename>";
            // 
            // mnuResetDefaultCategories
            // 
            this.mnuResetDefaultCategories.Key = "mnuResetDefaultCategories";
            this.mnuResetDefaultCategories.Name = "mnuResetDefaultCategories";
            this.mnuResetDefaultCategories.Text = "<CategoriesByDefault>";
            // 
            // mnuMoveUp
            // 
            this.mnuMoveUp.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuMoveUp.Icon")));
            this.mnuMoveUp.Key = "mnuMoveUp";
            this.mnuMoveUp.Name = "mnuMoveUp";
            this.mnuMoveUp.Text = "<Up>";
            // 
            // mnuMoveDown
            // 
            this.mnuMoveDown.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuMoveDown.Icon")));
            this.mnuMoveDown.Key = "mnuMoveDown";
            this.mnuMoveDown.Name = "mnuMoveDown";
            this.mnuMoveDown.Text = "<Down>";
            // 
            // mnuSortAlphabetically
            // 
            this.mnuSortAlphabetically.Image = ((System.Drawing.Image)(resources.GetObject("mnuSortAlphabetically.Image")));
            this.mnuSortAlphabetically.Key = "mnuSortAlphabetically";
            this.mnuSortAlphabetically.Name = "mnuSortAlphabetically";
            this.mnuSortAlphabetically.Text = "<Sort Alphabetically>";
            // 
            // cmCategories
            // 
            this.cmCategories.CommandManager = this.uiCmdMgr;
            this.cmCategories.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuAddCategory1,
            this.mnuDeleteCategory1,
            this.mnuModifyCategory1,
            this.Separator1,
            this.mnuRemoveFromCategory1,
            this.Separator2,
            this.mnuMoveUp1,
            this.mnuMoveDown1,
            this.Separator3,
            this.mnuResetDefaultCategories1,
            this.mnuSortAlphabetically1});
            this.cmCategories.Key = "cmCategories";
            // 
            // mnuAddCategory1
            // 
            this.mnuAddCategory1.Key = "mnuAddCategory";
            this.mnuAddCategory1.Name = "mnuAddCategory1";
            // 
            // mnuDeleteCategory1
            // 
            this.mnuDeleteCategory1.Key = "mnuDeleteCategory";
            this.mnuDeleteCategory1.Name = "mnuDeleteCategory1";
            // 
            // mnuModifyCategory1
            // 
            this.mnuModifyCategory1.Key = "mnuModifyCategory";
            this.mnuModifyCategory1.Name = "mnuModifyCategory1";
            // 
            // Separator1
            // 
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            // 
            // mnuRemoveFromCategory1
            // 
            this.mnuRemoveFromCategory1.Key = "mnuRemoveFromCategory";
            this.mnuRemoveFromCategory1.Name = "mnuRemoveFromCategory1";
            // 
            // Separator2
            // 
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            // 
            // mnuMoveUp1
            // 
            this.mnuMoveUp1.Key = "mnuMoveUp";
            this.mnuMoveUp1.Name = "mnuMoveUp1";
            // 
            // mnuMoveDown1
            // 
            this.mnuMoveDown1.Key = "mnuMoveDown";
            this.mnuMoveDown1.Name = "mnuMoveDown1";
            // 
            // Separator3
            // 
            this.Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator3.Key = "Separator";
            this.Separator3.Name = "Separator3";
            // 
            // mnuResetDefaultCategories1
            // 
            this.mnuResetDefaultCategories1.Key = "mnuResetDefaultCategories";
            this.mnuResetDefaultCategories1.Name = "mnuResetDefaultCategories1";
            // 
            // mnuSortAlphabetically1
            // 
            this.mnuSortAlphabetically1.Key = "mnuSortAlphabetically";
            this.mnuSortAlphabetically1.Name = "mnuSortAlphabetically1";
            // 
            // groupBox1
            // 
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(240, 328);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(336, 40);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCmdMgr;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
            this.LeftRebar1.TabIndex = 0;
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCmdMgr;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 0);
            this.RightRebar1.TabIndex = 0;
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCmdMgr;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(654, 0);
            this.TopRebar1.TabIndex = 0;
            // 
            // chkNewScenarioSheetAtStart
            // 
            this.chkNewScenarioSheetAtStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNewScenarioSheetAtStart.BackColor = System.Drawing.Color.Transparent;
            this.chkNewScenarioSheetAtStart.Location = new System.Drawing.Point(19, 26);
            this.chkNewScenarioSheetAtStart.Name = "chkNewScenarioSheetAtStart";
            this.chkNewScenarioSheetAtStart.Size = new System.Drawing.Size(484, 16);
            this.chkNewScenarioSheetAtStart.TabIndex = 0;
            this.chkNewScenarioSheetAtStart.Text = "<NewScenarioSheetAtStart>";
            this.chkNewScenarioSheetAtStart.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // frmPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(654, 475);
            this.Controls.Add(this.uiBackTab);
            this.Controls.Add(this.TopRebar1);
            this.Name = "frmPreferences";
            this.Text = "<ScenarioDesigner.Preferences.Title>";
            this.Controls.SetChildIndex(this.TopRebar1, 0);
            this.Controls.SetChildIndex(this.uiBackground, 0);
            this.Controls.SetChildIndex(this.uiBackTab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
            this.uiBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiBackTab)).EndInit();
            this.uiBackTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiTabPreferences)).EndInit();
            this.uiTabPreferences.ResumeLayout(false);
            this.uiTabCategories.ResumeLayout(false);
            this.uiTabCategories.PerformLayout();
            this.uiTabDisplay.ResumeLayout(false);
            this.gbxAddFlow.ResumeLayout(false);
            this.gbxAddFlow.PerformLayout();
            this.gbxGeneral.ResumeLayout(false);
            this.gbxGeneral.PerformLayout();
            this.uiTabCommunication.ResumeLayout(false);
            this.uiTabCommunication.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).EndInit();
            this.gbxCommunicationParams.ResumeLayout(false);
            this.gbxCommunicationParams.PerformLayout();
            this.uiTabAdvanced.ResumeLayout(false);
            this.gbxAdvanced.ResumeLayout(false);
            this.gbxAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCmdMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmUnaffected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.ResumeLayout(false);

		}

        #endregion

        #region Gestion de l'arbre des catÃ©gories

        /// <summary>
        /// Fonction permettant de crÃ©er une nouvelle catÃ©gorie
        /// </summary>
        private void AddCategory()
        {
            // The editor is built with no category, so it produces a new Category object in
            // ResultCategory.
            frmCategoryEditor categoryEditor = new frmCategoryEditor();
            // The editor uses the font of the edited preferences, so a text size change made
            // earlier in this dialog does not apply to it yet.
            categoryEditor.Font = prefs.GetFont();
            // Any result other than OK leaves the tree and the flags unchanged.
            DialogResult result = categoryEditor.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The category icon index is shifted by ilOffset to reach the category images in
                // the shared list.
                TreeNode categoryNode = new TreeNode(categoryEditor.ResultCategory.Name, categoryEditor.ResultCategory.IconIndex + ilOffset, categoryEditor.ResultCategory.IconIndex + ilOffset);
                // The new category is appended after the existing top-level nodes, so it is saved
                // last unless it is moved.
                tvCategories.Nodes.Add(categoryNode);
                // The ID is the node's position when it is created. With three categories, the new
                // one gets 3. Later moves do not update it.
                categoryEditor.ResultCategory.ID = categoryNode.Index;
                // SavePreferences later collects this same Category object from the node's Tag.
                categoryNode.Tag = categoryEditor.ResultCategory;
                categoryNode.EnsureVisible();
                // Selecting the node raises AfterSelect, which refreshes the enabled state of the
                // category menus.
                tvCategories.SelectedNode = categoryNode;
                categoriesChanged = true;
            }
        }

        /// <summary>
        /// Fonction permettant de modifier une catÃ©gorie existante par changement d'icone
        /// </summary>
        private void ModifyCategory()
        {
            if (tvCategories.SelectedNode == null && tvCategories.SelectedNode.Parent == null)
            {
                return;
            }
           
            // The editor is opened on the Category held in the node's Tag. Its result replaces
            // both the icon and the Tag.
            frmCategoryEditor categoryEditor = new frmCategoryEditor((Category)tvCategories.SelectedNode.Tag);
            DialogResult result = categoryEditor.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Same offset rule as AddCategory: IconIndex plus ilOffset gives the position in
                // ilCommon.
                tvCategories.SelectedNode.ImageIndex = categoryEditor.ResultCategory.IconIndex + ilOffset;
                tvCategories.SelectedNode.SelectedImageIndex = tvCategories.SelectedNode.ImageIndex;                
                // From here on, SavePreferences reads the editor's result object for this node
                // instead of the previous one.
                tvCategories.SelectedNode.Tag = categoryEditor.ResultCategory;
                tvCategories.Refresh();
                categoriesChanged = true;
            }
        }
        
        /// <summary>
        /// Fonction permettant d'ajouter un wrapper Ã  une catÃ©gorie
        /// </summary>
        private void AddUnaffectedWrappersToCategory(System.Windows.Forms.ListViewItem[] wrappersDrag, System.Windows.Forms.TreeNode parentNode)
        {
            // A null array does nothing. A null parentNode, such as a drop on empty tree space,
            // leaves every item in the list.
            if (wrappersDrag != null)
            {
                CatalogEntry catalogEntry;
                int i;
                TreeNode wrapperNode;                
                int pos;
                foreach (System.Windows.Forms.ListViewItem drag in wrappersDrag)
                {
                    // Items whose Tag is not a CatalogEntry are skipped and stay in the list.
                    catalogEntry = (CatalogEntry)drag.Tag;
                    if (catalogEntry != null)
                    {
                        if (parentNode != null)
                        {
                            // IndexOfKey returns -1 when no image with this key was loaded.
                            i = ilCommon.Images.IndexOfKey(string.Format("32x32.{0}", catalogEntry.WrapperID.ToString()));
                            // The node shows the wrapper's localized title and keeps the
                            // CatalogEntry in its Tag, so that the way back to the list can
                            // rebuild the item from it.
                            wrapperNode = new TreeNode(catalogEntry.GetLocalizedTitle(), i, i);
                            wrapperNode.Tag = catalogEntry;
                            // Dropping on a wrapper inserts the new node just before it in the
                            // same category. Dropping on a category puts it at the top of that
                            // category.
                            if (parentNode.Parent != null)
                            {
                                // Several items dropped on wrapper w keep their order. With items
                                // a and b, a goes in at w's index and pushes w down, then b goes
                                // in before w, which gives a, b, w.
                                parentNode.Parent.Nodes.Insert(parentNode.Index, wrapperNode);
                            }
                            else
                            {
                                // Dropping on a category puts each item at index 0, because
                                // FirstNode's index is always 0. Items a and b therefore end up as
                                // b, a.
                                pos = 0;
                                if (parentNode.FirstNode != null)
                                {
                                    pos = parentNode.FirstNode.Index;
                                }
                                parentNode.Nodes.Insert(pos, wrapperNode);
                            }
                            wrapperNode.EnsureVisible();
                            // The item leaves the list once it has a node in the tree, so a
                            // wrapper is never in both places.
                            lvWrappers.Items.Remove(drag);
                            categoriesChanged = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fonction permettant de lancer la modification du label d'une catÃ©gorie
        /// </summary>
        private void BeginRenameCategory()
        {
            // Only top-level nodes, which are the categories, can be renamed.
            if (tvCategories.LabelEdit && tvCategories.SelectedNode != null && tvCategories.SelectedNode.Parent == null)
            {
                // The tree needs focus before BeginEdit so that the edit box appears.
                tvCategories.Select();
                // When the edit ends, tvCategories_AfterLabelEdit writes the new text into the
                // node's Category.
                tvCategories.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// VÃ©rification que l'on peut fermer la boite de dialogue. L'utilisateur a-t-il renseignÃ© les informations
        /// nÃ©cessaires ? (IP, 1 catÃ©gorie au moins...)
        /// </summary>
        private bool CheckPreferences()
        {
            // The checks run in order and stop at the first failure. Each failure switches to the
            // tab holding the field and focuses it.
            if (tvCategories.Nodes.Count <= 0)
            {
                // Switching to the categories tab and focusing the tree shows the user where a
                // category has to be added.
                MessageBox.Show(resMgr.GetRessource("ScenarioDesigner.Warning.CategoryRequiered"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                uiTabPreferences.SelectedTab = uiTabCategories;
                tvCategories.Select();
                return false;
            }

            // Both a missing selection and an empty display text count as no address, because
            // SavePreferences reads SelectedValue.
            if (cbLocalIPs.SelectedItem == null || cbLocalIPs.Text == string.Empty)
            {
                MessageBox.Show(resMgr.GetRessource("ScenarioDesigner.Warning.MissingLocalIP"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                uiTabPreferences.SelectedTab = uiTabCommunication;
                cbLocalIPs.Select();
                return false;
            }
            // The box is read-only, so this text can be empty only if SetDefaultValues left it
            // that way.
            if (txtPortStartRange.Text.Equals(string.Empty))
            {
                MessageBox.Show(resMgr.GetRessource("ScenarioDesigner.Warning.MissingSenderPort"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                uiTabPreferences.SelectedTab = uiTabCommunication;
                txtPortStartRange.Select();
                return false;
            }
            // The start port must differ from the port returned by GetPaseoComEnginePort.
            if (Convert.ToInt32(txtPortStartRange.Value) == NetworkTools.GetPaseoComEnginePort())
            {
                // The focus goes to the start port box, although the user cannot edit it here.
                MessageBox.Show(resMgr.GetRessource("ScenarioDesigner.Warning.PortAlreadyUsed"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                uiTabPreferences.SelectedTab = uiTabCommunication;
                txtPortStartRange.Select();
                return false;
            }
            // The reset confirmation comes last, so it is asked only once the other checks pass.
            // Answering No keeps the dialog open.
            if (categoriesReset)
            {
                // The tab switches before the question, so the user sees the reset tree while
                // answering.
                uiTabPreferences.SelectedTab = uiTabCategories;
                tvCategories.Select();
                // {0} is a line break. {1} and {2} are the reset warning and the restart notice,
                // joined by a space. {3} is the question on the next line.
                string message = string.Format("{1} {2}{0}{3}", Environment.NewLine, this.resMgr.GetRessource("ScenarioDesigner.Preferences.ResetDefaultWarning"),
                    this.resMgr.GetRessource("Common.Messages.ApplicationMustRestart"), this.resMgr.GetRessource("ScenarioDesigner.Messages.WouldYouContinue"));
                DialogResult result = MessageBox.Show(message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.No)
                {
                    return false;
                }
            }
            // Reached only when every check passed and any reset was confirmed.
            return true;
        }

        /// <summary>
        /// Fonction permettant d'activer les menus appropriÃ©s en fonction du noeud selectionne (si c'est une categorie)
        /// </summary>
        private void ControlMenuStates()
        {
            // Starts false, so with no selected node the three category commands end up disabled.
            bool isCategory = false;
            // These menus are always hidden here. Only the enabled state of modify, delete and
            // rename follows the selection.
            this.mnuMoveDown.Visible = Janus.Windows.UI.InheritableBoolean.False;
            this.mnuMoveUp.Visible = Janus.Windows.UI.InheritableBoolean.False;
            this.mnuRemoveFromCategory.Visible = Janus.Windows.UI.InheritableBoolean.False;
            this.mnuAddCategory.Visible = Janus.Windows.UI.InheritableBoolean.False;
            this.mnuDeleteCategory.Visible = Janus.Windows.UI.InheritableBoolean.False;
            if (tvCategories.SelectedNode != null)
            {
                // A node with no parent is a category; its children are wrappers.
                isCategory = tvCategories.SelectedNode.Parent == null;
            }
            if (isCategory)
            {
                // These three commands act only on category nodes, so they are enabled only when a
                // category is selected.
                mnuModifyCategory.Enabled = Janus.Windows.UI.InheritableBoolean.True;
                mnuDeleteCategory.Enabled = Janus.Windows.UI.InheritableBoolean.True;
                mnuRenameCategory.Enabled = Janus.Windows.UI.InheritableBoolean.True;
            }
            else
            {
                // A wrapper node is selected, or nothing is.
                mnuModifyCategory.Enabled = Janus.Windows.UI.InheritableBoolean.False;
                mnuDeleteCategory.Enabled = Janus.Windows.UI.InheritableBoolean.False;
                mnuRenameCategory.Enabled = Janus.Windows.UI.InheritableBoolean.False;
            }
        }

        /// <summary>
        /// Fonction permettant de supprimer une catÃ©gorie
        /// </summary>
        private void DeleteCategory()
        {
            // Only a selected top-level node can be deleted; wrappers and an empty selection
            // return at once.
            TreeNode catNode = tvCategories.SelectedNode;
            if (catNode == null || catNode.Parent != null)
            {
                return;
            }
            // The message resource takes the category's displayed text as its {0} argument.
            DialogResult result = MessageBox.Show(string.Format(resMgr.GetRessource("ScenarioDesigner.Messages.DeleteCategory"), catNode.Text), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            switch (result)
            {
                // No leaves the category and its wrappers untouched.
                case DialogResult.No:
                    break;
                case DialogResult.Yes:
                    // The children are copied to an array first because removing nodes while
                    // enumerating catNode.Nodes would change the collection during the loop.
                    TreeNode[] childrenNode = new TreeNode[catNode.Nodes.Count];
                    catNode.Nodes.CopyTo(childrenNode, 0);
                    foreach (TreeNode childrenCategory in childrenNode)
                    {
                        CatalogEntry catalogEntry = (CatalogEntry)childrenCategory.Tag;
                        if (catalogEntry != null)
                        {
                            // -1 when no image is stored under this key, and the list item then
                            // has no image.
                            int i = ilCommon.Images.IndexOfKey(string.Format("32x32.{0}", catalogEntry.WrapperID.ToString()));
                            System.Windows.Forms.ListViewItem newItem = new System.Windows.Forms.ListViewItem(catalogEntry.GetLocalizedTitle(), i);
                            newItem.Tag = catalogEntry;
                            // Each wrapper of the deleted category goes back to the list, so it
                            // can be assigned again.
                            lvWrappers.Items.Add(newItem);
                            newItem.EnsureVisible();
                            // Removing through the root collection detaches the child from its
                            // category. Children whose Tag is not a CatalogEntry are skipped here
                            // and go away with the category below.
                            tvCategories.Nodes.Remove(childrenCategory);
                        }
                    }
                    // The category node is removed last, after its wrappers have been moved out.
                    tvCategories.Nodes.Remove(catNode);
                    // Set only on Yes; answering No keeps the flag as it was.
                    categoriesChanged = true;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds ilCommon from two sources every time it runs, and sets ilOffset between them.
        /// </summary>
        private void InitializeImageList()
        {
            ImageList ilCategories = null;
            System.Collections.Specialized.StringEnumerator enumerator = null;

            // Catalog images come first and category images after, in the one list shared by the
            // tree and the wrapper list.
            this.ilCommon.Images.Clear();

            // A fresh CatalogManager supplies the catalog's small images.
            CatalogManager catalogManager = new CatalogManager();

            ilCategories = catalogManager.GetSmallImages();
            enumerator = ilCategories.Images.Keys.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Each image is copied with its key, which is what the IndexOfKey lookups in this
                // class search.
                this.ilCommon.Images.Add(enumerator.Current, ilCategories.Images[enumerator.Current]);
            }
            // ilOffset shifts a category's IconIndex past the catalog images loaded above. With 40
            // catalog images it is 39, so IconIndex 1 lands on the first image that follows.
            this.ilOffset = (this.ilCommon.Images.Count - 1);
            // Category images are appended after the catalog images, so their indexes start at
            // ilOffset + 1.
            ilCategories = IconsToolbox.LoadCategoriesImages(ImageSize.Small);
            enumerator = ilCategories.Images.Keys.GetEnumerator();
            while (enumerator.MoveNext())
            {
                this.ilCommon.Images.Add(enumerator.Current, ilCategories.Images[enumerator.Current]);
            }
            // The tree gets the same list, so catalog images and category icons share one index
            // space.
            this.tvCategories.ImageList = this.ilCommon;
        }

        #endregion

        /// <summary>
        /// Overrides the base form's text setup. Every caption comes from resMgr, which replaces
        /// the bracketed placeholder texts set in InitializeComponent.
        /// </summary>
        protected override void InitializeText()
        {
            this.Text = this.resMgr.GetRessource("ScenarioDesigner.Preferences.Title");

            // Each context-menu copy shows the text of its main command.
            this.mnuAddCategory.Text = this.resMgr.GetRessource("ScenarioDesigner.Categories.Add");
            this.mnuAddToCategory.Text = this.resMgr.GetRessource("ScenarioDesigner.Add");
            this.mnuModifyCategory.Text = this.resMgr.GetRessource("ScenarioDesigner.Categories.Modify");
            this.mnuDeleteCategory.Text = this.resMgr.GetRessource("ScenarioDesigner.Menus.Delete");
            this.mnuMoveDown.Text = this.resMgr.GetRessource("Controls.Down");
            this.mnuMoveUp.Text = this.resMgr.GetRessource("Controls.Up");
            this.mnuRemoveFromCategory.Text = this.resMgr.GetRessource("ScenarioDesigner.Remove");
            this.mnuRenameCategory.Text = this.resMgr.GetRessource("ScenarioDesigner.Menus.Rename");
            this.mnuResetDefaultCategories.Text = this.resMgr.GetRessource("ScenarioDesigner.Preferences.ResetDefaultCategories");
            this.mnuSortAlphabetically.Text = this.resMgr.GetRessource("ScenarioDesigner.SortAlphabetically");
            this.btnDefault.Text = this.resMgr.GetRessource("ScenarioDesigner.Default");
            this.lblWrappersView.Text = this.resMgr.GetRessource("ScenarioDesigner.Preferences.WrappersView");

            // The '&' accelerator marker is stripped from the menu text so it does not show in the
            // tab caption.
            this.uiTabDisplay.Text = this.resMgr.GetRessource("ScenarioDesigner.Menus.View").Replace("&", string.Empty);
            this.gbxGeneral.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.General");
            this.gbxAddFlow.Text = this.resMgr.GetRessource("ScenarioDesigner.Preferences.AddFlow");
            this.lblMasterViewBackColor.Text = this.resMgr.GetRessource("ScenarioDesigner.MasterView.BackColor");
            this.lblLoopFlowBackColor.Text = this.resMgr.GetRessource("ScenarioDesigner.DetailsView.BackColor");
            this.lblLinkStyle.Text = this.resMgr.GetRessource("ScenarioDesigner.Preferences.LinkStyle");
            this.lblTextSize.Text = this.resMgr.GetRessource("ScenarioDesigner.TextSize");
            this.lblZoomLevel.Text = this.resMgr.GetRessource("ScenarioDesigner.DefaultZoomLevel");
            this.lblGridStyle.Text = this.resMgr.GetRessource("ScenarioDesigner.GridStyle");
            this.chkShowGrid.Text = this.resMgr.GetRessource("ScenarioDesigner.ShowGrid");
            this.lblPreviewTextSize.Text = this.resMgr.GetRessource("ScenarioDesigner.Preferences.PreviewTextSize");
            this.ucbLoopFlowBackColor.ColorPicker.AutomaticButtonText = this.resMgr.GetRessource("ScenarioDesigner.Info.Automatic");
            this.ucbLoopFlowBackColor.ColorPicker.ShowMoreColorsButton = false;
            this.ucbMasterViewBackColor.ColorPicker.AutomaticButtonText = this.resMgr.GetRessource("ScenarioDesigner.Info.Automatic");
            this.ucbMasterViewBackColor.ColorPicker.ShowMoreColorsButton = false;

            this.chName.Text = this.resMgr.GetRessource("ScenarioDesigner.Preferences.Wrapper.Name");
            this.uiTabCategories.Text = this.resMgr.GetRessource("ScenarioDesigner.Categories");
            this.lblAvailableWrappers.Text = this.resMgr.GetRessource("ScenarioDesigner.AvailableWrappers");
            this.lblCategories.Text = this.resMgr.GetRessource("ScenarioDesigner.Categories");

            this.uiTabCommunication.Text = this.resMgr.GetRessource("ScenarioDesigner.Menus.Communication");
            this.gbxCommunicationParams.Text = this.resMgr.GetRessource("ScenarioDesigner.Menus.Communication.Parameters");
            this.lblSender.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.Sender");
            this.lblPortRange.Text = this.resMgr.GetRessource("ScenarioDesigner.Menus.Communication.PortRange");
            this.lblWarning.Text = this.resMgr.GetRessource("ScenarioDesigner.Preferences.Warning");

            this.uiTabAdvanced.Text = this.resMgr.GetRessource("Wrappers.Tabs.Advanced");
            this.gbxAdvanced.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.AdvancedParameters");
            this.chkNewScenarioSheetAtStart.Text = this.resMgr.GetRessource("ScenarioDesigner.Preferences.NewScenarioSheetAtStart");
            this.lblExecutionBackupFileNumber.Text = this.resMgr.GetRessource("ScenarioDesigner.Preferences.ExecutionBackupFileNumber");
            // The stop-message resource is a format string whose placeholder gets the name of the
            // stop-message control.
            this.lblStopMessages.Text = string.Format(this.resMgr.GetRessource("ScenarioDesigner.Preferences.StopMessages"), this.resMgr.GetRessource("Controls.StopMessage"));
            this.btnResetCustomMessageBox.Text = this.resMgr.GetRessource("ScenarioDesigner.Preferences.Reset");
            // The reset hint names the button by its translated caption, so the caption must be
            // set before this line.
            string strReset = string.Format(this.resMgr.GetRessource("ScenarioDesigner.Preferences.ResetStopMessages"), this.btnResetCustomMessageBox.Text, this.resMgr.GetRessource("Controls.StopMessage"));
            this.lblResetAllCustomMessageBox.Text = strReset;
            // The label keeps the designer's layout but loses its border.
            this.lblResetAllCustomMessageBox.BorderStyle = BorderStyle.None;
            this.btnRenewCatalogsImages.Text = this.resMgr.GetRessource("ScenarioDesigner.Preferences.Reset");
            // Built the same way as the stop-message hint, from the button caption set on the line
            // before.
            this.lblResetCatalogsImages.Text = string.Format(this.resMgr.GetRessource("ScenarioDesigner.Preferences.ResetCatalogsImages"), this.btnRenewCatalogsImages.Text);
            this.lblResetCatalogsImages.BorderStyle = BorderStyle.None;
            // The catalog image reset label and button are always hidden when the dialog opens.
            this.lblResetCatalogsImages.Visible = false;
            this.btnRenewCatalogsImages.Visible = false;
        }

        /// <summary>
        /// Chargement des catÃ©gories dans la treeview
        /// </summary>
        private void LoadCategories()
        {
            // Returns at once when there are no preferences to show, leaving the tree as it is.
            if (prefs == null)
            {
                return;
            }
            // Removing the sorter keeps the categories in their saved order.
            tvCategories.TreeViewNodeSorter = null;
            // Clears any earlier content, so a reset can call this method again.
            tvCategories.Nodes.Clear();
            // The wrapper list is emptied as well. This method adds no list items and no wrapper
            // child nodes.
            lvWrappers.Items.Clear();
            // Root lines are hidden, since the categories are the only level filled here.
            tvCategories.ShowRootLines = false;

            // CrÃ©ation des nÅ“uds de catÃ©gories
            TreeNode node;
            foreach (Mitanor.MelnoRen.SettingsObjects.Category category in prefs.Categories)
            {
                // The category name is used as a resource key and displayed translated.
                node = new TreeNode(resMgr.GetRessource(category.Name), category.IconIndex + ilOffset, category.IconIndex + ilOffset);                
                // The Category object itself is the Tag, so renames and saves act on the clone's
                // own instances.
                node.Tag = category;
                tvCategories.Nodes.Add(node);
            }            
        }

        /// <summary>
        /// Fonction permettant de dÃ©placer un wrapper d'une catÃ©gorie Ã  une autre
        /// </summary>
        /// <param name="wrapperNode">noeud du wrapper</param>
        /// <param name="destinationNode">noeud de la destination</param>
        private void MoveAffectedWrapper(TreeNode wrapperNode, System.Windows.Forms.TreeNode destinationNode, bool down)
        {
            // A null node or destination does nothing, for example a drop on empty tree space.
            if (wrapperNode != null && destinationNode != null)
            {
                // A TreeNode can belong to only one collection, so a clone is inserted and the
                // original is removed afterwards. Inserting before removing is why the down case
                // adds 1 to the index.
                TreeNode newNode = (TreeNode)wrapperNode.Clone();

                if (wrapperNode.Parent != null)
                {
                    // le node selectionne n'est pas une categorie
                    //  => si la destination est au mÃªme niveau, on crÃ©er pas de catÃ©gorie et on dÃ©place le node
                    if (destinationNode.Parent != null)
                    {
                        // la destination est au meme niveau que le node courant
                        try
                        {
                            // When both nodes are wrappers, moving down puts the node after the
                            // destination and moving up puts it before. With siblings x0,x1,x2,
                            // moving x0 down gives x1,x0,x2.
                            int pos = destinationNode.Index;
                            // Dropping a wrapper on itself inserts the clone just after it, then
                            // removes the original, so its position does not change.
                            if (down)
                            {
                                pos++;
                            }
                            // If this insert throws, the exception is dropped and execution
                            // continues to the removal below.
                            destinationNode.Parent.Nodes.Insert(pos, newNode);
                        }
                        catch (Exception)
                        {

                        }
                    }
                    else
                    {
                        // A wrapper that crosses into another category goes last when moving up
                        // into the previous category, and first when moving down into the next
                        // one.
                        int pos = 0;
                        if (destinationNode.LastNode != null)
                        {
                            pos = destinationNode.LastNode.Index + 1;
                        }
                        if (down && destinationNode.FirstNode != null)
                        {
                            pos = destinationNode.FirstNode.Index;
                        }
                        // la destination est au niveau du parent du node en parametre
                        destinationNode.Nodes.Insert(pos, newNode);
                    }
                }
                else
                {
                    // si le node est une catÃ©gorie, on la dÃ©place
                    int pos = destinationNode.Index;
                    // Moving category A down in A,B,C inserts at B's index + 1, giving A,B,A',C.
                    // Removing A then leaves B,A',C.
                    if (down)
                    {
                        pos++;
                    }
                    // A category inserted at the computed root index; moving up inserts before the
                    // destination, so with A,B,C moving C up gives A,C,B.
                    tvCategories.Nodes.Insert(pos, newNode);
                    // Clone copies the subtree but not the expanded state, so that state is copied
                    // here.
                    if (wrapperNode.IsExpanded)
                    {
                        newNode.Expand();
                    }
                    else
                    {
                        newNode.Collapse();
                    }
                }
                newNode.EnsureVisible();
                // TreeNodeCollection.Remove detaches the node from whatever collection holds it,
                // so this works for wrappers as well as categories.
                tvCategories.Nodes.Remove(wrapperNode);
                // The moved node is selected again, so repeated up or down presses keep acting on
                // it.
                tvCategories.SelectedNode = newNode;
                // Set on every call that reaches this point, even when the node ends where it
                // started.
                categoriesChanged = true;
            }
        }

        private void MoveDown()
        {
            if (tvCategories.SelectedNode != null)
            {
                // NextNode is the next sibling, a wrapper within the same category or the next
                // category at root level.
                TreeNode destinationNode = tvCategories.SelectedNode.NextNode;
                // At the last wrapper of a category, the destination becomes the next category, so
                // the wrapper crosses over. A category has no parent, so the first or last
                // category has no destination and stays put.
                if (destinationNode == null && tvCategories.SelectedNode.Parent != null)
                {
                    destinationNode = tvCategories.SelectedNode.Parent.NextNode;
                }
                if (destinationNode != null)
                {
                    // down is true: inside a category the node moves after its sibling, and across
                    // a boundary it becomes the first wrapper of the next category.
                    MoveAffectedWrapper(tvCategories.SelectedNode, destinationNode, true);
                }
            }
        }

        /// <summary>
        /// Fonction permettant d'ajouter un wrapper Ã  la zone de gauche
        /// </summary>
        private void MoveToCategories()
        {
            // Needs both a selection in the list and a selected tree node to act as the target.
            if (lvWrappers.SelectedItems.Count > 0 && tvCategories.SelectedNode != null)
            {
                // The selection is copied to an array because AddUnaffectedWrappersToCategory
                // removes each item from the list, and that shrinks SelectedItems while it is
                // being read.
                System.Windows.Forms.ListViewItem[] wrappersDrag = new System.Windows.Forms.ListViewItem[lvWrappers.SelectedItems.Count];
                for (int i = 0; i < lvWrappers.SelectedItems.Count; i++)
                {
                    wrappersDrag[i] = lvWrappers.SelectedItems[i];
                }
                // The selected tree node acts as the drop target: a category puts the items first,
                // and a wrapper puts them before it.
                this.AddUnaffectedWrappersToCategory(wrappersDrag, tvCategories.SelectedNode);
            }
        }

        /// <summary>
        /// Fonction permettant de dÃ©placer un wrapper de la zone de droite Ã  la zone de gauche
        /// </summary>
        private void MoveToUnaffected()
        {
            // Needs a selected tree node; a selected list item is optional.
            if (tvCategories.SelectedNode != null)
            {
                System.Windows.Forms.ListViewItem pointedDestination = null;
                if (lvWrappers.SelectedItems.Count > 0)
                {
                    // The first selected list item marks the insertion point, and the wrappers go
                    // just after it.
                    pointedDestination = lvWrappers.SelectedItems[0];
                }
                // A selected category asks whether to remove it as well, as in
                // RemoveAffectedWrapper.
                this.RemoveAffectedWrapper(tvCategories.SelectedNode, pointedDestination);
            }
        }

        private void MoveUp()
        {
            if (tvCategories.SelectedNode != null)
            {
                // PrevNode is the previous sibling. With wrappers x0,x1,x2, moving x2 up inserts
                // it at x1's index, which gives x0,x2,x1 after removal.
                TreeNode destinationNode = tvCategories.SelectedNode.PrevNode;
                // At the first wrapper of a category, the destination becomes the previous
                // category. The wrapper is then appended to that category's end.
                if (destinationNode == null && tvCategories.SelectedNode.Parent != null)
                {
                    destinationNode = tvCategories.SelectedNode.Parent.PrevNode;
                }
                if (destinationNode != null)
                {
                    // down is false: the node moves before its sibling, or becomes the last
                    // wrapper of the previous category.
                    MoveAffectedWrapper(tvCategories.SelectedNode, destinationNode, false);
                }
            }
        }

        private void PopulateCombos()
        {
            // Wrappers view
            this.cbWrappersView.Items.Clear();
            // Items are listed in the enum's declaration order, each carrying its enum value as
            // the combo value.
            WrappersBarView[] views = (WrappersBarView[])Enum.GetValues(typeof(WrappersBarView));
            foreach (WrappersBarView view in views)
            {
                // The resource key is built from the enum member name, so renaming a member also
                // requires renaming its resource.
                this.cbWrappersView.Items.Add(new UIComboBoxItem(this.resMgr.GetRessource("ScenarioDesigner.Preferences.WrappersBarView." + view.ToString()), view));
            }

            // Text size
            this.cbTextSize.Items.Clear();
            // Each item carries its TextSize value, which cbTextSize_SelectedIndexChanged and
            // SavePreferences cast back.
            TextSize[] tailles = (TextSize[])Enum.GetValues(typeof(TextSize));
            foreach (TextSize taille in tailles)
            {
                this.cbTextSize.Items.Add(new UIComboBoxItem(this.resMgr.GetRessource("ScenarioDesigner.TextSize." + taille.ToString()), taille));
            }

            // Grid Style
            this.cbGridStyle.Items.Clear();
            // Items carry the flow control's GridStyle values. LoadPreferences and SavePreferences
            // convert to and from AddFlowGridStyle through the underlying integer.
            Lassalle.Flow.GridStyle[] gridStyles = (Lassalle.Flow.GridStyle[])Enum.GetValues(typeof(Lassalle.Flow.GridStyle));
            foreach (Lassalle.Flow.GridStyle gridStyle in gridStyles)
            {
                this.cbGridStyle.Items.Add(new UIComboBoxItem(this.resMgr.GetRessource("ScenarioDesigner.GridStyle." + gridStyle.ToString()), gridStyle));
            }

            // IP
            this.cbLocalIPs.Items.Clear();
            // Each element of the returned list is read as a string.
            ArrayList localIps = NetworkTools.GetIPAdressList();
            foreach (string localIp in localIps)
            {
                // Each address is both the text and the value, and SavePreferences stores that
                // value.
                this.cbLocalIPs.Items.Add(localIp, localIp);
            }

            // Link Style
            this.cbLinkStyle.Items.Clear();
            // The stored values are LinkGraphicalType members, which SavePreferences casts back.
            Mitanor.MelnoRen.PaseoObjects.LinkGraphicalType[] linkStyles = (Mitanor.MelnoRen.PaseoObjects.LinkGraphicalType[])Enum.GetValues(typeof(Mitanor.MelnoRen.PaseoObjects.LinkGraphicalType));
            foreach (Mitanor.MelnoRen.PaseoObjects.LinkGraphicalType linkStyle in linkStyles)
            {
                // Link styles are shown by their raw enum names, with no translation.
                this.cbLinkStyle.Items.Add(new UIComboBoxItem(linkStyle.ToString(), linkStyle));
            }
        }

        /// <summary>
        /// Fonction permettant de retirer un wrapper (ou les wrappers d'une catÃ©gorie) et de le replacer dans la liste
        /// </summary>
        /// <param name="wrapperNode">Node Ã  supprimer</param>
        private void RemoveAffectedWrapper(TreeNode wrapperNode, System.Windows.Forms.ListViewItem pointedItem)
        {
            // A null node does nothing.
            if (wrapperNode != null)
            {
                // Nodes are gathered first and removed afterwards, because removing them while
                // walking a category's Nodes would change that collection mid-loop.
                ArrayList nodesToMove = new ArrayList();
                // Becomes true only on Yes to the category question.
                bool removeInterface = false;
                if (wrapperNode.Parent != null)
                {
                    // le node selectionne n'est pas une categorie
                    nodesToMove.Add(wrapperNode);
                }
                else
                {
                    // Yes removes the category as well, No keeps it empty, and Cancel changes
                    // nothing. The default button is No.
                    DialogResult result = MessageBox.Show(string.Format(resMgr.GetRessource("ScenarioDesigner.Messages.RemoveCategory"), wrapperNode.Text), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    // Answering for a category decides whether its now-empty node stays. Either
                    // answer moves its wrappers to the list.
                    switch (result)
                    {
                        case DialogResult.Yes:
                            removeInterface = true;
                            break;
                        case DialogResult.No:
                            removeInterface = false;
                            break;
                        case DialogResult.Cancel:
                            return;
                    }
                    // Every child of the category is queued, whatever its Tag.
                    foreach (TreeNode childNode in wrapperNode.Nodes)
                    {
                        nodesToMove.Add(childNode);
                    }
                }
                // Selecting a category with no wrappers leaves nothing to move, so the flag keeps
                // its earlier value unless the category itself is removed.
                categoriesChanged = categoriesChanged || nodesToMove.Count > 0 || removeInterface;
                foreach (TreeNode nodeToMove in nodesToMove)
                {
                    CatalogEntry catalogEntry = (CatalogEntry)nodeToMove.Tag;
                    if (catalogEntry != null)
                    {
                        // The list item is rebuilt from the CatalogEntry with the same image
                        // lookup used elsewhere in this class.
                        int i = ilCommon.Images.IndexOfKey(string.Format("32x32.{0}", catalogEntry.WrapperID.ToString()));
                        System.Windows.Forms.ListViewItem newItem = new System.Windows.Forms.ListViewItem(catalogEntry.GetLocalizedTitle(), i);
                        newItem.Tag = catalogEntry;
                        if (pointedItem != null)
                        {
                            // The item is placed just after the item under the drop point or the
                            // selected item. Otherwise it goes at the end of the list.
                            this.lvWrappers.Items.Insert(pointedItem.Index + 1, newItem);
                        }
                        else
                        {
                            // With no reference item, the wrapper is added at the end of the
                            // list's items.
                            this.lvWrappers.Items.Add(newItem);
                        }
                        // Only nodes with a CatalogEntry leave the tree; other queued nodes stay
                        // where they were.
                        tvCategories.Nodes.Remove(nodeToMove);
                    }
                }
                if (removeInterface)
                {
                    // The category itself goes only on Yes; any children left under it go with it.
                    tvCategories.Nodes.Remove(wrapperNode);
                }
            }
        }

        /// <summary>
        /// Fonction permettant d'ajouter la couleur Ã  la collection si elle n'y Ã©tait pas
        /// </summary>
        /// <param name="uiColorEntry">Couleur</param>
        /// <param name="uiColorEntryCollections">Liste des collections</param>
        private void AddColorEntry(UIColorEntry uiColorEntry, params UIColorEntryCollection[] uiColorEntryCollections)
        {
            // The same colour is applied to every collection passed in.
            foreach (UIColorEntryCollection uiColorEntryCollection in uiColorEntryCollections)
            {
                // An entry already present is removed first, so each collection holds the colour
                // once, at the end.
                if (uiColorEntryCollection.Contains(uiColorEntry))
                {
                    uiColorEntryCollection.Remove(uiColorEntry);
                }
                // A new entry with the same colour and name is appended rather than the passed
                // instance.
                uiColorEntryCollection.Add(new UIColorEntry(uiColorEntry.Color, uiColorEntry.ColorName));
            }
        }

        /// <summary>
        /// Fonction permettant d'enregistrer les prÃ©fÃ©rences modifiÃ©es par l'utilisateur
        /// </summary>
        private void SavePreferences()
        {
            // WrappersBarView is written only when the selection differs from the stored value.
            if (prefs.WrappersBarView != (WrappersBarView)cbWrappersView.SelectedValue)
            {
                prefs.WrappersBarView = (Mitanor.MelnoRen.SettingsObjects.WrappersBarView)cbWrappersView.SelectedValue;
            }
            // The master view colour is saved as the AddFlow background colour.
            prefs.AddFlowBackColor = ucbMasterViewBackColor.SelectedColor;
            prefs.LoopFlowBackColor = ucbLoopFlowBackColor.SelectedColor;
            prefs.TextSize = (TextSize)cbTextSize.SelectedValue;
            // Unboxes the int that SetDefaultValues stored as the zoom item's value.
            prefs.ZoomLevel = (int)cbZoomLevels.SelectedValue;
            // Reverses the integer-based mapping done in LoadPreferences, from the flow control's
            // GridStyle back to AddFlowGridStyle.
            prefs.AddFlowGridStyle = (AddFlowGridStyle)cbGridStyle.SelectedValue;
            prefs.AddFlowShowGrid = chkShowGrid.Checked;
            // The link style comes from the enum values stored in PopulateCombos.
            prefs.LinkGraphicalType = (LinkGraphicalType)cbLinkStyle.SelectedValue;
            // CheckPreferences has already required a selected item, so SelectedValue is set here.
            prefs.LocalIP = cbLocalIPs.SelectedValue.ToString();

            // The saved categories are rebuilt in tree order from each top-level node's Tag.
            // Wrapper child nodes are not read here.
            prefs.Categories.Clear();
            foreach (System.Windows.Forms.TreeNode node in tvCategories.Nodes)
            {
                prefs.Categories.Add((Category)node.Tag);
            }            
            // Ports are not saved here, because their boxes are read-only and filled from the
            // parameter file.
            prefs.NewScenarioSheetAtStart = chkNewScenarioSheetAtStart.Checked;
            // At least 1, since the up-down control's Minimum is 1.
            prefs.ExecutionBackupFileNumber = iudExecutionBackupFileNumber.Value;
            foreach (CustomMessageState msg in prefs.CustomMessagesList)
            {
                // Each message's state is read from the checkbox of the tree node whose name
                // matches the message key.
                msg.State = tvResetCustomMessagesBoxes.Nodes[msg.Key].Checked;
            }
        }

        /// <summary>
        /// Fills what the preferences do not hold: the zoom levels offered, and the designer's
        /// port range, which is read from the parameter file and only shown here.
        /// </summary>
        private void SetDefaultValues()
        {
            // Rebuilt on each call, so no zoom level is listed twice.
            this.cbZoomLevels.Items.Clear();
            // LoadPreferences selects prefs.ZoomLevel by value among these eight integers.
            foreach (int zoomLevel in new int[] { 25, 50, 75, 100, 125, 150, 200, 300 })
            {
                // The text shows the percentage and the value keeps the integer; 125 shows as "125
                // %".
                this.cbZoomLevels.Items.Add(new UIComboBoxItem(string.Format("{0} %", zoomLevel), zoomLevel));
            }

            // Convert.ToUInt16 throws when the parameter value is not a number between 0 and
            // 65535.
            this.txtPortStartRange.Value = Convert.ToUInt16(PaseoAssistance.GetDesignerParamValue(PaseoAssistance.CONST_STR_PortStartRange));
            this.txtPortEndRange.Value = Convert.ToUInt16(PaseoAssistance.GetDesignerParamValue(PaseoAssistance.CONST_STR_PortEndRange));
        }

        /// <summary>
        /// Shows the edited preferences (prefs) in the controls; SavePreferences reads them back.
        /// </summary>
        private void LoadPreferences()
        {
            // Each SelectedValue assignment matches an item created by PopulateCombos or
            // SetDefaultValues.
            this.cbWrappersView.SelectedValue = prefs.WrappersBarView;
            this.ucbMasterViewBackColor.SelectedColor = prefs.AddFlowBackColor;
            this.ucbLoopFlowBackColor.SelectedColor = prefs.LoopFlowBackColor;
            // Setting the text size raises cbTextSize_SelectedIndexChanged when the selection
            // changes, which updates the preview label.
            this.cbTextSize.SelectedValue = prefs.TextSize;
            this.cbZoomLevels.SelectedValue = prefs.ZoomLevel;
            // The grid style list holds the flow control's GridStyle values, which have the names
            // and order of AddFlowGridStyle.
            this.cbGridStyle.SelectedValue = (Lassalle.Flow.GridStyle)(int)prefs.AddFlowGridStyle;
            this.chkShowGrid.Checked = prefs.AddFlowShowGrid;
            // Set directly because CheckedChanged fires only on a change. Unchecked on load raises
            // no event and would otherwise leave the grid style list enabled.
            this.cbGridStyle.Enabled = prefs.AddFlowShowGrid;
            this.cbLinkStyle.SelectedValue = prefs.LinkGraphicalType;
            // Selecting the address may already raise the selection events, and the explicit
            // UpdateWarning below covers the case where it does not.
            this.cbLocalIPs.SelectedValue = prefs.LocalIP;
            UpdateWarning();
            this.chkNewScenarioSheetAtStart.Checked = prefs.NewScenarioSheetAtStart;
            // Also called again by btnDefault_Click, so every control here is overwritten from
            // prefs each time.
            this.iudExecutionBackupFileNumber.Value = prefs.ExecutionBackupFileNumber;

            // One checkbox per stored message state, named by the message key that
            // SavePreferences looks up.
            this.tvResetCustomMessagesBoxes.Nodes.Clear();
            foreach (CustomMessageState msg in prefs.CustomMessagesList)
            {
                // The message key becomes the node's Name, and the displayed text is its
                // translation.
                System.Windows.Forms.TreeNode node = this.tvResetCustomMessagesBoxes.Nodes.Add(msg.Key, this.resMgr.GetRessource(msg.Key));
                // Each checkbox starts from the stored state, which SavePreferences writes back.
                node.Checked = msg.State;
            }
        }

        /// <summary>
        /// Fonction permettant de trier les Ã©lÃ©ments de l'arbre des catÃ©gories par ordre alphabÃ©tique
        /// </summary>
        private void SortAlphabetically()
        {
            // This is a bubble sort over the top-level categories only. Wrappers move with their
            // category because the same node objects are re-added with their children. CompareTo
            // is culture-sensitive, and equal names keep their order.
            ArrayList nodes = new ArrayList(tvCategories.Nodes);
            // Each pass moves the largest remaining name to the end. With C,A,B, the first pass
            // gives A,B,C.
            for (int i = 0; i < nodes.Count - 1; i++)
            {
                for (int j = 0; j < nodes.Count - 1 - i; j++)
                {
                    TreeNode lastNode = (TreeNode)nodes[j];
                    TreeNode currentNode = (TreeNode)nodes[j + 1];

                    // A positive result means the earlier name sorts after the later one, so the
                    // two swap.
                    if (lastNode.Text.CompareTo(currentNode.Text) > 0)
                    {
                        nodes[j] = currentNode;
                        nodes[j + 1] = lastNode;
                    }
                }
            }
            // The sorted order is applied by clearing the roots and re-adding the same node
            // objects, with their children.
            tvCategories.Nodes.Clear();
            foreach (TreeNode node in nodes)
            {
                // Nodes are re-added in sorted order, which SavePreferences then stores as the
                // category order.
                tvCategories.Nodes.Add(node);
            }
            // The flag is set even when the order was already alphabetical.
            categoriesChanged = true;
        }

        /// <summary>
        /// Fonction permettant d'afficher les messages d'avertissements liÃ©s aux paramÃ¨tres saisis
        /// </summary>
        private void UpdateWarning()
        {
            // Only the exact text of the loopback address shows the warning.
            if (cbLocalIPs.Text == "127.0.0.1")
            {
                // Afficher les messages d'avertissement
                pbWarning.Visible = true;
                // The warning label and its picture are shown and hidden together.
                lblWarning.Visible = true;
            }
            else
            {
                pbWarning.Visible = false;
                lblWarning.Visible = false;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Ajout d'un wrapper dans une catÃ©gorie donnÃ©e
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Same path as the add-to-category command: the selected list items go to the selected
            // tree node.
            this.MoveToCategories();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            // Same as Ctrl+Shift+Down and the move-down command.
            this.MoveDown();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // Same as Ctrl+Shift+Up and the move-up command.
            this.MoveUp();
        }

        private void btnUp_MouseHover(object sender, EventArgs e)
        {
            // The tooltip text is set again on each hover, taken from the current resources.
            this.toolTipPrefs.SetToolTip(this.btnUp, resMgr.GetRessource("ScenarioDesigner.Up"));
        }

        private void btnDown_MouseHover(object sender, EventArgs e)
        {
            this.toolTipPrefs.SetToolTip(this.btnDown, resMgr.GetRessource("ScenarioDesigner.Down"));
        }

        /// <summary>
        /// Suppression d'un wrapper dans un catÃ©gorie donnÃ©
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Same path as the remove-from-category command.
            this.MoveToUnaffected();
        }

        private void btnRemove_MouseHover(object sender, EventArgs e)
        {
            this.toolTipPrefs.SetToolTip(this.btnRemove, resMgr.GetRessource("ScenarioDesigner.Remove"));
        }

        private void btnAdd_MouseHover(object sender, EventArgs e)
        {
            this.toolTipPrefs.SetToolTip(this.btnAdd, resMgr.GetRessource("ScenarioDesigner.Add"));
        }

        private void cbLocalIPs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both selection events refresh the warning so that it follows any change to the
            // address.
            UpdateWarning();
        }

        private void cbLocalIPs_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateWarning();
        }

        /// <summary>
        /// Fires when LoadPreferences sets the value too, so the preview label is visible and sized
        /// from the start.
        /// </summary>
        private void cbTextSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A temporary Preferences object gives the preview font without altering prefs before
            // Accept.
            Mitanor.MelnoRen.SettingsObjects.Preferences tmpPrefs = new Mitanor.MelnoRen.SettingsObjects.Preferences();
            // Only TextSize is set on the temporary object before its font is read.
            tmpPrefs.TextSize = (TextSize)cbTextSize.SelectedValue;
            this.lblPreviewTextSize.Font = tmpPrefs.GetFont();
            // The preview label stays visible once any text size has been selected.
            this.lblPreviewTextSize.Visible = true;
        }

        private void chkShowGrid_CheckedChanged(object sender, EventArgs e)
        {
            // The grid style can be edited only while the grid is shown. This also runs when the
            // checkbox is set in code, so the state stays in step on load.
            this.cbGridStyle.Enabled = chkShowGrid.Checked;
        }

        private void cmUnaffected_Popup(object sender, EventArgs e)
        {
            // Add-to-category is enabled only when at least one wrapper is selected in the list.
            this.mnuAddToCategory.Enabled = ControlTools.ConvertToInheritableBoolean(lvWrappers.SelectedItems.Count > 0);
        }

        private void lvWrappers_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The list accepts only tree nodes, so dragging list items back onto the list has no
            // effect.
            TreeNode newNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
            if (newNode != null)
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        private void lvWrappers_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Only a dragged tree node is handled here; list items dropped on the list are
            // ignored.
            TreeNode newNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
            if (newNode != null)
            {
                System.Drawing.Point pt = lvWrappers.PointToClient(new System.Drawing.Point(e.X, e.Y));
                // GetItemAt returns null below the last item, and the wrappers then go to the end
                // of the list.
                System.Windows.Forms.ListViewItem destinationItem = lvWrappers.GetItemAt(pt.X, pt.Y);
                // A category node dragged here asks whether to remove the category too, as the
                // remove command does.
                RemoveAffectedWrapper(newNode, destinationItem);
            }
        }

        private void lvWrappers_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            // Only the left button starts a drag.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                System.Windows.Forms.ListViewItem[] wrappersDrag = new System.Windows.Forms.ListViewItem[lvWrappers.SelectedItems.Count];
                for (int i = 0; i < lvWrappers.SelectedItems.Count; i++)
                {
                    wrappersDrag[i] = lvWrappers.SelectedItems[i];
                }
                // The payload is a ListViewItem array, and the tree's DragEnter and DragDrop test
                // for exactly that type.
                DoDragDrop(wrappersDrag, System.Windows.Forms.DragDropEffects.Move);
            }
        }

        private void lvWrappers_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Ctrl+A selects every wrapper in the list.
            if (e.Control && e.KeyCode == Keys.A)
            {
                // Selecting items one by one raises the list's selection events for each item.
                foreach (System.Windows.Forms.ListViewItem item in lvWrappers.Items)
                {
                    item.Selected = true;
                }
            }
        }

        /// <summary>
        /// AprÃ¨s modification de l'intitulÃ© du node, modification du label de la catÃ©gorie dans dans objet Category
        /// associÃ©
        /// </summary>
        private void tvCategories_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Only category nodes carry a Category Tag; BeforeLabelEdit already blocks wrappers.
            if (e.Node.Tag is Category)
            {
                Category categoria = (Category)e.Node.Tag;
                // The Category object in the Tag is changed in place, so SavePreferences stores
                // the new name.
                categoria.Name = e.Label;
                categoriesChanged = true;
            }
        }

        private void tvCategories_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Keeps the category commands enabled or disabled to match the node just selected.
            ControlMenuStates();
        }

        private void tvCategories_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Wrapper nodes can never be renamed.
            if (e.Node.Parent != null)
            {
                e.CancelEdit = true;
            }
        }

        private void tvCategories_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // RÃ©cupÃ©ration de la destination
            System.Drawing.Point pt = tvCategories.PointToClient(new System.Drawing.Point(e.X, e.Y));
            // GetNodeAt returns null on empty space, and both helpers below then do nothing.
            TreeNode destinationNode = tvCategories.GetNodeAt(pt);

            // RÃ©cupÃ©ration des datas Ã  dÃ©placer
            System.Windows.Forms.ListViewItem[] wrappersDrag = (System.Windows.Forms.ListViewItem[])e.Data.GetData(typeof(System.Windows.Forms.ListViewItem[]));
            // List items dropped here are assigned to a category. A tree node is moved as if going
            // down, which places it after the target wrapper or first in the target category.
            if (wrappersDrag != null)
            {
                // The dropped items go before a wrapper target, or to the top of a category
                // target.
                AddUnaffectedWrappersToCategory(wrappersDrag, destinationNode);                
            }
            else
            {
                // A tree node dropped on its own tree moves through the same helper as the down
                // command.
                TreeNode addNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
                // With no node under the drop point, MoveAffectedWrapper does nothing.
                MoveAffectedWrapper(addNode, destinationNode, true); 
            }
        }

        private void tvCategories_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // List items are checked first, then tree nodes; any other payload leaves the effect
            // unset, so the drop is refused.
            System.Windows.Forms.ListViewItem[] wrappersDrag = (System.Windows.Forms.ListViewItem[])e.Data.GetData(typeof(System.Windows.Forms.ListViewItem[]));
            if (wrappersDrag != null)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                TreeNode addNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
                if (addNode != null)
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
        }

        private void tvCategories_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The dragged node is the one under the cursor, which may differ from the selected
                // node.
                TreeNode addNode = (TreeNode)e.Item;

                // A TreeNode payload is what both DragEnter handlers test for.
                DoDragDrop(addNode, DragDropEffects.Move);
            }
        }

        private void tvCategories_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Up and Down with Ctrl and Shift held are acted on; other keys fall through to
            // the tree.
            switch (e.KeyCode)
            {
                case Keys.Up:
                    // Ctrl+Shift+Up and Ctrl+Shift+Down reorder the selected node. Plain arrows
                    // keep the tree's normal navigation.
                    if (e.Control && e.Shift)
                    {
                        MoveUp();
                    }
                    break;
                case Keys.Down:
                    if (e.Control && e.Shift)
                    {
                        MoveDown();
                    }
                    break;
                case Keys.Right:
                    break;
                default:
                    break;
            }
        }

        private void tvCategories_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a single right-click opens the category menu.
            if (e.Clicks == 1 && e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                TreeNode node = tvCategories.GetNodeAt(e.X, e.Y);
                if (node != null)
                {
                    // A right-click selects the node under the cursor so that the menu acts on it.
                    // A click on empty space keeps the previous selection.
                    tvCategories.SelectedNode = node;
                }
                // The menu state is refreshed before showing, since the selection may have just
                // changed.
                ControlMenuStates();
                // The menu opens on the tree itself.
                cmCategories.Show(tvCategories);
            }
        }

        private void uiCmdMgr_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Context menu copies share their command's Key, so one case serves both the menu bar
            // and the popup.
            switch (e.Command.Key)
            {
                case "mnuAddCategory":
                    this.AddCategory();
                    break;
                case "mnuAddToCategory":
                    this.MoveToCategories();
                    break;
                case "mnuModifyCategory":
                    this.ModifyCategory();
                    break;
                case "mnuDeleteCategory":
                    this.DeleteCategory();
                    break;
                case "mnuMoveDown":
                    this.MoveDown();
                    break;
                case "mnuMoveUp":
                    this.MoveUp();
                    break;
                case "mnuRemoveFromCategory":
                    this.MoveToUnaffected();
                    break;
                case "mnuRenameCategory":
                    this.BeginRenameCategory();
                    break;
                case "mnuResetDefaultCategories":
                    // Resetting asks first; No leaves the tree and the flag unchanged.
                    DialogResult result = MessageBox.Show(resMgr.GetRessource("ScenarioDesigner.Preferences.ConfirmReset"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // The defaults replace the categories only in the clone. categoriesReset
                        // makes CheckPreferences ask for confirmation and is exposed to the
                        // caller.
                        prefs.SetDefaultCategories();
                        // Rebuilds the tree from the reset clone and empties the wrapper list.
                        LoadCategories();
                        this.Cursor = Cursors.Default;
                        // Set after the tree is rebuilt; only the reset command sets this flag.
                        categoriesReset = true;
                    }
                    break;
                case "mnuSortAlphabetically":
                    this.SortAlphabetically();
                    break;
            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // The tree is not reloaded here; only LoadPreferences is called.
            this.prefs.SetDefaultPreferences();
            // Reloads every control from the reset clone, including the message checkboxes.
            this.LoadPreferences();
        }

        private void btnResetCustomMessageBox_Click(object sender, EventArgs e)
        {
            // Walks the top-level message nodes, which are the only ones LoadPreferences adds.
            foreach (System.Windows.Forms.TreeNode node in this.tvResetCustomMessagesBoxes.Nodes)
            {
                // Each checkbox is inverted, not cleared. The button is then disabled, so this can
                // happen once per opening.
                node.Checked = !node.Checked;
            }
            // Clicking Default reloads the checkboxes but does not enable this button again.
            btnResetCustomMessageBox.Enabled = false;
        }

        private void btnRenewCatalogsImages_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the catalog file generation below.
            this.Cursor = Cursors.WaitCursor;
            // The text returned by GenerateCatalogFiles is shown to the user as it is.
            string list = Program.ComponentsManager.CatalogManager.GenerateCatalogFiles(Program.ComponentsManager.CatalogManager.CatalogPath);
            this.Cursor = Cursors.Default;
            // The result text is shown in an information box after the cursor is restored.
            MessageBox.Show(list, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The button is disabled after one run for the rest of this dialog's life.
            btnRenewCatalogsImages.Enabled = false;
        }
        #endregion

        #endregion
    }
}
