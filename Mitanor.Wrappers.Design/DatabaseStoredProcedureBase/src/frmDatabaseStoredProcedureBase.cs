/*
 * Backs a designer form for wrappers that call a database stored procedure: it fetches a procedure
 * list from a server, lets the user pick or type one, and fills a parameter grid bound to a table
 * kept in the scenario. Connection fields are resolved through FormulaComputor.Resolve before the
 * overridable GetStoredProcedureList is called. Choosing a procedure runs LoadParameters, which
 * passes each DbParameter to the abstract AddRow and then rebuilds the dynamic properties.
 * CreateProperties creates and registers the parameter table, SetProperties finds it again by the
 * id saved in a property and keeps a clone that DoCancel restores, and UpdateProperties writes the
 * name and schema back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Wrappers.Design.Properties;
using Mitanor.Wrappers.Runtime;
using PropertyCollection = Mitanor.MelnoRen.PaseoObjects.PropertyCollection;

namespace Mitanor.Wrappers.Design
{
    public abstract partial class frmDatabaseStoredProcedureBase : frmDatabaseBase
    {
        #region Constructor and member declaration

        /// <summary>
        /// Parsed into componentID by the constructor.
        /// </summary>
        public const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";
        private const string WRAPPER_VERSION = "1.0";
        /// <summary>
        /// Name given to the stored-procedure node that InitializeNavigationTree adds under the
        /// "Configuration" node.
        /// </summary>
        public const string TREE_NODE_STORED_PROCEDURE = "StoredProcedure";

        /// <summary>
        /// Stays null if no top-level "Configuration" node exists; InitializeText sets its Text
        /// without a null check.
        /// </summary>
        protected TreeNode tnStoredProcedure;

        /// <summary>
        /// Scenario table behind the parameter grid, created in CreateProperties or looked up in
        /// SetProperties; LoadParameters clears its rows, so it must be non-null by then.
        /// </summary>
        protected Table storedProcedureParameters;
        /// <summary>
        /// Set from sp.ReturnValue in LoadParameters; left unchanged when LoadParameters gets null.
        /// </summary>
        protected object storedProcedureReturnValue;
        /// <summary>
        /// Saved as text in the "StoredProcedureParametersTableId" property and used to find,
        /// replace and remove the table in scenario.Tables.
        /// </summary>
        protected Guid storedProcedureParametersTableId;

        /// <summary>
        /// Clone taken in SetProperties; DoCancel puts it back as the live table.
        /// </summary>
        protected Table storedProcedureParametersSaved;

        #endregion

        #region Constructor

        public frmDatabaseStoredProcedureBase()
        {
            componentID = new Guid(frmDatabaseStoredProcedureBase.WRAPPER_ID);
            MinimumSize = Size;

            tnStoredProcedure = null;

            // Builds the stored-procedure tab and its controls; the navigation node is added
            // afterwards.
            InitializeComponent();
            InitializeNavigationTree();

            ShowRulesNode = false;
            ShowOutputsNode = false;

            storedProcedureParameters = null;
            storedProcedureReturnValue = null;
            storedProcedureParametersTableId = Guid.Empty;

            // Starts at Created; SetProperties and UpdateProperties move it to Initialized unless
            // it is already Done.
            state = TaskState.Created;
        }
        #endregion

        #region Navigation tree
        /// <summary>
        /// Initialize navigation tree
        /// </summary>
        protected override void InitializeNavigationTree()
        {
            base.InitializeNavigationTree();

            // Non-recursive search (false), so only a top-level "Configuration" node matches.
            TreeNode[] tns = tvNavigation.Nodes.Find("Configuration", false);
            if (tns.Length > 0)
            {
                tnStoredProcedure = new TreeNode();
                tnStoredProcedure.Name = TREE_NODE_STORED_PROCEDURE;
                tns[0].Nodes.Add(tnStoredProcedure);

                // Selects the first child of Configuration, which is the new node only if
                // Configuration had no children before.
                tvNavigation.SelectedNode = tns[0].Nodes[0];
            }
        }
        #endregion

        #region Stored Procedures
        /// <summary>
        /// Returns an empty list here, so the combo stays empty and TextChanged never loads
        /// parameters unless a derived form overrides this to query the server.
        /// </summary>
        protected virtual List<DatabaseStoredProcedure> GetStoredProcedureList(string databaseServerName, string databaseServerPort, string databaseUserId, string databasePassword, string defaultDatabaseName)
        {
            return new List<DatabaseStoredProcedure>();
        }


        private void BuildStoredProcedureList()
        {
            // Cleared before fetching, so a failed fetch leaves the list empty.
            cbxStoredProcedureList.Items.Clear();
            cbxStoredProcedureList.Sorted = true;

            try
            {
                // Each connection field goes through FormulaComputor.Resolve against the scenario
                // before it is passed on.
                String databaseServerName = FormulaComputor.Resolve(cbxDatabaseServerName.ComboBox.Text, scenario);
                String databaseServerPort = FormulaComputor.Resolve(txtDatabaseServerPort.Text, scenario);
                String databaseUserId = FormulaComputor.Resolve(uctDatabaseUser.Login, scenario);
                String databasePassword = FormulaComputor.Resolve(uctDatabaseUser.Password, scenario);
                String defaultDatabaseName = FormulaComputor.Resolve(txtDefaultDatabaseName.Text, scenario);
                List<DatabaseStoredProcedure> storedProcedureList = GetStoredProcedureList(databaseServerName, databaseServerPort,
                                                                                           databaseUserId, databasePassword,
                                                                                           defaultDatabaseName);
                if (storedProcedureList != null && storedProcedureList.Count > 0)
                {
                    foreach (DatabaseStoredProcedure sp in storedProcedureList)
                    {
                        // Item text is sp.Name and the item value is the DatabaseStoredProcedure,
                        // which the combo handlers cast back.
                        cbxStoredProcedureList.Items.Add(new UIComboBoxItem(sp.Name, sp));
                    }
                }
            }
            catch (PaseoException ex)
            {
                // Errors are shown here and not rethrown, so btnLoadStoredProcedureList_Click's
                // own catch does not see them.
                Mitanor.Controls.CommonForms.ExceptionBox.Show(ex);
            }
            catch (Exception ex)
            {
                // Non-Paseo exceptions are wrapped in a PaseoException so ExceptionBox gets one
                // type.
                Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(ex));
            }
        }

        protected virtual string GetOutputName(string name)
        {
            return "SP_" + name;
        }

        private void LoadParameters(DatabaseStoredProcedure sp)
        {
            // Grid rows and table rows are both cleared even when sp is null, so
            // LoadParameters(null) empties the parameter list.
            lvStoredProcedureParameterManager.RemoveAllRows();
            storedProcedureParameters.ClearAllRows();
            if (sp != null)
            {
                string outputName = string.Empty;
                PropertyCollection properties = this.Properties;
                foreach (DbParameter dbp in sp.ParametersCollection)
                {
                    // Output, InputOutput and ReturnValue parameters get an output name; Input
                    // parameters get an empty one.
                    if (dbp.Direction == ParameterDirection.Output || dbp.Direction == ParameterDirection.InputOutput || dbp.Direction == ParameterDirection.ReturnValue)
                    {
                        outputName = GetOutputName(dbp.ParameterName);
                    }
                    else
                    {
                        outputName = string.Empty;
                    }
                    AddRow(lvStoredProcedureParameterManager, dbp, outputName);
                }

                storedProcedureReturnValue = sp.ReturnValue;
            }
        }

        /// <summary>
        /// Derived forms add one grid row per parameter, with outputName empty for input
        /// parameters.
        /// </summary>
        protected abstract void AddRow(PaseoStoredProcedureParametersManager pspm, DbParameter parameter, string outputName);

        /// <summary>
        /// Empty here; the combo handlers and DoCancel call it right after
        /// RemoveStoredProcedureProperties to rebuild the procedure's properties.
        /// </summary>
        protected virtual void CreateStoredProcedureProperties()
        {
        }

        private void RemoveStoredProcedureProperties()
        {
            PropertyCollection properties = Properties;
            // Clears every dynamic property in the collection, not only those made for the
            // procedure.
            properties.ClearDynamicProperties();
        }

        private void SaveStoredProcedureParametersTable()
        {
            if (storedProcedureParameters != null)
            {
                // Cloned so that later edits to the live table do not change the snapshot.
                storedProcedureParametersSaved = (Table)storedProcedureParameters.Clone();
            }
        }

        private void RestoreStoredProcedureParametersTable()
        {
            if (storedProcedureParametersSaved != null)
            {
                // The saved instance itself becomes the live table and replaces the scenario entry
                // with the same id.
                storedProcedureParameters = storedProcedureParametersSaved;
                scenario.Tables.UpdateByID(storedProcedureParametersTableId, storedProcedureParameters);
            }
        }
        #endregion

        #region Differential management
        private void DoCancel()
        {
            // The table is restored first, then the dynamic properties are removed and rebuilt.
            RestoreStoredProcedureParametersTable();
            RemoveStoredProcedureProperties();
            CreateStoredProcedureProperties();
        }
        #endregion

        #region Abstract methods

        protected override DatabaseBaseTask GetTask()
        {
            return new DatabaseStoredProcedureBaseTask();
        }

        #endregion

        #region Protected methods

        protected override void InitializeText()
        {
            base.InitializeText();

            gbxStoredProcedure.Text = resMgr.GetRessource("Wrappers.SQL.StoredProcedure");
            tnStoredProcedure.Text = resMgr.GetRessource("Wrappers.SQL.StoredProcedure");
            btnLoadStoredProcedureList.Text = resMgr.GetRessource("Wrappers.SQL.StoredProcedureLoadList");
            gbxStoredProcedureParameters.Text = resMgr.GetRessource("Wrappers.SQL.StoredProcedureParameters");
        }

        #endregion

        #region Public methods
                
        public override void ResetToDefault()
        {
            base.ResetToDefault();
        }

        public override void CreateProperties()
        {
            base.CreateProperties();

            PropertyCollection properties = Properties;
            Property property = null;
            // The cast to object makes this a reference null test, bypassing any == operator that
            // Table may overload.
            if ((object)storedProcedureParameters == null)
            {
                storedProcedureParameters = new Table();
                storedProcedureParameters.SystemTable = true;
                storedProcedureParametersTableId = storedProcedureParameters.ID;

                // Updates an existing id property so it is not added twice.
                property = properties["StoredProcedureParametersTableId"];
                if (property != null)
                {
                    property.Value = storedProcedureParametersTableId.ToString();
                }
                else
                {
                    property = new Property("StoredProcedureParametersTableId", storedProcedureParametersTableId.ToString(), PaseoCustomType.Text, false);
                    properties.Add(property);
                }

                // The table is registered in the scenario, then the grid gets its columns and
                // data.
                scenario.Tables.Add(storedProcedureParameters);
                lvStoredProcedureParameterManager.SetDatasTableColumns(storedProcedureParameters);
                lvStoredProcedureParameterManager.SetDatasTable(storedProcedureParameters);
                lvStoredProcedureParameterManager.UpdateScenarioCommand(scenario);
            }

            // Name and schema properties are added only when missing, so values loaded earlier are
            // kept.
            if (!properties.ContainsKey("SqlStoredProcedureName"))
            {
                property = new Property("SqlStoredProcedureName", string.Empty, PaseoCustomType.Text, false);
                properties.Add(property);
            }

            if (!properties.ContainsKey("SqlStoredProcedureSchema"))
            {
                property = new Property("SqlStoredProcedureSchema", string.Empty, PaseoCustomType.Text, false);
                properties.Add(property);
            }
        }

        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);

            UpdateScenarioCommand(scenario);

            PropertyCollection properties = Properties;
            Property edited = properties["Edited"];
            // Only a component already edited is restored; "true" in lower case is the value
            // UpdateProperties writes.
            if (edited != null && edited.Value == bool.TrueString.ToLower())
            {
                Property property = null;
                property = properties["SqlStoredProcedureName"];
                if (property != null)
                {
                    try
                    {
                        // Setting Text raises TextChanged, which reloads parameters when the list
                        // has items.
                        cbxStoredProcedureList.Text = property.Value;
                    }
                    catch (PaseoException pex)
                    {
                        Mitanor.Controls.CommonForms.ExceptionBox.Show(pex);
                    }
                }
                property = properties["StoredProcedureParametersTableId"];
                if (property != null)
                {
                    try
                    {
                        // A value that is not a valid Guid makes the constructor throw, and the
                        // generic handler below shows it.
                        storedProcedureParametersTableId = new Guid(property.Value);
                        storedProcedureParameters = this.scenario.Tables[storedProcedureParametersTableId];
                        lvStoredProcedureParameterManager.SetDatasTable(storedProcedureParameters);
                        lvStoredProcedureParameterManager.UpdateScenarioCommand(this.scenario);

                        // Snapshot taken after binding, so cancelling returns the table to its
                        // state when the form was set up.
                        SaveStoredProcedureParametersTable();
                    }
                    catch (PaseoException pex)
                    {
                        Mitanor.Controls.CommonForms.ExceptionBox.Show(pex);
                    }
                    catch (Exception ex)
                    {
                        Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(ex));
                    }
                }
                else
                {
                    // Without an id property the form keeps no parameter table reference.
                    storedProcedureParameters = null;
                    storedProcedureParametersTableId = Guid.Empty;
                }
                // A Done state takes precedence and is not overwritten by Initialized.
                if (state != TaskState.Done)
                {
                    state = TaskState.Initialized;
                }

            }
            // Texts are refreshed whether or not the component was edited.
            InitializeText();
        }

        public override void UpdateProperties()
        {
            PropertyCollection properties = Properties;
            Property property = null;
            property = properties["SqlStoredProcedureName"];
            if (property != null)
            {
                // The name comes from the combo text, so a typed name not in the list is saved as
                // it is.
                property.Value = cbxStoredProcedureList.Text;
            }

            property = properties["SqlStoredProcedureSchema"];
            if (property != null)
            {
                // Schema is only known from a selected list item; a typed name saves an empty
                // schema.
                if (cbxStoredProcedureList.SelectedItem != null && cbxStoredProcedureList.SelectedItem.Value != null)
                {
                    DatabaseStoredProcedure sp = (DatabaseStoredProcedure)cbxStoredProcedureList.SelectedItem.Value;
                    property.Value = sp.Schema;
                }
                else
                {
                    property.Value = string.Empty;
                }
            }

            if (properties.ContainsKey("Edited"))
            {
                // Marks the component as edited so the next SetProperties restores name and table.
                properties["Edited"].Value = bool.TrueString.ToLower();
            }


            base.UpdateProperties();
            PopulatePublicProperties();
            if (state != TaskState.Done)
            {
                state = TaskState.Initialized;
            }
        }

        public override void ShowComponent(bool topMost)
        {
            base.ShowComponent(topMost);
            // Values are reset to their defaults right after the base shows the component.
            ResetToDefault();
        }

        protected override void InitializeDefaultValue()
        {
            base.InitializeDefaultValue();
        }

        public override void DeleteSpecificResources()
        {
            base.DeleteSpecificResources();
            // Removes this form's parameter table from the scenario by its id.
            scenario.Tables.RemoveByID(storedProcedureParametersTableId);
        }

        #endregion

        private void frmDatabaseStoredProcedureBase_Load(object sender, EventArgs e)
        {
            try
            {
                // The list is fetched only when a name is already present, such as one restored by
                // SetProperties; TextChanged then matches that name against the list.
                if (cbxStoredProcedureList.Text.Trim().Length > 0)
                {
                    BuildStoredProcedureList();
                }
                cbxStoredProcedureList_TextChanged(this, new EventArgs());
            }
            catch (PaseoException pex)
            {
                Mitanor.Controls.CommonForms.ExceptionBox.Show(pex);
            }
            catch (Exception ex)
            {
                Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(ex));
            }
        }

        private void btnLoadStoredProcedureList_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                BuildStoredProcedureList();
            }
            catch (Exception ex)
            {
                // Only exceptions escaping BuildStoredProcedureList arrive here, and they are
                // appended to the execution tester text.
                executionTester.Text += ex.Message + Environment.NewLine;
            }
            finally
            {
                Cursor = Cursors.Default;
                // After every load, successful or not, the name and parameters are cleared, so the
                // user must pick again; clearing Text also raises TextChanged.
                cbxStoredProcedureList.Text = string.Empty;
                LoadParameters(null);
            }
        }

        private void cbxStoredProcedureList_SelectedIndexChanged(object sender, EventArgs e)
        {
            DatabaseStoredProcedure sp = null;

            if (cbxStoredProcedureList.SelectedItem != null)
            {
                // Item values are the DatabaseStoredProcedure objects added in
                // BuildStoredProcedureList.
                sp = (DatabaseStoredProcedure)cbxStoredProcedureList.SelectedItem.Value;
            }

            LoadParameters(sp);
            RemoveStoredProcedureProperties();
            CreateStoredProcedureProperties();
        }

        private void cbxStoredProcedureList_TextChanged(object sender, EventArgs e)
        {
            DatabaseStoredProcedure sp = null;
            // Items are looked up by exact text, so a typed name matching a listed procedure gets
            // its full object.
            UIComboBoxItem item = cbxStoredProcedureList.Items[cbxStoredProcedureList.Text];
            if (item != null)
            {
                sp = (DatabaseStoredProcedure)item.Value;
            }
            else if (cbxStoredProcedureList.Text.Length > 0)
            {
                // Text not in the list makes a procedure object from the name alone.
                sp = new DatabaseStoredProcedure(cbxStoredProcedureList.Text);
            }

            // Example: before Load is clicked Items.Count is 0, so typing a name leaves parameters
            // and properties untouched.
            if (cbxStoredProcedureList.Items.Count > 0)
            {
                LoadParameters(sp);
                RemoveStoredProcedureProperties();
                CreateStoredProcedureProperties();
            }
        }
    }
}
