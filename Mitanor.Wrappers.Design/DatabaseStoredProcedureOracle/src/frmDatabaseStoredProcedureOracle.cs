/*
 * Design-time form for a wrapper that calls an Oracle stored procedure: it lists the connected
 * user's procedures, derives their parameters and publishes output parameters as read-only
 * properties. GetStoredProcedureList opens one connection, either from a scenario-resolved
 * connection string or from server, port and credentials, then reads USER_PROCEDURES and calls
 * LoadParameters for each procedure it keeps. CreateStoredProcedureProperties reads the parameter
 * grid and adds a property for each row whose direction is Output, InputOutput or ReturnValue. The
 * shared state field starts at Created and becomes Initialized in SetProperties and
 * UpdateProperties, but a Done state is left as it is.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml.XPath;
using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Wrappers.Runtime;
using System.Data.Common;
using PropertyCollection = Mitanor.MelnoRen.PaseoObjects.PropertyCollection;

namespace Mitanor.Wrappers.Design
{
    public partial class frmDatabaseStoredProcedureOracle : frmDatabaseStoredProcedureBase
    {
        #region Constructor

        /// <summary>
        /// Parsed into componentID by the constructor, so it must stay a valid GUID string.
        /// </summary>
        public const string WRAPPER_ID = "e3e83f30-aa2a-499d-9609-84c69ef09e21";
        private const string WRAPPER_VERSION = "1.0";

        public frmDatabaseStoredProcedureOracle()
        {
            componentID = new Guid(WRAPPER_ID);
            // The minimum size is taken before InitializeComponent runs, so it is the size the
            // form has at that point.
            this.MinimumSize = this.Size;            
            InitializeComponent();
            ShowRulesNode = false;
            ShowOutputsNode = false;                      
            state = TaskState.Created;            
        }
        #endregion  

        #region inherit member
        protected override void AddRow(PaseoStoredProcedureParametersManager pspm, DbParameter parameter, string outputName)
        {                       
            // Only Oracle parameters become rows; any other DbParameter, or null, is skipped
            // without notice.
            if (parameter != null && parameter is System.Data.OracleClient.OracleParameter)
            {
                System.Data.OracleClient.OracleParameter oracleParam = (System.Data.OracleClient.OracleParameter)parameter;
                // Type, direction and DbType are written as lowercased enum names; for example, a
                // ParameterDirection.InputOutput parameter is stored as "inputoutput", and its
                // Size is stored as text, such as "4000".
                pspm.AddRow(oracleParam.ParameterName, oracleParam.OracleType.ToString().ToLower(), oracleParam.Direction.ToString().ToLower(), string.Empty, outputName, oracleParam.DbType.ToString().ToLower(), parameter.Size.ToString(), true);
            }
        }

        /// <summary>
        /// Fills sp.ParametersCollection with the parameters Oracle reports for the procedure. It
        /// needs an open connection.
        /// </summary>
        private void LoadParameters(OracleStoredProcedure sp, System.Data.OracleClient.OracleConnection connection)
        {
            try
            {
                string spName = null;
                // Packaged procedures must be called by their qualified name; for example, package
                // "PKG" and procedure "P1" give "PKG.P1".
                if (sp.PackageName.Length > 0)
                {                    
                    spName = string.Format("{0}.{1}", sp.PackageName, sp.Name);
                }
                else
                {
                    spName = sp.Name;
                }

                System.Data.OracleClient.OracleCommand cmd = new System.Data.OracleClient.OracleCommand(spName, connection);                                
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = spName;                
                // DeriveParameters asks the server for the procedure's signature and fills
                // cmd.Parameters with one parameter for each argument.
                System.Data.OracleClient.OracleCommandBuilder.DeriveParameters(cmd);
                foreach (System.Data.OracleClient.OracleParameter param in cmd.Parameters)
                {
                    sp.ParametersCollection.Add(param);
                }
            }
            catch (System.Exception)
            {
                // On any failure the procedure stays in the caller's list with no parameters or
                // only some of them, and no message is shown.
                return;
            }
        }
        
        /// <summary>
        /// Returns whatever was collected before an error, so an empty or partial list is possible
        /// after the error box has been shown.
        /// </summary>
        protected override List<DatabaseStoredProcedure> GetStoredProcedureList(string databaseServerName, string databaseServerPort, string databaseUserId, string databasePassword, string defaultDatabaseName)
        {
            List<DatabaseStoredProcedure> storedProcedureList = new List<DatabaseStoredProcedure>();

            System.Data.OracleClient.OracleConnection oracleConnection = null;
            try
            {
                if (rdbUseConnectionString.Checked)
                {
                    // The connection string may contain formulas, which are resolved against the
                    // current scenario before use.
                    string connectionString = FormulaComputor.Resolve(this.txtConnectionString.Text, base.scenario);                    
                    oracleConnection = new System.Data.OracleClient.OracleConnection(connectionString);             
                }
                else
                {
                    string connection = string.Empty;

                    Property authenticationMode = this.Properties["AuthenticationMode"];                    
                    // The property value is resolved against the scenario and parsed without
                    // regard to case; an unknown mode makes Enum.Parse throw, and the outer catch
                    // shows that error.
                    string authenticationModeValue = FormulaComputor.Resolve(authenticationMode.Value, this.scenario);                    
                    DatabaseBaseTask.AuthenticationMode authenticationModeEnum = (DatabaseBaseTask.AuthenticationMode)Enum.Parse(typeof(DatabaseBaseTask.AuthenticationMode), authenticationModeValue, true);                    

                    if (authenticationModeEnum == DatabaseBaseTask.AuthenticationMode.WindowsAuthentication)
                    {
                        // The port is appended to the data source only when a port is given. For
                        // example, server "db1" with port "1521" gives "Data Source=db1:1521;Integrated
                        // Security=true;".
                        connection = string.Format("Data Source={0}{1};Integrated Security=true;",
                                                            databaseServerName,
                                                            (databaseServerPort.Length > 0 ? string.Format(":{0}", databaseServerPort) : string.Empty 
                                                            )
                                                        );
                    }
                    else
                    {
                        // User ID and password are quoted and any inner double quotes are doubled;
                        // for example, the password ab"c becomes "ab""c" inside the connection
                        // string.
                        connection = string.Format("Data Source={0}{1};User ID={2};Password={3};", 
                                                            databaseServerName,
                                                            (databaseServerPort.Length > 0 ? string.Format(":{0}", databaseServerPort) : string.Empty
                                                            ), 
                                                            "\"" + databaseUserId.Replace("\"", "\"\"") + "\"", 
                                                            "\"" + databasePassword.Replace("\"", "\"\"") + "\""
                                                        );
                    }
                    oracleConnection = new System.Data.OracleClient.OracleConnection(connection);             
                }

                // Both the catalogue query and every DeriveParameters call in LoadParameters use
                // this one open connection.
                oracleConnection.Open();
                
                // USER_PROCEDURES covers only objects owned by the connected user, so other
                // schemas' procedures are not listed.
                System.Data.OracleClient.OracleCommand cmd = new System.Data.OracleClient.OracleCommand("select OBJECT_NAME, PROCEDURE_NAME, OBJECT_TYPE from USER_PROCEDURES order by PROCEDURE_NAME", oracleConnection);

                System.Data.OracleClient.OracleDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {    
                    // USER_PROCEDURES has a null PROCEDURE_NAME on the package's own row and on
                    // standalone procedures and functions. Subprograms inside packages and
                    // standalone procedures get through here. For packaged ones OBJECT_NAME is the
                    // package name; for standalone ones it is the procedure name.
                    bool standalone = reader.IsDBNull(1) && !reader.IsDBNull(2) && reader.GetString(2) == "PROCEDURE";
                    if(!reader.IsDBNull(1) || standalone)
                    {
                        string packageName = standalone ? string.Empty : reader.GetString(0);
                        string spName = standalone ? reader.GetString(0) : reader.GetString(1);
                        OracleStoredProcedure sp = new OracleStoredProcedure(packageName, spName);
                        storedProcedureList.Add(sp);

                        // Parameters are derived right after each procedure is read, so the list
                        // and the parameters are both built during a single pass over the reader.
                        LoadParameters(sp, oracleConnection);
                    }
                }
                // Dispose in the finally block also covers the error path, where Close is never
                // reached.
                oracleConnection.Close();      
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(new PaseoException(ex));                
            }
            finally
            {
                if (oracleConnection != null)
                {
                    oracleConnection.Dispose();                    
                }
            }

            return storedProcedureList;
        }

        protected override void CreateStoredProcedureProperties()
        {
            // With no parameter grid, no properties are created and PopulatePublicProperties is
            // not called.
            if (this.storedProcedureParameters != null)
            {
                PropertyCollection propertyCollection = this.Properties;
                try
                {
                    //Imposto le proprietà pubbliche della wrapper
                    foreach (Row row in this.storedProcedureParameters.Rows)
                    {
                        string parameterDirectionString = this.storedProcedureParameters.Columns["ParameterDirection"].Cells[row.Index].CellValue;
                        // The grid text is parsed without regard to case; a value that is not a
                        // ParameterDirection name throws, and the catch then skips the remaining
                        // rows and the call to PopulatePublicProperties.
                        ParameterDirection parameterDirection = (ParameterDirection)Enum.Parse(typeof(ParameterDirection), parameterDirectionString, true);

                        // Input parameters create no property; only values the procedure hands
                        // back are exposed.
                        if (parameterDirection == ParameterDirection.Output || parameterDirection == ParameterDirection.InputOutput || parameterDirection == ParameterDirection.ReturnValue)
                        {
                            //Output/InputOutput/Return --> public Property-OUT
                            string outPropertyName = this.storedProcedureParameters.Columns["ParameterNameOutput"].Cells[row.Index].CellValue;
                            string paramType = this.storedProcedureParameters.Columns["ParameterType"].Cells[row.Index].CellValue;
                            // The grid's type text is mapped to a Paseo type that sets the new
                            // property's type.
                            PaseoCustomType parameterType = DatabaseStoredProcedureBaseTask.ToPaseoCustomType(paramType);
                            
                            // If a property with this name already exists, it is kept unchanged,
                            // type included, so repeated calls add no duplicates.
                            Property property = propertyCollection[outPropertyName];
                            if (property == null)
                            {
                                // New output properties start with an empty value and are
                                // read-only.
                                property = new Property(outPropertyName, string.Empty, parameterType, true, PropertyOptions.ReadOnly);
                                propertyCollection.Add(property);
                            }
                        }
                    }
                    base.PopulatePublicProperties();
                }
                catch (Exception ex)
                {
                    ExceptionBox.Show(new PaseoException(ex));                    
                }
            }
        }

        protected override Mitanor.Wrappers.Runtime.DatabaseBaseTask GetTask()
        {
            // The runtime task returned here is specific to Oracle stored procedures.
            return new DatabaseStoredProcedureOracleTask();
        }

        /// <summary>
        /// Inizializzazione della form
        /// </summary>
        protected override void InitializeText()
        {
            base.InitializeText();            
        }

        /// <summary>
        /// Inizializzazione della form ai valore di default
        /// </summary>
        public override void ResetToDefault()
        {
            base.ResetToDefault();
        }

        /// <summary>
        /// Creazione delle proprietà di default
        /// </summary>
        public override void CreateProperties()
        {
            base.CreateProperties();
            PropertyCollection collection = this.Properties;            
            // The base creates the default properties first; publishing comes after that.
            base.PopulatePublicProperties();
        }

        /// <summary>
        /// Impostazione del task da esterno
        /// </summary>
        /// <param name="treatmentID"></param>
        /// <param name="scenario"></param>        
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);
            // The scenario is passed on after the base has stored the treatment and scenario.
            UpdateScenarioCommand(scenario);
            PropertyCollection collection = this.Properties;

            Property edited = collection["Edited"];
            if (edited != null)
            {
                // Only the exact lowercase text "true" counts as edited; any other value, even
                // "True", takes the reset branch below.
                if (edited.Value == bool.TrueString.ToLower())
                {
                    //Se posso modificare il componente ed è stato marcato come Edited allora
                    //lo stato è Initialized
                    if (this.state != TaskState.Done)
                    {
                        // A Done task keeps its state here and in UpdateProperties.
                        this.state = TaskState.Initialized;
                    }
                }
                else
                {
                    //Non sono state modificate le properties
                    //Reimposto a default
                    this.CreateProperties();
                    // Defaults are applied after CreateProperties has rebuilt the collection, so
                    // they act on the new properties.
                    InitializeDefaultValue();
                }
            }
            // Runs on both branches, and also when there is no Edited property.
            InitializeText();
        }

        /// <summary>
        /// Aggiornamento properties del task
        /// </summary>
        public override void UpdateProperties()
        {
            PropertyCollection collection = Properties;
            if (collection.ContainsKey("Edited"))
            {
                // Setting Edited to "true" here makes a later SetProperties keep the stored values
                // instead of resetting them to defaults.
                collection["Edited"].Value = bool.TrueString.ToLower();
            }
            base.UpdateProperties();
            // Properties are published again after the base update, so the public set follows the
            // latest edits.
            base.PopulatePublicProperties();
            
            if (this.state != TaskState.Done)
            {
                this.state = TaskState.Initialized;
            }
        }

        /// <summary>
        /// Visualizzazione finestra del componente
        /// </summary>
        /// <param name="topMost"></param>
        public override void ShowComponent(bool topMost)
        {
            base.ShowComponent(topMost);
            // The reset runs after the base has shown the window.
            this.ResetToDefault();
        }
        #endregion

        protected override void InitializeDefaultValue()
        {
            base.InitializeDefaultValue();
        }
    }
}
