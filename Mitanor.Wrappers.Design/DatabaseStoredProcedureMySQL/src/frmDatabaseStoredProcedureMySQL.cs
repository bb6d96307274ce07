/*
 * A Windows Forms designer for a MySQL stored-procedure task, built on a shared stored-procedure
 * base form. It connects through either a formula-resolved connection string or separate server,
 * port, user and password values, then reads the server's procedure schema. For each procedure it
 * derives the parameters through MySqlConnector and turns them into grid rows. Rows whose
 * direction is output, input-output or return value become read-only properties. Loading a
 * scenario and editing properties both set the task state, and neither moves a Done task back to
 * Initialized.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Windows.Forms;

using Mitanor.Controls.CommonForms;
using Mitanor.Wrappers.Runtime;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.ToolBox;

using MySqlConnector;

using PropertyCollection = Mitanor.MelnoRen.PaseoObjects.PropertyCollection;


namespace Mitanor.Wrappers.Design
{
    public class frmDatabaseStoredProcedureMySQL : frmDatabaseStoredProcedureBase
    {
        #region Constants

        /// <summary>
        /// Hides the base constant, so the constructor parses this form's componentID from this
        /// value; it must stay a valid Guid string or construction throws FormatException.
        /// </summary>
        public new const string WRAPPER_ID = "b9de87c1-425f-4e6c-b5b9-fbc45eb98e29";
        private const string WRAPPER_VERSION = "1.0";

        #endregion

        #region Fields

        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors

        public frmDatabaseStoredProcedureMySQL()
        {
            this.componentID = new Guid(WRAPPER_ID);
            // Runs before InitializeComponent, so the minimum size is the form's size at that
            // moment.
            this.MinimumSize = this.Size;
            InitializeComponent();
            // Hides the rules and outputs nodes and starts the task in the None state.
            ShowRulesNode = false;
            ShowOutputsNode = false;
            state = TaskState.None;
        }

        #endregion
        #region Methods

        /// <summary>
        /// Only a MySqlParameter is added; a null or non-MySQL parameter is ignored silently. Enum
        /// names are lowercased, so a parameter with MySqlDbType.Int32 and Direction InputOutput is
        /// stored as "int32" and "inputoutput".
        /// </summary>
        protected override void AddRow(PaseoStoredProcedureParametersManager pspm, DbParameter parameter, string outputName)
        {
            if (parameter != null)
            {
                if (parameter is MySqlParameter)
                {
                    MySqlParameter parm = (MySqlParameter)parameter;
                    pspm.AddRow(
                        parm.ParameterName,
                        parm.MySqlDbType.ToString().ToLower(),
                        parm.Direction.ToString().ToLower(),
                        string.Empty,
                        outputName,
                        parm.DbType.ToString().ToLower(),
                        parameter.Size.ToString(),
                        true);
                }
            }
        }

        /// <summary>
        /// Expects an already open connection, which GetStoredProcedureList supplies.
        /// DeriveParameters asks the server for the procedure's parameter list. Any failure is
        /// swallowed, so the procedure keeps whatever parameters were added before the error,
        /// possibly none.
        /// </summary>
        private void LoadParameters(MySQLStoredProcedure sp, MySqlConnection connection)
        {
            try
            {
                MySqlConnection myConnection = connection;
                MySqlCommand mySqlCommand = new MySqlCommand(sp.Name, myConnection);
                mySqlCommand.CommandType = CommandType.StoredProcedure;
                MySqlCommandBuilder.DeriveParameters(mySqlCommand);
                foreach (MySqlParameter mySqlParameter in mySqlCommand.Parameters)
                {
                    sp.ParametersCollection.Add((DbParameter)mySqlParameter);
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Returns every procedure the server's schema reports, even when errors occur partway
        /// through. In that case the list holds the procedures read up to the failure.
        /// </summary>
        protected override List<DatabaseStoredProcedure> GetStoredProcedureList(string databaseServerName, string databaseServerPort,
            string databaseUserId, string databasePassword, string defaultDatabaseName)
        {
            List<DatabaseStoredProcedure> storedProcedures = new List<DatabaseStoredProcedure>();
            MySqlConnection myConnection = null;
            try
            {               
                string databaseConnectionString;
                if (rdbUseConnectionString.Checked)
                {
                    // The text may contain formulas, so it is resolved against the current
                    // scenario before it is used as a connection string.
                    databaseConnectionString = FormulaComputor.Resolve(txtConnectionString.Text, scenario);
                    myConnection = new MySqlConnection(databaseConnectionString);
                }
                else
                {
                    MySqlConnectionStringBuilder connectionStringBuilder = new MySqlConnectionStringBuilder();
                    connectionStringBuilder.Server = databaseServerName ?? string.Empty;
                    uint databasePort;
                    // An empty or non-numeric port, or one outside the uint range, leaves the
                    // builder's default port in place.
                    if (uint.TryParse(databaseServerPort, out databasePort))
                    {
                        connectionStringBuilder.Port = databasePort;
                    }
                    connectionStringBuilder.UserID = databaseUserId ?? string.Empty;
                    connectionStringBuilder.Password = databasePassword ?? string.Empty;
                    // With an empty name no Database is set, so the connection opens without a
                    // default database.
                    if (defaultDatabaseName.Length > 0)
                    {
                        connectionStringBuilder.Database = defaultDatabaseName;
                    }
                    databaseConnectionString = connectionStringBuilder.ConnectionString;
                    myConnection = new MySqlConnection(databaseConnectionString);
                }
                myConnection.Open();              
                // Each row of the Procedures schema table provides ROUTINE_NAME and
                // ROUTINE_SCHEMA. The `as string` casts give null for DBNull values.
                DataTable procedures = myConnection.GetSchema("Procedures");

                foreach (DataRow row in procedures.Rows)
                {                   
                    MySQLStoredProcedure sp = new MySQLStoredProcedure(row["ROUTINE_NAME"] as string);
                    sp.Schema = row["ROUTINE_SCHEMA"] as string;
                    storedProcedures.Add(sp);
                    // The procedure is added to the list before its parameters are derived, so it
                    // stays listed even if derivation fails. Derivation costs one server call per
                    // procedure on the shared connection.
                    LoadParameters(sp, myConnection);
                }
                myConnection.Close();
            }
            catch (Exception ex)
            {
                // The error is shown to the user and the partial list is still returned below.
                ExceptionBox.Show(new PaseoException(ex));
            }
            finally
            {
                // Runs on both the success and error paths. Calling Close again after the earlier
                // Close is harmless, and Dispose then releases the connection.
                if (myConnection != null)
                {
                    myConnection.Close();
                    myConnection.Dispose();
                }
            }

            return storedProcedures;
        }

        protected override string GetOutputName(string name)
        {
            // Drops the first character and adds a prefix, so "@total" becomes "SP_total" and a
            // one-character name gives "SP_".
            return "SP_" + name.Substring(1);
        }

        protected override void CreateStoredProcedureProperties()
        {
            if ((storedProcedureParameters != null))
            {
                PropertyCollection properties = this.Properties;
                try
                {
                    string direction;
                    ParameterDirection parameterDirection;
                    string parameterName;
                    string parameterType;
                    PaseoCustomType type;
                    foreach (Row row in storedProcedureParameters.Rows)
                    {
                        direction = storedProcedureParameters.Columns["ParameterDirection"].Cells[row.Index].CellValue;
                        // The parse ignores case so it matches the lowercased direction text that
                        // AddRow writes, e.g. "returnvalue" parses to ReturnValue. Unknown text
                        // throws and is reported by the catch below.
                        parameterDirection = (ParameterDirection)Enum.Parse(typeof(ParameterDirection), direction, true);
                        if (((parameterDirection == ParameterDirection.Output) || (parameterDirection == ParameterDirection.InputOutput))
                            || (parameterDirection == ParameterDirection.ReturnValue))
                        {
                            parameterName = storedProcedureParameters.Columns["ParameterNameOutput"].Cells[row.Index].CellValue;
                            parameterType = storedProcedureParameters.Columns["ParameterType"].Cells[row.Index].CellValue;
                            type = DatabaseStoredProcedureBaseTask.ToPaseoCustomType(parameterType);
                            // An existing property with the same name is kept unchanged, including
                            // its type. Repeated output names therefore yield a single property.
                            Property property = properties[parameterName];
                            if (property == null)
                            {
                                property = new Property(parameterName, string.Empty, type, true, PropertyOptions.ReadOnly);
                                properties.Add(property);
                            }
                        }
                    }
                    // Public properties are refreshed once, after all output properties have been
                    // added.
                    PopulatePublicProperties();
                }
                catch (Exception ex)
                {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
        }

        protected override DatabaseBaseTask GetTask()
        {
            return new DatabaseStoredProcedureMySQLTask();
        }

        protected override void InitializeText()
        {
            base.InitializeText();
        }

        public override void ResetToDefault()
        {
            base.ResetToDefault();
        }

        #endregion

        #region IWrapperComponent Members

        public override void CreateProperties()
        {
            base.CreateProperties();
            PropertyCollection properties = Properties;
            PopulatePublicProperties();

        }

        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            // The base values and the scenario command are updated before the Edited flag is read.
            base.SetProperties(treatmentID, scenario);

            UpdateScenarioCommand(scenario);
            PropertyCollection properties = Properties;
            Property property = properties["Edited"];
            if (property != null)
            {
                // The comparison is exact against lowercase "true", the value UpdateProperties
                // writes. Any other value rebuilds the properties and restores defaults, and a
                // missing Edited property skips both branches.
                if (property.Value == bool.TrueString.ToLower())
                {
                    // A Done task is never moved back to Initialized.
                    if (state != TaskState.Done)
                    {
                        state = TaskState.Initialized;
                    }
                }
                else
                {
                    CreateProperties();
                    InitializeDefaultValue();
                }
            }

            // Text is refreshed on every path, whether the properties were kept or rebuilt.
            InitializeText();
        }

        public override void UpdateProperties()
        {
            PropertyCollection properties = Properties;
            if (properties.ContainsKey("Edited"))
            {
                // Setting Edited before the base update makes the next SetProperties keep these
                // values instead of rebuilding them.
                properties["Edited"].Value = bool.TrueString.ToLower();
            }
            base.UpdateProperties();
            PopulatePublicProperties();

            // A Done task is never moved back to Initialized.
            if (state != TaskState.Done)
            {
                state = TaskState.Initialized;
            }

        }

        public override void ShowComponent(bool topMost)
        {
            base.ShowComponent(topMost);
            // Defaults are reset after the base has shown the component.
            ResetToDefault();
        }

        #endregion

        #region private methods

        protected override void InitializeDefaultValue()
        {
            base.InitializeDefaultValue();
        }

        #endregion

        #region IDisposable Overrides

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only during explicit disposal, then lets the base
            // form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Form1";
        }

        #endregion
    }
}
