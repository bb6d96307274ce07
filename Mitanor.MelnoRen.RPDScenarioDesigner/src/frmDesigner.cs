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
        // The execution list is formatted before the backed up runs load, so that their entries
        // get the prepared columns.
        LoadExecutionBackupFiles();
        LoadImportedScenario();

        // Access rights are applied last so they cover every command and button created above. If
        // an earlier step throws, the rights are never applied.
        ApplyRights();
      }
      catch (Exception e)
      {
        // Any exception thrown while the form is being built is shown here and then passed on, so
        // a half-built window never opens. Only the stack trace is shown, not the exception
        // message.
        MessageBox.Show(e.StackTrace, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        throw;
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
