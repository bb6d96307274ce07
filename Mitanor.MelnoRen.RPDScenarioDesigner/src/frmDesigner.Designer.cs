using System;
using System.Windows.Forms;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.Interfaces; // For IScenarioDesigner

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
	public sealed partial class frmDesigner : frmLayoutBase, IDebugInformation, IScenarioDesigner
	{
		#region Parameters, UI components

		private System.ComponentModel.IContainer components = null;
		// uiCommandMgr and uiPanelMgr are frmLayoutBase's fields, which InitializeComponent assigns,
		// so the layout code of the base class works on the managers this form builds.
		// uiCommandMgr: every command is declared once in this manager's Commands collection. The numbered
		// fields placed on bars and menus (mnuSave1, mnuSave2, mnuSave3) are separate instances
		// that resolve to that command through a shared Key, so clicks from any of them reach the
		// same handler.
		// uiPanelMgr: panel placement is restored from the LayoutStream resource and the design-time panel
		// info, both keyed by each panel's Guid Id. Changing an Id detaches that panel from its
		// saved dock position.
		private ImageList ilToolbar;
		/// <summary>
		/// Set as a static group in the OutlookNavigator style. Its content panels are not added
		/// here.
		/// </summary>
		private Janus.Windows.UI.Dock.UIPanelGroup uiPanelGroupCategories;
		private Janus.Windows.UI.Dock.UIPanelGroup uiPanelGroupInfos;
		private Janus.Windows.UI.Dock.UIPanel uiPanelInfos;
		/// <summary>
		/// This list and lvExecutions share the cmTask context menu, so cmTask_Popup has to handle
		/// either list as the source.
		/// </summary>
		private System.Windows.Forms.ListView lvInfos;
		private System.Windows.Forms.ColumnHeader chMessage;
		private Janus.Windows.UI.Dock.UIPanel uiPanelExecutions;
		/// <summary>
		/// Protected rather than private, unlike the other controls.
		/// </summary>
		protected System.Windows.Forms.ListView lvExecutions;
		private Janus.Windows.UI.Dock.UIPanel uiPanelSequences;
		private Janus.Windows.ButtonBar.ButtonBar btbSequences;
		private Janus.Windows.UI.Dock.UIPanel uiPanelLoopNodes;
		private Janus.Windows.ButtonBar.ButtonBar btbLoopNodes;
		private Janus.Windows.UI.Dock.UIPanel uiPanelNoteNodes;
		private Janus.Windows.ButtonBar.ButtonBar btbNoteNodes;
		private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
		/// <summary>
		/// Merging is allowed, so the MergeOrder values on the top-level entries decide where menus
		/// from MDI children slot in: File 0, Display 1, Tools 3, Windows 4, Help 5, full screen 7.
		/// The Scenario entry on this bar sets no MergeOrder.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommandBar jcbMenu;
		private Janus.Windows.UI.CommandBars.UICommand mnuFile1;
		private Janus.Windows.UI.CommandBars.UICommand mnuDisplay1;
		private Janus.Windows.UI.CommandBars.UICommand mnuScenario1;
		private Janus.Windows.UI.CommandBars.UICommand mnuTools1;
		private Janus.Windows.UI.CommandBars.UICommand mnuWindows1;
		private Janus.Windows.UI.CommandBars.UICommand mnuHelp1;
		/// <summary>
		/// Hidden on the menu bar. The same command stays reachable through the Display menu and
		/// the F11 shortcut.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommand mnuFullScreen3;
		private Janus.Windows.UI.CommandBars.UICommandBar jcbPanels;
		private Janus.Windows.UI.CommandBars.UICommand mnuShowCategories1;
		private Janus.Windows.UI.CommandBars.UICommand mnuShowSequences1;
		/// <summary>
		/// The field name says special nodes, but the Key is "mnuShowLoopNodes". The command that
		/// runs is therefore the loop-node toggle, and the same applies to mnuShowSpecialNodes2.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommand mnuShowSpecialNodes1;
		private Janus.Windows.UI.CommandBars.UICommand mnuShowNoteNodes2;
		private Janus.Windows.UI.CommandBars.UICommand mnuShowNavigation1;
		private Janus.Windows.UI.CommandBars.UICommand mnuShowInfos1;
		private Janus.Windows.UI.CommandBars.UICommandBar jcbStandard;
		private Janus.Windows.UI.CommandBars.UICommand mnuNew2;
		private Janus.Windows.UI.CommandBars.UICommand mnuOpen2;
		private Janus.Windows.UI.CommandBars.UICommand mnuOpenScenarioManager2;
		/// <summary>
		/// All separators share the Key "Separator", and CommandType.Separator is what makes each
		/// one draw as a divider. The numeric suffix only keeps field names unique.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommand Separator2;
		private Janus.Windows.UI.CommandBars.UICommand mnuSave1;
		private Janus.Windows.UI.CommandBars.UICommand mnuAbout;
		private Janus.Windows.UI.CommandBars.UICommand mnuAddToFavorites;
		private Janus.Windows.UI.CommandBars.UICommand mnuCallExecutionMonitor;
		/// <summary>
		/// Starts disabled, so something outside this method has to enable it once a child window
		/// exists.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommand mnuClose;
		private Janus.Windows.UI.CommandBars.UICommand mnuCloseAll;
		private Janus.Windows.UI.CommandBars.UICommand mnuCloseAllExceptThis;
		private Janus.Windows.UI.CommandBars.UICommand mnuComponentsDocumentation;
		private Janus.Windows.UI.CommandBars.UICommand mnuCustomize;
		private Janus.Windows.UI.CommandBars.UICommand mnuDefaultPanelLayout;
		private Janus.Windows.UI.CommandBars.UICommand mnuDeleteAllLinks;
		private Janus.Windows.UI.CommandBars.UICommand mnuDeleteLink;
		private Janus.Windows.UI.CommandBars.UICommand mnuDisplay;
		private Janus.Windows.UI.CommandBars.UICommand Separator3;
		private Janus.Windows.UI.CommandBars.UICommand mnuPanels1;
		private Janus.Windows.UI.CommandBars.UICommand Separator14;
		private Janus.Windows.UI.CommandBars.UICommand mnuToolBars1;
		private Janus.Windows.UI.CommandBars.UICommand Separator5;
		private Janus.Windows.UI.CommandBars.UICommand mnuFullScreen1;
		private Janus.Windows.UI.CommandBars.UICommand mnuEdit;
		private Janus.Windows.UI.CommandBars.UICommand mnuUndo1;
		private Janus.Windows.UI.CommandBars.UICommand mnuRedo1;
		private Janus.Windows.UI.CommandBars.UICommand Separator7;
		private Janus.Windows.UI.CommandBars.UICommand Separator6;
		private Janus.Windows.UI.CommandBars.UICommand mnuSelectAll1;
		private Janus.Windows.UI.CommandBars.UICommand mnuEditLink;
		private Janus.Windows.UI.CommandBars.UICommand mnuExit;
		private Janus.Windows.UI.CommandBars.UICommand mnuFAQ;
		private Janus.Windows.UI.CommandBars.UICommand mnuFile;
		private Janus.Windows.UI.CommandBars.UICommand mnuOpen1;
		private Janus.Windows.UI.CommandBars.UICommand mnuOpenScenarioManager1;
		private Janus.Windows.UI.CommandBars.UICommand Separator4;
		private Janus.Windows.UI.CommandBars.UICommand mnuNew1;
		private Janus.Windows.UI.CommandBars.UICommand mnuClose1;
		private Janus.Windows.UI.CommandBars.UICommand Separator22;
		private Janus.Windows.UI.CommandBars.UICommand mnuSave2;
		private Janus.Windows.UI.CommandBars.UICommand mnusaveAs1;
		private Janus.Windows.UI.CommandBars.UICommand mnuSaveAll1;
		private Janus.Windows.UI.CommandBars.UICommand Separator1;
		private Janus.Windows.UI.CommandBars.UICommand mnuPrint2;
		private Janus.Windows.UI.CommandBars.UICommand Separator12;
		private Janus.Windows.UI.CommandBars.UICommand mnuExit1;
		private Janus.Windows.UI.CommandBars.UICommand mnuForum;
		private Janus.Windows.UI.CommandBars.UICommand mnuFreeScriptsSamples;
		private Janus.Windows.UI.CommandBars.UICommand mnuFullScreen;
		private Janus.Windows.UI.CommandBars.UICommand mnuGenerateDoc;
		private Janus.Windows.UI.CommandBars.UICommand mnuHelp;
		private Janus.Windows.UI.CommandBars.UICommand mnuComponentsDocumentation1;
		private Janus.Windows.UI.CommandBars.UICommand mnuTutorial1;
		private Janus.Windows.UI.CommandBars.UICommand mnuFAQ1;
		private Janus.Windows.UI.CommandBars.UICommand mnuFreeScriptsSamples1;
		private Janus.Windows.UI.CommandBars.UICommand mnuForum1;
		private Janus.Windows.UI.CommandBars.UICommand mnuProblemReport1;
		private Janus.Windows.UI.CommandBars.UICommand mnuWelcomeScreen1;
		private Janus.Windows.UI.CommandBars.UICommand Separator23;
		private Janus.Windows.UI.CommandBars.UICommand mnuUpdateCheck1;
		private Janus.Windows.UI.CommandBars.UICommand Separator8;
		private Janus.Windows.UI.CommandBars.UICommand mnuAbout1;
		private Janus.Windows.UI.CommandBars.UICommand mnuImport;
		private Janus.Windows.UI.CommandBars.UICommand mnuLockLink;
		private Janus.Windows.UI.CommandBars.UICommand mnuMoveDown;
		private Janus.Windows.UI.CommandBars.UICommand mnuMoveUp;
		private Janus.Windows.UI.CommandBars.UICommand mnuMRUFiles;
		/// <summary>
		/// The only child of the recent-files menu. Its master mnuMRUNone is disabled, so it acts
		/// as the "&lt;None&gt;" placeholder while the list is empty.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommand mnuMRUNone1;
		private Janus.Windows.UI.CommandBars.UICommand mnuMRUNone;
		private Janus.Windows.UI.CommandBars.UICommand mnuNew;
		private Janus.Windows.UI.CommandBars.UICommand mnuNewLink;
		private Janus.Windows.UI.CommandBars.UICommand mnuOpen;
		private Janus.Windows.UI.CommandBars.UICommand mnuOpenContainingFolder;
		private Janus.Windows.UI.CommandBars.UICommand mnuPanels;
		private Janus.Windows.UI.CommandBars.UICommand mnuPanelsOpenAll1;
		private Janus.Windows.UI.CommandBars.UICommand mnuPanelsCloseAll1;
		private Janus.Windows.UI.CommandBars.UICommand mnuDefaultPanelLayout1;
		private Janus.Windows.UI.CommandBars.UICommand Separator13;
		private Janus.Windows.UI.CommandBars.UICommand mnuShowCategories2;
		private Janus.Windows.UI.CommandBars.UICommand mnuShowSequences2;
		private Janus.Windows.UI.CommandBars.UICommand mnuShowSpecialNodes2;
		private Janus.Windows.UI.CommandBars.UICommand mnuShowNoteNodes1;
		private Janus.Windows.UI.CommandBars.UICommand mnuShowNavigation2;
		private Janus.Windows.UI.CommandBars.UICommand mnuShowInfos2;
		private Janus.Windows.UI.CommandBars.UICommand mnuPanelsCloseAll;
		private Janus.Windows.UI.CommandBars.UICommand mnuPanelsOpenAll;
		private Janus.Windows.UI.CommandBars.UICommand mnuParameters;
		private Janus.Windows.UI.CommandBars.UICommand mnuPreferences;
		private Janus.Windows.UI.CommandBars.UICommand mnuPrint;
		private Janus.Windows.UI.CommandBars.UICommand mnuProblemReport;
		private Janus.Windows.UI.CommandBars.UICommand mnuProperties;
		private Janus.Windows.UI.CommandBars.UICommand mnuRedo;
		private Janus.Windows.UI.CommandBars.UICommand mnuRename;
		private Janus.Windows.UI.CommandBars.UICommand mnuRemoveFromFavorites;
		private Janus.Windows.UI.CommandBars.UICommand mnuSave;
		private Janus.Windows.UI.CommandBars.UICommand mnuSaveAll;
		private Janus.Windows.UI.CommandBars.UICommand mnuSaveAs;
		private Janus.Windows.UI.CommandBars.UICommand mnuScenario;
		private Janus.Windows.UI.CommandBars.UICommand Separator16;
		private Janus.Windows.UI.CommandBars.UICommand mnuGenerateDoc1;
		private Janus.Windows.UI.CommandBars.UICommand Separator10;
		private Janus.Windows.UI.CommandBars.UICommand mnuProperties1;
		private Janus.Windows.UI.CommandBars.UICommand mnuSelectAll;
		private Janus.Windows.UI.CommandBars.UICommand mnuShowCategories;
		private Janus.Windows.UI.CommandBars.UICommand mnuShowExecutions;
		private Janus.Windows.UI.CommandBars.UICommand mnuShowInfos;
		/// <summary>
		/// Checked but not visible, so the command exists without being shown in menus.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommand mnuShowNavigation;
		private Janus.Windows.UI.CommandBars.UICommand mnuShowNoteNodes;
		private Janus.Windows.UI.CommandBars.UICommand mnuShowSequences;
		private Janus.Windows.UI.CommandBars.UICommand mnuShowLoopNodes;
		private Janus.Windows.UI.CommandBars.UICommand mnuSortAlphabetically;
		private Janus.Windows.UI.CommandBars.UICommand mnuTaskDelete;
		private Janus.Windows.UI.CommandBars.UICommand mnuTaskDeleteAll;
		private Janus.Windows.UI.CommandBars.UICommand mnuToolBars;
		private Janus.Windows.UI.CommandBars.UICommand mnuTutorial;
		private Janus.Windows.UI.CommandBars.UICommand mnuTools;
		private Janus.Windows.UI.CommandBars.UICommand mnuParameters1;
		private Janus.Windows.UI.CommandBars.UICommand mnuPreferences1;
		private Janus.Windows.UI.CommandBars.UICommand mnuUndo;
		private Janus.Windows.UI.CommandBars.UICommand mnuUpdateCheck;
		private Janus.Windows.UI.CommandBars.UICommand mnuUserAccounts;
		/// <summary>
		/// Its type is MdiWindowList, so open child forms are listed in this menu automatically
		/// after the two close entries.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommand mnuWindows;
		private Janus.Windows.UI.CommandBars.UICommand mnuCloseAll1;
		private Janus.Windows.UI.CommandBars.UICommand mnuCloseAllExceptThis2;
		/// <summary>
		/// Shown for both lvInfos and lvExecutions.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UIContextMenu cmTask;
		private Janus.Windows.UI.CommandBars.UICommand mnuCallExecutionMonitor1;
		private Janus.Windows.UI.CommandBars.UICommand Separator20;
		private Janus.Windows.UI.CommandBars.UICommand mnuTaskDelete1;
		private Janus.Windows.UI.CommandBars.UICommand mnuTaskDeleteAll1;
		/// <summary>
		/// Holds the per-document commands. Its Popup handler runs before it opens.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UIContextMenu cmDesigner;
		private Janus.Windows.UI.CommandBars.UICommand mnuClose2;
		private Janus.Windows.UI.CommandBars.UICommand mnuCloseAllExceptThis1;
		private Janus.Windows.UI.CommandBars.UICommand Separator9;
		private Janus.Windows.UI.CommandBars.UICommand mnuOpenContainingFolder1;
		private Janus.Windows.UI.CommandBars.UICommand Separator15;
		private Janus.Windows.UI.CommandBars.UICommand mnuSave3;
		private Janus.Windows.UI.CommandBars.UICommand mnuSaveAs2;
		private Janus.Windows.UI.CommandBars.UICommand Separator11;
		private Janus.Windows.UI.CommandBars.UICommand mnuRename1;
		private Janus.Windows.UI.CommandBars.UICommand Separator18;
		private Janus.Windows.UI.CommandBars.UICommand mnuViewSource1;
		private Janus.Windows.UI.CommandBars.UICommand mnuGenerateDoc2;
		private Janus.Windows.UI.CommandBars.UICommand Separator19;
		private Janus.Windows.UI.CommandBars.UICommand mnuProperties2;
		private Janus.Windows.UI.CommandBars.UIContextMenu cmCustomLink;
		private Janus.Windows.UI.CommandBars.UICommand mnuNewLink1;
		private Janus.Windows.UI.CommandBars.UICommand mnuEditLink1;
		private Janus.Windows.UI.CommandBars.UICommand mnuDeleteLink1;
		private Janus.Windows.UI.CommandBars.UICommand Separator17;
		private Janus.Windows.UI.CommandBars.UICommand mnuLockLink1;
		private Janus.Windows.UI.CommandBars.UICommand Separator21;
		private Janus.Windows.UI.CommandBars.UICommand mnuDeleteAllLinks1;
		private Janus.Windows.UI.CommandBars.UIContextMenu cmCategory;
		private Janus.Windows.UI.CommandBars.UICommand mnuAddToFavorites1;
		private Janus.Windows.UI.CommandBars.UICommand mnuRemoveFromFavorites1;
		private Janus.Windows.UI.CommandBars.UICommand Separator24;
		private Janus.Windows.UI.CommandBars.UICommand mnuMoveUp1;
		private Janus.Windows.UI.CommandBars.UICommand mnuMoveDown1;
		private Janus.Windows.UI.CommandBars.UICommand Separator25;
		private Janus.Windows.UI.CommandBars.UICommand mnuSortAlphabetically1;
		private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
		/// <summary>
		/// Status panels are found by Key: "treatmentsCount", "connectedProfile", "progressBar",
		/// "toggleCapsLock" and "toggleNumLock". The first two use Spring sizing and share the
		/// width left after the fixed 150, 40 and 40 pixel panels. The caps panel sets no
		/// ToggleKeyValue, while the num panel sets NumLock explicitly.
		/// </summary>
		private Janus.Windows.UI.StatusBar.UIStatusBar uiSBar;
		/// <summary>
		/// The components container is passed in, so this tooltip, like ilToolbar, is disposed with
		/// the form.
		/// </summary>
		private ToolTip toolTipDesigner;
		private Janus.Windows.UI.Dock.UIPanelGroup uiPanelGroupMenus;
		private Janus.Windows.UI.Dock.UIPanelGroup uiPanelGroupNodes;
		private Janus.Windows.UI.CommandBars.UICommand mnuViewSource;
		private Janus.Windows.UI.CommandBars.UICommand mnuWelcomeScreen;
		private Janus.Windows.UI.CommandBars.UICommand mnuAddToCurrentAddFlow;
		private Janus.Windows.UI.CommandBars.UICommand mnuOpenScenarioManager;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelInfosContainer;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelExecutionsContainer;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelSequencesContainer;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelLoopNodesContainer;
		/// <summary>
		/// Each dock panel gets an inner container holding its single filling control. Moving a
		/// control straight onto the UIPanel bypasses the container.
		/// </summary>
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelNoteNodesContainer;
		#endregion

		/// <summary>
		/// Builds every menu, toolbar, panel and status bar control and links them together. The
		/// ImageIndex values used throughout are positions in ilToolbar: 33 is "Categories", 30 is
		/// "Loop", 29 is "Note" and 21 is "ExecutionInfo". Inserting or reordering images in the
		/// resource stream shifts every icon that follows.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.UI.CommandBars.UICommandCategory uiCommandCategory1 = new Janus.Windows.UI.CommandBars.UICommandCategory();
			Janus.Windows.UI.CommandBars.UICommandCategory uiCommandCategory2 = new Janus.Windows.UI.CommandBars.UICommandCategory();
			Janus.Windows.UI.CommandBars.UICommandCategory uiCommandCategory3 = new Janus.Windows.UI.CommandBars.UICommandCategory();
			Janus.Windows.UI.CommandBars.UICommandCategory uiCommandCategory4 = new Janus.Windows.UI.CommandBars.UICommandCategory();
			Janus.Windows.UI.CommandBars.UICommandCategory uiCommandCategory5 = new Janus.Windows.UI.CommandBars.UICommandCategory();
			Janus.Windows.UI.CommandBars.UICommandCategory uiCommandCategory6 = new Janus.Windows.UI.CommandBars.UICommandCategory();
			Janus.Windows.UI.CommandBars.UICommandCategory uiCommandCategory7 = new Janus.Windows.UI.CommandBars.UICommandCategory();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDesigner));
			Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanel1 = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
			Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanel2 = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
			Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanel3 = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
			Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanel4 = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
			Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanel5 = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
			this.ilToolbar = new System.Windows.Forms.ImageList(this.components);
			this.uiPanelGroupCategories = new Janus.Windows.UI.Dock.UIPanelGroup();
			this.uiPanelGroupInfos = new Janus.Windows.UI.Dock.UIPanelGroup();
			this.uiPanelInfos = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanelInfosContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.lvInfos = new System.Windows.Forms.ListView();
			this.chMessage = new System.Windows.Forms.ColumnHeader();
			this.uiPanelExecutions = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanelExecutionsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.lvExecutions = new System.Windows.Forms.ListView();
			this.uiPanelSequences = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanelSequencesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.btbSequences = new Janus.Windows.ButtonBar.ButtonBar();
			this.uiPanelLoopNodes = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanelLoopNodesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.btbLoopNodes = new Janus.Windows.ButtonBar.ButtonBar();
			this.uiPanelNoteNodes = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanelNoteNodesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.btbNoteNodes = new Janus.Windows.ButtonBar.ButtonBar();
			this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.jcbMenu = new Janus.Windows.UI.CommandBars.UICommandBar();
			this.mnuFile1 = new Janus.Windows.UI.CommandBars.UICommand("mnuFile");
			this.mnuDisplay1 = new Janus.Windows.UI.CommandBars.UICommand("mnuDisplay");
			this.mnuScenario1 = new Janus.Windows.UI.CommandBars.UICommand("mnuScenario");
			this.mnuTools1 = new Janus.Windows.UI.CommandBars.UICommand("mnuTools");
			this.mnuWindows1 = new Janus.Windows.UI.CommandBars.UICommand("mnuWindows");
			this.mnuHelp1 = new Janus.Windows.UI.CommandBars.UICommand("mnuHelp");
			this.mnuFullScreen3 = new Janus.Windows.UI.CommandBars.UICommand("mnuFullScreen");
			this.jcbPanels = new Janus.Windows.UI.CommandBars.UICommandBar();
			this.mnuShowCategories1 = new Janus.Windows.UI.CommandBars.UICommand("mnuShowCategories");
			this.mnuShowSequences1 = new Janus.Windows.UI.CommandBars.UICommand("mnuShowSequences");
			this.mnuShowSpecialNodes1 = new Janus.Windows.UI.CommandBars.UICommand("mnuShowLoopNodes");
			this.mnuShowNoteNodes2 = new Janus.Windows.UI.CommandBars.UICommand("mnuShowNoteNodes");
			this.mnuShowNavigation1 = new Janus.Windows.UI.CommandBars.UICommand("mnuShowNavigation");
			this.mnuShowInfos1 = new Janus.Windows.UI.CommandBars.UICommand("mnuShowInfos");
			this.jcbStandard = new Janus.Windows.UI.CommandBars.UICommandBar();
			this.mnuNew2 = new Janus.Windows.UI.CommandBars.UICommand("mnuNew");
			this.mnuOpen2 = new Janus.Windows.UI.CommandBars.UICommand("mnuOpen");
			this.mnuOpenScenarioManager2 = new Janus.Windows.UI.CommandBars.UICommand("mnuOpenScenarioManager");
			this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuSave1 = new Janus.Windows.UI.CommandBars.UICommand("mnuSave");
			this.mnuAbout = new Janus.Windows.UI.CommandBars.UICommand("mnuAbout");
			this.mnuAddToFavorites = new Janus.Windows.UI.CommandBars.UICommand("mnuAddToFavorites");
			this.mnuCallExecutionMonitor = new Janus.Windows.UI.CommandBars.UICommand("mnuCallExecutionMonitor");
			this.mnuClose = new Janus.Windows.UI.CommandBars.UICommand("mnuClose");
			this.mnuCloseAll = new Janus.Windows.UI.CommandBars.UICommand("mnuCloseAll");
			this.mnuCloseAllExceptThis = new Janus.Windows.UI.CommandBars.UICommand("mnuCloseAllExceptThis");
			this.mnuComponentsDocumentation = new Janus.Windows.UI.CommandBars.UICommand("mnuComponentsDocumentation");
			this.mnuCustomize = new Janus.Windows.UI.CommandBars.UICommand("mnuCustomize");
			this.mnuDefaultPanelLayout = new Janus.Windows.UI.CommandBars.UICommand("mnuDefaultPanelLayout");
			this.mnuDeleteAllLinks = new Janus.Windows.UI.CommandBars.UICommand("mnuDeleteAllLinks");
			this.mnuDeleteLink = new Janus.Windows.UI.CommandBars.UICommand("mnuDeleteLink");
			this.mnuDisplay = new Janus.Windows.UI.CommandBars.UICommand("mnuDisplay");
			this.Separator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuPanels1 = new Janus.Windows.UI.CommandBars.UICommand("mnuPanels");
			this.Separator14 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuToolBars1 = new Janus.Windows.UI.CommandBars.UICommand("mnuToolBars");
			this.Separator5 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuFullScreen1 = new Janus.Windows.UI.CommandBars.UICommand("mnuFullScreen");
			this.mnuEdit = new Janus.Windows.UI.CommandBars.UICommand("mnuEdit");
			this.mnuUndo1 = new Janus.Windows.UI.CommandBars.UICommand("mnuUndo");
			this.mnuRedo1 = new Janus.Windows.UI.CommandBars.UICommand("mnuRedo");
			this.Separator7 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.Separator6 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuSelectAll1 = new Janus.Windows.UI.CommandBars.UICommand("mnuSelectAll");
			this.mnuEditLink = new Janus.Windows.UI.CommandBars.UICommand("mnuEditLink");
			this.mnuExit = new Janus.Windows.UI.CommandBars.UICommand("mnuExit");
			this.mnuFAQ = new Janus.Windows.UI.CommandBars.UICommand("mnuFAQ");
			this.mnuFile = new Janus.Windows.UI.CommandBars.UICommand("mnuFile");
			this.mnuOpen1 = new Janus.Windows.UI.CommandBars.UICommand("mnuOpen");
			this.mnuOpenScenarioManager1 = new Janus.Windows.UI.CommandBars.UICommand("mnuOpenScenarioManager");
			this.Separator4 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuNew1 = new Janus.Windows.UI.CommandBars.UICommand("mnuNew");
			this.mnuClose1 = new Janus.Windows.UI.CommandBars.UICommand("mnuClose");
			this.Separator22 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuSave2 = new Janus.Windows.UI.CommandBars.UICommand("mnuSave");
			this.mnusaveAs1 = new Janus.Windows.UI.CommandBars.UICommand("mnuSaveAs");
			this.mnuSaveAll1 = new Janus.Windows.UI.CommandBars.UICommand("mnuSaveAll");
			this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuPrint2 = new Janus.Windows.UI.CommandBars.UICommand("mnuPrint");
			this.Separator12 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuExit1 = new Janus.Windows.UI.CommandBars.UICommand("mnuExit");
			this.mnuForum = new Janus.Windows.UI.CommandBars.UICommand("mnuForum");
			this.mnuFreeScriptsSamples = new Janus.Windows.UI.CommandBars.UICommand("mnuFreeScriptsSamples");
			this.mnuFullScreen = new Janus.Windows.UI.CommandBars.UICommand("mnuFullScreen");
			this.mnuGenerateDoc = new Janus.Windows.UI.CommandBars.UICommand("mnuGenerateDoc");
			this.mnuHelp = new Janus.Windows.UI.CommandBars.UICommand("mnuHelp");
			this.mnuComponentsDocumentation1 = new Janus.Windows.UI.CommandBars.UICommand("mnuComponentsDocumentation");
			this.mnuTutorial1 = new Janus.Windows.UI.CommandBars.UICommand("mnuTutorial");
			this.mnuFAQ1 = new Janus.Windows.UI.CommandBars.UICommand("mnuFAQ");
			this.mnuFreeScriptsSamples1 = new Janus.Windows.UI.CommandBars.UICommand("mnuFreeScriptsSamples");
			this.mnuForum1 = new Janus.Windows.UI.CommandBars.UICommand("mnuForum");
			this.mnuProblemReport1 = new Janus.Windows.UI.CommandBars.UICommand("mnuProblemReport");
			this.mnuWelcomeScreen1 = new Janus.Windows.UI.CommandBars.UICommand("mnuWelcomeScreen");
			this.Separator23 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuUpdateCheck1 = new Janus.Windows.UI.CommandBars.UICommand("mnuUpdateCheck");
			this.Separator8 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuAbout1 = new Janus.Windows.UI.CommandBars.UICommand("mnuAbout");
			this.mnuImport = new Janus.Windows.UI.CommandBars.UICommand("mnuImport");
			this.mnuLockLink = new Janus.Windows.UI.CommandBars.UICommand("mnuLockLink");
			this.mnuMoveDown = new Janus.Windows.UI.CommandBars.UICommand("mnuMoveDown");
			this.mnuMoveUp = new Janus.Windows.UI.CommandBars.UICommand("mnuMoveUp");
			this.mnuMRUFiles = new Janus.Windows.UI.CommandBars.UICommand("mnuMRUFiles");
			this.mnuMRUNone1 = new Janus.Windows.UI.CommandBars.UICommand("mnuMRUNone");
			this.mnuMRUNone = new Janus.Windows.UI.CommandBars.UICommand("mnuMRUNone");
			this.mnuNew = new Janus.Windows.UI.CommandBars.UICommand("mnuNew");
			this.mnuNewLink = new Janus.Windows.UI.CommandBars.UICommand("mnuNewLink");
			this.mnuOpen = new Janus.Windows.UI.CommandBars.UICommand("mnuOpen");
			this.mnuOpenContainingFolder = new Janus.Windows.UI.CommandBars.UICommand("mnuOpenContainingFolder");
			this.mnuPanels = new Janus.Windows.UI.CommandBars.UICommand("mnuPanels");
			this.mnuPanelsOpenAll1 = new Janus.Windows.UI.CommandBars.UICommand("mnuPanelsOpenAll");
			this.mnuPanelsCloseAll1 = new Janus.Windows.UI.CommandBars.UICommand("mnuPanelsCloseAll");
			this.mnuDefaultPanelLayout1 = new Janus.Windows.UI.CommandBars.UICommand("mnuDefaultPanelLayout");
			this.Separator13 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuShowCategories2 = new Janus.Windows.UI.CommandBars.UICommand("mnuShowCategories");
			this.mnuShowSequences2 = new Janus.Windows.UI.CommandBars.UICommand("mnuShowSequences");
			this.mnuShowSpecialNodes2 = new Janus.Windows.UI.CommandBars.UICommand("mnuShowLoopNodes");
			this.mnuShowNoteNodes1 = new Janus.Windows.UI.CommandBars.UICommand("mnuShowNoteNodes");
			this.mnuShowNavigation2 = new Janus.Windows.UI.CommandBars.UICommand("mnuShowNavigation");
			this.mnuShowInfos2 = new Janus.Windows.UI.CommandBars.UICommand("mnuShowInfos");
			this.mnuPanelsCloseAll = new Janus.Windows.UI.CommandBars.UICommand("mnuPanelsCloseAll");
			this.mnuPanelsOpenAll = new Janus.Windows.UI.CommandBars.UICommand("mnuPanelsOpenAll");
			this.mnuParameters = new Janus.Windows.UI.CommandBars.UICommand("mnuParameters");
			this.mnuPreferences = new Janus.Windows.UI.CommandBars.UICommand("mnuPreferences");
			this.mnuPrint = new Janus.Windows.UI.CommandBars.UICommand("mnuPrint");
			this.mnuProblemReport = new Janus.Windows.UI.CommandBars.UICommand("mnuProblemReport");
			this.mnuProperties = new Janus.Windows.UI.CommandBars.UICommand("mnuProperties");
			this.mnuRedo = new Janus.Windows.UI.CommandBars.UICommand("mnuRedo");
			this.mnuRename = new Janus.Windows.UI.CommandBars.UICommand("mnuRename");
			this.mnuRemoveFromFavorites = new Janus.Windows.UI.CommandBars.UICommand("mnuRemoveFromFavorites");
			this.mnuSave = new Janus.Windows.UI.CommandBars.UICommand("mnuSave");
			this.mnuSaveAll = new Janus.Windows.UI.CommandBars.UICommand("mnuSaveAll");
			this.mnuSaveAs = new Janus.Windows.UI.CommandBars.UICommand("mnuSaveAs");
			this.mnuScenario = new Janus.Windows.UI.CommandBars.UICommand("mnuScenario");
			this.Separator16 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuGenerateDoc1 = new Janus.Windows.UI.CommandBars.UICommand("mnuGenerateDoc");
			this.Separator10 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuProperties1 = new Janus.Windows.UI.CommandBars.UICommand("mnuProperties");
			this.mnuSelectAll = new Janus.Windows.UI.CommandBars.UICommand("mnuSelectAll");
			this.mnuShowCategories = new Janus.Windows.UI.CommandBars.UICommand("mnuShowCategories");
			this.mnuShowExecutions = new Janus.Windows.UI.CommandBars.UICommand("mnuShowExecutions");
			this.mnuShowInfos = new Janus.Windows.UI.CommandBars.UICommand("mnuShowInfos");
			this.mnuShowNavigation = new Janus.Windows.UI.CommandBars.UICommand("mnuShowNavigation");
			this.mnuShowNoteNodes = new Janus.Windows.UI.CommandBars.UICommand("mnuShowNoteNodes");
			this.mnuShowSequences = new Janus.Windows.UI.CommandBars.UICommand("mnuShowSequences");
			this.mnuShowLoopNodes = new Janus.Windows.UI.CommandBars.UICommand("mnuShowLoopNodes");
			this.mnuSortAlphabetically = new Janus.Windows.UI.CommandBars.UICommand("mnuSortAlphabetically");
			this.mnuTaskDelete = new Janus.Windows.UI.CommandBars.UICommand("mnuTaskDelete");
			this.mnuTaskDeleteAll = new Janus.Windows.UI.CommandBars.UICommand("mnuTaskDeleteAll");
			this.mnuToolBars = new Janus.Windows.UI.CommandBars.UICommand("mnuToolBars");
			this.mnuTutorial = new Janus.Windows.UI.CommandBars.UICommand("mnuTutorial");
			this.mnuTools = new Janus.Windows.UI.CommandBars.UICommand("mnuTools");
			this.mnuParameters1 = new Janus.Windows.UI.CommandBars.UICommand("mnuParameters");
			this.mnuPreferences1 = new Janus.Windows.UI.CommandBars.UICommand("mnuPreferences");
			this.mnuUndo = new Janus.Windows.UI.CommandBars.UICommand("mnuUndo");
			this.mnuUpdateCheck = new Janus.Windows.UI.CommandBars.UICommand("mnuUpdateCheck");
			this.mnuUserAccounts = new Janus.Windows.UI.CommandBars.UICommand("mnuUserAccounts");
			this.mnuWindows = new Janus.Windows.UI.CommandBars.UICommand("mnuWindows");
			this.mnuCloseAll1 = new Janus.Windows.UI.CommandBars.UICommand("mnuCloseAll");
			this.mnuCloseAllExceptThis2 = new Janus.Windows.UI.CommandBars.UICommand("mnuCloseAllExceptThis");
			this.cmTask = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this.mnuCallExecutionMonitor1 = new Janus.Windows.UI.CommandBars.UICommand("mnuCallExecutionMonitor");
			this.Separator20 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuTaskDelete1 = new Janus.Windows.UI.CommandBars.UICommand("mnuTaskDelete");
			this.mnuTaskDeleteAll1 = new Janus.Windows.UI.CommandBars.UICommand("mnuTaskDeleteAll");
			this.cmDesigner = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this.mnuClose2 = new Janus.Windows.UI.CommandBars.UICommand("mnuClose");
			this.mnuCloseAllExceptThis1 = new Janus.Windows.UI.CommandBars.UICommand("mnuCloseAllExceptThis");
			this.Separator9 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuOpenContainingFolder1 = new Janus.Windows.UI.CommandBars.UICommand("mnuOpenContainingFolder");
			this.Separator15 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuSave3 = new Janus.Windows.UI.CommandBars.UICommand("mnuSave");
			this.mnuSaveAs2 = new Janus.Windows.UI.CommandBars.UICommand("mnuSaveAs");
			this.Separator11 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuRename1 = new Janus.Windows.UI.CommandBars.UICommand("mnuRename");
			this.Separator18 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuViewSource1 = new Janus.Windows.UI.CommandBars.UICommand("mnuViewSource");
			this.mnuGenerateDoc2 = new Janus.Windows.UI.CommandBars.UICommand("mnuGenerateDoc");
			this.Separator19 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuProperties2 = new Janus.Windows.UI.CommandBars.UICommand("mnuProperties");
			this.cmCustomLink = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this.mnuNewLink1 = new Janus.Windows.UI.CommandBars.UICommand("mnuNewLink");
			this.mnuEditLink1 = new Janus.Windows.UI.CommandBars.UICommand("mnuEditLink");
			this.mnuDeleteLink1 = new Janus.Windows.UI.CommandBars.UICommand("mnuDeleteLink");
			this.Separator17 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuLockLink1 = new Janus.Windows.UI.CommandBars.UICommand("mnuLockLink");
			this.Separator21 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuDeleteAllLinks1 = new Janus.Windows.UI.CommandBars.UICommand("mnuDeleteAllLinks");
			this.cmCategory = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this.mnuAddToFavorites1 = new Janus.Windows.UI.CommandBars.UICommand("mnuAddToFavorites");
			this.mnuRemoveFromFavorites1 = new Janus.Windows.UI.CommandBars.UICommand("mnuRemoveFromFavorites");
			this.Separator24 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuMoveUp1 = new Janus.Windows.UI.CommandBars.UICommand("mnuMoveUp");
			this.mnuMoveDown1 = new Janus.Windows.UI.CommandBars.UICommand("mnuMoveDown");
			this.Separator25 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.mnuSortAlphabetically1 = new Janus.Windows.UI.CommandBars.UICommand("mnuSortAlphabetically");
			this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.uiSBar = new Janus.Windows.UI.StatusBar.UIStatusBar();
			this.toolTipDesigner = new System.Windows.Forms.ToolTip(this.components);
			this.uiPanelGroupMenus = new Janus.Windows.UI.Dock.UIPanelGroup();
			this.uiPanelGroupNodes = new Janus.Windows.UI.Dock.UIPanelGroup();
			this.mnuViewSource = new Janus.Windows.UI.CommandBars.UICommand("mnuViewSource");
			this.mnuWelcomeScreen = new Janus.Windows.UI.CommandBars.UICommand("mnuWelcomeScreen");
			this.mnuAddToCurrentAddFlow = new Janus.Windows.UI.CommandBars.UICommand("mnuAddToCurrentAddFlow");
			this.mnuOpenScenarioManager = new Janus.Windows.UI.CommandBars.UICommand("mnuOpenScenarioManager");
			((System.ComponentModel.ISupportInitialize)(this.uiCommandMgr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupCategories)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupInfos)).BeginInit();
			this.uiPanelGroupInfos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelInfos)).BeginInit();
			this.uiPanelInfos.SuspendLayout();
			this.uiPanelInfosContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelExecutions)).BeginInit();
			this.uiPanelExecutions.SuspendLayout();
			this.uiPanelExecutionsContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelSequences)).BeginInit();
			this.uiPanelSequences.SuspendLayout();
			this.uiPanelSequencesContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btbSequences)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelLoopNodes)).BeginInit();
			this.uiPanelLoopNodes.SuspendLayout();
			this.uiPanelLoopNodesContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btbLoopNodes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelNoteNodes)).BeginInit();
			this.uiPanelNoteNodes.SuspendLayout();
			this.uiPanelNoteNodesContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btbNoteNodes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.jcbMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.jcbPanels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.jcbStandard)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmTask)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmDesigner)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmCustomLink)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmCategory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
			this.TopRebar1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupMenus)).BeginInit();
			this.uiPanelGroupMenus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupNodes)).BeginInit();
			this.uiPanelGroupNodes.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiCommandMgr
			// 
			this.uiCommandMgr.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
			this.uiCommandMgr.BottomRebar = this.BottomRebar1;
			uiCommandCategory1.CategoryName = "Display";
			uiCommandCategory2.CategoryName = "Edit";
			uiCommandCategory3.CategoryName = "File";
			uiCommandCategory4.CategoryName = "Help";
			uiCommandCategory5.CategoryName = "Scenario";
			uiCommandCategory6.CategoryName = "Tools";
			uiCommandCategory7.CategoryName = "Windows";
			this.uiCommandMgr.Categories.AddRange(new Janus.Windows.UI.CommandBars.UICommandCategory[] {
				uiCommandCategory1,
				uiCommandCategory2,
				uiCommandCategory3,
				uiCommandCategory4,
				uiCommandCategory5,
				uiCommandCategory6,
				uiCommandCategory7});
			this.uiCommandMgr.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
				this.jcbMenu,
				this.jcbPanels,
				this.jcbStandard});
			this.uiCommandMgr.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.mnuAbout,
				this.mnuAddToCurrentAddFlow,
				this.mnuAddToFavorites,
				this.mnuCallExecutionMonitor,
				this.mnuClose,
				this.mnuCloseAll,
				this.mnuCloseAllExceptThis,
				this.mnuComponentsDocumentation,
				this.mnuCustomize,
				this.mnuDefaultPanelLayout,
				this.mnuDeleteAllLinks,
				this.mnuDeleteLink,
				this.mnuDisplay,
				this.mnuEdit,
				this.mnuEditLink,
				this.mnuExit,
				this.mnuFAQ,
				this.mnuFile,
				this.mnuForum,
				this.mnuFreeScriptsSamples,
				this.mnuFullScreen,
				this.mnuGenerateDoc,
				this.mnuHelp,
				this.mnuImport,
				this.mnuLockLink,
				this.mnuMoveDown,
				this.mnuMoveUp,
				this.mnuMRUFiles,
				this.mnuMRUNone,
				this.mnuNew,
				this.mnuNewLink,
				this.mnuOpen,
				this.mnuOpenContainingFolder,
				this.mnuOpenScenarioManager,
				this.mnuPanels,
				this.mnuPanelsCloseAll,
				this.mnuPanelsOpenAll,
				this.mnuParameters,
				this.mnuPreferences,
				this.mnuPrint,
				this.mnuProblemReport,
				this.mnuProperties,
				this.mnuRedo,
				this.mnuRename,
				this.mnuRemoveFromFavorites,
				this.mnuSave,
				this.mnuSaveAll,
				this.mnuSaveAs,
				this.mnuScenario,
				this.mnuSelectAll,
				this.mnuShowCategories,
				this.mnuShowExecutions,
				this.mnuShowInfos,
				this.mnuShowNavigation,
				this.mnuShowNoteNodes,
				this.mnuShowSequences,
				this.mnuShowLoopNodes,
				this.mnuSortAlphabetically,
				this.mnuTaskDelete,
				this.mnuTaskDeleteAll,
				this.mnuToolBars,
				this.mnuTutorial,
				this.mnuTools,
				this.mnuUndo,
				this.mnuUpdateCheck,
				this.mnuUserAccounts,
				this.mnuViewSource,
				this.mnuWindows,
				this.mnuWelcomeScreen});
			this.uiCommandMgr.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
				this.cmTask,
				this.cmDesigner,
				this.cmCustomLink,
				this.cmCategory});
			this.uiCommandMgr.Id = new System.Guid("500544af-8656-473c-9c73-614288aaab1e");
			this.uiCommandMgr.ImageList = this.ilToolbar;
			this.uiCommandMgr.LeftRebar = this.LeftRebar1;
			this.uiCommandMgr.RightRebar = this.RightRebar1;
			this.uiCommandMgr.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
			this.uiCommandMgr.ShowShortcutInToolTips = true;
			this.uiCommandMgr.TopRebar = this.TopRebar1;
			this.uiCommandMgr.CommandPopup += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiCommandMgr_CommandPopup);
			this.uiCommandMgr.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiCommandMgr_CommandClick);
			// 
			// uiPanelMgr
			// 
			this.uiPanelMgr.BackColorGradientAutoHideStrip = System.Drawing.Color.FromArgb(246, 245, 243);
			this.uiPanelMgr.ImageList = this.ilToolbar;
			this.uiPanelMgr.LayoutStream = ((System.IO.Stream)(resources.GetObject("uiPanelMgr.LayoutStream")));
			this.uiPanelMgr.TabbedMdi = true;
			this.uiPanelMgr.TabbedMdiSettings.TabStateStyles.PressedFormatStyle.FontBold = Janus.Windows.UI.TriState.False;
			this.uiPanelMgr.TabbedMdiSettings.TabStateStyles.SelectedFormatStyle.FontBold = Janus.Windows.UI.TriState.False;
			this.uiPanelMgr.TabbedMdiSettings.UseFormIcons = true;
			this.uiPanelMgr.MdiTabMouseDown += new Janus.Windows.UI.Dock.MdiTabMouseEventHandler(this.uiPanelMgr_MdiTabMouseDown);
			this.uiPanelMgr.MdiTabClosing += new Janus.Windows.UI.Dock.MdiTabClosingEventHandler(this.uiPanelMgr_MdiTabClosing);
			this.uiPanelMgr.PanelClosedChanged += new Janus.Windows.UI.Dock.PanelActionEventHandler(this.uiPanelMgr_PanelClosedChanged);
			this.uiPanelGroupInfos.Id = new System.Guid("400192ab-ca76-4e3d-9895-1c31cbec4160");
			this.uiPanelInfos.Id = new System.Guid("edadd076-c775-4956-b07f-a21648323a1b");
			this.uiPanelGroupInfos.Panels.Add(this.uiPanelInfos);
			this.uiPanelExecutions.Id = new System.Guid("c3164952-013b-415d-8778-58bfef656465");
			this.uiPanelGroupInfos.Panels.Add(this.uiPanelExecutions);
			this.uiPanelMgr.Panels.Add(this.uiPanelGroupInfos);
			this.uiPanelGroupMenus.Id = new System.Guid("a30a6d7b-cee2-4bc8-bbc5-6ed8cec4169f");
			this.uiPanelGroupCategories.Id = new System.Guid("76741347-6eca-4769-addf-aa682209c872");
			this.uiPanelGroupCategories.StaticGroup = true;
			this.uiPanelGroupMenus.Panels.Add(this.uiPanelGroupCategories);
			this.uiPanelGroupNodes.Id = new System.Guid("3e8bcc3c-0891-44cb-ac53-7205298aaf46");
			this.uiPanelSequences.Id = new System.Guid("60104ceb-d074-43a5-82a3-971478c9a658");
			this.uiPanelGroupNodes.Panels.Add(this.uiPanelSequences);
			this.uiPanelLoopNodes.Id = new System.Guid("7741c84d-aa3f-4dc5-9a7f-3f2fae9dca9d");
			this.uiPanelGroupNodes.Panels.Add(this.uiPanelLoopNodes);
			this.uiPanelNoteNodes.Id = new System.Guid("22dfb6ed-1fc5-4bf4-836c-a47cf072100f");
			this.uiPanelGroupNodes.Panels.Add(this.uiPanelNoteNodes);
			this.uiPanelGroupMenus.Panels.Add(this.uiPanelGroupNodes);
			this.uiPanelMgr.Panels.Add(this.uiPanelGroupMenus);
			// 
			// Design Time Panel Info
			// 
			this.uiPanelMgr.BeginPanelInfo();
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("400192ab-ca76-4e3d-9895-1c31cbec4160"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(799, 121), true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("edadd076-c775-4956-b07f-a21648323a1b"), new System.Guid("400192ab-ca76-4e3d-9895-1c31cbec4160"), -1, true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("c3164952-013b-415d-8778-58bfef656465"), new System.Guid("400192ab-ca76-4e3d-9895-1c31cbec4160"), 337, true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("a30a6d7b-cee2-4bc8-bbc5-6ed8cec4169f"), Janus.Windows.UI.Dock.PanelGroupStyle.VerticalTiles, Janus.Windows.UI.Dock.PanelDockStyle.Left, false, new System.Drawing.Size(267, 479), true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("76741347-6eca-4769-addf-aa682209c872"), new System.Guid("a30a6d7b-cee2-4bc8-bbc5-6ed8cec4169f"), Janus.Windows.UI.Dock.PanelGroupStyle.OutlookNavigator, true, 249, true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("3e8bcc3c-0891-44cb-ac53-7205298aaf46"), new System.Guid("a30a6d7b-cee2-4bc8-bbc5-6ed8cec4169f"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, false, 249, true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("60104ceb-d074-43a5-82a3-971478c9a658"), new System.Guid("3e8bcc3c-0891-44cb-ac53-7205298aaf46"), 91, true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("7741c84d-aa3f-4dc5-9a7f-3f2fae9dca9d"), new System.Guid("3e8bcc3c-0891-44cb-ac53-7205298aaf46"), 91, true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("22dfb6ed-1fc5-4bf4-836c-a47cf072100f"), new System.Guid("3e8bcc3c-0891-44cb-ac53-7205298aaf46"), 91, true);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("60104ceb-d074-43a5-82a3-971478c9a658"), new System.Drawing.Point(226, 301), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("7741c84d-aa3f-4dc5-9a7f-3f2fae9dca9d"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("23c900ee-6d0d-4a1b-b6e7-39bf0d6e5c20"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("76741347-6eca-4769-addf-aa682209c872"), Janus.Windows.UI.Dock.PanelGroupStyle.OutlookNavigator, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("1d1aeaa6-ed60-4fa8-8d24-d284e209b515"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("22dfb6ed-1fc5-4bf4-836c-a47cf072100f"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("a946d6ab-6baf-4efb-8797-ba78fcdc5b3f"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("edadd076-c775-4956-b07f-a21648323a1b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("c3164952-013b-415d-8778-58bfef656465"), new System.Drawing.Point(468, 400), new System.Drawing.Size(357, 200), false);
			this.uiPanelMgr.EndPanelInfo();
			// 
			// ilToolbar
			// 
			this.ilToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolbar.ImageStream")));
			this.ilToolbar.TransparentColor = System.Drawing.Color.Transparent;
			this.ilToolbar.Images.SetKeyName(0, "New");
			this.ilToolbar.Images.SetKeyName(1, "Open");
			this.ilToolbar.Images.SetKeyName(2, "Save");
			this.ilToolbar.Images.SetKeyName(3, "Delete");
			this.ilToolbar.Images.SetKeyName(4, "Print");
			this.ilToolbar.Images.SetKeyName(5, "Office2000");
			this.ilToolbar.Images.SetKeyName(6, "Office2003");
			this.ilToolbar.Images.SetKeyName(7, "OfficeXP");
			this.ilToolbar.Images.SetKeyName(8, "Windows");
			this.ilToolbar.Images.SetKeyName(9, "Question");
			this.ilToolbar.Images.SetKeyName(10, "Close");
			this.ilToolbar.Images.SetKeyName(11, "Rename");
			this.ilToolbar.Images.SetKeyName(12, "Informations");
			this.ilToolbar.Images.SetKeyName(13, "Properties");
			this.ilToolbar.Images.SetKeyName(14, "Conditions");
			this.ilToolbar.Images.SetKeyName(15, "Navigation");
			this.ilToolbar.Images.SetKeyName(16, "Sequences");
			this.ilToolbar.Images.SetKeyName(17, "Objects");
			this.ilToolbar.Images.SetKeyName(18, "SaveAll");
			this.ilToolbar.Images.SetKeyName(19, "Execution");
			this.ilToolbar.Images.SetKeyName(20, "VariableManager");
			this.ilToolbar.Images.SetKeyName(21, "ExecutionInfo");
			this.ilToolbar.Images.SetKeyName(22, "ExecutionManager");
			this.ilToolbar.Images.SetKeyName(23, "Information");
			this.ilToolbar.Images.SetKeyName(24, "Group");
			this.ilToolbar.Images.SetKeyName(25, "CopyIn");
			this.ilToolbar.Images.SetKeyName(26, "Options");
			this.ilToolbar.Images.SetKeyName(27, "Preferences");
			this.ilToolbar.Images.SetKeyName(28, "SpecialNode");
			this.ilToolbar.Images.SetKeyName(29, "Note");
			this.ilToolbar.Images.SetKeyName(30, "Loop");
			this.ilToolbar.Images.SetKeyName(31, "FullScreen");
			this.ilToolbar.Images.SetKeyName(32, "Documentation");
			this.ilToolbar.Images.SetKeyName(33, "Categories");
			this.ilToolbar.Images.SetKeyName(34, "AutoLayout");
			this.ilToolbar.Images.SetKeyName(35, "Lock");
			this.ilToolbar.Images.SetKeyName(36, "Clear");
			this.ilToolbar.Images.SetKeyName(37, "Contents");
			this.ilToolbar.Images.SetKeyName(38, "Dynamic Help");
			this.ilToolbar.Images.SetKeyName(39, "Index");
			this.ilToolbar.Images.SetKeyName(40, "Update");
			this.ilToolbar.Images.SetKeyName(41, "FAQ");
			this.ilToolbar.Images.SetKeyName(42, "Move Up");
			this.ilToolbar.Images.SetKeyName(43, "Move Down");
			this.ilToolbar.Images.SetKeyName(44, "Sort Ascending");
			this.ilToolbar.Images.SetKeyName(45, "Xml");
			this.ilToolbar.Images.SetKeyName(46, "Mail");
			this.ilToolbar.Images.SetKeyName(47, "Paseo");
			this.ilToolbar.Images.SetKeyName(48, "Files");
			// 
			// uiPanelGroupCategories
			// 
			this.uiPanelGroupCategories.BackColor = System.Drawing.SystemColors.Window;
			this.uiPanelGroupCategories.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.OutlookNavigator;
			this.uiPanelGroupCategories.ImageAlignment = Janus.Windows.UI.Dock.PanelImageAlignment.Near;
			this.uiPanelGroupCategories.ImageIndex = 33;
			this.uiPanelGroupCategories.Location = new System.Drawing.Point(0, 0);
			this.uiPanelGroupCategories.Name = "uiPanelGroupCategories";
			this.uiPanelGroupCategories.Size = new System.Drawing.Size(263, 238);
			this.uiPanelGroupCategories.TabIndex = 4;
			this.uiPanelGroupCategories.Text = "<Category>";
			this.uiPanelGroupCategories.SelectedPanelChanged += new Janus.Windows.UI.Dock.PanelActionEventHandler(this.groupCategories_SelectedPanelChanged);
			// 
			// uiPanelGroupInfos
			// 
			this.uiPanelGroupInfos.Closed = true;
			this.uiPanelGroupInfos.FloatingLocation = new System.Drawing.Point(103, 400);
			this.uiPanelGroupInfos.FloatingSize = new System.Drawing.Size(357, 200);
			this.uiPanelGroupInfos.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
			this.uiPanelGroupInfos.Location = new System.Drawing.Point(3, 411);
			this.uiPanelGroupInfos.Name = "uiPanelGroupInfos";
			this.uiPanelGroupInfos.SelectedPanel = this.uiPanelInfos;
			this.uiPanelGroupInfos.Size = new System.Drawing.Size(799, 121);
			this.uiPanelGroupInfos.TabIndex = 10;
			// 
			// uiPanelInfos
			// 
			this.uiPanelInfos.AutoHide = true;
			this.uiPanelInfos.ImageIndex = 12;
			this.uiPanelInfos.InnerContainer = this.uiPanelInfosContainer;
			this.uiPanelInfos.Location = new System.Drawing.Point(0, 4);
			this.uiPanelInfos.Name = "uiPanelInfos";
			this.uiPanelInfos.Size = new System.Drawing.Size(799, 117);
			this.uiPanelInfos.TabIndex = 4;
			this.uiPanelInfos.Text = "<Informations>";
			this.uiPanelInfos.Resize += new System.EventHandler(this.uiPanelInfos_Resize);
			// 
			// uiPanelInfosContainer
			// 
			this.uiPanelInfosContainer.Controls.Add(this.lvInfos);
			this.uiPanelInfosContainer.Location = new System.Drawing.Point(1, 27);
			this.uiPanelInfosContainer.Name = "uiPanelInfosContainer";
			this.uiPanelInfosContainer.Size = new System.Drawing.Size(797, 89);
			this.uiPanelInfosContainer.TabIndex = 0;
			// 
			// lvInfos
			// 
			this.lvInfos.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvInfos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.chMessage});
			this.uiCommandMgr.SetContextMenu(this.lvInfos, this.cmTask);
			this.lvInfos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvInfos.FullRowSelect = true;
			this.lvInfos.GridLines = true;
			this.lvInfos.Location = new System.Drawing.Point(0, 0);
			this.lvInfos.Name = "lvInfos";
			this.lvInfos.Size = new System.Drawing.Size(797, 89);
			this.lvInfos.TabIndex = 0;
			this.lvInfos.UseCompatibleStateImageBehavior = false;
			this.lvInfos.View = System.Windows.Forms.View.Details;
			// 
			// chMessage
			// 
			this.chMessage.Text = "<Description>";
			this.chMessage.Width = 632;
			// 
			// uiPanelExecutions
			// 
			this.uiPanelExecutions.Closed = true;
			this.uiPanelExecutions.FloatingLocation = new System.Drawing.Point(468, 400);
			this.uiPanelExecutions.FloatingSize = new System.Drawing.Size(357, 200);
			this.uiPanelExecutions.ImageIndex = 21;
			this.uiPanelExecutions.InnerContainer = this.uiPanelExecutionsContainer;
			this.uiPanelExecutions.Location = new System.Drawing.Point(3, 3);
			this.uiPanelExecutions.Name = "uiPanelExecutions";
			this.uiPanelExecutions.Size = new System.Drawing.Size(357, 200);
			this.uiPanelExecutions.TabIndex = 4;
			this.uiPanelExecutions.Text = "<Executions>";
			// 
			// uiPanelExecutionsContainer
			// 
			this.uiPanelExecutionsContainer.Controls.Add(this.lvExecutions);
			this.uiPanelExecutionsContainer.Location = new System.Drawing.Point(0, 0);
			this.uiPanelExecutionsContainer.Name = "uiPanelExecutionsContainer";
			this.uiPanelExecutionsContainer.Size = new System.Drawing.Size(357, 200);
			this.uiPanelExecutionsContainer.TabIndex = 0;
			// 
			// lvExecutions
			// 
			this.lvExecutions.AllowColumnReorder = true;
			this.lvExecutions.BackColor = System.Drawing.SystemColors.Window;
			this.lvExecutions.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.uiCommandMgr.SetContextMenu(this.lvExecutions, this.cmTask);
			this.lvExecutions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvExecutions.FullRowSelect = true;
			this.lvExecutions.GridLines = true;
			this.lvExecutions.Location = new System.Drawing.Point(0, 0);
			this.lvExecutions.Name = "lvExecutions";
			this.lvExecutions.Size = new System.Drawing.Size(357, 200);
			this.lvExecutions.SmallImageList = this.ilToolbar;
			this.lvExecutions.TabIndex = 1;
			this.lvExecutions.UseCompatibleStateImageBehavior = false;
			this.lvExecutions.View = System.Windows.Forms.View.Details;
			this.lvExecutions.DoubleClick += new System.EventHandler(this.lvExecutions_DoubleClick);
			this.lvExecutions.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvExecutions_ColumnClick);
			// 
			// uiPanelSequences
			// 
			this.uiPanelSequences.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.True;
			this.uiPanelSequences.FloatingLocation = new System.Drawing.Point(226, 301);
			this.uiPanelSequences.ImageIndex = 16;
			this.uiPanelSequences.InnerContainer = this.uiPanelSequencesContainer;
			this.uiPanelSequences.Location = new System.Drawing.Point(0, 0);
			this.uiPanelSequences.Name = "uiPanelSequences";
			this.uiPanelSequences.Size = new System.Drawing.Size(130, 237);
			this.uiPanelSequences.TabIndex = 4;
			this.uiPanelSequences.Text = "<Sequences>";
			// 
			// uiPanelSequencesContainer
			// 
			this.uiPanelSequencesContainer.Controls.Add(this.btbSequences);
			this.uiPanelSequencesContainer.Location = new System.Drawing.Point(1, 23);
			this.uiPanelSequencesContainer.Name = "uiPanelSequencesContainer";
			this.uiPanelSequencesContainer.Size = new System.Drawing.Size(128, 213);
			this.uiPanelSequencesContainer.TabIndex = 0;
			// 
			// btbSequences
			// 
			this.btbSequences.BackColor = System.Drawing.Color.White;
			this.btbSequences.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btbSequences.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btbSequences.HeaderGroupVisible = false;
			this.btbSequences.Location = new System.Drawing.Point(0, 0);
			this.btbSequences.Name = "btbSequences";
			this.btbSequences.SelectionArea = Janus.Windows.ButtonBar.SelectionArea.FullItem;
			this.btbSequences.ShadowOnHover = true;
			this.btbSequences.Size = new System.Drawing.Size(128, 213);
			this.btbSequences.TabIndex = 0;
			this.btbSequences.VisualStyle = Janus.Windows.ButtonBar.VisualStyle.VS2005;
			this.btbSequences.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btbSequences_MouseClick);
			this.btbSequences.ItemSelected += new System.EventHandler(this.btbSequences_ItemSelected);
			// 
			// uiPanelLoopNodes
			// 
			this.uiPanelLoopNodes.ImageIndex = 30;
			this.uiPanelLoopNodes.InnerContainer = this.uiPanelLoopNodesContainer;
			this.uiPanelLoopNodes.Location = new System.Drawing.Point(134, 0);
			this.uiPanelLoopNodes.Name = "uiPanelLoopNodes";
			this.uiPanelLoopNodes.Size = new System.Drawing.Size(129, 237);
			this.uiPanelLoopNodes.TabIndex = 4;
			this.uiPanelLoopNodes.Text = "<Loop Nodes>";
			// 
			// uiPanelLoopNodesContainer
			// 
			this.uiPanelLoopNodesContainer.Controls.Add(this.btbLoopNodes);
			this.uiPanelLoopNodesContainer.Location = new System.Drawing.Point(1, 23);
			this.uiPanelLoopNodesContainer.Name = "uiPanelLoopNodesContainer";
			this.uiPanelLoopNodesContainer.Size = new System.Drawing.Size(127, 213);
			this.uiPanelLoopNodesContainer.TabIndex = 0;
			// 
			// btbLoopNodes
			// 
			this.btbLoopNodes.AllowDragGroups = false;
			this.btbLoopNodes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btbLoopNodes.DragMode = Janus.Windows.ButtonBar.DragMode.DragOutside;
			this.btbLoopNodes.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btbLoopNodes.GroupsBackgroundFormatStyle.Blend = 0.2F;
			this.btbLoopNodes.HeaderGroupVisible = false;
			this.btbLoopNodes.KeepSelection = false;
			this.btbLoopNodes.Location = new System.Drawing.Point(0, 0);
			this.btbLoopNodes.Name = "btbLoopNodes";
			this.btbLoopNodes.Orientation = Janus.Windows.ButtonBar.ButtonBarOrientation.Horizontal;
			this.btbLoopNodes.SelectionArea = Janus.Windows.ButtonBar.SelectionArea.FullItem;
			this.btbLoopNodes.ShadowOnHover = true;
			this.btbLoopNodes.Size = new System.Drawing.Size(127, 213);
			this.btbLoopNodes.TabIndex = 1;
			this.btbLoopNodes.VisualStyle = Janus.Windows.ButtonBar.VisualStyle.VS2005;
			this.btbLoopNodes.DragEnter += new System.Windows.Forms.DragEventHandler(this.ButtonBars_DragEnter);
			this.btbLoopNodes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btbLoopNodes_MouseClick);
			this.btbLoopNodes.DragLeave += new System.EventHandler(this.ButtonBars_DragLeave);
			// 
			// uiPanelNoteNodes
			// 
			this.uiPanelNoteNodes.Closed = true;
			this.uiPanelNoteNodes.ImageIndex = 29;
			this.uiPanelNoteNodes.InnerContainer = this.uiPanelNoteNodesContainer;
			this.uiPanelNoteNodes.Location = new System.Drawing.Point(178, 0);
			this.uiPanelNoteNodes.Name = "uiPanelNoteNodes";
			this.uiPanelNoteNodes.Size = new System.Drawing.Size(85, 247);
			this.uiPanelNoteNodes.TabIndex = 4;
			this.uiPanelNoteNodes.Text = "<Note Nodes>";
			// 
			// uiPanelNoteNodesContainer
			// 
			this.uiPanelNoteNodesContainer.Controls.Add(this.btbNoteNodes);
			this.uiPanelNoteNodesContainer.Location = new System.Drawing.Point(0, 0);
			this.uiPanelNoteNodesContainer.Name = "uiPanelNoteNodesContainer";
			this.uiPanelNoteNodesContainer.Size = new System.Drawing.Size(85, 247);
			this.uiPanelNoteNodesContainer.TabIndex = 0;
			// 
			// btbNoteNodes
			// 
			this.btbNoteNodes.AllowDragGroups = false;
			this.btbNoteNodes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btbNoteNodes.DragMode = Janus.Windows.ButtonBar.DragMode.DragOutside;
			this.btbNoteNodes.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btbNoteNodes.GroupsBackgroundFormatStyle.Blend = 0.2F;
			this.btbNoteNodes.HeaderGroupVisible = false;
			this.btbNoteNodes.KeepSelection = false;
			this.btbNoteNodes.Location = new System.Drawing.Point(0, 0);
			this.btbNoteNodes.Name = "btbNoteNodes";
			this.btbNoteNodes.Orientation = Janus.Windows.ButtonBar.ButtonBarOrientation.Horizontal;
			this.btbNoteNodes.SelectionArea = Janus.Windows.ButtonBar.SelectionArea.FullItem;
			this.btbNoteNodes.ShadowOnHover = true;
			this.btbNoteNodes.Size = new System.Drawing.Size(85, 247);
			this.btbNoteNodes.TabIndex = 2;
			this.btbNoteNodes.VisualStyle = Janus.Windows.ButtonBar.VisualStyle.VS2005;
			this.btbNoteNodes.DragEnter += new System.Windows.Forms.DragEventHandler(this.ButtonBars_DragEnter);
			this.btbNoteNodes.DoubleClick += new System.EventHandler(this.btbNoteNodes_DoubleClick);
			this.btbNoteNodes.DragLeave += new System.EventHandler(this.ButtonBars_DragLeave);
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
			// jcbMenu
			// 
			this.jcbMenu.AllowMerge = Janus.Windows.UI.InheritableBoolean.True;
			this.jcbMenu.CommandBarType = Janus.Windows.UI.CommandBars.CommandBarType.Menu;
			this.jcbMenu.CommandManager = this.uiCommandMgr;
			this.jcbMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.mnuFile1,
				this.mnuDisplay1,
				this.mnuScenario1,
				this.mnuTools1,
				this.mnuWindows1,
				this.mnuHelp1,
				this.mnuFullScreen3});
			this.jcbMenu.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.jcbMenu.Key = "jcbMenu";
			this.jcbMenu.Location = new System.Drawing.Point(0, 0);
			this.jcbMenu.LockCommandBar = Janus.Windows.UI.InheritableBoolean.True;
			this.jcbMenu.Name = "jcbMenu";
			this.jcbMenu.RowIndex = 0;
			this.jcbMenu.Size = new System.Drawing.Size(805, 24);
			this.jcbMenu.TabIndex = 0;
			this.jcbMenu.Text = "Menu";
			// 
			// mnuFile1
			// 
			this.mnuFile1.Key = "mnuFile";
			this.mnuFile1.MergeOrder = 0;
			this.mnuFile1.Name = "mnuFile1";
			// 
			// mnuDisplay1
			// 
			this.mnuDisplay1.Key = "mnuDisplay";
			this.mnuDisplay1.MergeOrder = 1;
			this.mnuDisplay1.Name = "mnuDisplay1";
			// 
			// mnuScenario1
			// 
			this.mnuScenario1.Key = "mnuScenario";
			this.mnuScenario1.Name = "mnuScenario1";
			// 
			// mnuTools1
			// 
			this.mnuTools1.Key = "mnuTools";
			this.mnuTools1.MergeOrder = 3;
			this.mnuTools1.Name = "mnuTools1";
			// 
			// mnuWindows1
			// 
			this.mnuWindows1.Key = "mnuWindows";
			this.mnuWindows1.MergeOrder = 4;
			this.mnuWindows1.Name = "mnuWindows1";
			// 
			// mnuHelp1
			// 
			this.mnuHelp1.Key = "mnuHelp";
			this.mnuHelp1.MergeOrder = 5;
			this.mnuHelp1.Name = "mnuHelp1";
			// 
			// mnuFullScreen3
			// 
			this.mnuFullScreen3.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.mnuFullScreen3.Key = "mnuFullScreen";
			this.mnuFullScreen3.MergeOrder = 7;
			this.mnuFullScreen3.Name = "mnuFullScreen3";
			this.mnuFullScreen3.Visible = Janus.Windows.UI.InheritableBoolean.False;
			// 
			// jcbPanels
			// 
			this.jcbPanels.CommandManager = this.uiCommandMgr;
			this.jcbPanels.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.mnuShowCategories1,
				this.mnuShowSequences1,
				this.mnuShowSpecialNodes1,
				this.mnuShowNoteNodes2,
				this.mnuShowNavigation1,
				this.mnuShowInfos1});
			this.jcbPanels.CommandsStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
			this.jcbPanels.Key = "jcbPanels";
			this.jcbPanels.Location = new System.Drawing.Point(151, 24);
			this.jcbPanels.Name = "jcbPanels";
			this.jcbPanels.RowIndex = 1;
			this.jcbPanels.Size = new System.Drawing.Size(120, 26);
			this.jcbPanels.TabIndex = 2;
			this.jcbPanels.Text = "Panels";
			// 
			// mnuShowCategories1
			// 
			this.mnuShowCategories1.Key = "mnuShowCategories";
			this.mnuShowCategories1.Name = "mnuShowCategories1";
			// 
			// mnuShowSequences1
			// 
			this.mnuShowSequences1.Key = "mnuShowSequences";
			this.mnuShowSequences1.Name = "mnuShowSequences1";
			// 
			// mnuShowSpecialNodes1
			// 
			this.mnuShowSpecialNodes1.Key = "mnuShowLoopNodes";
			this.mnuShowSpecialNodes1.Name = "mnuShowSpecialNodes1";
			// 
			// mnuShowNoteNodes2
			// 
			this.mnuShowNoteNodes2.Key = "mnuShowNoteNodes";
			this.mnuShowNoteNodes2.Name = "mnuShowNoteNodes2";
			// 
			// mnuShowNavigation1
			// 
			this.mnuShowNavigation1.Key = "mnuShowNavigation";
			this.mnuShowNavigation1.Name = "mnuShowNavigation1";
			// 
			// mnuShowInfos1
			// 
			this.mnuShowInfos1.Key = "mnuShowInfos";
			this.mnuShowInfos1.Name = "mnuShowInfos1";
			// 
			// jcbStandard
			// 
			this.jcbStandard.CommandManager = this.uiCommandMgr;
			this.jcbStandard.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.mnuNew2,
				this.mnuOpen2,
				this.mnuOpenScenarioManager2,
				this.Separator2,
				this.mnuSave1});
			this.jcbStandard.CommandsStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
			this.jcbStandard.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.jcbStandard.Key = "jcbStandard";
			this.jcbStandard.Location = new System.Drawing.Point(0, 24);
			this.jcbStandard.Name = "jcbStandard";
			this.jcbStandard.RowIndex = 1;
			this.jcbStandard.Size = new System.Drawing.Size(151, 26);
			this.jcbStandard.TabIndex = 1;
			this.jcbStandard.Text = "Standard";
			// 
			// mnuNew2
			// 
			this.mnuNew2.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.mnuNew2.Key = "mnuNew";
			this.mnuNew2.Name = "mnuNew2";
			// 
			// mnuOpen2
			// 
			this.mnuOpen2.Key = "mnuOpen";
			this.mnuOpen2.Name = "mnuOpen2";
			// 
			// mnuOpenScenarioManager2
			// 
			this.mnuOpenScenarioManager2.Key = "mnuOpenScenarioManager";
			this.mnuOpenScenarioManager2.Name = "mnuOpenScenarioManager2";
			// 
			// Separator2
			// 
			this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator2.Key = "Separator";
			this.Separator2.Name = "Separator2";
			// 
			// mnuSave1
			// 
			this.mnuSave1.Key = "mnuSave";
			this.mnuSave1.Name = "mnuSave1";
			// 
			// mnuAbout
			// 
			this.mnuAbout.CategoryName = "Help";
			this.mnuAbout.Key = "mnuAbout";
			this.mnuAbout.Name = "mnuAbout";
			this.mnuAbout.Text = "<About>";
			// 
			// mnuAddToFavorites
			// 
			this.mnuAddToFavorites.Key = "mnuAddToFavorites";
			this.mnuAddToFavorites.Name = "mnuAddToFavorites";
			this.mnuAddToFavorites.Text = "<Add To Favorites>";
			// 
			// mnuCallExecutionMonitor
			// 
			this.mnuCallExecutionMonitor.CategoryName = "Scenario";
			this.mnuCallExecutionMonitor.ImageIndex = 22;
			this.mnuCallExecutionMonitor.Key = "mnuCallExecutionMonitor";
			this.mnuCallExecutionMonitor.Name = "mnuCallExecutionMonitor";
			this.mnuCallExecutionMonitor.Text = "<Call Execution Monitor>";
			// 
			// mnuClose
			// 
			this.mnuClose.CategoryName = "Windows";
			this.mnuClose.Enabled = Janus.Windows.UI.InheritableBoolean.False;
			this.mnuClose.ImageIndex = 10;
			this.mnuClose.Key = "mnuClose";
			this.mnuClose.Name = "mnuClose";
			this.mnuClose.Text = "<Close>";
			// 
			// mnuCloseAll
			// 
			this.mnuCloseAll.CategoryName = "Windows";
			this.mnuCloseAll.ImageIndex = 10;
			this.mnuCloseAll.Key = "mnuCloseAll";
			this.mnuCloseAll.Name = "mnuCloseAll";
			this.mnuCloseAll.Text = "<Close All>";
			// 
			// mnuCloseAllExceptThis
			// 
			this.mnuCloseAllExceptThis.CategoryName = "Windows";
			this.mnuCloseAllExceptThis.Key = "mnuCloseAllExceptThis";
			this.mnuCloseAllExceptThis.Name = "mnuCloseAllExceptThis";
			this.mnuCloseAllExceptThis.Text = "<Close All Except this>";
			// 
			// mnuComponentsDocumentation
			// 
			this.mnuComponentsDocumentation.ImageIndex = 9;
			this.mnuComponentsDocumentation.Key = "mnuComponentsDocumentation";
			this.mnuComponentsDocumentation.Name = "mnuComponentsDocumentation";
			this.mnuComponentsDocumentation.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.mnuComponentsDocumentation.Text = "<Components Documentation>";
			// 
			// mnuCustomize
			// 
			this.mnuCustomize.CategoryName = "Edit";
			this.mnuCustomize.Key = "mnuCustomize";
			this.mnuCustomize.Name = "mnuCustomize";
			this.mnuCustomize.Text = "<Customize>";
			// 
			// mnuDefaultPanelLayout
			// 
			this.mnuDefaultPanelLayout.CategoryName = "Display";
			this.mnuDefaultPanelLayout.ImageIndex = 28;
			this.mnuDefaultPanelLayout.Key = "mnuDefaultPanelLayout";
			this.mnuDefaultPanelLayout.Name = "mnuDefaultPanelLayout";
			this.mnuDefaultPanelLayout.Text = "<Default Panel Layout>";
			// 
			// mnuDeleteAllLinks
			// 
			this.mnuDeleteAllLinks.ImageIndex = 36;
			this.mnuDeleteAllLinks.Key = "mnuDeleteAllLinks";
			this.mnuDeleteAllLinks.Name = "mnuDeleteAllLinks";
			this.mnuDeleteAllLinks.Text = "<Delete All Links>";
			// 
			// mnuDeleteLink
			// 
			this.mnuDeleteLink.ImageIndex = 3;
			this.mnuDeleteLink.Key = "mnuDeleteLink";
			this.mnuDeleteLink.Name = "mnuDeleteLink";
			this.mnuDeleteLink.Text = "<DeleteLink>";
			// 
			// mnuDisplay
			// 
			this.mnuDisplay.CategoryName = "Display";
			this.mnuDisplay.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.Separator3,
				this.mnuPanels1,
				this.Separator14,
				this.mnuToolBars1,
				this.Separator5,
				this.mnuFullScreen1});
			this.mnuDisplay.Key = "mnuDisplay";
			this.mnuDisplay.MergeOrder = 1;
			this.mnuDisplay.Name = "mnuDisplay";
			this.mnuDisplay.Text = "<Display>";
			// 
			// Separator3
			// 
			this.Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator3.Key = "Separator";
			this.Separator3.MergeOrder = 1;
			this.Separator3.Name = "Separator3";
			// 
			// mnuPanels1
			// 
			this.mnuPanels1.Key = "mnuPanels";
			this.mnuPanels1.MergeOrder = 1;
			this.mnuPanels1.Name = "mnuPanels1";
			// 
			// Separator14
			// 
			this.Separator14.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator14.Key = "Separator";
			this.Separator14.MergeOrder = 1;
			this.Separator14.Name = "Separator14";
			// 
			// mnuToolBars1
			// 
			this.mnuToolBars1.Key = "mnuToolBars";
			this.mnuToolBars1.MergeOrder = 1;
			this.mnuToolBars1.Name = "mnuToolBars1";
			// 
			// Separator5
			// 
			this.Separator5.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator5.Key = "Separator";
			this.Separator5.MergeOrder = 1;
			this.Separator5.Name = "Separator5";
			// 
			// mnuFullScreen1
			// 
			this.mnuFullScreen1.Key = "mnuFullScreen";
			this.mnuFullScreen1.Name = "mnuFullScreen1";
			// 
			// mnuEdit
			// 
			this.mnuEdit.CategoryName = "Edit";
			this.mnuEdit.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.mnuUndo1,
				this.mnuRedo1,
				this.Separator7,
				this.Separator6,
				this.mnuSelectAll1});
			this.mnuEdit.Key = "mnuEdit";
			this.mnuEdit.Name = "mnuEdit";
			this.mnuEdit.Text = "<Edit>";
			// 
			// mnuUndo1
			// 
			this.mnuUndo1.Key = "mnuUndo";
			this.mnuUndo1.Name = "mnuUndo1";
			// 
			// mnuRedo1
			// 
			this.mnuRedo1.Key = "mnuRedo";
			this.mnuRedo1.Name = "mnuRedo1";
			// 
			// Separator7
			// 
			this.Separator7.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator7.Key = "Separator";
			this.Separator7.Name = "Separator7";
			// 
			// Separator6
			// 
			this.Separator6.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator6.Key = "Separator";
			this.Separator6.Name = "Separator6";
			// 
			// mnuSelectAll1
			// 
			this.mnuSelectAll1.Key = "mnuSelectAll";
			this.mnuSelectAll1.Name = "mnuSelectAll1";
			// 
			// mnuEditLink
			// 
			this.mnuEditLink.Key = "mnuEditLink";
			this.mnuEditLink.Name = "mnuEditLink";
			this.mnuEditLink.Text = "<Edit Link>";
			// 
			// mnuExit
			// 
			this.mnuExit.CategoryName = "File";
			this.mnuExit.Key = "mnuExit";
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Text = "<Exit>";
			// 
			// mnuFAQ
			// 
			this.mnuFAQ.ImageIndex = 41;
			this.mnuFAQ.Key = "mnuFAQ";
			this.mnuFAQ.Name = "mnuFAQ";
			this.mnuFAQ.Text = "<FAQ>";
			// 
			// mnuFile
			// 
			this.mnuFile.CategoryName = "File";
			this.mnuFile.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.mnuOpen1,
				this.mnuOpenScenarioManager1,
				this.Separator4,
				this.mnuNew1,
				this.mnuClose1,
				this.Separator22,
				this.mnuSave2,
				this.mnusaveAs1,
				this.mnuSaveAll1,
				this.Separator1,
				this.mnuPrint2,
				this.Separator12,
				this.mnuExit1});
			this.mnuFile.Key = "mnuFile";
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Text = "<File>";
			// 
			// mnuOpen1
			// 
			this.mnuOpen1.Key = "mnuOpen";
			this.mnuOpen1.Name = "mnuOpen1";
			// 
			// mnuOpenScenarioManager1
			// 
			this.mnuOpenScenarioManager1.Key = "mnuOpenScenarioManager";
			this.mnuOpenScenarioManager1.Name = "mnuOpenScenarioManager1";
			// 
			// Separator4
			// 
			this.Separator4.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator4.Key = "Separator";
			this.Separator4.Name = "Separator4";
			// 
			// mnuNew1
			// 
			this.mnuNew1.Key = "mnuNew";
			this.mnuNew1.Name = "mnuNew1";
			// 
			// mnuClose1
			// 
			this.mnuClose1.Key = "mnuClose";
			this.mnuClose1.Name = "mnuClose1";
			// 
			// Separator22
			// 
			this.Separator22.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator22.Key = "Separator";
			this.Separator22.Name = "Separator22";
			// 
			// mnuSave2
			// 
			this.mnuSave2.Key = "mnuSave";
			this.mnuSave2.Name = "mnuSave2";
			// 
			// mnusaveAs1
			// 
			this.mnusaveAs1.Key = "mnuSaveAs";
			this.mnusaveAs1.Name = "mnusaveAs1";
			// 
			// mnuSaveAll1
			// 
			this.mnuSaveAll1.Key = "mnuSaveAll";
			this.mnuSaveAll1.Name = "mnuSaveAll1";
			// 
			// Separator1
			// 
			this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator1.Key = "Separator";
			this.Separator1.Name = "Separator1";
			// 
			// mnuPrint2
			// 
			this.mnuPrint2.Key = "mnuPrint";
			this.mnuPrint2.Name = "mnuPrint2";
			this.mnuPrint2.Visible = Janus.Windows.UI.InheritableBoolean.False;
			// 
			// Separator12
			// 
			this.Separator12.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator12.Key = "Separator";
			this.Separator12.Name = "Separator12";
			// 
			// mnuExit1
			// 
			this.mnuExit1.Key = "mnuExit";
			this.mnuExit1.Name = "mnuExit1";
			// 
			// mnuForum
			// 
			this.mnuForum.ImageIndex = 39;
			this.mnuForum.Key = "mnuForum";
			this.mnuForum.Name = "mnuForum";
			this.mnuForum.Text = "<Forum>";
			// 
			// mnuFreeScriptsSamples
			// 
			this.mnuFreeScriptsSamples.Key = "mnuFreeScriptsSamples";
			this.mnuFreeScriptsSamples.Name = "mnuFreeScriptsSamples";
			this.mnuFreeScriptsSamples.Text = "<Free Scripts Samples>";
			// 
			// mnuFullScreen
			// 
			this.mnuFullScreen.CategoryName = "Display";
			this.mnuFullScreen.CommandType = Janus.Windows.UI.CommandBars.CommandType.ToggleButton;
			this.mnuFullScreen.ImageIndex = 31;
			this.mnuFullScreen.Key = "mnuFullScreen";
			this.mnuFullScreen.MergeOrder = 1;
			this.mnuFullScreen.Name = "mnuFullScreen";
			this.mnuFullScreen.Shortcut = System.Windows.Forms.Shortcut.F11;
			this.mnuFullScreen.Text = "<Full Screen>";
			// 
			// mnuGenerateDoc
			// 
			this.mnuGenerateDoc.CategoryName = "Scenario";
			this.mnuGenerateDoc.ImageIndex = 32;
			this.mnuGenerateDoc.Key = "mnuGenerateDoc";
			this.mnuGenerateDoc.MergeOrder = 1;
			this.mnuGenerateDoc.Name = "mnuGenerateDoc";
			this.mnuGenerateDoc.Text = "<Generate Doc>";
			// 
			// mnuHelp
			// 
			this.mnuHelp.CategoryName = "Help";
			this.mnuHelp.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.mnuComponentsDocumentation1,
				this.mnuTutorial1,
				this.mnuFAQ1,
				this.mnuFreeScriptsSamples1,
				this.mnuForum1,
				this.mnuProblemReport1,
				this.mnuWelcomeScreen1,
				this.Separator23,
				this.mnuUpdateCheck1,
				this.Separator8,
				this.mnuAbout1});
			this.mnuHelp.Key = "mnuHelp";
			this.mnuHelp.MergeOrder = 5;
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Text = "<Help>";
			// 
			// mnuComponentsDocumentation1
			// 
			this.mnuComponentsDocumentation1.Key = "mnuComponentsDocumentation";
			this.mnuComponentsDocumentation1.Name = "mnuComponentsDocumentation1";
			// 
			// mnuTutorial1
			// 
			this.mnuTutorial1.Key = "mnuTutorial";
			this.mnuTutorial1.Name = "mnuTutorial1";
			// 
			// mnuFAQ1
			// 
			this.mnuFAQ1.Key = "mnuFAQ";
			this.mnuFAQ1.Name = "mnuFAQ1";
			// 
			// mnuFreeScriptsSamples1
			// 
			this.mnuFreeScriptsSamples1.Key = "mnuFreeScriptsSamples";
			this.mnuFreeScriptsSamples1.Name = "mnuFreeScriptsSamples1";
			// 
			// mnuForum1
			// 
			this.mnuForum1.Key = "mnuForum";
			this.mnuForum1.Name = "mnuForum1";
			// 
			// mnuProblemReport1
			// 
			this.mnuProblemReport1.Key = "mnuProblemReport";
			this.mnuProblemReport1.Name = "mnuProblemReport1";
			// 
			// mnuWelcomeScreen1
			// 
			this.mnuWelcomeScreen1.Key = "mnuWelcomeScreen";
			this.mnuWelcomeScreen1.Name = "mnuWelcomeScreen1";
			// 
			// Separator23
			// 
			this.Separator23.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator23.Key = "Separator";
			this.Separator23.Name = "Separator23";
			// 
			// mnuUpdateCheck1
			// 
			this.mnuUpdateCheck1.Key = "mnuUpdateCheck";
			this.mnuUpdateCheck1.Name = "mnuUpdateCheck1";
			// 
			// Separator8
			// 
			this.Separator8.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator8.Key = "Separator";
			this.Separator8.Name = "Separator8";
			// 
			// mnuAbout1
			// 
			this.mnuAbout1.Key = "mnuAbout";
			this.mnuAbout1.Name = "mnuAbout1";
			// 
			// mnuImport
			// 
			this.mnuImport.CategoryName = "File";
			this.mnuImport.ImageIndex = 25;
			this.mnuImport.Key = "mnuImport";
			this.mnuImport.Name = "mnuImport";
			this.mnuImport.Text = "<Import>";
			// 
			// mnuLockLink
			// 
			this.mnuLockLink.CommandType = Janus.Windows.UI.CommandBars.CommandType.ToggleButton;
			this.mnuLockLink.ImageIndex = 35;
			this.mnuLockLink.Key = "mnuLockLink";
			this.mnuLockLink.Name = "mnuLockLink";
			this.mnuLockLink.Text = "<Lock Link>";
			// 
			// mnuMoveDown
			// 
			this.mnuMoveDown.ImageIndex = 43;
			this.mnuMoveDown.Key = "mnuMoveDown";
			this.mnuMoveDown.Name = "mnuMoveDown";
			this.mnuMoveDown.Text = "<Move Down>";
			// 
			// mnuMoveUp
			// 
			this.mnuMoveUp.ImageIndex = 42;
			this.mnuMoveUp.Key = "mnuMoveUp";
			this.mnuMoveUp.Name = "mnuMoveUp";
			this.mnuMoveUp.Text = "<Move Up>";
			// 
			// mnuMRUFiles
			// 
			this.mnuMRUFiles.CategoryName = "File";
			this.mnuMRUFiles.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.mnuMRUNone1});
			this.mnuMRUFiles.Key = "mnuMRUFiles";
			this.mnuMRUFiles.Name = "mnuMRUFiles";
			this.mnuMRUFiles.Text = "<MRU Files>";
			// 
			// mnuMRUNone1
			// 
			this.mnuMRUNone1.Key = "mnuMRUNone";
			this.mnuMRUNone1.Name = "mnuMRUNone1";
			// 
			// mnuMRUNone
			// 
			this.mnuMRUNone.CategoryName = "File";
			this.mnuMRUNone.Enabled = Janus.Windows.UI.InheritableBoolean.False;
			this.mnuMRUNone.Key = "mnuMRUNone";
			this.mnuMRUNone.Name = "mnuMRUNone";
			this.mnuMRUNone.Text = "<None>";
			// 
			// mnuNew
			// 
			this.mnuNew.CategoryName = "File";
			this.mnuNew.ImageIndex = 0;
			this.mnuNew.Key = "mnuNew";
			this.mnuNew.Name = "mnuNew";
			this.mnuNew.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.mnuNew.Text = "<New>";
			// 
			// mnuNewLink
			// 
			this.mnuNewLink.ImageIndex = 0;
			this.mnuNewLink.Key = "mnuNewLink";
			this.mnuNewLink.Name = "mnuNewLink";
			this.mnuNewLink.Text = "<New Link>";
			// 
			// mnuOpen
			// 
			this.mnuOpen.CategoryName = "File";
			this.mnuOpen.ImageIndex = 1;
			this.mnuOpen.Key = "mnuOpen";
			this.mnuOpen.Name = "mnuOpen";
			this.mnuOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.mnuOpen.Text = "<Open>";
			// 
			// mnuOpenContainingFolder
			// 
			this.mnuOpenContainingFolder.CategoryName = "Scenario";
			this.mnuOpenContainingFolder.Key = "mnuOpenContainingFolder";
			this.mnuOpenContainingFolder.Name = "mnuOpenContainingFolder";
			this.mnuOpenContainingFolder.Text = "<OpenContainingFolder>";
			// 
			// mnuPanels
			// 
			this.mnuPanels.CategoryName = "Display";
			this.mnuPanels.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.mnuPanelsOpenAll1,
				this.mnuPanelsCloseAll1,
				this.mnuDefaultPanelLayout1,
				this.Separator13,
				this.mnuShowCategories2,
				this.mnuShowSequences2,
				this.mnuShowSpecialNodes2,
				this.mnuShowNoteNodes1,
				this.mnuShowNavigation2,
				this.mnuShowInfos2});
			this.mnuPanels.Key = "mnuPanels";
			this.mnuPanels.Name = "mnuPanels";
			this.mnuPanels.Text = "<Panels>";
			// 
			// mnuPanelsOpenAll1
			// 
			this.mnuPanelsOpenAll1.Key = "mnuPanelsOpenAll";
			this.mnuPanelsOpenAll1.Name = "mnuPanelsOpenAll1";
			// 
			// mnuPanelsCloseAll1
			// 
			this.mnuPanelsCloseAll1.Key = "mnuPanelsCloseAll";
			this.mnuPanelsCloseAll1.Name = "mnuPanelsCloseAll1";
			// 
			// mnuDefaultPanelLayout1
			// 
			this.mnuDefaultPanelLayout1.Key = "mnuDefaultPanelLayout";
			this.mnuDefaultPanelLayout1.Name = "mnuDefaultPanelLayout1";
			// 
			// Separator13
			// 
			this.Separator13.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator13.Key = "Separator";
			this.Separator13.Name = "Separator13";
			// 
			// mnuShowCategories2
			// 
			this.mnuShowCategories2.Key = "mnuShowCategories";
			this.mnuShowCategories2.Name = "mnuShowCategories2";
			// 
			// mnuShowSequences2
			// 
			this.mnuShowSequences2.Key = "mnuShowSequences";
			this.mnuShowSequences2.Name = "mnuShowSequences2";
			// 
			// mnuShowSpecialNodes2
			// 
			this.mnuShowSpecialNodes2.Key = "mnuShowLoopNodes";
			this.mnuShowSpecialNodes2.Name = "mnuShowSpecialNodes2";
			// 
			// mnuShowNoteNodes1
			// 
			this.mnuShowNoteNodes1.Key = "mnuShowNoteNodes";
			this.mnuShowNoteNodes1.Name = "mnuShowNoteNodes1";
			// 
			// mnuShowNavigation2
			// 
			this.mnuShowNavigation2.Key = "mnuShowNavigation";
			this.mnuShowNavigation2.Name = "mnuShowNavigation2";
			// 
			// mnuShowInfos2
			// 
			this.mnuShowInfos2.Key = "mnuShowInfos";
			this.mnuShowInfos2.Name = "mnuShowInfos2";
			// 
			// mnuPanelsCloseAll
			// 
			this.mnuPanelsCloseAll.CategoryName = "Display";
			this.mnuPanelsCloseAll.Key = "mnuPanelsCloseAll";
			this.mnuPanelsCloseAll.Name = "mnuPanelsCloseAll";
			this.mnuPanelsCloseAll.Text = "<PanelsCloseAll>";
			// 
			// mnuPanelsOpenAll
			// 
			this.mnuPanelsOpenAll.CategoryName = "Display";
			this.mnuPanelsOpenAll.Key = "mnuPanelsOpenAll";
			this.mnuPanelsOpenAll.Name = "mnuPanelsOpenAll";
			this.mnuPanelsOpenAll.Text = "<PanelsOpenAll>";
			// 
			// mnuParameters
			// 
			this.mnuParameters.CategoryName = "Tools";
			this.mnuParameters.ImageIndex = 26;
			this.mnuParameters.Key = "mnuParameters";
			this.mnuParameters.Name = "mnuParameters";
			this.mnuParameters.Text = "<Parameters>";
			// 
			// mnuPreferences
			// 
			this.mnuPreferences.CategoryName = "Tools";
			this.mnuPreferences.ImageIndex = 27;
			this.mnuPreferences.Key = "mnuPreferences";
			this.mnuPreferences.Name = "mnuPreferences";
			this.mnuPreferences.Text = "<Preferences>";
			// 
			// mnuPrint
			// 
			this.mnuPrint.CategoryName = "File";
			this.mnuPrint.ImageIndex = 4;
			this.mnuPrint.Key = "mnuPrint";
			this.mnuPrint.Name = "mnuPrint";
			this.mnuPrint.Text = "<Print>";
			// 
			// mnuProblemReport
			// 
			this.mnuProblemReport.ImageIndex = 46;
			this.mnuProblemReport.Key = "mnuProblemReport";
			this.mnuProblemReport.Name = "mnuProblemReport";
			this.mnuProblemReport.Text = "<Problem Report>";
			// 
			// mnuProperties
			// 
			this.mnuProperties.CategoryName = "Scenario";
			this.mnuProperties.ImageIndex = 13;
			this.mnuProperties.Key = "mnuProperties";
			this.mnuProperties.MergeOrder = 1;
			this.mnuProperties.Name = "mnuProperties";
			this.mnuProperties.Text = "<Properties>";
			// 
			// mnuRedo
			// 
			this.mnuRedo.CategoryName = "Edit";
			this.mnuRedo.Key = "mnuRedo";
			this.mnuRedo.Name = "mnuRedo";
			this.mnuRedo.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftZ;
			this.mnuRedo.Text = "<Redo>";
			// 
			// mnuRename
			// 
			this.mnuRename.CategoryName = "Scenario";
			this.mnuRename.ImageIndex = 11;
			this.mnuRename.Key = "mnuRename";
			this.mnuRename.Name = "mnuRename";
			this.mnuRename.Shortcut = System.Windows.Forms.Shortcut.ShiftF2;
			this.mnuRename.Text = "<Rename>";
			// 
			// mnuRemoveFromFavorites
			// 
			this.mnuRemoveFromFavorites.ImageIndex = 3;
			this.mnuRemoveFromFavorites.Key = "mnuRemoveFromFavorites";
			this.mnuRemoveFromFavorites.Name = "mnuRemoveFromFavorites";
			this.mnuRemoveFromFavorites.Text = "<Remove From Favorites>";
			// 
			// mnuSave
			// 
			this.mnuSave.CategoryName = "File";
			this.mnuSave.ImageIndex = 2;
			this.mnuSave.Key = "mnuSave";
			this.mnuSave.Name = "mnuSave";
			this.mnuSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.mnuSave.Text = "<Save>";
			// 
			// mnuSaveAll
			// 
			this.mnuSaveAll.CategoryName = "File";
			this.mnuSaveAll.ImageIndex = 18;
			this.mnuSaveAll.Key = "mnuSaveAll";
			this.mnuSaveAll.Name = "mnuSaveAll";
			this.mnuSaveAll.Text = "<SaveAll>";
			// 
			// mnuSaveAs
			// 
			this.mnuSaveAs.CategoryName = "File";
			this.mnuSaveAs.Key = "mnuSaveAs";
			this.mnuSaveAs.Name = "mnuSaveAs";
			this.mnuSaveAs.Shortcut = System.Windows.Forms.Shortcut.F12;
			this.mnuSaveAs.Text = "<SaveAs>";
			// 
			// mnuScenario
			// 
			this.mnuScenario.CategoryName = "Scenario";
			this.mnuScenario.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.Separator16,
				this.mnuGenerateDoc1,
				this.Separator10,
				this.mnuProperties1});
			this.mnuScenario.Key = "mnuScenario";
			this.mnuScenario.MergeOrder = 2;
			this.mnuScenario.Name = "mnuScenario";
			this.mnuScenario.Text = "<Scenario>";
			// 
			// Separator16
			// 
			this.Separator16.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator16.Key = "Separator";
			this.Separator16.MergeOrder = 1;
			this.Separator16.Name = "Separator16";
			// 
			// mnuGenerateDoc1
			// 
			this.mnuGenerateDoc1.Key = "mnuGenerateDoc";
			this.mnuGenerateDoc1.Name = "mnuGenerateDoc1";
			// 
			// Separator10
			// 
			this.Separator10.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator10.Key = "Separator";
			this.Separator10.MergeOrder = 1;
			this.Separator10.Name = "Separator10";
			// 
			// mnuProperties1
			// 
			this.mnuProperties1.Key = "mnuProperties";
			this.mnuProperties1.Name = "mnuProperties1";
			// 
			// mnuSelectAll
			// 
			this.mnuSelectAll.CategoryName = "Edit";
			this.mnuSelectAll.Key = "mnuSelectAll";
			this.mnuSelectAll.Name = "mnuSelectAll";
			this.mnuSelectAll.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
			this.mnuSelectAll.Text = "<SelectAll>";
			// 
			// mnuShowCategories
			// 
			this.mnuShowCategories.CategoryName = "Display";
			this.mnuShowCategories.Checked = Janus.Windows.UI.InheritableBoolean.True;
			this.mnuShowCategories.ImageIndex = 33;
			this.mnuShowCategories.Key = "mnuShowCategories";
			this.mnuShowCategories.Name = "mnuShowCategories";
			this.mnuShowCategories.Text = "<ShowCategories>";
			// 
			// mnuShowExecutions
			// 
			this.mnuShowExecutions.CategoryName = "Display";
			this.mnuShowExecutions.Checked = Janus.Windows.UI.InheritableBoolean.True;
			this.mnuShowExecutions.ImageIndex = 21;
			this.mnuShowExecutions.Key = "mnuShowExecutions";
			this.mnuShowExecutions.Name = "mnuShowExecutions";
			this.mnuShowExecutions.Text = "<ShowExecutions>";
			// 
			// mnuShowInfos
			// 
			this.mnuShowInfos.CategoryName = "Display";
			this.mnuShowInfos.Checked = Janus.Windows.UI.InheritableBoolean.True;
			this.mnuShowInfos.ImageIndex = 12;
			this.mnuShowInfos.Key = "mnuShowInfos";
			this.mnuShowInfos.Name = "mnuShowInfos";
			this.mnuShowInfos.Text = "<ShowInfos>";
			// 
			// mnuShowNavigation
			// 
			this.mnuShowNavigation.CategoryName = "Display";
			this.mnuShowNavigation.Checked = Janus.Windows.UI.InheritableBoolean.True;
			this.mnuShowNavigation.ImageIndex = 15;
			this.mnuShowNavigation.Key = "mnuShowNavigation";
			this.mnuShowNavigation.Name = "mnuShowNavigation";
			this.mnuShowNavigation.Text = "<ShowNavigation>";
			this.mnuShowNavigation.Visible = Janus.Windows.UI.InheritableBoolean.False;
			// 
			// mnuShowNoteNodes
			// 
			this.mnuShowNoteNodes.Checked = Janus.Windows.UI.InheritableBoolean.True;
			this.mnuShowNoteNodes.ImageIndex = 29;
			this.mnuShowNoteNodes.Key = "mnuShowNoteNodes";
			this.mnuShowNoteNodes.Name = "mnuShowNoteNodes";
			this.mnuShowNoteNodes.Text = "<Show Note Nodes>";
			// 
			// mnuShowSequences
			// 
			this.mnuShowSequences.CategoryName = "Display";
			this.mnuShowSequences.Checked = Janus.Windows.UI.InheritableBoolean.True;
			this.mnuShowSequences.ImageIndex = 16;
			this.mnuShowSequences.Key = "mnuShowSequences";
			this.mnuShowSequences.Name = "mnuShowSequences";
			this.mnuShowSequences.Text = "<ShowSequences>";
			// 
			// mnuShowLoopNodes
			// 
			this.mnuShowLoopNodes.CategoryName = "Display";
			this.mnuShowLoopNodes.Checked = Janus.Windows.UI.InheritableBoolean.True;
			this.mnuShowLoopNodes.ImageIndex = 30;
			this.mnuShowLoopNodes.Key = "mnuShowLoopNodes";
			this.mnuShowLoopNodes.Name = "mnuShowLoopNodes";
			this.mnuShowLoopNodes.Text = "<Show Loop Nodes>";
			// 
			// mnuSortAlphabetically
			// 
			this.mnuSortAlphabetically.ImageIndex = 44;
			this.mnuSortAlphabetically.Key = "mnuSortAlphabetically";
			this.mnuSortAlphabetically.Name = "mnuSortAlphabetically";
			this.mnuSortAlphabetically.Text = "<Sort Alphabetically>";
			// 
			// mnuTaskDelete
			// 
			this.mnuTaskDelete.CategoryName = "Display";
			this.mnuTaskDelete.ImageIndex = 3;
			this.mnuTaskDelete.Key = "mnuTaskDelete";
			this.mnuTaskDelete.Name = "mnuTaskDelete";
			this.mnuTaskDelete.Text = "<Task Delete>";
			// 
			// mnuTaskDeleteAll
			// 
			this.mnuTaskDeleteAll.CategoryName = "Display";
			this.mnuTaskDeleteAll.Key = "mnuTaskDeleteAll";
			this.mnuTaskDeleteAll.Name = "mnuTaskDeleteAll";
			this.mnuTaskDeleteAll.Text = "<Task Delete All>";
			// 
			// mnuToolBars
			// 
			this.mnuToolBars.CategoryName = "Display";
			this.mnuToolBars.Key = "mnuToolBars";
			this.mnuToolBars.Name = "mnuToolBars";
			this.mnuToolBars.Text = "<Toolbars>";
			// 
			// mnuTutorial
			// 
			this.mnuTutorial.ImageIndex = 37;
			this.mnuTutorial.Key = "mnuTutorial";
			this.mnuTutorial.Name = "mnuTutorial";
			this.mnuTutorial.Text = "<Tutorial>";
			// 
			// mnuTools
			// 
			this.mnuTools.CategoryName = "Tools";
			this.mnuTools.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.mnuParameters1,
				this.mnuPreferences1});
			this.mnuTools.Key = "mnuTools";
			this.mnuTools.MergeOrder = 3;
			this.mnuTools.Name = "mnuTools";
			this.mnuTools.Text = "<Tools>";
			// 
			// mnuParameters1
			// 
			this.mnuParameters1.Key = "mnuParameters";
			this.mnuParameters1.Name = "mnuParameters1";
			// 
			// mnuPreferences1
			// 
			this.mnuPreferences1.Key = "mnuPreferences";
			this.mnuPreferences1.Name = "mnuPreferences1";
			// 
			// mnuUndo
			// 
			this.mnuUndo.CategoryName = "Edit";
			this.mnuUndo.Key = "mnuUndo";
			this.mnuUndo.Name = "mnuUndo";
			this.mnuUndo.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
			this.mnuUndo.Text = "<Undo>";
			// 
			// mnuUpdateCheck
			// 
			this.mnuUpdateCheck.ImageIndex = 40;
			this.mnuUpdateCheck.Key = "mnuUpdateCheck";
			this.mnuUpdateCheck.Name = "mnuUpdateCheck";
			this.mnuUpdateCheck.Text = "<Update Check>";
			// 
			// mnuUserAccounts
			// 
			this.mnuUserAccounts.CategoryName = "Tools";
			this.mnuUserAccounts.ImageIndex = 24;
			this.mnuUserAccounts.Key = "mnuUserAccounts";
			this.mnuUserAccounts.Name = "mnuUserAccounts";
			this.mnuUserAccounts.Text = "<User Account>";
			// 
			// mnuWindows
			// 
			this.mnuWindows.CategoryName = "Windows";
			this.mnuWindows.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.mnuCloseAll1,
				this.mnuCloseAllExceptThis2});
			this.mnuWindows.CommandType = Janus.Windows.UI.CommandBars.CommandType.MdiWindowList;
			this.mnuWindows.Key = "mnuWindows";
			this.mnuWindows.MergeOrder = 4;
			this.mnuWindows.Name = "mnuWindows";
			this.mnuWindows.Text = "<Windows>";
			// 
			// mnuCloseAll1
			// 
			this.mnuCloseAll1.Key = "mnuCloseAll";
			this.mnuCloseAll1.Name = "mnuCloseAll1";
			// 
			// mnuCloseAllExceptThis2
			// 
			this.mnuCloseAllExceptThis2.Key = "mnuCloseAllExceptThis";
			this.mnuCloseAllExceptThis2.Name = "mnuCloseAllExceptThis2";
			// 
			// cmTask
			// 
			this.cmTask.CommandManager = this.uiCommandMgr;
			this.cmTask.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.mnuCallExecutionMonitor1,
				this.Separator20,
				this.mnuTaskDelete1,
				this.mnuTaskDeleteAll1});
			this.cmTask.Key = "cmTask";
			this.cmTask.Popup += new System.EventHandler(this.cmTask_Popup);
			// 
			// mnuCallExecutionMonitor1
			// 
			this.mnuCallExecutionMonitor1.Key = "mnuCallExecutionMonitor";
			this.mnuCallExecutionMonitor1.Name = "mnuCallExecutionMonitor1";
			// 
			// Separator20
			// 
			this.Separator20.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator20.Key = "Separator";
			this.Separator20.Name = "Separator20";
			// 
			// mnuTaskDelete1
			// 
			this.mnuTaskDelete1.Key = "mnuTaskDelete";
			this.mnuTaskDelete1.Name = "mnuTaskDelete1";
			// 
			// mnuTaskDeleteAll1
			// 
			this.mnuTaskDeleteAll1.Key = "mnuTaskDeleteAll";
			this.mnuTaskDeleteAll1.Name = "mnuTaskDeleteAll1";
			// 
			// cmDesigner
			// 
			this.cmDesigner.CommandManager = this.uiCommandMgr;
			this.cmDesigner.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.mnuClose2,
				this.mnuCloseAllExceptThis1,
				this.Separator9,
				this.mnuOpenContainingFolder1,
				this.Separator15,
				this.mnuSave3,
				this.mnuSaveAs2,
				this.Separator11,
				this.mnuRename1,
				this.Separator18,
				this.mnuViewSource1,
				this.mnuGenerateDoc2,
				this.Separator19,
				this.mnuProperties2});
			this.cmDesigner.Key = "cmDesigner";
			this.cmDesigner.Popup += new System.EventHandler(this.cmDesigner_Popup);
			// 
			// mnuClose2
			// 
			this.mnuClose2.Key = "mnuClose";
			this.mnuClose2.Name = "mnuClose2";
			// 
			// mnuCloseAllExceptThis1
			// 
			this.mnuCloseAllExceptThis1.Key = "mnuCloseAllExceptThis";
			this.mnuCloseAllExceptThis1.Name = "mnuCloseAllExceptThis1";
			// 
			// Separator9
			// 
			this.Separator9.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator9.Key = "Separator";
			this.Separator9.Name = "Separator9";
			// 
			// mnuOpenContainingFolder1
			// 
			this.mnuOpenContainingFolder1.Key = "mnuOpenContainingFolder";
			this.mnuOpenContainingFolder1.Name = "mnuOpenContainingFolder1";
			// 
			// Separator15
			// 
			this.Separator15.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator15.Key = "Separator";
			this.Separator15.Name = "Separator15";
			// 
			// mnuSave3
			// 
			this.mnuSave3.Key = "mnuSave";
			this.mnuSave3.Name = "mnuSave3";
			// 
			// mnuSaveAs2
			// 
			this.mnuSaveAs2.Key = "mnuSaveAs";
			this.mnuSaveAs2.Name = "mnuSaveAs2";
			// 
			// Separator11
			// 
			this.Separator11.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator11.Key = "Separator";
			this.Separator11.Name = "Separator11";
			// 
			// mnuRename1
			// 
			this.mnuRename1.Key = "mnuRename";
			this.mnuRename1.Name = "mnuRename1";
			// 
			// Separator18
			// 
			this.Separator18.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator18.Key = "Separator";
			this.Separator18.Name = "Separator18";
			// 
			// mnuViewSource1
			// 
			this.mnuViewSource1.Key = "mnuViewSource";
			this.mnuViewSource1.Name = "mnuViewSource1";
			// 
			// mnuGenerateDoc2
			// 
			this.mnuGenerateDoc2.Key = "mnuGenerateDoc";
			this.mnuGenerateDoc2.Name = "mnuGenerateDoc2";
			// 
			// Separator19
			// 
			this.Separator19.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator19.Key = "Separator";
			this.Separator19.Name = "Separator19";
			// 
			// mnuProperties2
			// 
			this.mnuProperties2.Key = "mnuProperties";
			this.mnuProperties2.Name = "mnuProperties2";
			// 
			// cmCustomLink
			// 
			this.cmCustomLink.CommandManager = this.uiCommandMgr;
			this.cmCustomLink.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.mnuNewLink1,
				this.mnuEditLink1,
				this.mnuDeleteLink1,
				this.Separator17,
				this.mnuLockLink1,
				this.Separator21,
				this.mnuDeleteAllLinks1});
			this.cmCustomLink.Key = "cmCustomLink";
			this.cmCustomLink.Popup += new System.EventHandler(this.cmCustomLink_Popup);
			// 
			// mnuNewLink1
			// 
			this.mnuNewLink1.Key = "mnuNewLink";
			this.mnuNewLink1.Name = "mnuNewLink1";
			// 
			// mnuEditLink1
			// 
			this.mnuEditLink1.Key = "mnuEditLink";
			this.mnuEditLink1.Name = "mnuEditLink1";
			// 
			// mnuDeleteLink1
			// 
			this.mnuDeleteLink1.Key = "mnuDeleteLink";
			this.mnuDeleteLink1.Name = "mnuDeleteLink1";
			// 
			// Separator17
			// 
			this.Separator17.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator17.Key = "Separator";
			this.Separator17.Name = "Separator17";
			// 
			// mnuLockLink1
			// 
			this.mnuLockLink1.Key = "mnuLockLink";
			this.mnuLockLink1.Name = "mnuLockLink1";
			// 
			// Separator21
			// 
			this.Separator21.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator21.Key = "Separator";
			this.Separator21.Name = "Separator21";
			// 
			// mnuDeleteAllLinks1
			// 
			this.mnuDeleteAllLinks1.Key = "mnuDeleteAllLinks";
			this.mnuDeleteAllLinks1.Name = "mnuDeleteAllLinks1";
			// 
			// cmCategory
			// 
			this.cmCategory.CommandManager = this.uiCommandMgr;
			this.cmCategory.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.mnuAddToFavorites1,
				this.mnuRemoveFromFavorites1,
				this.Separator24,
				this.mnuMoveUp1,
				this.mnuMoveDown1,
				this.Separator25,
				this.mnuSortAlphabetically1});
			this.cmCategory.Key = "cmCategory";
			// 
			// mnuAddToFavorites1
			// 
			this.mnuAddToFavorites1.Key = "mnuAddToFavorites";
			this.mnuAddToFavorites1.Name = "mnuAddToFavorites1";
			// 
			// mnuRemoveFromFavorites1
			// 
			this.mnuRemoveFromFavorites1.Key = "mnuRemoveFromFavorites";
			this.mnuRemoveFromFavorites1.Name = "mnuRemoveFromFavorites1";
			// 
			// Separator24
			// 
			this.Separator24.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator24.Key = "Separator";
			this.Separator24.Name = "Separator24";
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
			// Separator25
			// 
			this.Separator25.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator25.Key = "Separator";
			this.Separator25.Name = "Separator25";
			// 
			// mnuSortAlphabetically1
			// 
			this.mnuSortAlphabetically1.Key = "mnuSortAlphabetically";
			this.mnuSortAlphabetically1.Name = "mnuSortAlphabetically1";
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
				this.jcbMenu,
				this.jcbStandard,
				this.jcbPanels});
			this.TopRebar1.CommandManager = this.uiCommandMgr;
			this.TopRebar1.Controls.Add(this.jcbMenu);
			this.TopRebar1.Controls.Add(this.jcbStandard);
			this.TopRebar1.Controls.Add(this.jcbPanels);
			this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopRebar1.Location = new System.Drawing.Point(0, 0);
			this.TopRebar1.Name = "TopRebar1";
			this.TopRebar1.Size = new System.Drawing.Size(805, 50);
			this.TopRebar1.TabIndex = 6;
			// 
			// uiSBar
			// 
			this.uiSBar.Location = new System.Drawing.Point(0, 555);
			this.uiSBar.Name = "uiSBar";
			uiStatusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			uiStatusBarPanel1.BorderColor = System.Drawing.Color.Empty;
			uiStatusBarPanel1.Key = "treatmentsCount";
			uiStatusBarPanel1.ProgressBarValue = 0;
			uiStatusBarPanel1.Text = "Traitement(s)";
			uiStatusBarPanel1.Width = 273;
			uiStatusBarPanel2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			uiStatusBarPanel2.BorderColor = System.Drawing.Color.Empty;
			uiStatusBarPanel2.Key = "connectedProfile";
			uiStatusBarPanel2.ProgressBarValue = 0;
			uiStatusBarPanel2.Width = 273;
			uiStatusBarPanel3.BorderColor = System.Drawing.Color.Empty;
			uiStatusBarPanel3.Key = "progressBar";
			uiStatusBarPanel3.PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.ProgressBar;
			uiStatusBarPanel3.ProgressBarValue = 0;
			uiStatusBarPanel3.Width = 150;
			uiStatusBarPanel4.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			uiStatusBarPanel4.BorderColor = System.Drawing.Color.Empty;
			uiStatusBarPanel4.Key = "toggleCapsLock";
			uiStatusBarPanel4.PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.ToggleKey;
			uiStatusBarPanel4.ProgressBarValue = 0;
			uiStatusBarPanel4.Width = 40;
			uiStatusBarPanel5.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			uiStatusBarPanel5.BorderColor = System.Drawing.Color.Empty;
			uiStatusBarPanel5.Key = "toggleNumLock";
			uiStatusBarPanel5.PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.ToggleKey;
			uiStatusBarPanel5.ProgressBarValue = 0;
			uiStatusBarPanel5.ToggleKeyValue = Janus.Windows.UI.StatusBar.ToggleKeyValue.NumLock;
			uiStatusBarPanel5.Width = 40;
			this.uiSBar.Panels.AddRange(new Janus.Windows.UI.StatusBar.UIStatusBarPanel[] {
				uiStatusBarPanel1,
				uiStatusBarPanel2,
				uiStatusBarPanel3,
				uiStatusBarPanel4,
				uiStatusBarPanel5});
			this.uiSBar.PanelsBorderColor = System.Drawing.SystemColors.ControlDark;
			this.uiSBar.Size = new System.Drawing.Size(805, 18);
			this.uiSBar.TabIndex = 8;
			// 
			// toolTipDesigner
			// 
			this.toolTipDesigner.IsBalloon = true;
			// 
			// uiPanelGroupMenus
			// 
			this.uiPanelGroupMenus.Location = new System.Drawing.Point(3, 53);
			this.uiPanelGroupMenus.Name = "uiPanelGroupMenus";
			this.uiPanelGroupMenus.Size = new System.Drawing.Size(267, 479);
			this.uiPanelGroupMenus.TabIndex = 12;
			// 
			// uiPanelGroupNodes
			// 
			this.uiPanelGroupNodes.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles;
			this.uiPanelGroupNodes.Location = new System.Drawing.Point(0, 242);
			this.uiPanelGroupNodes.Name = "uiPanelGroupNodes";
			this.uiPanelGroupNodes.Size = new System.Drawing.Size(263, 237);
			this.uiPanelGroupNodes.TabIndex = 5;
			// 
			// mnuViewSource
			// 
			this.mnuViewSource.ImageIndex = 45;
			this.mnuViewSource.Key = "mnuViewSource";
			this.mnuViewSource.Name = "mnuViewSource";
			this.mnuViewSource.Text = "<View Source>";
			// 
			// mnuWelcomeScreen
			// 
			this.mnuWelcomeScreen.ImageIndex = 47;
			this.mnuWelcomeScreen.Key = "mnuWelcomeScreen";
			this.mnuWelcomeScreen.Name = "mnuWelcomeScreen";
			this.mnuWelcomeScreen.Shortcut = System.Windows.Forms.Shortcut.CtrlW;
			this.mnuWelcomeScreen.Text = "<WelcomeScreen>";
			// 
			// mnuAddToCurrentAddFlow
			// 
			this.mnuAddToCurrentAddFlow.Key = "mnuAddToCurrentAddFlow";
			this.mnuAddToCurrentAddFlow.Name = "mnuAddToCurrentAddFlow";
			this.mnuAddToCurrentAddFlow.Text = "<Add to CurrentAddFlow>";
			// 
			// mnuOpenScenarioManager
			// 
			this.mnuOpenScenarioManager.ImageIndex = 48;
			this.mnuOpenScenarioManager.Key = "mnuOpenScenarioManager";
			this.mnuOpenScenarioManager.Name = "mnuOpenScenarioManager";
			this.mnuOpenScenarioManager.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftO;
			this.mnuOpenScenarioManager.Text = "<Open Scenario Manager>";
			// 
			// frmDesigner
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.ClientSize = new System.Drawing.Size(805, 573);
			this.Controls.Add(this.uiPanelGroupMenus);
			this.Controls.Add(this.uiPanelGroupInfos);
			this.Controls.Add(this.uiSBar);
			this.Controls.Add(this.TopRebar1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Name = "frmDesigner";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmDesigner";
			this.Shown += new System.EventHandler(this.frmDesigner_Shown);
			this.MdiChildActivate += new System.EventHandler(this.frmDesigner_MdiChildActivate);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDesigner_FormClosing);
			this.Load += new System.EventHandler(this.frmDesigner_Load);
			((System.ComponentModel.ISupportInitialize)(this.uiCommandMgr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupCategories)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupInfos)).EndInit();
			this.uiPanelGroupInfos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelInfos)).EndInit();
			this.uiPanelInfos.ResumeLayout(false);
			this.uiPanelInfosContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelExecutions)).EndInit();
			this.uiPanelExecutions.ResumeLayout(false);
			this.uiPanelExecutionsContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelSequences)).EndInit();
			this.uiPanelSequences.ResumeLayout(false);
			this.uiPanelSequencesContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btbSequences)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelLoopNodes)).EndInit();
			this.uiPanelLoopNodes.ResumeLayout(false);
			this.uiPanelLoopNodesContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btbLoopNodes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelNoteNodes)).EndInit();
			this.uiPanelNoteNodes.ResumeLayout(false);
			this.uiPanelNoteNodesContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btbNoteNodes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.jcbMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.jcbPanels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.jcbStandard)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmTask)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmDesigner)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmCustomLink)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmCategory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
			this.TopRebar1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupMenus)).EndInit();
			this.uiPanelGroupMenus.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupNodes)).EndInit();
			this.uiPanelGroupNodes.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
