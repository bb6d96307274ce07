/*
 * Shows the HTML reports of a PaseoCommand in a two-panel form: a navigation tree on the left and
 * a web browser on the right. The constructor fills the tree from the command's navigation view
 * and selects the root. Each tree selection goes through ShowReport into BuildReport, which writes
 * the HTML into webReport. Toolbar commands reach uiCommandMgr_CommandClick by Key and lead to
 * moving the selection, printing, exporting the source or toggling the tree panel. Two panel
 * manager handlers keep the navigation check in step with the tree panel, and the command field is
 * shared by the report, title and export code.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;

using Mitanor.Controls.Toolbox;
using Mitanor.Controls.TreeView;

using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.ToolBox;
using System.Collections;
using System.Collections.Generic;

namespace Mitanor.Controls.CommonForms
{
    /// <summary>
    /// Report viewer: a navigation tree of the scenario on the left, the HTML report of the
    /// selected entry on the right.
    /// </summary>
    public class frmViewLog : frmLayoutBase
    {
        #region [ Private fields ]
        /// <summary>
        /// Read by report building, the window title and the source export; the constructor may
        /// also replace its navigation view.
        /// </summary>
        private PaseoCommand command;
        /// <summary>
        /// Read only by InitializeText, where it picks between the two title resources.
        /// </summary>
        private bool showScenarioName;
        #endregion

        #region [ Constructors ]

        /// <summary>
        /// Loads the command from a file and puts the scenario name in the window title.
        /// </summary>
        public frmViewLog(string commandFilePath)
            : this( SerializationTools.DeserializePaseoCommand(commandFilePath), true)
        {
        }

        /// <summary>
        /// Same as the path constructor, except the title is the plain report text without the
        /// scenario name.
        /// </summary>
        public frmViewLog(PaseoCommand command)
            : this(command, false)
        {
        }

        public frmViewLog(PaseoCommand command, bool showScenarioName)
        {
            // Set before anything else because InitializeText, at the end of the constructor,
            // reads it.
            this.showScenarioName = showScenarioName;

            // Init objects for the tree
            this.command = command;
            if (this.command == null)
            {
                try { throw new NullObjectException(this.Name); }
                catch (Exception exc) { ExceptionBox.Show(new PaseoException(exc)); }
            }

            InitializeComponent();

            // A missing or empty navigation view is replaced by the scenario's default one, stored
            // on the command itself, not only shown.
            if (this.command.DesignerProperties.NavigationView == null || this.command.DesignerProperties.NavigationView.Childs.Count == 0) {
                this.command.DesignerProperties.NavigationView = NavigationView.GetDefaultNavigationView(this.command.Scenario);
            }            
            // Must come after InitializeComponent, which creates the tree.
            tvScenarioItems.LoadNavigationView(this.command.DesignerProperties.NavigationView);
            // Gives MoveNext and MovePrevious a starting node; both do nothing while SelectedNode
            // is null.
            tvScenarioItems.SelectedNode = tvScenarioItems.RootNode;

            // Init Languages
            InitializeText();
            // Init others parameters
            webReport.IsWebBrowserContextMenuEnabled = false;
        }        
        #endregion

        #region [ Private field methods ]

        /// <summary>
        /// Setting DocumentText replaces the whole page with the built HTML, and Update then
        /// repaints the control's invalidated area.
        /// </summary>
        private void ShowReport(TreeNode node)
        {
            // Nodes not tagged with a NavigationNode change nothing, so the previous report stays
            // displayed.
            if (node.Tag != null && node.Tag is NavigationNode)
            {
                webReport.DocumentText = BuildReport(command, node);
                webReport.Update();
            }
        }

        /// <summary>
        /// Wraps one node in a list so the IList overload does all the work; for a folder node this
        /// yields its descendants' reports.
        /// </summary>
        private string BuildReport(PaseoCommand command, TreeNode node)
        {
            List<TreeNode> nodes = new List<TreeNode>();
            nodes.Add(node);
            return BuildReport(command, nodes);
        }

        /// <summary>
        /// Concatenates the reports of the nodes in list order. Unknown types add nothing, and an
        /// empty list gives an empty string. Taking IList lets a TreeNodeCollection be passed
        /// straight in.
        /// </summary>
        private string BuildReport(PaseoCommand command, IList nodes)
        {
            string htmlContent = string.Empty;
            // Example: a folder holding a treatment and a subfolder with one loop gives the
            // treatment's HTML, then the loop's HTML, through recursion into node.Nodes.
            foreach (TreeNode node in nodes)
            {                
                // Unlike ShowReport, this loop does no type check, so every node passed in, folder
                // descendants included, must carry a NavigationNode tag.
                NavigationNode navNode = (NavigationNode)node.Tag;
                switch (navNode.Type)
                {
                    // Built from the whole command plus the node's ID; the report is disposed once
                    // its HTML has been copied into the string.
                    case PaseoObjectType.Treatment: using (TreatmentReport report = new TreatmentReport(command, navNode.ID)) { htmlContent += report.HtmlContent.ToString(); } break;
                    case PaseoObjectType.Scenario:
                        // Each stage is given the previous stage's content, and only the last
                        // stage's content is appended.
                        using (ScenarioReport report = new ScenarioReport(command.Scenario)) {
                            // Nothing here uses navNode.ID, so every Scenario node shows the same
                            // page, built from command.Scenario with its variables and tables.
                            VariableCollectionReport variablesRep = new VariableCollectionReport(report.HtmlContent, command.Scenario.Variables);
                            TableCollectionReport tablesRep = new TableCollectionReport(variablesRep.HtmlContent, command.Scenario.Tables);
                            htmlContent += tablesRep.HtmlContent.ToString();                                    
                        }
                        break;
                    case PaseoObjectType.Loop:
                        // A loop ID not found in the scenario adds nothing to the report.
                        Loop loop = command.Scenario.CollectLoop(navNode.ID);
                        if (loop != null)
                        {                            
                            using (LoopReport report = new LoopReport(loop)) { htmlContent += report.HtmlContent.ToString(); }                            
                        }
                        break;
                    // A folder has no report of its own. It shows its descendants' reports in tree
                    // order, and an empty folder shows nothing.
                    case PaseoObjectType.UserFolder: if (node.Nodes.Count > 0) htmlContent += BuildReport(command, node.Nodes); break;
                    default: break;
                }
            }
            return htmlContent;
        }

        private void Print()
        {
            // Prints whatever webReport currently displays, that is, the last report shown.
            webReport.ShowPrintDialog();
        }

        /// <summary>
        /// Depth-first step: first child if any, else next sibling. At a last child without
        /// children the selection stays where it is.
        /// </summary>
        private void MoveNext()
        {
            // With nothing selected, the method does nothing at all, not even focus the tree.
            if (tvScenarioItems.SelectedNode != null)
            {
                // Example: root with children A and B, where A has child A1, goes root, A, A1 and
                // then stays at A1, because this step never climbs to a parent's next sibling; B
                // is reached only from A.
                if (tvScenarioItems.SelectedNode.FirstNode != null) {
                    tvScenarioItems.SelectedNode = tvScenarioItems.SelectedNode.FirstNode;
                } else if (tvScenarioItems.SelectedNode.NextNode != null){
                    tvScenarioItems.SelectedNode = tvScenarioItems.SelectedNode.NextNode;
                }
                // EnsureVisible expands the ancestors and scrolls. Select gives the tree focus, so
                // the keyboard keeps working on it.
                tvScenarioItems.SelectedNode.EnsureVisible();
                tvScenarioItems.Select();
            }
        }

        /// <summary>
        /// Previous sibling (the sibling itself, not its last descendant), else parent. At the root
        /// nothing changes.
        /// </summary>
        private void MovePrevious()
        {
            if (tvScenarioItems.SelectedNode != null)
            {
                // Example with the same tree: from B the selection goes to A, not A1, and from A
                // it goes to the root.
                if (tvScenarioItems.SelectedNode.PrevNode != null)
                {
                    tvScenarioItems.SelectedNode = tvScenarioItems.SelectedNode.PrevNode;
                }
                else if (tvScenarioItems.SelectedNode.Parent != null)
                {
                    tvScenarioItems.SelectedNode = tvScenarioItems.SelectedNode.Parent;
                }
                tvScenarioItems.SelectedNode.EnsureVisible();
                tvScenarioItems.Select();
            }
        }

        /// <summary>
        /// Writes the current command, including any default navigation view the constructor
        /// stored, to the temp folder, then opens that file.
        /// </summary>
        public void ViewScenarioSource()
        {
            // Fixed name in the temp folder, overwritten on each call.
            string pathFileName = Path.Combine( Path.GetTempPath(), "paseoScenarioPreview.xml");
            SerializationTools.SerializePaseoCommand(command, pathFileName);
            // Runs only after serialization has written the file.
            PaseoAssistance.Navigate(pathFileName);
        }
        #endregion

        #region [ Internationalization ]
        /// <summary>
        /// Called at the end of the constructor, after the tree is loaded. Previous and Next reuse
        /// the wizard strings with their chevrons stripped, and the menu entry and the tree panel
        /// share one resource key.
        /// </summary>
        protected override void InitializeText()
        {
            base.InitializeText();
            if (showScenarioName)
            {
                // The resource string takes the scenario name as format argument {0}.
                Text = string.Format(resMgr.GetRessource("ScenarioDesigner.ExecutionMonitor.ScenarioReport"),command.Scenario.Name);
            }
            else
            {
                Text = resMgr.GetRessource("ScenarioDesigner.ExecutionMonitor.Report");
            }
            mnuShowNavigation.Text = resMgr.GetRessource("ScenarioDesigner.NavigationTree");
            mnuPrevious.Text = ControlTools.RemoveChevrons(resMgr.GetRessource("Controls.PaseoWizard.Previous"));
            mnuNext.Text = ControlTools.RemoveChevrons(resMgr.GetRessource("Controls.PaseoWizard.Next"));
            mnuPrint.Text = resMgr.GetRessource("ScenarioDesigner.Menus.Print");
            mnuViewSource.Text = resMgr.GetRessource("ScenarioDesigner.Menus.ViewSource");
            uiPanelTreeview.Text = resMgr.GetRessource("ScenarioDesigner.NavigationTree");

            // Runs after every command text above has been assigned.
            ControlTools.PopulateCommandManagerToolTipText(uiCommandMgr);
        }
        #endregion

        #region [ Event Overrides ]

        /// <summary>
        /// KeyPreview is set, so the form sees Escape before the focused control does.
        /// </summary>
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // base.OnKeyDown runs first, so KeyDown subscribers see the key; Escape then closes
            // the form whether or not they handled it.
            if (e.KeyCode == Keys.Escape ) Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad, which raises the Load event for subscribers.
            base.CreateDefaultLayout();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        /// <summary>
        /// Each change of SelectedNode on the tree, including those made by MoveNext and
        /// MovePrevious, reaches ShowReport here.
        /// </summary>
        private void tvScenarioItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowReport(e.Node);
        }

        private void uiCommandMgr_CommandClick(object sender, CommandEventArgs e)
        {
            // Dispatch is by Key string, so these keys must match the ones given in
            // InitializeComponent; keys not listed fall to default and do nothing.
            switch (e.Command.Key)
            {
                // Unchecking the checkbox command closes the tree panel, and checking it reopens
                // it.
                case "mnuShowNavigation": uiPanelTreeview.Closed = e.Command.Checked == Janus.Windows.UI.InheritableBoolean.False; break;
                case "mnuDefaultLayout": ApplyDefaultPanelLayout(); break;
                case "mnuPrevious": MovePrevious(); break;
                case "mnuNext": MoveNext(); break;
                case "mnuPrint": Print(); break;
                case "mnuViewSource": ViewScenarioSource(); break;
                default: break;
            }
        }

        /// <summary>
        /// Keeps the menu check in step when the panel's closed state changes some other way.
        /// </summary>
        private void uiPanelMgr_PanelClosedChanged(object sender, PanelActionEventArgs e)
        {
            // The Equals check skips uiPanelInfo. Example: the tree panel closes, Closed is true,
            // the negation gives false and the check is cleared.
            if ( e.Panel.Equals(uiPanelTreeview) )
                mnuShowNavigation.Checked = ControlTools.ConvertToInheritableBoolean( !e.Panel.Closed );
        }

        private void uiPanelMgr_LayoutLoad(object sender, EventArgs e)
        {
            // After a layout is loaded, the check follows the restored panel state.
            mnuShowNavigation.Checked = ControlTools.ConvertToInheritableBoolean( !uiPanelTreeview.Closed );
        }
        #endregion

        #region [ Designer Code ]

        #region [ Dispose ]
        /// <summary>
        /// components holds ilToolbar, created with it in InitializeComponent, so disposing the
        /// container releases the image list; the base class handles the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Container for components created with it; ilToolbar is registered here.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Display only: drop and shortcuts are off, script errors are suppressed and the
        /// constructor turns off the context menu; its content comes only from DocumentText in
        /// ShowReport.
        /// </summary>
        private System.Windows.Forms.WebBrowser webReport;
        /// <summary>
        /// Docked left at 200 pixels with caption, close and auto-hide buttons hidden; its Closed
        /// state is toggled by mnuShowNavigation and restored by layout loads.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanel uiPanelTreeview;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelTreeviewContainer;
        /// <summary>
        /// Fill panel hosting webReport; like the tree panel it has no caption or close button and
        /// can't be dragged.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanel uiPanelInfo;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelInfoContainer;
        /// <summary>
        /// Status bar 10 pixels high; nothing in this form writes to it.
        /// </summary>
        private Janus.Windows.UI.StatusBar.UIStatusBar uiLogViewBar;
        /// <summary>
        /// NavigationTree that loads the command's navigation view; nodes are expected to carry
        /// NavigationNode tags.
        /// </summary>
        private Mitanor.Controls.TreeView.NavigationTree tvScenarioItems;
        private Janus.Windows.UI.CommandBars.UICommand mnuShowNavigation;
        private System.Windows.Forms.ImageList ilToolbar;
        private UICommand mnuDefaultLayout;
        private UICommand mnuPrint;
        private UICommand mnuPrevious;
        private UICommand mnuNext;
        private Janus.Windows.UI.CommandBars.UICommandBar jcbStandard;
        /// <summary>
        /// Toolbar copies of the manager commands carry only the Key and, for mnuPrint1, a style,
        /// while image and text come from the manager command with the same Key.
        /// </summary>
        private Janus.Windows.UI.CommandBars.UICommand mnuShowNavigation1;
        private Janus.Windows.UI.CommandBars.UICommand Separator1;
        private Janus.Windows.UI.CommandBars.UICommand mnuNext1;
        private Janus.Windows.UI.CommandBars.UICommand mnuPrevious1;
        private Janus.Windows.UI.CommandBars.UICommand Separator2;
        private Janus.Windows.UI.CommandBars.UICommand mnuPrint1;
        private UICommand mnuViewSource;
        private Janus.Windows.UI.CommandBars.UICommand mnuViewSource1;

        /// <summary>
        /// The panel Ids must equal the GUIDs given to AddDockPanelInfo. ImageIndex values index
        /// ilToolbar in key order: 0 Print … 6 Xml. Toolbar entries ending in "1" share the manager
        /// command Keys, so CommandClick handles both by Key.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewLog));
            this.webReport = new System.Windows.Forms.WebBrowser();
            this.uiPanelTreeview = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelTreeviewContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.tvScenarioItems = new Mitanor.Controls.TreeView.NavigationTree();
            this.uiPanelInfo = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelInfoContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.uiLogViewBar = new Janus.Windows.UI.StatusBar.UIStatusBar();
            this.ilToolbar = new System.Windows.Forms.ImageList(this.components);
            this.mnuShowNavigation = new UICommand("mnuShowNavigation");
            this.mnuDefaultLayout = new UICommand("mnuDefaultLayout");
            this.mnuPrint = new UICommand("mnuPrint");
            this.mnuPrevious = new UICommand("mnuPrevious");
            this.mnuNext = new UICommand("mnuNext");
            this.jcbStandard = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.mnuShowNavigation1 = new Janus.Windows.UI.CommandBars.UICommand("mnuShowNavigation");
            this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuPrevious1 = new Janus.Windows.UI.CommandBars.UICommand("mnuPrevious");
            this.mnuNext1 = new Janus.Windows.UI.CommandBars.UICommand("mnuNext");
            this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuPrint1 = new Janus.Windows.UI.CommandBars.UICommand("mnuPrint");
            this.mnuViewSource1 = new Janus.Windows.UI.CommandBars.UICommand("mnuViewSource");
            this.mnuViewSource = new UICommand("mnuViewSource");
            ((System.ComponentModel.ISupportInitialize)(this.uiBottomRebar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiLeftRebar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiRightRebar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTopRebar)).BeginInit();
            this.uiTopRebar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelTreeview)).BeginInit();
            this.uiPanelTreeview.SuspendLayout();
            this.uiPanelTreeviewContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelInfo)).BeginInit();
            this.uiPanelInfo.SuspendLayout();
            this.uiPanelInfoContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jcbStandard)).BeginInit();
            this.SuspendLayout();
            // 
            // uiTopRebar
            // 
            this.uiTopRebar.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.jcbStandard});
            this.uiTopRebar.Controls.Add(this.jcbStandard);
            this.uiTopRebar.Size = new System.Drawing.Size(722, 26);
            // 
            // uiCommandMgr
            // 
            this.uiCommandMgr.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCommandMgr.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.jcbStandard});
            this.uiCommandMgr.Commands.AddRange(new UICommand[] {
            this.mnuDefaultLayout,
            this.mnuPrint,
            this.mnuShowNavigation,
            this.mnuPrevious,
            this.mnuNext,
            this.mnuViewSource});
            this.uiCommandMgr.ImageList = this.ilToolbar;
            this.uiCommandMgr.LockCommandBars = true;
            this.uiCommandMgr.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCommandMgr.ShowQuickCustomizeMenu = false;
            this.uiCommandMgr.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiCommandMgr_CommandClick);
            // 
            // uiPanelMgr
            // 
            this.uiPanelMgr.LayoutLoad += new System.EventHandler(this.uiPanelMgr_LayoutLoad);
            this.uiPanelMgr.PanelClosedChanged += new Janus.Windows.UI.Dock.PanelActionEventHandler(this.uiPanelMgr_PanelClosedChanged);
            this.uiPanelTreeview.Id = new System.Guid("a2931725-1d40-495b-b44b-5d93cd485709");
            this.uiPanelMgr.Panels.Add(this.uiPanelTreeview);
            this.uiPanelInfo.Id = new System.Guid("2923f27d-c2a7-47ad-8a93-3c990a4e2698");
            this.uiPanelMgr.Panels.Add(this.uiPanelInfo);
            this.uiPanelMgr.BeginPanelInfo();
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("a2931725-1d40-495b-b44b-5d93cd485709"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(200, 394), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("2923f27d-c2a7-47ad-8a93-3c990a4e2698"), Janus.Windows.UI.Dock.PanelDockStyle.Fill, new System.Drawing.Size(516, 394), true);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("a2931725-1d40-495b-b44b-5d93cd485709"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("2923f27d-c2a7-47ad-8a93-3c990a4e2698"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.EndPanelInfo();
            // 
            // webReport
            // 
            this.webReport.AllowWebBrowserDrop = false;
            this.webReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webReport.Location = new System.Drawing.Point(0, 0);
            this.webReport.MinimumSize = new System.Drawing.Size(20, 20);
            this.webReport.Name = "webReport";
            this.webReport.ScriptErrorsSuppressed = true;
            this.webReport.Size = new System.Drawing.Size(514, 392);
            this.webReport.TabIndex = 0;
            this.webReport.WebBrowserShortcutsEnabled = false;
            // 
            // uiPanelTreeview
            // 
            this.uiPanelTreeview.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelTreeview.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelTreeview.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelTreeview.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelTreeview.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelTreeview.InnerContainer = this.uiPanelTreeviewContainer;
            this.uiPanelTreeview.Location = new System.Drawing.Point(3, 29);
            this.uiPanelTreeview.Name = "uiPanelTreeview";
            this.uiPanelTreeview.Size = new System.Drawing.Size(200, 394);
            this.uiPanelTreeview.TabIndex = 4;
            this.uiPanelTreeview.Text = "<Treeview>";
            // 
            // uiPanelTreeviewContainer
            // 
            this.uiPanelTreeviewContainer.Controls.Add(this.tvScenarioItems);
            this.uiPanelTreeviewContainer.Location = new System.Drawing.Point(1, 1);
            this.uiPanelTreeviewContainer.Name = "uiPanelTreeviewContainer";
            this.uiPanelTreeviewContainer.Size = new System.Drawing.Size(194, 392);
            this.uiPanelTreeviewContainer.TabIndex = 0;
            // 
            // tvScenarioItems
            // 
            this.tvScenarioItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvScenarioItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvScenarioItems.HideSelection = false;
            this.tvScenarioItems.Location = new System.Drawing.Point(0, 0);
            this.tvScenarioItems.Name = "tvScenarioItems";
            this.tvScenarioItems.SelectedImageIndex = 0;
            this.tvScenarioItems.ShowRootLines = false;
            this.tvScenarioItems.Size = new System.Drawing.Size(194, 392);
            this.tvScenarioItems.TabIndex = 0;
            this.tvScenarioItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvScenarioItems_AfterSelect);
            // 
            // uiPanelInfo
            // 
            this.uiPanelInfo.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelInfo.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelInfo.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelInfo.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelInfo.InnerContainer = this.uiPanelInfoContainer;
            this.uiPanelInfo.Location = new System.Drawing.Point(203, 29);
            this.uiPanelInfo.Name = "uiPanelInfo";
            this.uiPanelInfo.Size = new System.Drawing.Size(516, 394);
            this.uiPanelInfo.TabIndex = 4;
            this.uiPanelInfo.Text = "<Info>";
            // 
            // uiPanelInfoContainer
            // 
            this.uiPanelInfoContainer.Controls.Add(this.webReport);
            this.uiPanelInfoContainer.Location = new System.Drawing.Point(1, 1);
            this.uiPanelInfoContainer.Name = "uiPanelInfoContainer";
            this.uiPanelInfoContainer.Size = new System.Drawing.Size(514, 392);
            this.uiPanelInfoContainer.TabIndex = 0;
            // 
            // uiLogViewBar
            // 
            this.uiLogViewBar.Location = new System.Drawing.Point(0, 426);
            this.uiLogViewBar.Name = "uiLogViewBar";
            this.uiLogViewBar.PanelsBorderColor = System.Drawing.SystemColors.ControlDark;
            this.uiLogViewBar.Size = new System.Drawing.Size(722, 10);
            this.uiLogViewBar.TabIndex = 1;
            // 
            // ilToolbar
            // 
            this.ilToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolbar.ImageStream")));
            this.ilToolbar.TransparentColor = System.Drawing.Color.Transparent;
            this.ilToolbar.Images.SetKeyName(0, "Print");
            this.ilToolbar.Images.SetKeyName(1, "Layout");
            this.ilToolbar.Images.SetKeyName(2, "Watch");
            this.ilToolbar.Images.SetKeyName(3, "Navigation");
            this.ilToolbar.Images.SetKeyName(4, "Previous");
            this.ilToolbar.Images.SetKeyName(5, "Next");
            this.ilToolbar.Images.SetKeyName(6, "Xml");
            // 
            // mnuShowNavigation
            // 
            this.mnuShowNavigation.Checked = Janus.Windows.UI.InheritableBoolean.True;
            this.mnuShowNavigation.CommandType = Janus.Windows.UI.CommandBars.CommandType.CheckBox;
            this.mnuShowNavigation.ImageIndex = 3;
            this.mnuShowNavigation.Key = "mnuShowNavigation";
            this.mnuShowNavigation.Name = "mnuShowNavigation";
            this.mnuShowNavigation.Text = "<ShowNavigation>";
            // 
            // mnuDefaultLayout
            // 
            this.mnuDefaultLayout.ImageIndex = 1;
            this.mnuDefaultLayout.Key = "mnuDefaultLayout";
            this.mnuDefaultLayout.Name = "mnuDefaultLayout";
            this.mnuDefaultLayout.Text = "<DefaultLayout>";
            // 
            // mnuPrint
            // 
            this.mnuPrint.ImageIndex = 0;
            this.mnuPrint.Key = "mnuPrint";
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Text = "<Print>";
            // 
            // mnuPrevious
            // 
            this.mnuPrevious.ImageIndex = 4;
            this.mnuPrevious.Key = "mnuPrevious";
            this.mnuPrevious.Name = "mnuPrevious";
            this.mnuPrevious.Text = "<Previous>";
            // 
            // mnuNext
            // 
            this.mnuNext.ImageIndex = 5;
            this.mnuNext.Key = "mnuNext";
            this.mnuNext.Name = "mnuNext";
            this.mnuNext.Text = "<Next>";
            // 
            // jcbStandard
            // 
            this.jcbStandard.CommandManager = this.uiCommandMgr;
            this.jcbStandard.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuShowNavigation1,
            this.Separator1,
            this.mnuPrevious1,
            this.mnuNext1,
            this.Separator2,
            this.mnuPrint1,
            this.mnuViewSource1});
            this.jcbStandard.Key = "jcbStandard";
            this.jcbStandard.Location = new System.Drawing.Point(0, 0);
            this.jcbStandard.Name = "jcbStandard";
            this.jcbStandard.RowIndex = 0;
            this.jcbStandard.Size = new System.Drawing.Size(420, 26);
            this.jcbStandard.TabIndex = 0;
            this.jcbStandard.Text = "jcbStandard";
            // 
            // mnuShowNavigation1
            // 
            this.mnuShowNavigation1.Key = "mnuShowNavigation";
            this.mnuShowNavigation1.Name = "mnuShowNavigation1";
            // 
            // Separator1
            // 
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            // 
            // mnuPrevious1
            // 
            this.mnuPrevious1.Key = "mnuPrevious";
            this.mnuPrevious1.Name = "mnuPrevious1";
            // 
            // mnuNext1
            // 
            this.mnuNext1.Key = "mnuNext";
            this.mnuNext1.Name = "mnuNext1";
            // 
            // Separator2
            // 
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            // 
            // mnuPrint1
            // 
            this.mnuPrint1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageAndText;
            this.mnuPrint1.Key = "mnuPrint";
            this.mnuPrint1.Name = "mnuPrint1";
            // 
            // mnuViewSource1
            // 
            this.mnuViewSource1.Key = "mnuViewSource";
            this.mnuViewSource1.Name = "mnuViewSource1";
            // 
            // mnuViewSource
            // 
            this.mnuViewSource.ImageIndex = 6;
            this.mnuViewSource.Key = "mnuViewSource";
            this.mnuViewSource.Name = "mnuViewSource";
            this.mnuViewSource.Text = "<Source>";
            // 
            // frmViewLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(722, 436);
            this.Controls.Add(this.uiPanelInfo);
            this.Controls.Add(this.uiPanelTreeview);
            this.Controls.Add(this.uiLogViewBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmViewLog";
            this.Text = "<ViewLog>";
            this.Controls.SetChildIndex(this.uiTopRebar, 0);
            this.Controls.SetChildIndex(this.uiLogViewBar, 0);
            this.Controls.SetChildIndex(this.uiPanelTreeview, 0);
            this.Controls.SetChildIndex(this.uiPanelInfo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiBottomRebar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiLeftRebar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiRightRebar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTopRebar)).EndInit();
            this.uiTopRebar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelTreeview)).EndInit();
            this.uiPanelTreeview.ResumeLayout(false);
            this.uiPanelTreeviewContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelInfo)).EndInit();
            this.uiPanelInfo.ResumeLayout(false);
            this.uiPanelInfoContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jcbStandard)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
