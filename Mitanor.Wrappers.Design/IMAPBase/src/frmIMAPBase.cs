/*
 * Extends the mail step editor form with an IMAP folder-selection tab: a checkbox tree of server
 * folders, a text box holding the chosen full paths, and radio buttons that choose between all
 * folders and a subset. The refresh button connects through an IMAP4Client, fetches the folder
 * hierarchy and rebuilds the tree under a single root node, and clicks on nodes keep the root
 * checkbox and the selected-path text in step. CreateProperties adds a system table to the
 * scenario along with the step properties. UpdateProperties writes the tree into that table and
 * the controls into the properties, and SetProperties reads them back once the step is marked
 * Edited. The tree is flattened parent-first into rows that carry each parent's depth, and
 * LoadFolderSelection uses those depths to rebuild the hierarchy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses.Mail;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Controls.CommonForms;
using Janus.Windows.UI.Tab;
using Janus.Windows.EditControls;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.Controls.Buttons;
using Mitanor.Controls.EditBox.Advanced;

namespace Mitanor.Wrappers.Design
{
	/// <summary>
	/// Description résumée de frmIMAPBase.
	/// </summary>
	public class frmIMAPBase : frmMailBase
	{
		#region Attributes
		public const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";
        private const string WRAPPER_VERSION = "1.0";
        /// <summary>
        /// Used as the Name of tnFolderSelection, the folder-selection entry of the navigation
        /// tree.
        /// </summary>
        public const string TREE_NODE_FOLDER_SELECTION = "FolderSelection";
        
        /// <summary>
        /// Entry for this tab in the navigation tree. It is replaced by a fresh node each time
        /// InitializeNavigationTree runs.
        /// </summary>
        private TreeNode tnFolderSelection;
        /// <summary>
        /// Single top node of tvFoldersTree. Every folder node descends from it, and its Checked
        /// state is recomputed to show whether all folders are checked.
        /// </summary>
        private TreeNode rootNode;
        /// <summary>
        /// System table holding the flattened folder tree, one row per folder, registered in
        /// scenario.Tables under folderSelectionTableId.
        /// </summary>
        private Table folderSelectionTable;
        /// <summary>
        /// Clone of folderSelectionTable taken by SavedFolderSelectionTable after a load.
        /// RestoreFolderSelectionTable reads it.
        /// </summary>
        private Table folderSelectionTableSaved;
        /// <summary>
        /// ID of folderSelectionTable. It is written to the FolderSelectionTableId property so that
        /// SetProperties can find the table again in scenario.Tables.
        /// </summary>
        private Guid folderSelectionTableId;
        private IContainer components;
        private UITabPage tpFolderSelection;
        private UIGroupBox gbxFolderSelection;
        private UIRadioButton rdbSelectFolder;
        private UIRadioButton rdbSelectAllFolders;
        private UICheckBox chkIgnoreFolderNotExisted;
        private TreeView tvFoldersTree;
        private PaseoAdvancedEditBox txtSelectedFolders;
        private UIButton btnRefresh;
        private Label lblSelectedFolders;
		#endregion
		
		public frmIMAPBase()
		{
			base.componentID = Guid.Empty;

			// We set the minmumSize with the current size
			this.MinimumSize = this.Size;

			// Created before InitializeComponent so InitializeText has a node to label whether or
			// not InitializeNavigationTree finds a "Configuration" node.
			this.tnFolderSelection = new TreeNode();
			this.tnFolderSelection.Name = TREE_NODE_FOLDER_SELECTION;

            //
            // RequiredCommandUsers
            // This is used to register all the controls that need to be
            // "notified" whenever the selected object in the current scenario changes
            //
            InitializeComponent();
            // Must follow InitializeComponent, which creates txtSelectedFolders.
            this.RegisterICommandUser(new ICommandUser[] { this.txtSelectedFolders });

            // 143 is the standard IMAP port. btnRefresh_Click also falls back to 143 when the
            // resolved port is empty.
            uctHost.Port = "143";
            this.txtTimeout.Text = "60000";

			// The table and its ID start empty. CreateProperties creates a new table, and
			// SetProperties can replace it with the saved one.
			this.folderSelectionTableId = Guid.Empty;
            this.folderSelectionTable = null;
            this.folderSelectionTableSaved = null;

            // Needs tvFoldersTree, which InitializeComponent creates.
            this.InitFolderSelectionTreeView();
            
			// The form starts in Created. SetProperties and UpdateProperties later move it to
			// Initialized unless it is Done.
			this.state = TaskState.Created;
		}

        /// <summary>
        /// Lets the base class build the navigation tree, then hangs the folder-selection entry
        /// below the top-level "Configuration" node.
        /// </summary>
        protected override void InitializeNavigationTree()
        {
            base.InitializeNavigationTree();
            
            // With searchAllChildren false, only top-level nodes are searched, so a
            // "Configuration" node nested deeper is not found.
            TreeNode[] nodeList = this.tvNavigation.Nodes.Find("Configuration", false);
            if (nodeList.Length > 0)
            {
                this.tnFolderSelection = new TreeNode();
                this.tnFolderSelection.Name = TREE_NODE_FOLDER_SELECTION;
                
                // Add appends, so the new entry becomes the last child of "Configuration".
                nodeList[0].Nodes.Add(this.tnFolderSelection);
                // Selects the first child of "Configuration", which is the folder node only if it
                // had no children before.
                this.tvNavigation.SelectedNode = nodeList[0].Nodes[0];
            }
            else
            {
                // Even without a "Configuration" node, a detached node is kept so that
                // InitializeText can still set its Text.
                this.tnFolderSelection = new TreeNode();
                this.tnFolderSelection.Name = TREE_NODE_FOLDER_SELECTION;
            }
        }

        /// <summary>
        /// Replaces the whole tree with a single "Root" node. Every folder hangs below it, and its
        /// null Tag keeps it out of the selection string.
        /// </summary>
        private void InitFolderSelectionTreeView()
        {
            // The label is fixed text and is not localized by InitializeText.
            this.rootNode = new TreeNode(@"Root");
            this.rootNode.Tag = null;
            this.tvFoldersTree.Nodes.Clear();
            // With "." as separator, TreeNode.FullPath gives paths such as "Root.INBOX.Sent".
            // Selection and saving use the Tag, not FullPath.
            this.tvFoldersTree.PathSeparator = ".";
            this.tvFoldersTree.Nodes.Add(rootNode);
        }

        /// <summary>
        /// Copies the MailFolder hierarchy depth-first into tree nodes below parentNode. Each
        /// folder gives one unchecked node labelled with its Name, and its subfolders are added by
        /// recursion. Example: INBOX with a child Sent gives Root, then INBOX, then Sent.
        /// </summary>
        private void BuildFoldersTreeView(List<MailFolder> folderCollection, TreeNode parentNode)
        {
            TreeNode node;
            List<MailFolder> subfolderList;

            foreach (MailFolder mf in folderCollection)
            {
                node = new TreeNode(mf.Name);
                // The full path, not the display name, is what gets selected and saved.
                node.Tag = mf.FullPath;
                parentNode.Nodes.Add(node);
                subfolderList = mf.MailFolderCollection;
                // MailFolderCollection is read without a null check, so each folder must supply a
                // list, even an empty one.
                if (subfolderList.Count > 0)
                {
                    BuildFoldersTreeView(subfolderList, node);
                }
            }
        }

        /// <summary>
        /// Checks the whole folder tree from rootNode. The result is true when every folder is
        /// checked, and also when the root has no children at all.
        /// </summary>
        private bool GetRootCheckBoxState()
        {
            return GetRootCheckBoxState(this.rootNode);
        }

        /// <summary>
        /// A node with no children counts as fully checked (0 == 0). Scanning stops at the first
        /// child whose subtree is not fully checked, so later children are not counted.
        /// </summary>
        private bool GetRootCheckBoxState(TreeNode parentNode)
        {
            int checkedCount = 0;
            if (parentNode != null)
            {
                if (parentNode.Nodes.Count > 0)
                {
                    foreach (TreeNode tnSelected in parentNode.Nodes)
                    {
                        if (tnSelected.Checked)
                        {
                            checkedCount++;
                        }

                        // The recursive result is used only to decide whether to stop; its own
                        // count is not added here. Example: root with A checked (its child A1
                        // unchecked) and B checked: A is counted (1), A's subtree returns false,
                        // the loop breaks, and 1 != 2 gives false.
                        if (!GetRootCheckBoxState(tnSelected))
                        {
                            break;
                        }
                    }
                }

                // Compares against the full child count, so any child that is unchecked or skipped
                // by the break makes the result false.
                return checkedCount == parentNode.Nodes.Count;
            }

            // A null node gives false rather than counting as fully checked.
            return false;
        }

        /// <summary>
        /// Sets every descendant of parentNode to isChecked but leaves parentNode itself alone. The
        /// recursion goes as deep as the tree.
        /// </summary>
        private void ChangeCheckBoxState(TreeNode parentNode, bool isChecked)
        {
            if (parentNode != null && parentNode.Nodes.Count > 0)
            {
                foreach (TreeNode tnSelected in parentNode.Nodes)
                {
                    tnSelected.Checked = isChecked;
                    this.ChangeCheckBoxState(tnSelected, isChecked);
                }
            }
        }

        /// <summary>
        /// Collects the Tag (server full path) of every checked node in depth-first order, each
        /// followed by ";". An example result is "INBOX;INBOX.Sent;". The root has a null Tag and
        /// is never listed.
        /// </summary>
        private string GetSelectedFolders(TreeNode parentNode)
        {
            string selectedFolders = string.Empty;
            if (parentNode != null && parentNode.Nodes.Count > 0)
            {
                foreach (TreeNode tnSelected in parentNode.Nodes)
                {
                    if (tnSelected.Checked && tnSelected.Tag != null)
                    {
                        selectedFolders = selectedFolders + (string)tnSelected.Tag + ";";
                    }

                    // Children of an unchecked node are still visited, so a checked subfolder
                    // under an unchecked folder is still listed.
                    selectedFolders += GetSelectedFolders(tnSelected);
                }
            }

            return selectedFolders;
        }
        #region Navigation tree methods

        /// <summary>
        /// Rebuilds the tree from rows written by SaveFolderSelection, so the rows must be in that
        /// depth-first order. nodeLevel tracks the Level of the last added node's parent. Example:
        /// rows with ParentNodeLevel 0, 1, 2, 0 give A under the root, B under A, C under B, then
        /// D, which climbs back from C to the root and is added there.
        /// </summary>
        private void LoadFolderSelection(Table table)
        {
            int nodeLevel = 0;
            TreeNode currentNode = this.rootNode;
            // Rows are read strictly in order, because each row is placed relative to the node
            // added by the row before it.
            for (int x = 0; x < table.Rows.Count; x++)
            {
                // Values are stored as text and converted here. A value that does not parse
                // throws, and SetProperties catches and shows the exception.
                int parentNodeLevel = Convert.ToInt32(table.Columns["ParentNodeLevel"].Cells[x].CellValue);
                TreeNode tmp = new TreeNode();
                tmp.Text = table.Columns["ChildNodeName"].Cells[x].CellValue;
                tmp.Checked = Convert.ToBoolean(table.Columns["ChildNodeSelected"].Cells[x].CellValue);
                tmp.Tag = table.Columns["ChildNodeFullPath"].Cells[x].CellValue;

                // Same parent level as the last row: a sibling. A null Parent means the last node
                // is the root itself, which is the case for the first row.
                if (parentNodeLevel == nodeLevel)
                {
                    if (currentNode != null && currentNode.Parent != null)
                    {
                        currentNode.Parent.Nodes.Add (tmp);
                    }
                    else
                    {
                        this.rootNode.Nodes.Add(tmp);
                    }
                }
                else if (parentNodeLevel == nodeLevel + 1)
                {
                    // One level deeper than the last row, so the new node becomes a child of the
                    // node just added.
                    currentNode.Nodes.Add (tmp);
                }
                else
                {
                    // Climbing stops on the ancestor whose own Level equals parentNodeLevel, which
                    // is the new row's parent.
                    while (currentNode != null && parentNodeLevel != nodeLevel)
                    {
                        currentNode = currentNode.Parent;
                        nodeLevel = currentNode.Level;
                    }

                    if (currentNode != null)
                    {
                        currentNode.Nodes.Add (tmp);
                    }
                }

                // The node just added becomes the reference for the next row, and nodeLevel
                // becomes its parent's depth.
                currentNode = tmp;
                nodeLevel = parentNodeLevel;
            }

            // The root checkbox is recomputed only when rows were loaded. An empty table leaves
            // the root unchecked.
            if (this.rootNode.Nodes.Count > 0)
            {
                this.rootNode.Checked = this.GetRootCheckBoxState();
            }
        }

        /// <summary>
        /// Writes one row per node below parentNode, parent before children, storing the parent's
        /// Level. Top folders hang under the root (Level 0) and get "0". The root itself is never
        /// written. Only the top call clears the table; recursive calls pass false so rows
        /// accumulate. With no folders at all, the table is left as it was.
        /// </summary>
        private void SaveFolderSelection(Table table, TreeNode parentNode, bool clearTable)
        {
            // Also ends the recursion: a node without children writes nothing.
            if (parentNode.Nodes.Count > 0)
            {
                if (clearTable)
                {
                    table.ClearAllRows();
                }
                Row currentRow;
                foreach (TreeNode tmp in parentNode.Nodes)
                {
                    currentRow = table.AddNewRow();
                    // Level is the depth in tvFoldersTree, with the root at 0. A top folder's row
                    // gets "0" and its child's row gets "1", which LoadFolderSelection compares
                    // against its running nodeLevel.
                    table.Columns["ParentNodeLevel"].Cells[currentRow.Index].CellValue = parentNode.Level.ToString();
                    table.Columns["ChildNodeName"].Cells[currentRow.Index].CellValue = tmp.Text;
                    table.Columns["ChildNodeFullPath"].Cells[currentRow.Index].CellValue = (string) tmp.Tag;
                    // Stored as lowercase "true" or "false". Convert.ToBoolean reads both back.
                    table.Columns["ChildNodeSelected"].Cells[currentRow.Index].CellValue = tmp.Checked.ToString().ToLower();

                    // Recursing right after the node's own row writes every parent row before its
                    // children's rows, which is the order LoadFolderSelection needs.
                    this.SaveFolderSelection(table, tmp, false);
                }
            }
        }

        /// <summary>
        /// Takes the snapshot only when a table exists. Otherwise the previous snapshot is kept.
        /// </summary>
        private void SavedFolderSelectionTable()
        {
            if (this.folderSelectionTable != null)
            {
                // A clone, so later edits to folderSelectionTable do not change the snapshot.
                this.folderSelectionTableSaved = (Table) this.folderSelectionTable.Clone();
            }
        }

        /// <summary>
        /// Does nothing without a snapshot. After a restore, folderSelectionTable and
        /// folderSelectionTableSaved refer to the same object, so later edits reach the snapshot as
        /// well.
        /// </summary>
        private void RestoreFolderSelectionTable()
        {
            if (this.folderSelectionTableSaved != null)
            {
                this.folderSelectionTable = this.folderSelectionTableSaved;
                // Puts the snapshot back in the scenario under the same ID.
                this.scenario.Tables.UpdateByID(this.folderSelectionTableId, this.folderSelectionTable);
            }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Applies localized captions to the folder-selection controls after the base texts.
        /// </summary>
        protected override void InitializeText()
        {
            base.InitializeText();
            this.gbxFolderSelection.Text = this.resMgr.GetRessource("Wrappers.IMAP.FolderSelection");
            // The navigation entry and the group box share one resource key, so they always show
            // the same caption.
            this.tnFolderSelection.Text = this.resMgr.GetRessource("Wrappers.IMAP.FolderSelection");
            this.chkIgnoreFolderNotExisted.Text = this.resMgr.GetRessource("Wrappers.IMAP.IgnoreFolderIfNotExists");
            this.rdbSelectAllFolders.Text = this.resMgr.GetRessource("Wrappers.IMAP.SelectAllFolders");
            this.rdbSelectFolder.Text = this.resMgr.GetRessource("Wrappers.IMAP.SelectSomeFolders");
            this.btnRefresh.Text = this.resMgr.GetRessource("Wrappers.IMAP.SelectionRefresh");
            this.lblSelectedFolders.Text = this.resMgr.GetRessource("Wrappers.IMAP.FoldersSelected");
        }

		/// <summary>
		/// Defines the folder-selection table and the step properties, adding each property only
		/// when it is missing, so existing values survive repeated calls.
		/// </summary>
		public override void CreateProperties()
		{
			base.CreateProperties();
			PropertyCollection properties = base.Properties;
			Property property = null;

            #region Folder selection properties
            // A new table with its own ID is made on every call. An existing
            // FolderSelectionTableId property keeps its value until UpdateProperties writes this
            // ID into it.
            this.folderSelectionTable = new Table();
            this.folderSelectionTable.SystemTable = true;
            this.folderSelectionTableId = this.folderSelectionTable.ID;
            // The indexer result is tested against null, so a missing key is expected to give null
            // rather than throw.
            property = properties["FolderSelectionTableId"];
            if (property == null)
            {
                property = new Property("FolderSelectionTableId", folderSelectionTableId.ToString(),
                    PaseoCustomType.Text, false);
                properties.Add(property);
            }

            // These column names must match those read in LoadFolderSelection and written in
            // SaveFolderSelection.
            Column column = new Column("ParentNodeLevel", ColumnType.Text);
            this.folderSelectionTable.Columns.Add(column);
            column = new Column("ChildNodeName", ColumnType.Text);
            this.folderSelectionTable.Columns.Add(column);
            column = new Column("ChildNodeFullPath", ColumnType.Text);
            this.folderSelectionTable.Columns.Add(column);
            column = new Column("ChildNodeSelected", ColumnType.Boolean);
            this.folderSelectionTable.Columns.Add(column);
            // The table is registered in the scenario empty. Rows are only written by
            // UpdateProperties through SaveFolderSelection.
            this.scenario.Tables.Add(this.folderSelectionTable);

            if (!properties.ContainsKey("SelectedFolders"))
            {
                property = new Property("SelectedFolders", string.Empty,
                    PaseoCustomType.Text, false);
                properties.Add(property);
            }

            if (!properties.ContainsKey("UseSelectedFolders"))
            {
                // The designer checks rdbSelectFolder, so the default here is "true".
                property = new Property("UseSelectedFolders", this.rdbSelectFolder.Checked.ToString().ToLower(),
                    PaseoCustomType.Boolean, false);
                properties.Add(property);
            }

            if (!properties.ContainsKey("IgnoreFolderIfNotExists"))
            {
                // Defaults to "false", which matches chkIgnoreFolderNotExisted being unchecked
                // after construction.
                property = new Property("IgnoreFolderIfNotExists", bool.FalseString.ToLower(),
                    PaseoCustomType.Boolean, false);
                properties.Add(property);
            }

            #endregion

            // Runs after all folder properties exist, so they are included in the public
            // properties.
            base.PopulatePublicProperties();
		}

        /// <summary>
        /// Loads the step's properties into the form. The base class sets them up first, then the
        /// saved folder selection, selected paths and flags are applied to the controls.
        /// </summary>
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);
            // Called before any properties are read, so the scenario is set on the command users
            // before txtSelectedFolders is filled from it.
            this.UpdateScenarioCommand(scenario);
            PropertyCollection properties = base.Properties;
            Property property = properties["Edited"];
            string propertyValue;
            // Saved values are reloaded only once UpdateProperties has marked the step as edited.
            // A new step keeps the defaults from CreateProperties.
            if (property != null)
            {
                // Compared in lowercase, so "True" and "true" both count as edited.
                propertyValue = property.Value.ToLower();
                if (propertyValue == "true")
                {
                    #region Folder selection properties
                    // Recharge la moulinette des répertoires en l'état sauvegardé
                    property = properties["FolderSelectionTableId"];
                    if (property != null)
                    {
                        // Each property has its own try block, so one unreadable value does not
                        // stop the others from loading.
                        try
                        {
                            // A value that is not a valid Guid throws before the tree is cleared,
                            // so the existing tree stays as it was.
                            this.folderSelectionTableId = new Guid(property.Value);
                            this.folderSelectionTable = this.scenario.Tables[this.folderSelectionTableId]; 
                            this.InitFolderSelectionTreeView();
                            // The tree is reset to a bare root first, so loaded rows never mix
                            // with older nodes.
                            this.LoadFolderSelection(this.folderSelectionTable);
                            this.tvFoldersTree.ExpandAll();

                            // Snapshot of the table as loaded, so RestoreFolderSelectionTable can
                            // put it back in the scenario under the same ID.
                            this.SavedFolderSelectionTable();
                        }
                        catch (PaseoException sysarelEx)
                        {
                            ExceptionBox.Show(sysarelEx);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }

                    property = properties["SelectedFolders"];
                    if (property != null)
                    {
                        try
                        {
                            // Semantic form is shown for editing. UpdateProperties converts back
                            // with ConvertMode.ToGuid.
                            this.txtSelectedFolders.Text = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException sysarelEx)
                        {
                            ExceptionBox.Show(sysarelEx);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }

                    // Restored before IgnoreFolderIfNotExists because any CheckedChanged handler
                    // run by these assignments resets chkIgnoreFolderNotExisted. Applying the
                    // stored flag afterwards keeps it.
                    property = properties["UseSelectedFolders"];
                    if (property != null)
                    {
                        try
                        {
                            // Convert.ToBoolean accepts "true" and "false" in any case, which
                            // covers the lowercase values written by UpdateProperties.
                            this.rdbSelectFolder.Checked = Convert.ToBoolean(property.Value);
                            this.rdbSelectAllFolders.Checked = !this.rdbSelectFolder.Checked; 
                        }
                        catch (PaseoException sysarelEx)
                        {
                            ExceptionBox.Show(sysarelEx);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }

                    property = properties["IgnoreFolderIfNotExists"];
                    if (property != null)
                    {
                        try
                        {
                            this.chkIgnoreFolderNotExisted.Checked = Convert.ToBoolean(property.Value);
                        }
                        catch (PaseoException sysarelEx)
                        {
                            ExceptionBox.Show(sysarelEx);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }
                    #endregion
                }
            }
            
            // A Tested state is kept. Any other state becomes ValidNotEmpty.
            if (this.state != TaskState.Done)
            {
                // Any state other than Done is set to Initialized.
                this.state = TaskState.Initialized;
            }

            // Captions are applied last, after all property values have been loaded.
            this.InitializeText();
        }

        /// <summary>
        /// Writes the controls back into the step's properties. The folder tree goes into
        /// folderSelectionTable and the other values go into the properties, each only if that
        /// property exists.
        /// </summary>
        public override void UpdateProperties()
        {
            PropertyCollection properties = base.Properties;
            Property property = null;
            if (properties != null)
            {
                #region Folder selection properties
                property = properties["FolderSelectionTableId"];
                if (property != null)
                {
                    // The tree is saved into the table only when the step has this property, after
                    // its ID has been written.
                    property.Value = FormulaConvertor.ConvertTo(this.folderSelectionTableId.ToString(), this.scenario, ConvertMode.ToGuid);
                    // Passes clearTable true, so the saved rows replace the table's previous
                    // contents whenever the tree has folders.
                    this.SaveFolderSelection(this.folderSelectionTable, this.rootNode, true);
                }

                property = properties["SelectedFolders"];
                if (property != null)
                {
                    property.Value = FormulaConvertor.ConvertTo(this.txtSelectedFolders.Text, this.scenario, ConvertMode.ToGuid);
                }

                property = properties["UseSelectedFolders"];
                if (property != null)
                {
                    // Written in lowercase to match the defaults set in CreateProperties.
                    property.Value = this.rdbSelectFolder.Checked.ToString().ToLower();
                }

                property = properties["IgnoreFolderIfNotExists"];
                if (property != null)
                {
                    property.Value = this.chkIgnoreFolderNotExisted.Checked.ToString().ToLower();
                }
                #endregion
            }

            if (properties.ContainsKey("Edited"))
            {
                // Marks the step so the next SetProperties call reloads the saved selection.
                properties["Edited"].Value = bool.TrueString.ToLower();
            }

            // Base properties are updated after this form's own values, and the public properties
            // are then rebuilt from the result.
            base.UpdateProperties();
            base.PopulatePublicProperties();

            if (this.state != TaskState.Done)
            {
                // Any state other than Done becomes Initialized, as in SetProperties.
                this.state = TaskState.Initialized;
            }
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Fetches the folder list from the IMAP server and rebuilds the tree from it. Errors are
        /// shown in an ExceptionBox and the form stays usable.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                this.tvFoldersTree.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;
                this.btnRefresh.Enabled = false;

                // Every connection field is resolved against the scenario first, so it can hold a
                // formula rather than a literal.
                string host = FormulaComputor.Resolve(this.uctHost.Hostname, this.scenario);
                int port = 143;
                string strPort = FormulaComputor.Resolve(this.uctHost.Port, this.scenario);
                strPort = strPort.Trim();
                // An empty resolved port keeps the default 143.
                if (strPort.Length > 0 && int.TryParse(strPort, out port))
                {
                    port = Convert.ToInt32(strPort);
                }
                string login = FormulaComputor.Resolve(this.uctAuthentication.Login, this.scenario);
                string password = FormulaComputor.Resolve(this.uctAuthentication.Password, this.scenario);

                // The connection is opened only to list folders and is closed before the tree is
                // changed.
                IMAP4Client ic = new IMAP4Client(host, port, login, password);
                ic.Open();
                List<MailFolder> folderCollection = ic.GetFolders();
                ic.Close();

                // The old tree is cleared only after the folder list has been fetched, so a failed
                // connection leaves it in place. Rebuilt nodes start unchecked, and
                // txtSelectedFolders is not recomputed here.
                this.InitFolderSelectionTreeView();
                this.BuildFoldersTreeView(folderCollection, this.rootNode);
                this.tvFoldersTree.ExpandAll();
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(new PaseoException(ex));
            }
            finally
            {
                // Runs even when the connection fails, so the button and cursor always come back.
                this.btnRefresh.Enabled = true;
                this.Cursor = Cursors.Default;
                this.tvFoldersTree.ResumeLayout();
            }
        }

        /// <summary>
        /// Keeps the root checkbox and the selected-path text consistent after any node click, then
        /// rewrites txtSelectedFolders from the checked nodes.
        /// </summary>
        private void tvFoldersTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.tvFoldersTree.SuspendLayout();
            // Clicking the root pushes its state to every folder. Clicking any other node
            // recomputes the root from its children.
            if (e.Node == this.rootNode)
            {
                this.ChangeCheckBoxState(e.Node, e.Node.Checked);
            }
            else
            {
                this.rootNode.Checked = this.GetRootCheckBoxState();
            }

            // Built from the whole tree, not just the clicked branch.
            string selectedFolders = this.GetSelectedFolders(this.rootNode);
            // An empty selection gives empty text rather than a pair of quotes.
            this.txtSelectedFolders.Text = selectedFolders.Length > 0 ? string.Format(@"""{0}""", selectedFolders) : string.Empty;
            this.tvFoldersTree.ResumeLayout();
        }

        /// <summary>
        /// Runs on every CheckedChanged of this radio button, whether it becomes checked or
        /// unchecked.
        /// </summary>
        private void rdbSelectAllFolders_CheckedChanged(object sender, EventArgs e)
        {
            // All-folders mode disables the tree controls and clears the ignore-missing flag.
            this.tvFoldersTree.Enabled = false;
            this.btnRefresh.Enabled = false;
            this.lblSelectedFolders.Enabled = false;
            this.txtSelectedFolders.Enabled = false;
            this.chkIgnoreFolderNotExisted.Checked = false;
        }

        /// <summary>
        /// Runs on every CheckedChanged of this radio button, whether it becomes checked or
        /// unchecked.
        /// </summary>
        private void rdbSelectFolder_CheckedChanged(object sender, EventArgs e)
        {
            // Some-folders mode enables the tree controls and turns the ignore-missing flag on.
            this.tvFoldersTree.Enabled = true;
            this.btnRefresh.Enabled = true;
            this.lblSelectedFolders.Enabled = true;
            this.txtSelectedFolders.Enabled = true;
            this.chkIgnoreFolderNotExisted.Checked = true;
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the folder-selection tab inside the base form's uiTabWrapper.
        /// rdbSelectFolder.Checked is set to true before its CheckedChanged handler is attached, so
        /// the handler does not run during construction and chkIgnoreFolderNotExisted starts
        /// unchecked. tvFoldersTree.CheckBoxes is set to true, which is what makes the node Checked
        /// states visible and clickable.
        /// </summary>
        private void InitializeComponent()
        {
            this.tpFolderSelection = new UITabPage();
            this.gbxFolderSelection = new UIGroupBox();
            this.lblSelectedFolders = new Label();
            this.txtSelectedFolders = new PaseoAdvancedEditBox();
            this.btnRefresh = new UIButton();
            this.chkIgnoreFolderNotExisted = new UICheckBox();
            this.tvFoldersTree = new TreeView();
            this.rdbSelectFolder = new UIRadioButton();
            this.rdbSelectAllFolders = new UIRadioButton();
            this.uiPanelMenuContainer.SuspendLayout();
            this.uiPanelParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).BeginInit();
            this.uiTabWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelTables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMenu)).BeginInit();
            this.uiPanelMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelParameters)).BeginInit();
            this.uiPanelParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelHeadband)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupManagers)).BeginInit();
            this.uiPanelGroupManagers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
            this.uiBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
            this.tpFolderSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxFolderSelection)).BeginInit();
            this.gbxFolderSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTimeout
            // 
            this.txtTimeout.Caption = "Timeout";
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.Controls.Add(this.tpFolderSelection);
            this.uiTabWrapper.ShowTabs = true;
            this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpFolderSelection});
            this.uiTabWrapper.Controls.SetChildIndex(this.tpFolderSelection, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpPublicProperties, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpSettings, 0);
            // 
            // tpSettings
            // 
            this.tpSettings.Location = new System.Drawing.Point(1, 22);
            this.tpSettings.Size = new System.Drawing.Size(522, 317);
            this.tpSettings.Text = "Paramètres réseau";
            // 
            // paseoVarMgr
            // 
            this.paseoVarMgr.ChangedVariableColor = System.Drawing.Color.Blue;
            this.paseoVarMgr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paseoVarMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paseoVarMgr.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.paseoVarMgr.Location = new System.Drawing.Point(0, 0);
            this.paseoVarMgr.Name = "paseoVarMgr";
            this.paseoVarMgr.ShowMenuCommandBar = false;
            this.paseoVarMgr.ShowNavigationTreeview = false;
            this.paseoVarMgr.ShowStatusBar = false;
            this.paseoVarMgr.Size = new System.Drawing.Size(724, 134);
            this.paseoVarMgr.TabIndex = 0;
            // 
            // uiPanelTables
            // 
            this.uiPanelTables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelTables.Size = new System.Drawing.Size(726, 135);
            // 
            // paseoTableMgr
            // 
            this.paseoTableMgr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paseoTableMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paseoTableMgr.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.paseoTableMgr.Location = new System.Drawing.Point(0, 0);
            this.paseoTableMgr.Name = "paseoTableMgr";
            this.paseoTableMgr.ShowMenuCommandBar = false;
            this.paseoTableMgr.Size = new System.Drawing.Size(724, 134);
            this.paseoTableMgr.TabIndex = 0;
            // 
            // uiPanelMgr
            // 
            this.uiPanelMgr.DefaultPanelSettings.CaptionVisible = false;
            this.uiPanelMgr.DefaultPanelSettings.CloseButtonVisible = false;
            this.uiPanelHeadband.Id = new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079");
            this.uiPanelMgr.Panels.Add(this.uiPanelHeadband);
            this.uiPanelGroupManagers.Id = new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c");
            this.uiPanelVariables.Id = new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b");
            this.uiPanelGroupManagers.Panels.Add(this.uiPanelVariables);
            this.uiPanelTables.Id = new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce");
            this.uiPanelGroupManagers.Panels.Add(this.uiPanelTables);
            this.uiPanelMgr.Panels.Add(this.uiPanelGroupManagers);
            this.uiPanelMenu.Id = new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff");
            this.uiPanelMgr.Panels.Add(this.uiPanelMenu);
            this.uiPanelParameters.Id = new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a");
            this.uiPanelMgr.Panels.Add(this.uiPanelParameters);
            this.uiPanelMgr.BeginPanelInfo();
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), Janus.Windows.UI.Dock.PanelDockStyle.Top, new System.Drawing.Size(726, 85), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(726, 160), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(200, 376), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), Janus.Windows.UI.Dock.PanelDockStyle.Fill, new System.Drawing.Size(526, 376), true);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.EndPanelInfo();
            // 
            // executionTester
            // 
            this.executionTester.Lines = new string[0];
            // 
            // paseoOutputMapper
            // 
            this.paseoOutputMapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paseoOutputMapper.BackColor = System.Drawing.Color.Transparent;
            this.paseoOutputMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.HandledData;
            this.paseoOutputMapper.IsActive = false;
            this.paseoOutputMapper.Location = new System.Drawing.Point(5, 10);
            this.paseoOutputMapper.Name = "paseoOutputMapper";
            this.paseoOutputMapper.Size = new System.Drawing.Size(512, 300);
            this.paseoOutputMapper.TabIndex = 0;
            // 
            // uiBackground
            // 
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
            // 
            // tpFolderSelection
            // 
            this.tpFolderSelection.Controls.Add(this.gbxFolderSelection);
            this.tpFolderSelection.Key = "tpFolderSelection";
            this.tpFolderSelection.Location = new System.Drawing.Point(1, 22);
            this.tpFolderSelection.Name = "tpFolderSelection";
            this.tpFolderSelection.Size = new System.Drawing.Size(522, 317);
            this.tpFolderSelection.TabIndex = 9;
            this.tpFolderSelection.Text = "<Folder Selection>";
            // 
            // gbxFolderSelection
            // 
            this.gbxFolderSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxFolderSelection.BackColor = System.Drawing.Color.Transparent;
            this.gbxFolderSelection.Controls.Add(this.lblSelectedFolders);
            this.gbxFolderSelection.Controls.Add(this.txtSelectedFolders);
            this.gbxFolderSelection.Controls.Add(this.btnRefresh);
            this.gbxFolderSelection.Controls.Add(this.chkIgnoreFolderNotExisted);
            this.gbxFolderSelection.Controls.Add(this.tvFoldersTree);
            this.gbxFolderSelection.Controls.Add(this.rdbSelectFolder);
            this.gbxFolderSelection.Controls.Add(this.rdbSelectAllFolders);
            this.gbxFolderSelection.Location = new System.Drawing.Point(4, 3);
            this.gbxFolderSelection.Name = "gbxFolderSelection";
            this.gbxFolderSelection.Size = new System.Drawing.Size(515, 330);
            this.gbxFolderSelection.TabIndex = 0;
            this.gbxFolderSelection.Text = "<Folder Selection>";
            this.gbxFolderSelection.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // lblSelectedFolders
            // 
            this.lblSelectedFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectedFolders.Location = new System.Drawing.Point(14, 223);
            this.lblSelectedFolders.Name = "lblSelectedFolders";
            this.lblSelectedFolders.Size = new System.Drawing.Size(116, 33);
            this.lblSelectedFolders.TabIndex = 6;
            this.lblSelectedFolders.Text = "<Selected folders>";
            // 
            // txtSelectedFolders
            // 
            this.txtSelectedFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSelectedFolders.BackColor = System.Drawing.Color.Transparent;
            this.txtSelectedFolders.Caption = "<Selected Folders>";
            this.txtSelectedFolders.CommonDialogTitleRessourceKey = null;
            this.txtSelectedFolders.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SaveFile;
            this.txtSelectedFolders.DialogFilters = new string[] {"ScenarioDesigner.Filter.All"};
            this.txtSelectedFolders.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtSelectedFolders.InitialDirectory = null;
            this.txtSelectedFolders.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtSelectedFolders.Location = new System.Drawing.Point(132, 223);
            this.txtSelectedFolders.MaxLength = 32767;
            this.txtSelectedFolders.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtSelectedFolders.Name = "txtSelectedFolders";
            this.txtSelectedFolders.PasswordChar = '\0';
            this.txtSelectedFolders.SelectedText = "";
            this.txtSelectedFolders.SelectionLength = 0;
            this.txtSelectedFolders.SelectionStart = 0;
            this.txtSelectedFolders.ShowCaption = false;
            this.txtSelectedFolders.ShowEllipsisButton = false;
            this.txtSelectedFolders.Size = new System.Drawing.Size(272, 43);
            this.txtSelectedFolders.TabIndex = 5;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(406, 223);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(103, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "<Refresh>";
            this.btnRefresh.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // chkIgnoreFolderNotExisted
            // 
            this.chkIgnoreFolderNotExisted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkIgnoreFolderNotExisted.Location = new System.Drawing.Point(17, 272);
            this.chkIgnoreFolderNotExisted.Name = "chkIgnoreFolderNotExisted";
            this.chkIgnoreFolderNotExisted.Size = new System.Drawing.Size(274, 23);
            this.chkIgnoreFolderNotExisted.TabIndex = 3;
            this.chkIgnoreFolderNotExisted.Text = "<Ignore Folder Not Existed>";
            this.chkIgnoreFolderNotExisted.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // tvFoldersTree
            // 
            this.tvFoldersTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvFoldersTree.CheckBoxes = true;
            this.tvFoldersTree.Location = new System.Drawing.Point(6, 70);
            this.tvFoldersTree.Name = "tvFoldersTree";
            this.tvFoldersTree.Size = new System.Drawing.Size(505, 147);
            this.tvFoldersTree.TabIndex = 2;
            this.tvFoldersTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvFoldersTree_NodeMouseClick);
            // 
            // rdbSelectFolder
            // 
            this.rdbSelectFolder.Checked = true;
            this.rdbSelectFolder.Location = new System.Drawing.Point(17, 41);
            this.rdbSelectFolder.Name = "rdbSelectFolder";
            this.rdbSelectFolder.Size = new System.Drawing.Size(387, 23);
            this.rdbSelectFolder.TabIndex = 1;
            this.rdbSelectFolder.Text = "<Select Folder>";
            this.rdbSelectFolder.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.rdbSelectFolder.CheckedChanged += new System.EventHandler(this.rdbSelectFolder_CheckedChanged);
            // 
            // rdbSelectAllFolders
            // 
            this.rdbSelectAllFolders.Location = new System.Drawing.Point(17, 20);
            this.rdbSelectAllFolders.Name = "rdbSelectAllFolders";
            this.rdbSelectAllFolders.Size = new System.Drawing.Size(387, 23);
            this.rdbSelectAllFolders.TabIndex = 0;
            this.rdbSelectAllFolders.TabStop = false;
            this.rdbSelectAllFolders.Text = "<Select All Folders>";
            this.rdbSelectAllFolders.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.rdbSelectAllFolders.CheckedChanged += new System.EventHandler(this.rdbSelectAllFolders_CheckedChanged);
            // 
            // frmIMAPBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmIMAPBase";
            this.uiPanelMenuContainer.ResumeLayout(false);
            this.uiPanelParametersContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).EndInit();
            this.uiTabWrapper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelTables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMenu)).EndInit();
            this.uiPanelMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelParameters)).EndInit();
            this.uiPanelParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelHeadband)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupManagers)).EndInit();
            this.uiPanelGroupManagers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
            this.uiBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
            this.tpFolderSelection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxFolderSelection)).EndInit();
            this.gbxFolderSelection.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
	}
}
