/*
 * Configures a wrapper that runs an ODBC stored procedure and maps its output parameters to public
 * properties. The user picks a data source; loading resolves its name through FormulaComputor,
 * opens a PaseoDatabaseManager and fills the procedure combo. Picking or typing a procedure runs
 * LoadParameters to fill the parameter grid and its backing table. RemoveStoredProcedureProperties
 * and CreateStoredProcedureProperties then rebuild one dynamic property per output-like row. The
 * parameters table is a system table in scenario.Tables, and its ID is stored as text in the
 * StoredProcedureParametersTableId property so SetProperties can find it again. Apply snapshots
 * the table, and Cancel or closing puts that snapshot back.
 */
namespace Mitanor.Wrappers.Design
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Windows.Forms;
    using Mitanor.Controls.CommonForms;
    using Mitanor.MelnoRen.Exceptions;
    using Mitanor.MelnoRen.PaseoComponents;
    using Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database;
    using Mitanor.MelnoRen.PaseoObjects;
    using Mitanor.MelnoRen.ToolBox;
    using PaseoObjects = Mitanor.MelnoRen.PaseoObjects;
    using PaseoExceptionBox = Mitanor.Controls.CommonForms.ExceptionBox;

    public partial class frmODBCStoredProcedureExecute : frmODBCBase
    {
        /// <summary>
        /// Parsed into componentID by the constructor, so it must stay a valid GUID string or
        /// construction throws a FormatException.
        /// </summary>
        public const string WRAPPER_ID = "3186e9df-b32e-4c26-a95a-19b993faf4c2";
        private const string WRAPPER_VERSION = "1.0";
        public const string TREE_NODE_STORED_PROCEDURE = "StoredProcedure";
        
        /// <summary>
        /// Backing table of lvStoredProcedureParameterManager; null until CreateProperties creates
        /// it or SetProperties looks it up in scenario.Tables by storedProcedureParametersTableId.
        /// </summary>
        private PaseoObjects.Table storedProcedureParameters;
        /// <summary>
        /// Assigned from psp.ReturnValue each time LoadParameters receives a non-null procedure.
        /// </summary>
        private PaseoSQLColumn storedProcedureReturnValue;
        /// <summary>
        /// Key of the parameters table in scenario.Tables, used by
        /// RestoreStoredProcedureParametersTable to replace it and by DeleteSpecificResources to
        /// remove it.
        /// </summary>
        private Guid storedProcedureParametersTableId;
        /// <summary>
        /// Object returned by Clone when Apply runs or SetProperties loads the table; DoCancel
        /// makes it the current table again.
        /// </summary>
        private PaseoObjects.Table storedProcedureParametersSaved;
        protected TreeNode tnStoredProcedure;

        public frmODBCStoredProcedureExecute()
        {
            // componentID is set before InitializeComponent; MinimumSize takes the size the form
            // has before InitializeComponent applies its ClientSize.
            this.componentID = new System.Guid(WRAPPER_ID);
            this.MinimumSize = this.Size;
            InitializeComponent();
            tpDatabaseOutputs.TabVisible = true;
            InitializeNavigationTree();
            // Hooked on the inner ComboBox of the data source control, so changing the data source
            // clears the procedure, its parameters and its dynamic properties.
            this.cbxDataSourceNameList.ComboBox.SelectedIndexChanged += new System.EventHandler(this.cbxDataSourceNameList_SelectedIndexChanged);
            this.storedProcedureParameters = null;
            this.storedProcedureReturnValue = null;
            this.storedProcedureParametersTableId = Guid.Empty;
            
            state = TaskState.Created;
        }
        
        #region Gestion de l'interface graphique

        protected override void InitializeNavigationTree()
        {
            base.InitializeNavigationTree();
            
            // Find with searchAllChildren false only searches root nodes, so the stored procedure
            // node is added only when a root node named Configuration exists.
            TreeNode[] tndc = this.tvNavigation.Nodes.Find("Configuration", false);
            if (tndc.Length > 0)            
            {
                tnStoredProcedure = new TreeNode();
                this.tnStoredProcedure.Name = TREE_NODE_STORED_PROCEDURE;
                
                tndc[0].Nodes.Add(tnStoredProcedure);
                // Selects the first child of Configuration, which is the new node only if
                // Configuration had no children before.
                tvNavigation.SelectedNode = tndc[0].Nodes[0];
            }

        }
        
        private void BuildStoredProcedureList(PaseoDataSourceName pdsn)
        {            
            // The list is cleared before the null check, so a null data source leaves it empty.
            cbxStoredProcedureList.Items.Clear();
            cbxStoredProcedureList.Sorted = true;
            if (pdsn != null)
            {
                int connectionTimeOut = 30;
                try
                {
                    // Credentials are resolved against the scenario and written onto pdsn only
                    // when the secured box is checked; otherwise pdsn keeps whatever it carried.
                    if (chkOdbcSecured.Checked)
                    {
                        string login = FormulaComputor.Resolve(uctOdbcLogin.Login, scenario);
                        string password = FormulaComputor.Resolve(uctOdbcLogin.Password, scenario);
                        pdsn.UserID = login;
                        pdsn.Password = password;
                    }
                    string connectTimeout;
                    connectTimeout = FormulaComputor.Resolve(txtOdbcConnectionTimeout.Text, scenario);
                    connectTimeout = connectTimeout.Trim();
                    // Empty, non-numeric or negative text falls back to 30 seconds; e.g. " 45 "
                    // trims to 45, "-5" gives 30, "abc" gives 30, and "0" is kept as 0.
                    if (connectTimeout.Length > 0 && int.TryParse(connectTimeout, out connectionTimeOut))
                    {
                        connectionTimeOut = Convert.ToInt32(connectTimeout);
                        if (connectionTimeOut < 0)
                        {
                            connectionTimeOut = 30;
                        }
                    }
                    else
                    {
                        connectionTimeOut = 30;
                    }

                    PaseoDatabaseManager manager = new PaseoDatabaseManager(pdsn);
                    manager.ConnectionTimeout = connectionTimeOut;
                    // Open, GetStoredProcedureList and Close run in sequence; an exception thrown
                    // between them goes straight to the catch blocks, so Close is not reached on
                    // that path.
                    manager.Open();
                    List<PaseoSQLStoredProcedure> storedProcedures = manager.GetStoredProcedureList();
                    if (storedProcedures != null && storedProcedures.Count > 0)
                    {
                        foreach (PaseoSQLStoredProcedure sp in storedProcedures)
                        {
                            // Each item shows the procedure name and carries the
                            // PaseoSQLStoredProcedure as its value, which the selection handlers
                            // cast back; with Sorted set the list is ordered by that name.
                            cbxStoredProcedureList.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(sp.Name, sp));
                        }
                    }
                    manager.Close();
                }
                catch (PaseoException pex)
                {
                    PaseoExceptionBox.Show(pex);
                }
                catch (Exception ex)
                {
                    // Non-Paseo exceptions are wrapped so both kinds go through the same exception
                    // box.
                    PaseoException pex = new PaseoException(ex);
                    PaseoExceptionBox.Show(pex);
                }
            }
        }
        
        private void LoadParameters(PaseoSQLStoredProcedure psp)
        {            
            // Grid and table are emptied first, so passing null simply clears all parameters.
            lvStoredProcedureParameterManager.RemoveAllRows();
            storedProcedureParameters.ClearAllRows();
            if (psp != null)
            {
                string outputParameterName = string.Empty;
                PaseoObjects.PropertyCollection publicProperties = this.Properties;
                foreach (PaseoSQLColumn parameter in psp.Parameters)
                {
                    if (parameter.Direction == ParameterDirection.Output || parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.ReturnValue)
                    {
                        // Output, InputOutput and ReturnValue parameters get an output property
                        // name of "SP_" plus the parameter name, e.g. Total becomes SP_Total;
                        // input parameters get an empty one. Direction and OdbcType are stored
                        // lowercased and read back case-insensitively by
                        // CreateStoredProcedureProperties.
                        outputParameterName = "SP_" + parameter.Name;
                        lvStoredProcedureParameterManager.AddRow(parameter.Name, parameter.Type, parameter.Direction.ToString().ToLower(), string.Empty, outputParameterName, parameter.OdbcType.ToString().ToLower(), parameter.Size.ToString(), true);
                    }
                    else
                    {
                        outputParameterName = string.Empty;
                        lvStoredProcedureParameterManager.AddRow(parameter.Name, parameter.Type, parameter.Direction.ToString().ToLower(), string.Empty, outputParameterName, parameter.OdbcType.ToString().ToLower(), parameter.Size.ToString(), true);
                    }
                }
                this.storedProcedureReturnValue = psp.ReturnValue;
            }
        }
        
        /// <summary>
        /// Works from the rows of the parameters table rather than from a procedure object, so it
        /// reflects whatever the table holds, including a restored snapshot.
        /// </summary>
        private void CreateStoredProcedureProperties()
        {
            if (this.storedProcedureParameters != null)
            {
                PaseoObjects.PropertyCollection publicProperties = this.Properties;
                try
                {
                    string parameterValueOutputArgumentName;
                    string direction;
                    string datasetType;
                    foreach (PaseoObjects.Row r in this.storedProcedureParameters.Rows)
                    {
                        direction = this.storedProcedureParameters.Columns["ParameterDirection"].Cells[r.Index].CellValue;
                        // Enum.Parse with ignoreCase accepts the lowercased direction text written
                        // by LoadParameters; text that matches no ParameterDirection throws and
                        // lands in the catch below.
                        ParameterDirection paseoParameterDirection = (ParameterDirection)Enum.Parse(typeof(ParameterDirection), direction, true);
                        if (paseoParameterDirection == ParameterDirection.Output || paseoParameterDirection == ParameterDirection.InputOutput || paseoParameterDirection == ParameterDirection.ReturnValue)
                        {
                            parameterValueOutputArgumentName = this.storedProcedureParameters.Columns["ParameterNameOutput"].Cells[r.Index].CellValue;
                            datasetType = this.storedProcedureParameters.Columns["ParameterDatasetType"].Cells[r.Index].CellValue;
                            System.Data.Odbc.OdbcType odbcDatasetType = (System.Data.Odbc.OdbcType)Enum.Parse(typeof(System.Data.Odbc.OdbcType), datasetType, true);
                            PaseoObjects.PaseoCustomType paseoCustomType = OdbcConvertor.ToPaseoCustomType(datasetType);

                            // A property already present under the output name is kept as is, so
                            // duplicate names produce one property; a new one is created as
                            // Dynamic with the type OdbcConvertor derives from the dataset type
                            // text.
                            PaseoObjects.Property parameterValueOutputArgument = publicProperties[parameterValueOutputArgumentName];
                            if (parameterValueOutputArgument == null)
                            {
                                parameterValueOutputArgument = new PaseoObjects.Property(
                                    parameterValueOutputArgumentName, 
                                    string.Empty,
                                    paseoCustomType,
                                    true,
                                    PropertyOptions.Dynamic);
                                publicProperties.Add(parameterValueOutputArgument);
                            }
                        }
                    }
                    // Inside the try, so a parse failure on any row skips PopulatePublicProperties
                    // for the whole table.
                    this.PopulatePublicProperties();
                }
                catch (Exception ex)
                {
                    PaseoExceptionBox.Show(new PaseoException(ex));
                }
            }
        }
                
        private void RemoveStoredProcedureProperties()
        {
            PaseoObjects.PropertyCollection publicProperties = this.Properties;
            // Each caller runs this just before CreateStoredProcedureProperties, so properties
            // built for a previous procedure are dropped before the current table's rows are
            // turned into properties.
            publicProperties.ClearDynamicProperties();
        }

        private void SaveStoredProcedureParametersTable()
        {
            if (this.storedProcedureParameters != null)
            {
                this.storedProcedureParametersSaved = (PaseoObjects.Table)this.storedProcedureParameters.Clone();
            }
        }
        
        private void RestoreStoredProcedureParametersTable()
        {
            // Does nothing until a snapshot exists, i.e. before the first Apply or SetProperties
            // table load.
            if (this.storedProcedureParametersSaved != null)
            {
                this.storedProcedureParameters = this.storedProcedureParametersSaved;
                // The scenario's entry under the same ID is replaced so scenario lookups see the
                // restored table.
                this.scenario.Tables.UpdateByID(storedProcedureParametersTableId, storedProcedureParameters);
            }
        }

        private void DoCancel()
        {
            // The table must be restored before the properties are rebuilt, since
            // CreateStoredProcedureProperties reads its rows.
            RestoreStoredProcedureParametersTable();
            RemoveStoredProcedureProperties();
            CreateStoredProcedureProperties();
        }
        
        #endregion

        #region Commandes du Wrapper

        protected override Mitanor.Wrappers.Runtime.ODBCBaseTask GetExecutionCommand()
        {
            return new Mitanor.Wrappers.Runtime.ODBCStoredProcedureExecuteTask();
        }

        #endregion
        
        #region Gestion du contenu du formulaire

        protected override void InitializeText()
        {
            base.InitializeText();

            // The group box, navigation node and label share one resource key; tnStoredProcedure
            // is dereferenced here, so it must have been created by InitializeNavigationTree.
            gbxStoredProcedure.Text = this.resMgr.GetRessource("Wrappers.SQL.StoredProcedure");
            this.tnStoredProcedure.Text = this.resMgr.GetRessource("Wrappers.SQL.StoredProcedure");
            lblStoredProcedureList.Text = this.resMgr.GetRessource("Wrappers.SQL.StoredProcedure");
            btnLoadStoredProcedureList.Text = this.resMgr.GetRessource("Wrappers.SQL.StoredProcedureLoadList");

            gbxStoredProcedureParameters.Text = this.resMgr.GetRessource("Wrappers.SQL.StoredProcedureParameters");
        }

        public override void ResetToDefault()
        {
            base.ResetToDefault();
        }

        /// <summary>
        /// The table is created, registered and bound only while storedProcedureParameters is null,
        /// so repeated calls reuse it. It relies on this.scenario already being set.
        /// </summary>
        public override void CreateProperties()
        {
            base.CreateProperties();
            PaseoObjects.PropertyCollection publicProperties = this.Properties;
            PaseoObjects.Property publicProperty = null;
            if (this.storedProcedureParameters == null)
            {
                this.storedProcedureParameters = new PaseoObjects.Table();
                this.storedProcedureParameters.SystemTable = true;
                this.storedProcedureParametersTableId = this.storedProcedureParameters.ID;
                // An existing StoredProcedureParametersTableId property is overwritten rather than
                // duplicated, keeping it in step with the new table's ID.
                publicProperty = publicProperties["StoredProcedureParametersTableId"];
                if (publicProperty != null)
                {
                    publicProperty.Value = this.storedProcedureParametersTableId.ToString();
                }
                else
                {
                    publicProperty = new PaseoObjects.Property("StoredProcedureParametersTableId", this.storedProcedureParametersTableId.ToString(), PaseoCustomType.Text, false);
                    publicProperties.Add(publicProperty);
                }
                this.scenario.Tables.Add(this.storedProcedureParameters);
                this.lvStoredProcedureParameterManager.SetDatasTableColumns(this.storedProcedureParameters);
                this.lvStoredProcedureParameterManager.SetDatasTable(this.storedProcedureParameters);
                this.lvStoredProcedureParameterManager.UpdateScenarioCommand(this.scenario);
            }
            // Added only if missing, with empty text, so a stored procedure name already present
            // survives.
            if (!publicProperties.ContainsKey("SqlStoredProcedureName"))
            {
                publicProperty = new PaseoObjects.Property("SqlStoredProcedureName", string.Empty, PaseoCustomType.Text, false);
                publicProperties.Add(publicProperty);
            }
        }
        
        /// <summary>
        /// The Edited property holding lowercase "true", as UpdateProperties writes it, means a
        /// saved configuration: its table and procedure name are reloaded. Any other value creates
        /// fresh properties, and a missing Edited property does neither. InitializeText runs in
        /// every case.
        /// </summary>
        public override void SetProperties(Guid treatmentID, PaseoObjects.Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);
            this.UpdateScenarioCommand(scenario);            
            PaseoObjects.PropertyCollection publicProperties = this.Properties;
            PaseoObjects.Property publicProperty = publicProperties["Edited"];            
            if (publicProperty != null)
            {
                if (publicProperty.Value == bool.TrueString.ToLower())
                {
                    PaseoObjects.Property parameterProperty = null;
                    parameterProperty = publicProperties["StoredProcedureParametersTableId"];
                    if (parameterProperty != null)
                    {
                        try
                        {
                            // A malformed GUID or an unknown table ID throws here and is shown in
                            // the exception box, leaving the previous table binding and snapshot
                            // in place.
                            this.storedProcedureParametersTableId = new Guid(parameterProperty.Value);
                            this.storedProcedureParameters = this.scenario.Tables[storedProcedureParametersTableId];
                            this.lvStoredProcedureParameterManager.SetDatasTable(this.storedProcedureParameters);
                            this.lvStoredProcedureParameterManager.UpdateScenarioCommand(this.scenario);
                            this.SaveStoredProcedureParametersTable();
                        }
                        catch (PaseoException pex)
                        {
                            PaseoExceptionBox.Show(pex);
                        }
                        catch (Exception ex)
                        {
                            PaseoExceptionBox.Show(new PaseoException(ex));
                        }

                    }
                    else
                    {
                        this.storedProcedureParameters = null;
                        this.storedProcedureParametersTableId = Guid.Empty;
                    }
                    parameterProperty = publicProperties["SqlStoredProcedureName"];
                    if (parameterProperty != null)
                    {
                        try
                        {
                            // Setting Text raises cbxStoredProcedureList_TextChanged, which
                            // reloads parameters only when the combo already holds items, so with
                            // an empty list the reloaded table is left untouched.
                            this.cbxStoredProcedureList.Text = parameterProperty.Value;
                        }
                        catch (PaseoException pex)
                        {
                            PaseoExceptionBox.Show(pex);
                        }
                    }
                    // A Done state is kept rather than overwritten by Initialized.
                    if (this.state != TaskState.Done)
                    {
                        state = TaskState.Initialized;
                    }
                }
                else
                {
                    this.CreateProperties();
                }
            }
            this.InitializeText();
        }
        
        /// <summary>
        /// Writes the current procedure text and Edited "true" before calling the base, so the next
        /// SetProperties takes the reload path.
        /// </summary>
        public override void UpdateProperties()
        {
            // Sauvegarde du nom de la procédure stockée courante
            PaseoObjects.PropertyCollection publicProperties = this.Properties;
            PaseoObjects.Property parameterProperty = null;
            parameterProperty = publicProperties["SqlStoredProcedureName"];
            if (parameterProperty != null)
            {
                parameterProperty.Value = this.cbxStoredProcedureList.Text;
            }
            if (publicProperties.ContainsKey("Edited"))
            {
                publicProperties["Edited"].Value = Boolean.TrueString.ToLower();
            }

            base.UpdateProperties();
            this.PopulatePublicProperties(); 
            // As in SetProperties, a Done state is not downgraded to Initialized.
            if (this.state != TaskState.Done)
            {
                state = TaskState.Initialized;
            }
        }

        public override void ShowComponent(bool topMost)
        {
            base.ShowComponent(topMost);
            // The reset runs after the base has shown the component; here ResetToDefault only
            // defers to the base.
            this.ResetToDefault();
        }

        public override void DeleteSpecificResources()
        {
            base.DeleteSpecificResources();
            // Uses the recorded ID, so the parameters table leaves the scenario together with the
            // component.
            this.scenario.Tables.RemoveByID(storedProcedureParametersTableId);
        }
        
        public override void Apply()
        {
            // The snapshot is taken before base.Apply, so a later Cancel or close returns to the
            // applied parameters.
            SaveStoredProcedureParametersTable();
            base.Apply();
        }

        public override void Cancel()
        {
            DoCancel();
            base.Cancel();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing restores the last snapshot just like Cancel, so edits made after the last
            // Apply are discarded on close.
            DoCancel();
            base.OnClosing(e);
        }
        
        #endregion
        
        #region Gestionnaires d'événements
        
        private void cbxDataSourceNameList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Setting Text here also raises the TextChanged handler before the items are cleared;
            // LoadParameters(null) then empties the grid and table, so the rebuild below leaves no
            // output properties.
            cbxStoredProcedureList.Text = string.Empty;
            cbxStoredProcedureList.Items.Clear();
            this.LoadParameters(null);
            this.RemoveStoredProcedureProperties();
            this.CreateStoredProcedureProperties();
        }
        
        private void cbxStoredProcedureList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            PaseoSQLStoredProcedure psp = null;
            if (cbxStoredProcedureList.SelectedItem != null)
            {
                // The item value is the PaseoSQLStoredProcedure stored by
                // BuildStoredProcedureList.
                psp = (PaseoSQLStoredProcedure)cbxStoredProcedureList.SelectedItem.Value;
            }
            this.LoadParameters(psp);
            this.RemoveStoredProcedureProperties();
            this.CreateStoredProcedureProperties();
        }

        private void cbxStoredProcedureList_TextChanged(object sender, System.EventArgs e)
        {
            PaseoSQLStoredProcedure psp = null;
            // Text matching an item uses that item's procedure; other non-empty text builds a
            // PaseoSQLStoredProcedure from the name alone, and empty text leaves psp null, which
            // clears the parameters.
            Janus.Windows.EditControls.UIComboBoxItem uicbi = cbxStoredProcedureList.Items[cbxStoredProcedureList.Text];
            if (uicbi != null)
            {
                psp = (PaseoSQLStoredProcedure)uicbi.Value;
            }
            else if (cbxStoredProcedureList.Text.Length > 0)
            {
                psp = new PaseoSQLStoredProcedure(cbxStoredProcedureList.Text);
            }
            // Nothing is reloaded while the list is empty, so typing a name before loading the
            // list keeps the current parameters.
            if (cbxStoredProcedureList.Items.Count > 0)
            {
                this.LoadParameters(psp);
                this.RemoveStoredProcedureProperties();
                this.CreateStoredProcedureProperties();
            }
        }

        private void frmODBCStoredProcedureExecute_Load(object sender, EventArgs e)
        {
            string serverName = string.Empty;
            try
            {
                // The data source is found by resolved name through PaseoODBCManager, then the
                // TextChanged handler runs once so the stored name selects its loaded procedure.
                serverName = FormulaComputor.Resolve(cbxDataSourceNameList.ComboBox.Text, this.scenario);
                PaseoDataSourceName pdsn = PaseoODBCManager.GetDataSourceName(serverName);
                BuildStoredProcedureList(pdsn);
                cbxStoredProcedureList_TextChanged(this, new EventArgs());
            }
            catch (PaseoException pex)
            {
                PaseoExceptionBox.Show(pex);
            }
            catch (Exception ex)
            {
                PaseoException pex = new PaseoException(ex);
                PaseoExceptionBox.Show(pex);
            }
        }

        private void btnLoadStoredProcedureList_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                PaseoDataSourceName pdsn = null;
                string dataSourceName = FormulaComputor.Resolve(cbxDataSourceNameList.ComboBox.Text, this.scenario);
                // Here the data source is looked up among the combo's own items; a resolved name
                // with no matching item passes null, which leaves the procedure list empty.
                Janus.Windows.EditControls.UIComboBoxItem uicbi = cbxDataSourceNameList.ComboBox.Items[dataSourceName];
                if (uicbi != null)
                {
                    pdsn = (PaseoDataSourceName)uicbi.Value;
                }
                BuildStoredProcedureList(pdsn);
            }
            catch (Exception ex)
            {
                // Errors go to the executionTester text, one line per message, instead of an
                // exception box.
                executionTester.Text += string.Format("{0}{1}", ex.Message, System.Environment.NewLine);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Runs even after a successful load, so the user must pick a procedure again and
                // its parameters start empty.
                cbxStoredProcedureList.Text = string.Empty;
                this.LoadParameters(null);
            }
        }

        #endregion
    }
}
