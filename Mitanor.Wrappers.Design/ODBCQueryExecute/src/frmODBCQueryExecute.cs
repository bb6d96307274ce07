/*
 * Configures an ODBC query step on top of the shared ODBC form: the user picks either a query file
 * path or inline query text, and each choice is stored as a flag plus a value. The constructor
 * builds the controls, adds the Query node under Configuration and registers the two query boxes.
 * SetProperties lets the base load the connection settings, then either reloads the four query
 * properties for an edited step or creates them with defaults. UpdateProperties writes them back,
 * marks the step Edited and then lets the base save its own values. GetExecutionCommand gives the
 * execution test an ODBCQueryExecuteTask.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Mitanor.Controls.CommonForms;
using Mitanor.Controls.ComboBox;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.MelnoRen;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Wrappers.Runtime;

using Janus.Windows.EditControls;
using Janus.Windows.UI.StatusBar;
using Janus.Windows.UI.Tab;
using PropertyCollection = Mitanor.MelnoRen.PaseoObjects.PropertyCollection;

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Design form for the ODBC query task. It offers two radio options, a query file path or
    /// inline query text, each stored as a flag plus a value.
    /// </summary>
    public class frmODBCQueryExecute : frmODBCBase
    {
        #region "Declarations"

        /// <summary>
        /// Wrapper identifier
        /// </summary>
        public const string WRAPPER_ID = "363d37d8-4082-478c-b8da-aa6bbe157b54";

        private const string WRAPPER_VERSION = "1.0";

        /// <summary>
        /// Navigation node identifier
        /// </summary>
        public const    string  TREE_NODE_QUERY = "Query";

        /// <summary>
        /// Navigation node as a page of properties
        /// </summary>
        protected       TreeNode tnQuery;
        
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Page that holds the query group box; InitializeComponent adds it to uiTabWrapper.
		/// </summary>
		private UITabPage tpQuery;
        /// <summary>
        /// Its checked state is saved as SqlUseTextQuery, and CheckEntries validates txtTextQuery
        /// only while it is checked.
        /// </summary>
        private UIRadioButton btnTextQuery;
        /// <summary>
        /// Its checked state is saved as SqlUseFileNameQuery, and CheckEntries validates
        /// txtFileQuery only while it is checked.
        /// </summary>
        private UIRadioButton btnFileQuery;
        /// <summary>
        /// Box for the inline query, with both scroll bars, saved as SqlTextQuery.
        /// </summary>
        private PaseoAdvancedEditBox txtTextQuery;
        /// <summary>
        /// Single-line box for a query file path, with an open-file dialog, saved as
        /// SqlFileNameQuery.
        /// </summary>
        private PaseoAdvancedEditBox txtFileQuery;
        private UIGroupBox gbxQuery;

        #endregion

        #region "Constructors"

        /// <summary>
        /// The ID and minimum size are set before InitializeComponent, and everything that touches
        /// controls or the navigation tree is done after it.
        /// </summary>
        public frmODBCQueryExecute()
		{
            // Parses this class's WRAPPER_ID, which hides the constant in frmODBCBase, so this is
            // the ID the step carries.
            componentID = new Guid(WRAPPER_ID);

            // This captures the size in effect before InitializeComponent sets ClientSize to
            // 732x666.
            this.MinimumSize = this.Size;

            InitializeComponent();

            // Shows the result-table page that frmODBCBase adds to uiTabWrapper.
            tpDatabaseOutputs.TabVisible = true;
            // This must run after InitializeComponent, since tvNavigation and the query controls
            // have to exist.
            InitializeNavigationTree();

            // Both query boxes take part in the shared command handling of the base form.
            RegisterICommandUser(new ICommandUser[] { txtFileQuery, txtTextQuery });
            // The form stays Created until SetProperties or UpdateProperties moves it to
            // Initialized. A state of Done is never overwritten by either method.
            state = TaskState.Created;
        }

        #endregion

        #region "Overrides & Initializers"


        /// <summary>
        /// The base runs first, so its DatabaseOutputs node is added under Configuration before the
        /// Query node.
        /// </summary>
        protected override void InitializeNavigationTree()
        {
            base.InitializeNavigationTree();

            // Only top-level nodes are searched.
            TreeNode[] tnConfiguration = tvNavigation.Nodes.Find("Configuration", false);

            if (tnConfiguration.Length > 0)
            {
                tnQuery = new TreeNode();

                tnQuery.Name = TREE_NODE_QUERY;

                tnConfiguration[0].Nodes.Add(tnQuery);
                // This selects the first child of Configuration, which is tnQuery only if the base
                // tree added no child there before it.
                tvNavigation.SelectedNode = tnConfiguration[0].Nodes[0];
            }
        }

        /// <summary>
        /// Supplies the runtime task type that this form configures.
        /// </summary>
        protected override ODBCBaseTask GetExecutionCommand()
        {
            // A new task object is created for each execution test.
            return new ODBCQueryExecuteTask();
        }

        protected override bool CheckEntries(ref string msg)
        {
            // Messages from the base and from this method accumulate in msg, one line per missing
            // entry. Each failure clears isOk, and nothing sets it back to true.
            bool isOk = base.CheckEntries(ref msg);

            // Only the selected query source is validated, so the other box may be left empty.
            if (btnFileQuery.Checked)
            {
                // The trimmed text is written back into the control, so the saved value is trimmed
                // as well. A box holding only spaces becomes empty and fails the check.
                txtFileQuery.Text = txtFileQuery.Text.Trim();

                if (!txtFileQuery.HasValidSyntax || txtFileQuery.Text == string.Empty)
                {
                    // The quoted name matches the property key, e.g. "<Parameter>
                    // 'SqlFileNameQuery' <IsMissing>" followed by a newline.
                    msg += String.Format("{0} '{1}' {2}{3}", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                                                             "SqlFileNameQuery",
                                                             resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
                    isOk = false;
                }
            }

            // The two checks are independent: if both flags were set, both boxes would be
            // validated and both messages added.
            if (btnTextQuery.Checked)
            {
                txtTextQuery.Text = txtTextQuery.Text.Trim();

                // A query of only spaces is trimmed to empty and reported with 'SqlTextQuery' as
                // the missing parameter.
                if (!txtTextQuery.HasValidSyntax || txtTextQuery.Text == string.Empty)
                {
                    msg += String.Format("{0} '{1}' {2}{3}", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                                                             "SqlTextQuery",
                                                             resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
                    isOk = false;
                }
            }

            return isOk;
        }

        protected override void InitializeText()
        {
            base.InitializeText();

            // The group box and the navigation node share one caption key.
            gbxQuery.Text                     = resMgr.GetRessource("Wrappers.SQL.Query");
            // This requires tnQuery, which exists only if InitializeNavigationTree found a
            // "Configuration" node.
            tnQuery.Text                      = resMgr.GetRessource("Wrappers.SQL.Query");
            btnFileQuery.Text                 = resMgr.GetRessource("Wrappers.SQL.UseFileQuery");
            txtFileQuery.Caption              = resMgr.GetRessource("Wrappers.SQL.FileQuery");
            btnTextQuery.Text                 = resMgr.GetRessource("Wrappers.SQL.UseTextQuery");
            txtTextQuery.Caption              = resMgr.GetRessource("Wrappers.SQL.TextQuery");
        }

        /// <summary>
        /// Only forwards to the base; ShowComponent calls it after the form is shown.
        /// </summary>
        public override void ResetToDefault()
        {
            base.ResetToDefault();
        }

        public override void CreateProperties()
        {
			// The base adds the connection and result-table properties first, so afterwards the
			// collection holds both sets.
			base.CreateProperties();
			
			PropertyCollection properties = Properties;
            Property           prop       = null;

            #region "Default Properties"

            // Each property is added only when absent, so values already stored are kept. The
            // defaults select the text query, matching InitializeDefaultValue.
            if (!properties.ContainsKey("SqlUseFileNameQuery"))
            {
                prop = new Property(
					"SqlUseFileNameQuery", 
					bool.FalseString.ToLower(), 
					PaseoCustomType.Boolean, 
					false
				);

	            properties.Add(prop);
            }

            if (!properties.ContainsKey("SqlFileNameQuery"))
            {
                prop = new Property(
					"SqlFileNameQuery",
					string.Empty, 
					PaseoCustomType.Text, 
					false
				);

	            properties.Add(prop);
            }

            if (!properties.ContainsKey("SqlUseTextQuery"))
            {
                prop = new Property(
					"SqlUseTextQuery", 
					bool.TrueString.ToLower(), 
					PaseoCustomType.Boolean, 
					false
				);

	            properties.Add(prop);
            }

            if (!properties.ContainsKey("SqlTextQuery"))
            {
                prop = new Property(
					"SqlTextQuery",
					string.Empty, 
					PaseoCustomType.Text, 
					false
				);

	            properties.Add(prop);
            }

            #endregion
        }

        /// <summary>
        /// On a new step, base.SetProperties already runs CreateProperties and
        /// InitializeDefaultValue, and both dispatch to this class's overrides before the checks
        /// below.
        /// </summary>
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);

            // Receives the same scenario that was passed in, before any query property is read.
            UpdateScenarioCommand(scenario);

            PropertyCollection properties = Properties;
            Property           prop       = properties["Edited"];

            // If there is no Edited property at all, neither branch runs, the query controls keep
            // what they held, and only the captions are refreshed.
            if (prop != null)
            {
                // Only the exact lowercase string "true" counts as previously saved. Any other
                // value, including "True", resets the form to defaults.
                if (prop.Value == bool.TrueString.ToLower()) // It's not the first time
                {
                    prop = null;

                    // Each property is read in its own try block, so one failed conversion still
                    // lets the other controls load.
                    prop = properties["SqlUseFileNameQuery"];
                    if (prop != null)
                    {
                        try
                        {
                            // Values are read with ToFormula here and written with
                            // ToGuid in UpdateProperties. The two modes must change
                            // together, or stored values will not round-trip.
                            string convValue = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
                            // Convert.ToBoolean accepts "true" or "false" in any case. Any other
                            // text throws FormatException, which the generic catch below wraps in
                            // a PaseoException.
                            btnFileQuery.Checked = Convert.ToBoolean(convValue);
                        }
                        catch (PaseoException ex)
                        {
                            ExceptionBox.Show(ex);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }

                    // For the two text values only PaseoException is caught; any other exception
                    // leaves this method before InitializeText runs.
                    prop = properties["SqlFileNameQuery"];
                    if (prop != null)
                    {
                        try
                        {
                            txtFileQuery.Text = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException ex)
                        {
                            ExceptionBox.Show(ex);
                        }
                    }

                    prop = properties["SqlUseTextQuery"];
                    if (prop != null)
                    {
                        try
                        {
                            string convValue = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
                            // Same parsing as the file flag above: ToFormula first, then
                            // Convert.ToBoolean.
                            btnTextQuery.Checked = Convert.ToBoolean(convValue);
                        }
                        catch (PaseoException ex)
                        {
                            ExceptionBox.Show(ex);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }

                    prop = properties["SqlTextQuery"];
                    if (prop != null)
                    {
                        try
                        {
                            txtTextQuery.Text = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException ex)
                        {
                            ExceptionBox.Show(ex);
                        }
                    }

                    // Reached only on the reload path; the default path leaves state as the
                    // constructor set it.
                    if (state != TaskState.Done)
                        state = TaskState.Initialized;
                }
                else
                {
                    // On the first load, missing properties are created before the controls are
                    // reset to their defaults.
                    CreateProperties();
                    InitializeDefaultValue();
                }
            }

            // Captions are applied on both the reload and default paths.
            InitializeText();
        }

        /// <summary>
        /// Each write is guarded by a null check on the looked-up property, unlike the base
        /// UpdateProperties, which indexes its keys directly.
        /// </summary>
        public override void UpdateProperties()
        {
            PropertyCollection properties = Properties;
            Property           prop       = null;
            
            prop = properties["SqlUseFileNameQuery"];
            // bool.ToString().ToLower() yields "true" or "false", the same form as the defaults in
            // CreateProperties.
            if (prop != null)
                prop.Value          = FormulaConvertor.ConvertTo(btnFileQuery.Checked.ToString().ToLower(), scenario, ConvertMode.ToGuid);

            prop = properties["SqlFileNameQuery"];
            if (prop != null)
                prop.Value          = FormulaConvertor.ConvertTo(txtFileQuery.Text, scenario, ConvertMode.ToGuid);

            prop = properties["SqlUseTextQuery"];
            if (prop != null)
    	        prop.Value          = FormulaConvertor.ConvertTo(btnTextQuery.Checked.ToString().ToLower(), scenario, ConvertMode.ToGuid);

            prop = properties["SqlTextQuery"];
            if (prop != null)
                prop.Value          = FormulaConvertor.ConvertTo(txtTextQuery.Text, scenario, ConvertMode.ToGuid);

            // Marking the task as edited makes the next SetProperties reload the stored values
            // instead of the defaults.
            if (properties.ContainsKey("Edited"))
            {
                properties["Edited"].Value = bool.TrueString.ToLower();
            }

            // The base update runs after this form's values are written, followed by public
            // property population.
            base.UpdateProperties();
            // PopulatePublicProperties is called explicitly on the base class, after
            // base.UpdateProperties has stored the ODBC values.
            base.PopulatePublicProperties();

            // A step already marked Done keeps that state; otherwise saving marks it Initialized.
            if (state != TaskState.Done)
                state = TaskState.Initialized;
        }

        /// <summary>
        /// Show the wrapper
        /// </summary>
        /// <param name="topMost"></param>
        public override void ShowComponent(bool topMost)
        {
            // ResetToDefault here only passes through frmODBCBase to frmNewWrapperTaskBase, so its
            // effect is decided there.
            base.ShowComponent(topMost);
            ResetToDefault();
        }

        
        #endregion

        #region "DefaultValues Methods"

        /// <summary>
        /// Initializes the default values used for this wrapper
        /// </summary>
        protected override void InitializeDefaultValue()
        {
            // The base clears the connection fields, unchecks both of its checkboxes and calls
            // UpdateControls before the query defaults below are set.
            base.InitializeDefaultValue();
            btnFileQuery.Checked      = false;
            btnTextQuery.Checked      = true;
            txtFileQuery.Text         = string.Empty;
            txtTextQuery.Text         = string.Empty;
        }

        #endregion

        #region "Dispose"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes this class's own container; frmODBCBase.Dispose then handles its own
            // container and the rest of the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

		/// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            this.tpQuery = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxQuery = new Janus.Windows.EditControls.UIGroupBox();
            this.txtFileQuery = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtTextQuery = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.btnFileQuery = new Janus.Windows.EditControls.UIRadioButton();
            this.btnTextQuery = new Janus.Windows.EditControls.UIRadioButton();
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
            this.tpQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxQuery)).BeginInit();
            this.gbxQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxDataSourceNameList
            // 
            this.cbxDataSourceNameList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbxDataSourceNameList.BackColor = System.Drawing.Color.Transparent;
            this.cbxDataSourceNameList.Caption = "Source de données";
            this.cbxDataSourceNameList.CaptionWidth = 150;
            this.cbxDataSourceNameList.CommonDialogTitleRessourceKey = null;
            this.cbxDataSourceNameList.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.cbxDataSourceNameList.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.cbxDataSourceNameList.InitialDirectory = null;
            this.cbxDataSourceNameList.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxDataSourceNameList.Location = new System.Drawing.Point(15, 20);
            this.cbxDataSourceNameList.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxDataSourceNameList.Name = "cbxDataSourceNameList";
            this.cbxDataSourceNameList.ShowEllipsisButton = false;
            this.cbxDataSourceNameList.Size = new System.Drawing.Size(415, 21);
            this.cbxDataSourceNameList.TabIndex = 0;
            // 
            // chkOdbcSecured
            // 
            this.chkOdbcSecured.Text = "Sécurisé";
            // 
            // txtOdbcConnectionTimeout
            // 
            this.txtOdbcConnectionTimeout.Caption = "Timeout";
            // 
            // txtResultTableName
            // 
            this.txtResultTableName.Caption = "Nom de la table résultat";
            // 
            // chkUseResultTable
            // 
            this.chkUseResultTable.Text = "Utiliser une table résultat";
            // 
            // tpDatabaseOutputs
            // 
            this.tpDatabaseOutputs.TabVisible = true;
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.Controls.Add(this.tpQuery);
            this.uiTabWrapper.ShowTabs = true;
            this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpQuery});
            this.uiTabWrapper.Controls.SetChildIndex(this.tpDatabaseOutputs, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpQuery, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpPublicProperties, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpSettings, 0);
            // 
            // tpSettings
            // 
            this.tpSettings.Location = new System.Drawing.Point(1, 22);
            this.tpSettings.Size = new System.Drawing.Size(522, 317);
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
            // 
            // uiPanelGroupManagers
            // 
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
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(526, 376), true);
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
            // tpQuery
            // 
            this.tpQuery.Controls.Add(this.gbxQuery);
            this.tpQuery.Key = "tpQuery";
            this.tpQuery.Location = new System.Drawing.Point(1, 22);
            this.tpQuery.Name = "tpQuery";
            this.tpQuery.Size = new System.Drawing.Size(522, 317);
            this.tpQuery.TabIndex = 6;
            this.tpQuery.Text = "<Query>";
            // 
            // gbxQuery
            // 
            this.gbxQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxQuery.BackColor = System.Drawing.Color.Transparent;
            this.gbxQuery.Controls.Add(this.txtFileQuery);
            this.gbxQuery.Controls.Add(this.txtTextQuery);
            this.gbxQuery.Controls.Add(this.btnFileQuery);
            this.gbxQuery.Controls.Add(this.btnTextQuery);
            this.gbxQuery.Location = new System.Drawing.Point(3, 3);
            this.gbxQuery.Name = "gbxQuery";
            this.gbxQuery.Size = new System.Drawing.Size(516, 309);
            this.gbxQuery.TabIndex = 4;
            this.gbxQuery.Text = "<Query>";
            this.gbxQuery.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // txtFileQuery
            // 
            this.txtFileQuery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileQuery.BackColor = System.Drawing.Color.Transparent;
            this.txtFileQuery.CommonDialogTitleRessourceKey = null;
            this.txtFileQuery.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtFileQuery.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtFileQuery.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtFileQuery.InitialDirectory = null;
            this.txtFileQuery.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtFileQuery.Location = new System.Drawing.Point(23, 50);
            this.txtFileQuery.MaxLength = 32767;
            this.txtFileQuery.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtFileQuery.MultiLine = false;
            this.txtFileQuery.Name = "txtFileQuery";
            this.txtFileQuery.PasswordChar = '\0';
            this.txtFileQuery.SelectedText = "";
            this.txtFileQuery.SelectionLength = 0;
            this.txtFileQuery.SelectionStart = 0;
            this.txtFileQuery.Size = new System.Drawing.Size(480, 40);
            this.txtFileQuery.TabIndex = 2;
            // 
            // txtTextQuery
            // 
            this.txtTextQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTextQuery.BackColor = System.Drawing.Color.Transparent;
            this.txtTextQuery.CommonDialogTitleRessourceKey = null;
            this.txtTextQuery.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtTextQuery.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtTextQuery.EditBoxForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTextQuery.InitialDirectory = null;
            this.txtTextQuery.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtTextQuery.Location = new System.Drawing.Point(24, 118);
            this.txtTextQuery.MaxLength = 32767;
            this.txtTextQuery.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtTextQuery.Name = "txtTextQuery";
            this.txtTextQuery.PasswordChar = '\0';
            this.txtTextQuery.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTextQuery.SelectedText = "";
            this.txtTextQuery.SelectionLength = 0;
            this.txtTextQuery.SelectionStart = 0;
            this.txtTextQuery.ShowEllipsisButton = false;
            this.txtTextQuery.Size = new System.Drawing.Size(463, 129);
            this.txtTextQuery.TabIndex = 3;
            // 
            // btnFileQuery
            // 
            this.btnFileQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnFileQuery.Location = new System.Drawing.Point(8, 21);
            this.btnFileQuery.Name = "btnFileQuery";
            this.btnFileQuery.Size = new System.Drawing.Size(280, 23);
            this.btnFileQuery.TabIndex = 0;
            this.btnFileQuery.Text = "<File Query>";
            this.btnFileQuery.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // btnTextQuery
            // 
            this.btnTextQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnTextQuery.Location = new System.Drawing.Point(9, 89);
            this.btnTextQuery.Name = "btnTextQuery";
            this.btnTextQuery.Size = new System.Drawing.Size(280, 23);
            this.btnTextQuery.TabIndex = 1;
            this.btnTextQuery.Text = "<Text Query>";
            this.btnTextQuery.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // frmODBCQueryExecute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmODBCQueryExecute";
            this.Text = "frmODBCQueryExecute";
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
            this.tpQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxQuery)).EndInit();
            this.gbxQuery.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		#endregion

        #endregion


	}
}
