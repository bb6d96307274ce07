/*
 * Pops up a tree from which the user picks a piece of formula text: function signatures grouped by
 * kind, public properties of scenario items, columns of the scenario's non-system tables, and
 * scenario variables. The constructor builds the fixed root and group nodes first, then each Fill
 * method hangs leaves under them and widens the form so the longest measured label fits. Every
 * leaf stores the text to insert in its Name key, and a pick copies that key into
 * SelectedExpression and closes the form, while Escape closes it with Cancel set. A Numeric filter
 * narrows variables and columns and keeps the Functions and Properties roots out of the tree.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Controls.CommonForms
{
    /// <summary>
    /// Boite de saisie helper dans les formules
    /// </summary>
    public class frmIntelliSense : System.Windows.Forms.Form    {
        /// <summary>
        /// Each value must match one of the image names given to ilVariables in
        /// InitializeComponent, since nodes pick their icons by these keys.
        /// </summary>
        private const string IMG_KEY_FUNCTION = "Function";
        private const string IMG_KEY_CONVERT = "FolderBlue";
        private const string IMG_KEY_DATE = "FolderGreen";
        private const string IMG_KEY_MATH = "FolderRed";
        private const string IMG_KEY_SYSTEM = "FolderOrange";
        private const string IMG_KEY_TEXT = "FolderYellow";
        private const string IMG_KEY_PROPERTY = "Property";
        private const string IMG_KEY_TREATMENT = "Treatment";
        private const string IMG_KEY_LOOP = "Loop";
        private const string IMG_KEY_VARIABLE = "Variable";
        private const string IMG_KEY_TABLE = "Table";
        private const string IMG_KEY_COLUMN = "Column";

        /// <summary>
        /// Fixed padding in pixels added to every width computed by the Fill methods, on top of the
        /// icon width and the per-level indent.
        /// </summary>
        private const int INDENT_VALUE = 50;

        /// <summary>
        /// Set to true only by Escape and cleared by a successful pick; closing with the button
        /// leaves it unchanged.
        /// </summary>
        private bool cancel = false;
        /// <summary>
        /// Set by FillVariables when no scenario is given; while true, SelectExpression refuses
        /// every node.
        /// </summary>
        private bool error = false;

        private RegistryManager registryMgr;
        private PaseoRessourcesManager resMgr;

        /// <summary>
        /// Name key of the leaf last picked; null until a pick succeeds.
        /// </summary>
        private string selectedExpression;
        private Scenario scenario;
        /// <summary>
        /// Decides which variables and columns are listed and whether the Functions and Properties
        /// roots are attached to the tree.
        /// </summary>
        private PaseoCustomType variableFilterType;
        /// <summary>
        /// Group nodes are kept as fields so the Fill methods can add leaves straight to them
        /// without searching the tree.
        /// </summary>
        private TreeNode rootFunctionsNode;
        private TreeNode convertFunctionsNode;
        private TreeNode dateFunctionsNode;
        private TreeNode mathFunctionsNode;
        private TreeNode systemFunctionsNode;
        private TreeNode textFunctionsNode;
        private TreeNode variablesNode;
        private TreeNode propertiesNode;
        private TreeNode tablesNode;
        private ImageList ilVariables;
        private System.Windows.Forms.TreeView tvVariables;
        private Mitanor.Controls.CustomForms.CloseButton btnClose;
        private IContainer components;
        #region Propriétés
        /// <summary>
        /// Read after the form closes; holds the picked leaf's key, such as a variable's surrounded
        /// name, a property in braces or a column template.
        /// </summary>
        public string SelectedExpression
        {
            get
            {
                return selectedExpression;
            }
        }
        /// <summary>
        /// True only when the form was closed with Escape.
        /// </summary>
        public bool Cancel
        {
            get
            {
                return cancel;
            }
        }
        #endregion
        /// <summary>
        /// Delegates with the PaseoCustomType.All filter.
        /// </summary>
        public frmIntelliSense(Scenario scenario)
            : this(scenario, PaseoCustomType.All)
        {

        }
        public frmIntelliSense(Scenario scenario, PaseoCustomType variableFilterType)
        {
            this.InitializeComponent();

            this.registryMgr =
                new RegistryManager();
            this.resMgr =
                new PaseoRessourcesManager();

            this.scenario = scenario;
            this.variableFilterType = variableFilterType;

            // InitializeNodes reads resMgr and variableFilterType, so both must be set before it
            // runs, and every Fill method needs the group nodes it creates.
            this.InitializeNodes();

            // Only FillVariables sets error, from its check on the scenario; the other Fill
            // methods just skip their work when the scenario is null.
            this.FillVariables();
            this.FillProperties();
            this.FillTables();
            this.FillFunctions();
            // The first root is Functions, or Tables when the filter is Numeric, because Functions
            // and Properties are then left out.
            if (tvVariables.Nodes.Count > 0)
            {
                tvVariables.SelectedNode = tvVariables.Nodes[0];
            }

            // Starts keyboard focus on the tree so its key handler sees Escape and the pick keys
            // at once.
            ActiveControl = tvVariables;
            // The tree is docked to fill the form, so the 16-pixel close button has to stay above
            // it in z-order to remain visible at the top-right corner.
            btnClose.BringToFront();

            btnClose.ToolTipText = resMgr.GetRessource("ScenarioDesigner.Menus.Close");
        }

        /// <summary>
        /// Besides layout, this names the image list entries; those names are the keys used by the
        /// IMG_KEY constants and, for variables, by their type names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIntelliSense));
            this.ilVariables = new System.Windows.Forms.ImageList(this.components);
            this.tvVariables = new System.Windows.Forms.TreeView();
            this.btnClose = new Mitanor.Controls.CustomForms.CloseButton();
            this.SuspendLayout();
            // 
            // ilVariables
            // 
            this.ilVariables.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilVariables.ImageStream")));
            this.ilVariables.TransparentColor = System.Drawing.Color.Transparent;
            this.ilVariables.Images.SetKeyName(0, "Text");
            this.ilVariables.Images.SetKeyName(1, "Numeric");
            this.ilVariables.Images.SetKeyName(2, "Boolean");
            this.ilVariables.Images.SetKeyName(3, "Password");
            this.ilVariables.Images.SetKeyName(4, "Date");
            this.ilVariables.Images.SetKeyName(5, "System");
            this.ilVariables.Images.SetKeyName(6, "Function");
            this.ilVariables.Images.SetKeyName(7, "Property");
            this.ilVariables.Images.SetKeyName(8, "Variable");
            this.ilVariables.Images.SetKeyName(9, "Loop");
            this.ilVariables.Images.SetKeyName(10, "Treatment");
            this.ilVariables.Images.SetKeyName(11, "Table");
            this.ilVariables.Images.SetKeyName(12, "Column");
            this.ilVariables.Images.SetKeyName(13, "FolderYellow");
            this.ilVariables.Images.SetKeyName(14, "FolderBlue");
            this.ilVariables.Images.SetKeyName(15, "FolderGreen");
            this.ilVariables.Images.SetKeyName(16, "FolderOrange");
            this.ilVariables.Images.SetKeyName(17, "FolderRed");
            // 
            // tvVariables
            // 
            this.tvVariables.BackColor = System.Drawing.SystemColors.Window;
            this.tvVariables.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvVariables.FullRowSelect = true;
            this.tvVariables.ImageIndex = 0;
            this.tvVariables.ImageList = this.ilVariables;
            this.tvVariables.Indent = 19;
            this.tvVariables.Location = new System.Drawing.Point(0, 0);
            this.tvVariables.Margin = new System.Windows.Forms.Padding(0);
            this.tvVariables.Name = "tvVariables";
            this.tvVariables.SelectedImageIndex = 0;
            this.tvVariables.ShowLines = false;
            this.tvVariables.ShowNodeToolTips = true;
            this.tvVariables.Size = new System.Drawing.Size(212, 172);
            this.tvVariables.TabIndex = 0;
            this.tvVariables.TabStop = false;
            this.tvVariables.DoubleClick += new System.EventHandler(this.tvVariables_DoubleClick);
            this.tvVariables.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvVariables_KeyDown);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.Location = new System.Drawing.Point(196, 0);
            this.btnClose.MaximumSize = new System.Drawing.Size(16, 16);
            this.btnClose.MinimumSize = new System.Drawing.Size(16, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(16, 16);
            this.btnClose.TabIndex = 0;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmIntelliSense
            // 
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(212, 172);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tvVariables);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(110, 90);
            this.Name = "frmIntelliSense";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmIntelliSense_KeyDown);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Empties the whole tree, not only the variables, and forgets any picked expression; the
        /// group node fields keep pointing at the removed nodes, so leaves added to them afterwards
        /// do not appear until InitializeNodes builds and attaches new ones.
        /// </summary>
        private void ClearVariables()
        {
            this.tvVariables.BeginUpdate();
            this.tvVariables.Nodes.Clear();
            this.selectedExpression = null;
            this.tvVariables.EndUpdate();
        }

        /// <summary>
        /// Adds one leaf per signature of every known function under its group node, then widens
        /// the form for the longest signature. It does not depend on the scenario, and widths of
        /// nodes kept out of the tree still count.
        /// </summary>
        private void FillFunctions()
        {
            int levelIndex = 3;
            int minWidth = this.MinimumSize.Width;
            Graphics g = this.CreateGraphics();
            // Resolved once to an index because signature leaves are created with the index
            // constructor rather than by key.
            int functionsIndex = ilVariables.Images.IndexOfKey(IMG_KEY_FUNCTION);

            ArrayList functionsList =
                FunctionContextCollection.GetFunctionNames();

            foreach (string functionName in functionsList)
            {
                // Lookup uses the lower-cased name; the leaf text comes from each signature
                // instead.
                FunctionContext fc =
                    FunctionContextCollection.GetContext(functionName.ToLower());
                foreach (Signature fs in fc.Signatures)
                {
                    // Text and Name are both the signature text, so a pick inserts the whole
                    // signature; all overloads share the function's help text as tooltip.
                    TreeNode node =
                        new TreeNode(fs.Text, functionsIndex, functionsIndex);
                    node.ToolTipText = fc.HelpText;
                    node.Name = fs.Text;

                    // A group outside these five leaves the leaf unattached, though its width
                    // below still counts.
                    switch (fc.Group)
                    {
                        case FunctionGroup.Convert:
                            convertFunctionsNode.Nodes.Add(node);
                            break;
                        case FunctionGroup.Date:
                            dateFunctionsNode.Nodes.Add(node);
                            break;
                        case FunctionGroup.Math:
                            mathFunctionsNode.Nodes.Add(node);
                            break;
                        case FunctionGroup.System:
                            systemFunctionsNode.Nodes.Add(node);
                            break;
                        case FunctionGroup.Text:
                            textFunctionsNode.Nodes.Add(node);
                            break;
                    }

                    Size size = g.MeasureString(fs.Text, this.Font).ToSize();

                    if (minWidth < size.Width)
                    {
                        minWidth = size.Width;
                    }
                }
            }

            // Worked example: a widest signature of 180 px, 16-pixel icons, Indent 19 and three
            // levels give 180 + 16 + 50 + 57 = 303; the form only grows, keeping its height.
            minWidth +=
                ilVariables.ImageSize.Width + INDENT_VALUE +
                (tvVariables.Indent * levelIndex);

            if (Width < minWidth)
            {
                Size = new Size(minWidth, Height);
            }
        }
        /// <summary>
        /// Builds Properties, then item, then property nodes, creating an item node on its first
        /// public property, so items with no public property get no node. Without a scenario only
        /// the width step in finally runs.
        /// </summary>
        private void FillProperties()
        {
            int levelIndex = 3;
            int minWidth = this.MinimumSize.Width;
            try
            {
                Graphics g = this.CreateGraphics();

                this.tvVariables.BeginUpdate();
                
                if (this.scenario != null)
                {
                    #region Les variables du scenario
                    ArrayList items =
                        scenario.CollectScenarioItems();

                    foreach (ScenarioItem item in items)
                    {
                        // Properties are sorted before listing so leaves appear in sort order
                        // under each item.
                        item.Properties.Sort();
                        foreach (Property p in item.Properties)
                        {
                            if (p.IsPublic)
                            {
                                // Item Loop1 with property Count gives the leaf key {Loop1.Count},
                                // shown as Count.
                                string stringRepresentation = item.Name + "." + p.Name;
                                string variableExpression = "{" + stringRepresentation + "}";

                                // Find matches node Name keys over the whole attached tree, so the
                                // first node keyed with the item name receives the property; item
                                // nodes are keyed by item.Name for exactly this lookup.
                                TreeNode[] finds =
                                    tvVariables.Nodes.Find(item.Name, true);

                                if (finds.Length == 0)
                                {
                                    TreeNode node;
                                    // Treatment items get their own icon; every other item kind is
                                    // shown with the loop icon.
                                    if (item is Treatment)
                                    {
                                        node =
                                            this.propertiesNode.Nodes.Add(item.Name, item.Name, IMG_KEY_TREATMENT, IMG_KEY_TREATMENT);
                                    }
                                    else
                                    {
                                        node =
                                            this.propertiesNode.Nodes.Add(item.Name, item.Name, IMG_KEY_LOOP, IMG_KEY_LOOP);
                                    }

                                    node.Nodes.Add(variableExpression, p.Name,
                                        IMG_KEY_PROPERTY, IMG_KEY_PROPERTY);
                                }
                                else
                                {
                                    finds[0].Nodes.Add(variableExpression, p.Name,
                                        IMG_KEY_PROPERTY, IMG_KEY_PROPERTY);
                                }
                                // Only the property name is measured, not the item name shown one
                                // level up.
                                Size size = g.MeasureString(p.Name, this.Font).ToSize();

                                if (minWidth < size.Width)
                                {
                                    minWidth = size.Width;
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception e)
            {
                // A failure is written to the console and the nodes added so far are kept; finally
                // still ends the update and sizes the form.
                Console.WriteLine(e.Message);
            }
            finally
            {
                this.tvVariables.EndUpdate();

                minWidth +=
                    ilVariables.ImageSize.Width + INDENT_VALUE +
                    (tvVariables.Indent * levelIndex);

                if (Width < minWidth)
                {
                    Size = new Size(minWidth, Height);
                }
            }
        }
        /// <summary>
        /// Lists each non-system table with the columns that pass the filter, attaching a table
        /// only when at least one column was kept. A table with no columns, or none of type Numeric
        /// under a Numeric filter, never appears.
        /// </summary>
        private void FillTables()
        {
            int levelIndex = 2;
            int minWidth = this.MinimumSize.Width;
            try
            {
                Graphics g = this.CreateGraphics();

                this.tvVariables.BeginUpdate();
                Size size = new Size();
                bool populated = false;

                if (this.scenario != null)
                {
                    foreach (Table t in this.scenario.Tables)
                    {
                        if (!t.SystemTable)
                        {
                            // Reset per table so a column accepted in an earlier table cannot
                            // attach an empty one.
                            populated = false;
                            TreeNode node = new TreeNode(t.Name);
                            node.ImageKey = IMG_KEY_TABLE;
                            node.SelectedImageKey = IMG_KEY_TABLE;

                            foreach (Column c in t.Columns)
                            {
                                TreeNode cNode = new TreeNode(c.Name);
                                // Table Orders with column Qty gives the key #Orders.Qty[Put your
                                // index here]#; the bracketed text is inserted literally as part
                                // of the expression.
                                cNode.Name = "#" + t.Name + "." + c.Name + "[Put your index here]#";
                                cNode.ImageKey = IMG_KEY_COLUMN;
                                cNode.SelectedImageKey = IMG_KEY_COLUMN;

                                // With a Numeric filter only Numeric columns are listed;
                                // otherwise every column is.
                                if (variableFilterType != PaseoCustomType.Numeric ||
                                    c.Type == ColumnType.Numeric)
                                {
                                    node.Nodes.Add(cNode);
                                    populated = true;
                                    size = g.MeasureString(c.Name, this.Font).ToSize();

                                    if (minWidth < size.Width)
                                    {
                                        minWidth = size.Width;
                                    }
                                }
                            }

                            // The table name is measured even if the table ends up not attached,
                            // so it can still widen the form.
                            size = g.MeasureString(t.Name, this.Font).ToSize();

                            if (minWidth < size.Width)
                            {
                                minWidth = size.Width;
                            }
                            if (populated)
                            {
                                this.tablesNode.Nodes.Add(node);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                this.tvVariables.EndUpdate();

                // With levelIndex 2 and Indent 19 the indent part adds 38 px.
                minWidth +=
                    ilVariables.ImageSize.Width + INDENT_VALUE +
                    (tvVariables.Indent * levelIndex);

                if (Width < minWidth)
                {
                    Size = new Size(minWidth, Height);
                }
            }
        }
        /// <summary>
        /// Lists the scenario's variables that match the filter under the Variables root, or a
        /// coloured message when none match or no scenario exists. It also decides the error flag
        /// that governs every later pick.
        /// </summary>
        private void FillVariables()
        {
            int levelIndex = 2;
            int minWidth = this.MinimumSize.Width;
            try
            {
                Graphics g = this.CreateGraphics();

                this.tvVariables.BeginUpdate();
                
                if (this.scenario != null)
                {
                    // Cleared on every run that has a scenario, so only the missing-scenario
                    // branch leaves it set.
                    error = false;
                    Size size = new Size();
                    bool varPopulated = false;

                    #region Les variables du scenario
                    // Sorting puts the scenario's variables in order before the leaves are added.
                    this.scenario.Variables.Sort();
                    foreach (Variable v in this.scenario.Variables)
                    {
                        // A variable is listed when its type equals the filter exactly or when the
                        // filter's integer value is -1.
                        if (v.Type == variableFilterType ||
                            (int)variableFilterType == -1)
                        {
                            varPopulated = true;
                            TreeNode node;
                            // The key SurroundedName is what a pick inserts, the text is the bare
                            // name, and the type name doubles as the image key, matching Text,
                            // Numeric, Boolean, Password, Date or System in ilVariables.
                            node = this.variablesNode.Nodes.Add(v.SurroundedName, v.Name,
                                v.Type.ToString(), v.Type.ToString());

                            node.ToolTipText = v.Description;
                            size = g.MeasureString(v.Name, this.Font).ToSize();

                            if (minWidth < size.Width)
                            {
                                minWidth = size.Width;
                            }
                        }
                    }

                    // Only when variables exist but none matched; an empty variable list leaves
                    // the Variables root without children.
                    if (!varPopulated && this.scenario.Variables.Count > 0)
                    {
                        string msg =
                            string.Format(resMgr.GetRessource("Controls.IntelliSense.NoVariableFound"), variableFilterType.ToString());
                        // Message node shown in maroon, with the filter name formatted into the
                        // text.
                        TreeNode n = this.variablesNode.Nodes.Add(msg);
                        n.ForeColor = Color.Maroon;
                    }
                    #endregion
                }
                else
                {
                    // Without a scenario this red message is the only Variables child, and error
                    // then blocks every pick, function signatures included.
                    TreeNode msgNode = this.variablesNode.Nodes.Add(
                        resMgr.GetRessource("Controls.IntelliSense.ScenarioUndefined"));
                    msgNode.ForeColor = Color.Red;
                    error = true;
                }

                // The constructor makes the same selection again after the other Fill methods have
                // added their leaves.
                if (tvVariables.Nodes.Count > 0)
                {
                    tvVariables.SelectedNode = tvVariables.Nodes[0];
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                this.tvVariables.EndUpdate();

                // Two indent levels for the Variables root and its leaves.
                minWidth +=
                    ilVariables.ImageSize.Width + INDENT_VALUE +
                    (tvVariables.Indent * levelIndex);

                if (Width < minWidth)
                {
                    Size = new Size(minWidth, Height);
                }
            }
        }
        /// <summary>
        /// Root order in the tree is Functions, Properties, Tables, Variables, minus the two left
        /// out under Numeric; all labels come from resMgr.
        /// </summary>
        private void InitializeNodes()
        {
            rootFunctionsNode =
                new TreeNode(resMgr.GetRessource("Common.Info.Functions"));
            rootFunctionsNode.ImageKey = IMG_KEY_FUNCTION;
            rootFunctionsNode.SelectedImageKey = IMG_KEY_FUNCTION;

            // With a Numeric filter the function nodes are still built and filled but stay
            // detached from the tree.
            if (variableFilterType != PaseoCustomType.Numeric)
            {
                tvVariables.Nodes.Add(rootFunctionsNode);
            }

            convertFunctionsNode =
                new TreeNode(resMgr.GetRessource("Common.Info.Functions.Convert"));
            convertFunctionsNode.ImageKey = IMG_KEY_CONVERT;
            convertFunctionsNode.SelectedImageKey = IMG_KEY_CONVERT;
            rootFunctionsNode.Nodes.Add(convertFunctionsNode);

            dateFunctionsNode =
                new TreeNode(resMgr.GetRessource("Common.Info.Functions.Date"));
            dateFunctionsNode.ImageKey = IMG_KEY_DATE;
            dateFunctionsNode.SelectedImageKey = IMG_KEY_DATE;
            rootFunctionsNode.Nodes.Add(dateFunctionsNode);

            mathFunctionsNode =
                new TreeNode(resMgr.GetRessource("Common.Info.Functions.Math"));
            mathFunctionsNode.ImageKey = IMG_KEY_MATH;
            mathFunctionsNode.SelectedImageKey = IMG_KEY_MATH;
            rootFunctionsNode.Nodes.Add(mathFunctionsNode);

            systemFunctionsNode =
                new TreeNode(resMgr.GetRessource("Common.Info.Functions.System"));
            systemFunctionsNode.ImageKey = IMG_KEY_SYSTEM;
            systemFunctionsNode.SelectedImageKey = IMG_KEY_SYSTEM;
            rootFunctionsNode.Nodes.Add(systemFunctionsNode);

            textFunctionsNode =
                new TreeNode(resMgr.GetRessource("Common.Info.Functions.Text"));
            textFunctionsNode.ImageKey = IMG_KEY_TEXT;
            textFunctionsNode.SelectedImageKey = IMG_KEY_TEXT;
            rootFunctionsNode.Nodes.Add(textFunctionsNode);

            propertiesNode =
                new TreeNode(resMgr.GetRessource("Wrappers.Tabs.PublicProperties"));
            propertiesNode.ImageKey = IMG_KEY_PROPERTY;
            propertiesNode.SelectedImageKey = IMG_KEY_PROPERTY;
            // Under Numeric the Properties root is also left out, though FillProperties still
            // fills it.
            if (variableFilterType != PaseoCustomType.Numeric)
            {
                tvVariables.Nodes.Add(propertiesNode);
            }

            tablesNode =
                new TreeNode(resMgr.GetRessource("Common.Info.Tables"));
            tablesNode.ImageKey = IMG_KEY_TABLE;
            tablesNode.SelectedImageKey = IMG_KEY_TABLE;
            tvVariables.Nodes.Add(tablesNode);

            variablesNode =
                new TreeNode(resMgr.GetRessource("Common.Info.Variables"));
            variablesNode.ImageKey = IMG_KEY_VARIABLE;
            variablesNode.SelectedImageKey = IMG_KEY_VARIABLE;
            tvVariables.Nodes.Add(variablesNode);
        }
        /// <summary>
        /// Only a leaf can be picked, and only when the scenario was found; its Name holds the text
        /// to insert. Group nodes and item nodes have children, so Enter, Space, Tab or a
        /// double-click on them does nothing. Closing a modal form does not dispose it, so the caller
        /// can still read SelectedExpression and Cancel.
        /// </summary>
        private void SelectExpression()
        {
            if (this.tvVariables.SelectedNode != null && !error &&
                this.tvVariables.SelectedNode.Nodes.Count == 0)
            {
                // The key is copied before Close so it is still there for the caller, and Cancel
                // reports false for this pick.
                this.selectedExpression = tvVariables.SelectedNode.Name;
                this.cancel = false;
                this.Close();
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns ilVariables; the tree and button go with the
        /// base form's disposal of its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Forwards so the form and the tree share one key map.
        /// </summary>
        private void frmIntelliSense_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            tvVariables_KeyDown(sender, e);
        }
        /// <summary>
        /// Cancel is not touched here, so with nothing picked the caller sees Cancel false and
        /// SelectedExpression null.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void tvVariables_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Escape closes the form and marks the result as cancelled; SelectedExpression
                // keeps whatever it held before.
                case Keys.Escape:
                    cancel = true;
                    this.Close();
                    break;
                case Keys.Tab:
                case Keys.Return:
                case Keys.Space:
                    SelectExpression();
                    break;
                // Every other key, arrows included, is left to the tree's own navigation.
                default:
                    break;
            }
        }
        private void tvVariables_DoubleClick(object sender, EventArgs e)
        {
            // Double-click goes through the same leaf and error checks as the pick keys.
            SelectExpression();
        }
    }
}
