/*
 * Provides the design form for a SQL Server stored procedure step. It connects either through a
 * formula-resolved connection string or through a connection built from server, port, credentials
 * and authentication mode. It then lists the server's procedures and derives each one's
 * parameters. Parameters become grid rows through AddRow, and those with an output, input-output
 * or return direction become task properties in CreateStoredProcedureProperties. SetProperties and
 * UpdateProperties share the "Edited" property and the state field: UpdateProperties marks the
 * step edited, and SetProperties restores Initialized or rebuilds properties and defaults for a
 * step not yet edited.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;

using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Wrappers.Runtime;
using Mitanor.MelnoRen.Exceptions;
using PropertyCollection = Mitanor.MelnoRen.PaseoObjects.PropertyCollection;


namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Frm DatabaseStoredProcedureSQLServer
    /// </summary>
    public class frmDatabaseStoredProcedureSQLServer : frmDatabaseStoredProcedureBase
    {
        #region Constants

        /// <summary>
        /// WRAPPER_ID
        /// </summary>
        public const string WRAPPER_ID = "3318ca28-e759-4f0c-92cb-6318b5f1aad0";

        /// <summary>
        /// Wrapper Version
        /// </summary>
        private const string WRAPPER_VERSION = "1.0";
        #endregion //Constants

        /// <summary>
        /// Holds designer components; it is created in InitializeComponent and disposed in
        /// Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components;

        public frmDatabaseStoredProcedureSQLServer()
		{
            #region Customization code -- do not delete
            // The component identity is fixed to WRAPPER_ID before InitializeComponent runs.
            componentID = new Guid(WRAPPER_ID);
            // The minimum size is taken from the size the form has at this point, before
            // InitializeComponent runs.
            this.MinimumSize = Size;
            InitializeComponent();
            #endregion //Customization code

            #region Customization code: to remove rules node
            // The rules node is hidden for this step type.
            base.ShowRulesNode = false;
            #endregion //Customization code: to remove rules node
            #region Customization code: to remove outputs node
            // The outputs node is hidden too.
            this.ShowOutputsNode = false;
            #endregion //Customization code: to remove outputs node

            // The step stays Created until SetProperties or UpdateProperties moves it to
            // Initialized.
            state = TaskState.Created;
        }

        /// <summary>
        /// A null parameter, or one that is not a SqlParameter, adds no row.
        /// </summary>
        protected override void AddRow(PaseoStoredProcedureParametersManager pspm, DbParameter parameter, string outputName)
        {
            if (parameter != null && parameter is SqlParameter)
            {
                SqlParameter sqlparam = (SqlParameter)parameter;

                // The enum values are written lower-cased, so SqlDbType.NVarChar becomes
                // "nvarchar" and ParameterDirection.InputOutput becomes "inputoutput"; the
                // case-insensitive Enum.Parse in CreateStoredProcedureProperties reads the
                // direction back from this text.
                pspm.AddRow(sqlparam.ParameterName,
                    sqlparam.SqlDbType.ToString().ToLower(),
                    sqlparam.Direction.ToString().ToLower(),
                    string.Empty,
                    outputName,
                    sqlparam.DbType.ToString().ToLower(),
                    parameter.Size.ToString(),
                    true);
            }
        }

        /// <summary>
        /// Fills sp.ParametersCollection from the server's own definition of the procedure, using a
        /// connection the caller has already opened.
        /// </summary>
        private void LoadParameters(SQLServerStoredProcedure sp, SqlConnection connection)
        {
            try
            {
                SqlCommand cmd = new SqlCommand(sp.Name, connection);
                cmd.CommandType = CommandType.StoredProcedure;
                // DeriveParameters asks the server for the procedure's parameters and fills
                // cmd.Parameters, including the return value parameter.
                SqlCommandBuilder.DeriveParameters(cmd);
                foreach (SqlParameter parameter in cmd.Parameters)
                {
                    sp.ParametersCollection.Add(parameter);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns one SQLServerStoredProcedure per row of the "Procedures" schema collection, each
        /// with its parameters loaded; on any error it shows the exception and returns the
        /// procedures gathered so far.
        /// </summary>
        protected override System.Collections.Generic.List<DatabaseStoredProcedure> GetStoredProcedureList(string databaseServerName, string databaseServerPort, string databaseUserId, string databasePassword, string defaultDatabaseName)
        {
            System.Collections.Generic.List<DatabaseStoredProcedure> spList =
                new System.Collections.Generic.List<DatabaseStoredProcedure>();

            SqlConnection connection = null;
            try
            {
                try
                {
                    // With the connection-string option, only the resolved string is used and the
                    // server, port, user and database arguments are ignored.
                    if (this.rdbUseConnectionString.Checked)
                    {
                        string conn = FormulaComputor.Resolve(txtConnectionString.Text, scenario);
                        connection = new SqlConnection(conn);
                    }
                    else
                    {
                        string conn = string.Empty;

                        Property property = base.Properties["AuthenticationMode"];
                        // The authentication mode is stored as text that may contain a formula, so
                        // it is resolved against the scenario first; Enum.Parse ignores case and
                        // throws on an unknown value, which the catch below reports.
                        string propertyValue = FormulaComputor.Resolve(property.Value, scenario);
                        DatabaseBaseTask.AuthenticationMode authenticationModeValue =
                            (DatabaseBaseTask.AuthenticationMode)Enum.Parse(typeof(DatabaseBaseTask.AuthenticationMode), propertyValue, true);

                        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                        // The port is appended with a comma, SQL Server's host,port form: server
                        // "db01" with port "1433" gives the data source "db01,1433", and an empty
                        // port gives "db01".
                        builder.DataSource = string.IsNullOrEmpty(databaseServerPort)
                            ? databaseServerName
                            : databaseServerName + "," + databaseServerPort;
                        if (authenticationModeValue == DatabaseBaseTask.AuthenticationMode.WindowsAuthentication)
                        {
                            // Windows authentication uses the current Windows identity, so the
                            // user ID and password are not set.
                            builder.IntegratedSecurity = true;
                        }
                        else
                        {
                            builder.UserID = databaseUserId;
                            builder.Password = databasePassword;
                        }
                        // An empty database name leaves the initial catalog unset, so the login's
                        // default database is used.
                        if (defaultDatabaseName.Length > 0)
                        {
                            builder.InitialCatalog = defaultDatabaseName;
                        }
                        conn = builder.ConnectionString;

                        connection = new SqlConnection(conn);

                    }

                    connection.Open();
                    // The "Procedures" schema collection carries the routine name in the
                    // ROUTINE_NAME column read below.
                    DataTable table = connection.GetSchema("Procedures");

                    foreach (DataRow row in table.Rows)
                    {
                        // Only the bare routine name is kept; the schema name is not part of it.
                        SQLServerStoredProcedure sp = new SQLServerStoredProcedure(row["ROUTINE_NAME"] as string);
                        spList.Add(sp);
                        // Parameters are derived over the same open connection, so this must
                        // finish before the connection is closed.
                        LoadParameters(sp, connection);
                    }
                    connection.Close();
                }
                catch (Exception ex)
                {
                    // Errors are shown to the user rather than thrown, so the caller always gets a
                    // list back.
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
            finally
            {
                // Disposal runs on every path, including a failure after Open.
                if (connection != null)
                {
                    connection.Dispose();
                }
            }

            return spList;
        }

        protected override string GetOutputName(string name)
        {
            // The first character, normally the "@" prefix of a SQL Server parameter, is replaced
            // by "SP_", so "@Total" becomes "SP_Total".
            return "SP_" + name.Substring(1);
        }

        /// <summary>
        /// Adds a property for each grid row whose direction is Output, InputOutput or ReturnValue;
        /// Input rows add nothing, and a property that already exists under that name is kept as it
        /// is, so repeated calls neither duplicate nor reset it.
        /// </summary>
        protected override void CreateStoredProcedureProperties()
        {
            if (storedProcedureParameters != null)
            {
                PropertyCollection properties = this.Properties;
                try
                {
                    // Each row's cells are read by row.Index from the named columns of the
                    // parameters grid.
                    foreach (Row row in storedProcedureParameters.Rows)
                    {
                        string parameterdirection = storedProcedureParameters.Columns["ParameterDirection"].Cells[row.Index].CellValue;
                        ParameterDirection pd = (ParameterDirection)Enum.Parse(typeof(ParameterDirection), parameterdirection, true);

                        if (pd == ParameterDirection.Output || pd == ParameterDirection.InputOutput ||
                            pd == ParameterDirection.ReturnValue)
                        {
                            string parametername = storedProcedureParameters.Columns["ParameterNameOutput"].Cells[row.Index].CellValue;
                            string parametertype = storedProcedureParameters.Columns["ParameterType"].Cells[row.Index].CellValue;
                            // The lower-cased SQL type text from the grid is mapped to a Paseo
                            // type for the new property.
                            PaseoCustomType customtype = DatabaseStoredProcedureBaseTask.ToPaseoCustomType(parametertype);

                            Property property = properties[parametername];
                            if (property == null)
                            {
                                // A new output property starts with an empty value and is marked
                                // required.
                                property = new Property(parametername, string.Empty, customtype, true, PropertyOptions.Required);
                                properties.Add(property);
                            }
                        }

                    }
                    // This runs only if every row parsed; a bad direction value jumps to the catch
                    // and skips it.
                    PopulatePublicProperties();
                }
                catch (Exception ex)
                {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }

        }


        /// <summary>
        /// Supplies the runtime task type that this form configures.
        /// </summary>
        protected override DatabaseBaseTask GetTask()
        {
            return new DatabaseStoredProcedureSQLServerTask();
        }

        /// <summary>
        /// Initialize Text
        /// </summary>
        protected override void InitializeText()
        {

            base.InitializeText();
            #region Customization code -- do not delete

            #endregion //Customization code
            #region Insert any specific instructions

            #endregion //Insert any specific instructions
        }

        /// <summary>
        /// Reset To Default
        /// </summary>
        public override void ResetToDefault()
        {

            base.ResetToDefault();
            #region Customization code -- do not delete

            #endregion //Customization code
            #region Insert any specific instructions

            #endregion //Insert any specific instructions

        }

        /// <summary>
        /// Create Properties
        /// </summary>
        public override void CreateProperties()
        {
            #region Customization code -- do not delete

            // Base properties are created first, then the public property list is refreshed from
            // them.
            base.CreateProperties();
            PropertyCollection properties = this.Properties;

            PopulatePublicProperties();
            #endregion //Customization code
            #region Insert any specific instructions

            #endregion //Insert any specific instructions

        }

        /// <summary>
        /// Set Properties
        /// </summary>
        /// <param name="treatmentID"></param>
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            #region Customization code -- do not delete

            // The base values and the scenario command are applied before the "Edited" flag is
            // checked.
            base.SetProperties(treatmentID, scenario);
            this.UpdateScenarioCommand(scenario);
            PropertyCollection properties = this.Properties;
            Property edited = properties["Edited"];
            // Compares against the lower-cased "true" that UpdateProperties writes into "Edited".
            // A step already marked Done keeps that state.
            if (edited != null && edited.Value == bool.TrueString.ToLower() && state != TaskState.Done) state = TaskState.Initialized;
            // A step never edited gets its properties created and its default values set.
            if (edited != null && edited.Value != bool.TrueString.ToLower()) { CreateProperties(); InitializeDefaultValue(); }
            
            // Texts are refreshed last, after any rebuild of properties and defaults above.
            this.InitializeText();
            #endregion //Customization code
            #region Insert any specific instructions

            #endregion //Insert any specific instructions

        }

        /// <summary>
        /// Update Properties
        /// </summary>
        public override void UpdateProperties()
        {
            #region Customization code -- do not delete
            PropertyCollection properties = this.Properties;
            if (properties.ContainsKey("Edited"))
            {
                // Writes the lower-cased "true" that SetProperties compares against.
                properties["Edited"].Value = true.ToString().ToLower();
            }

            // The base update runs after the flag is set, so the flag is saved along with the
            // other values.
            base.UpdateProperties();

            // Public properties are refreshed after the base update, so they reflect the values
            // just saved.
            PopulatePublicProperties();

            // Done takes precedence over Initialized and is never downgraded
            // here.
            if (state != TaskState.Done) state = TaskState.Initialized;
            #endregion //Customization code
            #region Insert any specific instructions

            #endregion //Insert any specific instructions
        }

        /// <summary>
        /// Show Component
        /// </summary>
        /// <param name="topMost"></param>
        public override void ShowComponent(bool topMost)
        {

            #region Customization code -- do not delete
            // The form is shown first; the defaults are then reset by the override below, which
            // itself only calls the base.
            base.ShowComponent(topMost);
            this.ResetToDefault();
            #endregion //Customization code
            #region Insert any specific instructions

            #endregion //Insert any specific instructions
        }

        /// <summary>
        /// Initialize Default Value
        /// </summary>
        protected override void InitializeDefaultValue()
        {
            base.InitializeDefaultValue();
            #region Customization code -- do not delete


            #endregion //Customization code
            #region Insert any specific instructions
            #endregion //Insert any specific instructions

        }

        /// <summary>
        /// Disposes the designer components before the base form.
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
        /// Sets the designer's default scaling and the placeholder caption "Form1".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Form1";
        }
    }
}
