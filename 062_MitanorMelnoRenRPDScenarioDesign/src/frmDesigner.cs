using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Mitanor.Controls.Interfaces;
using Mitanor.Controls.CommonForms;

using Janus.Windows.UI.CommandBars;
using Janus.Windows.ButtonBar;
using Janus.Windows.UI.StatusBar;
using Janus.Windows.UI.Dock;

using Lassalle.Flow;

using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.SettingsObjects;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
  /// <summary>
  /// Summary description for frmDesigner.
  /// </summary>
  public sealed partial class frmDesigner : frmLayoutBase, IDebugInformation, IScenarioDesigner
  {
    #region Constants
    private const int DEFAULT_CATEGORIES_PANEL_WIDTH = 280;
    private const int DEFAULT_VISIBLE_OUTLOOK_BUTTONS = 3;
    /// <summary>
    /// The recent file menu commands are looked up by keys that begin with this prefix.
    /// </summary>
    private const string RECENT_FILES_COMMAND_KEY_PREFIX = "mnuMRUFile";

    /// <summary>
    /// Defines the file names prefix for the layout files.
    /// </summary>
    private const string LAYOUT_FILE_PREFIX = "designerLayout";
    /// <summary>
    /// The panel show/hide commands share this key prefix, which lets them be matched as a group.
    /// </summary>
    private const string SHOW_COMMAND_KEY_PREFIX = "mnuShow";

    #endregion

    #region Members

    private frmScenarioDesignView activeScenarioSheet;

    private ColumnHeader chName;
    private ColumnHeader chDate;

    private ButtonBarItem dragItem;

    private ButtonBarGroup defaultLinksGroup;
    private ButtonBarGroup customLinksGroup;

    /// <summary>
    /// This is a non-generic queue, so its items come back as object and must be cast when they are
    /// taken out.
    /// </summary>
    private Queue ports;
    /// <summary>
    /// Both bounds are ushort, which keeps each one between 0 and 65535.
    /// </summary>
    private ushort portStartRange;
    private ushort portEndRange;

    private ImageList ilCategoriesLarge;
    private ImageList ilCategoriesSmall;
    private ImageList ilWrappersSmallImages;

    private ImagesCollection addFlowImagesCollection;

    private RegistryManager registryMgr;

    private PictureBox productHeadband;

    private ScenarioInfoFile scenarioList;

    private string paseoHomePath;

    private UIPanel panelCategoryClicked;
    /// <summary>
    /// The last window state and size are kept so that they can be restored after a full screen or
    /// minimized state.
    /// </summary>
    private FormWindowState lastWindowState;
    private Size lastSize;

    /// <summary>
    /// This flag is set once a drag from a button bar actually starts, so that a simple click is
    /// not treated as a drop.
    /// </summary>
    private bool hasStartedDragOperation;
    /// <summary>
    /// This flag is set while categories load, so event handlers can tell loading apart from user
    /// actions.
    /// </summary>
    private bool loadingCategories = false;

    private ButtonBar wrappersButtonBar;

    private DuplicateFileNamesManager namesIndexor;

    private OpenFileDialog openScenarioFileDialog;

    //Showing or not the welcom screen
    private bool showWelcomeScreen;

    #region Designer stuff

    private UIPanel uiPanelInfos;
    private UIPanelInnerContainer uiPanelInfosContainer;
    private UIPanel uiPanelSequences;
    private UIPanelInnerContainer uiPanelSequencesContainer;
    private UIPanel uiPanelLoopNodes;
    private UIPanelInnerContainer uiPanelLoopNodesContainer;
    private System.ComponentModel.IContainer components;
    private UIRebar TopRebar1;
    private UICommand mnuFile;
    private UICommand mnuFile1;
    private UICommand mnuEdit;
    #region Menus/imageries
    private ButtonBar btbSequences;
    private ButtonBar btbLoopNodes;
    private UICommand mnuWindows;
    private UICommand mnuWindows1;
    private UICommand mnuHelp;
    private UICommand mnuHelp1;
    private UICommand mnuNew;
    private UICommand mnuExit;
    private UICommand mnuNew1;
    private UICommand Separator1;
    private UICommand mnuExit1;
    private UICommandBar jcbMenu;
    private UIPanelGroup uiPanelGroupCategories;
    private UICommand mnuOpen;
    private UICommand mnuOpen1;
    private UICommand mnuNew2;
    private UICommand mnuOpen2;
    private UICommand mnuSave;
    private UICommand Separator2;
    private UICommand mnuSaveAs;
    private UICommand mnuPrint;
    private UICommand mnuSave2;
    private UICommand mnuClose;
    private UICommand mnuClose1;
    private UICommand Separator4;
    private UICommand mnusaveAs1;
    private UICommand mnuPrint2;
    private UICommand Separator6;
    private UICommand mnuUndo;
    private UICommand mnuRedo;
    private UICommand mnuUndo1;
    private UICommand mnuRedo1;
    private UICommand Separator7;
    private UICommand mnuSelectAll;
    private UICommand mnuSelectAll1;
    private UICommand mnuAbout;
    private UICommand Separator8;
    private UICommand mnuAbout1;
    private UICommand mnuTools;
    private UICommand mnuTools1;
    private UICommand mnuCustomize;
    private ImageList ilToolbar;
    internal UIStatusBar uiSBar;
    private UICommand mnuCloseAll;
    private UICommand mnuCloseAll1;
    private UIContextMenu cmDesigner;
    private UICommand mnuClose2;
    private UICommand mnuSave3;
    private UICommand mnuSaveAs2;
    private UICommand mnuCloseAllExceptThis;
    private UICommand mnuCloseAllExceptThis1;
    private UICommand Separator9;
    private UICommand Separator11;
    private UICommand Separator12;
    private UICommand mnuCloseAllExceptThis2;
    private UICommand mnuRename;
    private UICommand mnuRename1;
    private UICommandBar jcbPanels;
    private UICommand mnuShowCategories;
    private UICommand mnuShowInfos;
    private UICommand mnuShowSequences;
    private UICommand mnuShowLoopNodes;
    private UICommand mnuShowNavigation;
    private UICommand mnuDisplay;
    private UICommand mnuDisplay1;
    private UICommand mnuPanelsCloseAll;
    private UICommand mnuPanelsOpenAll;
    private UICommand mnuPanels;
    private UICommand mnuShowCategories2;
    private UICommand mnuShowSequences2;
    private UICommand mnuShowSpecialNodes2;
    private UICommand mnuShowNavigation2;
    private UICommand mnuShowInfos2;
    private UICommand Separator13;
    private UICommand mnuPanelsOpenAll1;
    private UICommand mnuPanelsCloseAll1;
    private UICommand mnuToolBars;
    private UICommand Separator14;
    private UICommand mnuToolBars1;
    private ListView lvInfos;
    private ColumnHeader chMessage;
    private UICommand mnuSaveAll;
    private UICommand mnuSaveAll1;
    private UICommand mnuOpenContainingFolder;
    private UICommand mnuOpenContainingFolder1;
    private UICommand Separator15;
    private UICommand mnuShowExecutions;
    private UIPanelGroup uiPanelGroupInfos;
    private UIPanel uiPanelExecutions;
    private UIPanelInnerContainer uiPanelExecutionsContainer;
    private ListView lvExecutions;
    private UICommand mnuProperties;
    private UICommand mnuProperties2;
    private UICommand mnuScenario;
    private UICommand mnuProperties1;
    private UICommand Separator16;
    private UICommand Separator18;
    private UICommand Separator19;
    private UICommand mnuTaskDelete;
    private UICommand mnuTaskDeleteAll;
    private UIContextMenu cmTask;
    private UICommand mnuTaskDelete1;
    private UICommand Separator20;
    private UICommand mnuTaskDeleteAll1;
    private UICommand mnuCallExecutionMonitor;
    private UICommand mnuCallExecutionMonitor1;
    private UICommand mnuMRUFiles;
    private UICommand mnuMRUNone;
    private UICommand mnuMRUNone1;
    private UICommand mnuUserAccounts;
    private UICommand mnuImport;
    private UICommand Separator22;
    private UICommand mnuPreferences;
    private UICommand mnuPreferences1;
    private UICommand mnuParameters;
    private UICommand mnuParameters1;
    private UICommand Separator5;
    private UICommand mnuFullScreen1;
    private UICommand mnuFullScreen;
    private UICommand mnuFullScreen3;
    private UICommand mnuSave1;
    private UICommand mnuScenario1;
    private UICommand Separator3;
    private UICommand mnuPanels1;
    private UICommand mnuGenerateDoc;
    private UICommand mnuGenerateDoc1;
    private UICommand mnuGenerateDoc2;
    private UICommand Separator10;
    private UIRebar BottomRebar1;
    private UIRebar LeftRebar1;
    private UIRebar RightRebar1;
    private UICommand mnuDefaultPanelLayout;
    private UICommand mnuDefaultPanelLayout1;
    private UICommand mnuShowCategories1;
    private UICommand mnuShowSequences1;
    private UICommand mnuShowSpecialNodes1;
    private UICommand mnuShowNavigation1;
    private UICommand mnuShowInfos1;
    private UICommand mnuNewLink;
    private UICommand mnuEditLink;
    private UICommand mnuDeleteLink;
    private UICommand mnuLockLink;
    private UIContextMenu cmCustomLink;
    private UICommand mnuNewLink1;
    private UICommand mnuEditLink1;
    private UICommand mnuDeleteLink1;
    private UICommand Separator17;
    private UICommand mnuLockLink1;
    private UICommand mnuDeleteAllLinks;
    private UICommand Separator21;
    private UICommand mnuDeleteAllLinks1;
    private ToolTip toolTipDesigner;
    private UICommand mnuTutorial;
    private UICommand mnuComponentsDocumentation;
    private UICommand mnuFAQ;
    private UICommand mnuFreeScriptsSamples;
    private UICommand mnuForum;
    private UICommand mnuProblemReport;
    private UICommand mnuUpdateCheck;
    private UICommand mnuTutorial1;
    private UICommand mnuComponentsDocumentation1;
    private UICommand mnuFAQ1;
    private UICommand mnuFreeScriptsSamples1;
    private UICommand mnuForum1;
    private UICommand mnuProblemReport1;
    private UICommand Separator23;
    private UICommand mnuUpdateCheck1;
    private UIPanel uiPanelNoteNodes;
    private UIPanelInnerContainer uiPanelNoteNodesContainer;
    private ButtonBar btbNoteNodes;
    private UICommand mnuShowNoteNodes1;
    private UICommand mnuShowNoteNodes;
    private UICommand mnuShowNoteNodes2;
    private UIContextMenu cmCategory;
    private UICommand mnuAddToFavorites;
    private UICommand mnuRemoveFromFavorites;
    private UICommand mnuMoveUp;
    private UICommand mnuMoveDown;
    private UICommand mnuAddToFavorites1;
    private UICommand mnuRemoveFromFavorites1;
    private UICommand Separator24;
    private UICommand mnuMoveUp1;
    private UICommand mnuMoveDown1;
    private UICommand mnuSortAlphabetically;
    private UICommand Separator25;
    private UICommand mnuSortAlphabetically1;
    private UIPanelGroup uiPanelGroupMenus;
    private UIPanelGroup uiPanelGroupNodes;
    private UICommand mnuViewSource;
    private UICommand mnuViewSource1;
    private UICommand mnuWelcomeScreen;
    private UICommand mnuWelcomeScreen1;
    private UICommand mnuAddToCurrentAddFlow;
    private UICommand mnuOpenScenarioManager2;
    private UICommand mnuOpenScenarioManager1;
    private UICommand mnuOpenScenarioManager;
    private UICommandBar jcbStandard;
    #endregion
    #endregion
    #endregion

    #region Constructors/Disposing
    public frmDesigner()
    {
      try
      {
        // This has to run first. Every step below works on controls and fields that are created
        // here.
        InitializeComponent();

        // The user's font is applied after InitializeComponent. That way it replaces the font set
        // by the designer, and it is in place before any buttons or list views are built.
        Font = Program.DesignerPreferences.GetFont();

        // Objects are set up before the category images and buttons are loaded, because the
        // loaders below rely on them.
        InitializeObjects();

        // The category image lists must be filled before the link model and special node buttons
        // are created, since those buttons take their images from them.
        LoadCategoriesImages();
        CreateLinkModelsButtons();
        CreateSpecialNodesButtons();

        FormatExecutionListView();
        // The execution list is formatted before the imported scenario loads, so that entries
        // added while loading get the prepared columns.
        LoadImportedScenario();

        // Access rights are applied last so they cover every command and button created above. If
        // an earlier step throws, the rights are never applied.
        ApplyRights();
      }
      catch (Exception e)
      {
        // Any exception thrown while the form is being built is caught here, so the window still
        // opens. Every step after the one that failed is skipped, though, and the only thing shown
        // is the stack trace, not the exception message.
        MessageBox.Show(e.StackTrace, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    #endregion

    #region File Open Progress Bar
    /// <summary>
    /// This field is built as the form is constructed, before the constructor body runs. It
    /// therefore exists even if InitializeComponent fails.
    /// </summary>
    Janus.Windows.EditControls.UIProgressBar openProgressBar = new Janus.Windows.EditControls.UIProgressBar();
    #endregion

    #region Properties
    /// <summary>
    /// The designer always opens maximized, whatever window state the base layout form would
    /// otherwise use.
    /// </summary>
    public override FormWindowState DefaultWindowsState
    {
      get
      {
        return FormWindowState.Maximized;
      }
    }

    /// <summary>
    /// This exposes the stored ushort widened to int, so callers can do range arithmetic without
    /// casting.
    /// </summary>
    internal int PortStartRange
    {
      get
      {
        return portStartRange;
      }
    }

    internal int PortEndRange
    {
      get
      {
        return portEndRange;
      }
    }

    internal ScenarioInfoFile ScenarioList
    {
      get
      {
        return scenarioList;
      }
    }

    #region ILayoutWindow Members

    /// <summary>
    /// Layout files saved and restored for this window have their names built from this prefix.
    /// </summary>
    public override string LayoutFilePrefix
    {
      get
      {
        return LAYOUT_FILE_PREFIX;
      }
    }

    #endregion

    #endregion
  }
}
