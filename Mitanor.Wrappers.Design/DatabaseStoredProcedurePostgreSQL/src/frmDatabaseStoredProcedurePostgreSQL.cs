/*
 * Designer form for a PostgreSQL stored-procedure step. It connects through either a user
 * connection string or one built from the server fields, lists every function in pg_proc with its
 * schema, and asks Npgsql for each function's parameters. AddRow turns those parameters into grid
 * rows, and CreateStoredProcedureProperties turns the output, input/output and return-value rows
 * into read-only properties. SetProperties and UpdateProperties share the "Edited" property and
 * the state field. A saved step is marked edited and moved to Initialized unless it is already
 * Done, while an unedited one gets rebuilt properties and defaults. GetTask supplies the runtime
 * task that goes with this form.
 */
using Npgsql;
using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Wrappers.Runtime;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using PropertyCollection = Mitanor.MelnoRen.PaseoObjects.PropertyCollection;

namespace Mitanor.Wrappers.Design
{
    public class frmDatabaseStoredProcedurePostgreSQL : frmDatabaseStoredProcedureBase
    {
        /// <summary>
        /// Versione del wrapper
        /// </summary>
        private const string WRAPPER_VERSION = "1.0";

        private IContainer components = null;


        /// <summary>
        /// Parsed into componentID by the constructor, so it must stay a valid GUID string, or new
        /// Guid throws a FormatException while the form is being built.
        /// </summary>
        public const string WRAPPER_ID = "7528729b-11e0-4bf5-8a25-dec4c53fc825";

        public frmDatabaseStoredProcedurePostgreSQL()
        {
            componentID = new Guid(WRAPPER_ID);

            // The minimum size is taken from the window's size at this point, before
            // InitializeComponent runs.
            this.MinimumSize = this.Size;
            // Costruttore di default
            // Componenti di VisualStudio
            //
            InitializeComponent();

            // Caso di retro-compatibilità: Non voglio richiedere rules o output
            this.ShowRulesNode = false;
            this.ShowOutputsNode = false;
            // A new window starts as Created; only SetProperties on an edited step or
            // UpdateProperties moves it to Initialized.
            this.state = TaskState.Created;

        }

        // Indica il DBTYPE e il SIZE
        protected override void AddRow(PaseoStoredProcedureParametersManager pspm, DbParameter parameter, string outputName)
        {
            // Only Npgsql parameters produce a row; a null parameter or one from another provider
            // is skipped silently. The type cell gets the lowercased NpgsqlDbType name, such as
            // "integer", and the direction cell gets text such as "input" or "output". The generic
            // DbType name and the Size follow.
            if (parameter != null && parameter is NpgsqlParameter)
            {
                NpgsqlParameter p = (NpgsqlParameter)parameter;
                pspm.AddRow(p.ParameterName, p.NpgsqlDbType.ToString().ToLower(), p.Direction.ToString().ToLower(),
                    string.Empty, outputName, p.DbType.ToString().ToLower(), parameter.Size.ToString(), true);
            }
        }

        /// <summary>
        /// Npgsql derives the function's parameters from the server, and they are copied into sp's
        /// collection. Any exception is swallowed, so a failing function ends up with an empty or
        /// partly filled collection and does not stop the others.
        /// </summary>
        private void LoadParameters(PostgreSQLStoredProcedure sp, NpgsqlConnection connection)
        {
            try
            {
                // Recupero i parametri
                NpgsqlCommand command = new NpgsqlCommand(sp.Name, connection);
                command.CommandType = CommandType.StoredProcedure;
                NpgsqlCommandBuilder.DeriveParameters(command);

                foreach (NpgsqlParameter p in command.Parameters)
                {
                    sp.ParametersCollection.Add(p);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Errors are shown in an ExceptionBox instead of being thrown. A connection failure
        /// therefore returns an empty list, and a failure after reading returns the procedures
        /// gathered so far.
        /// </summary>
        protected override List<DatabaseStoredProcedure> GetStoredProcedureList(string databaseServerName, string databaseServerPort, string databaseUserId, string databasePassword, string defaultDatabaseName)
        {
            List<DatabaseStoredProcedure> list = new List<DatabaseStoredProcedure>();
            NpgsqlConnection odbcConnection = null;

            try
            {
                if (this.rdbUseConnectionString.Checked)
                {
                    // A typed connection string is passed through FormulaComputor.Resolve with the
                    // current scenario before it is used.
                    string connectionString = FormulaComputor.Resolve(this.txtConnectionString.Text, this.scenario);
                    odbcConnection = new NpgsqlConnection(connectionString);
                }
                else
                {
                    // The Port and Database clauses are added only for a non-empty value; e.g.
                    // "Server=db1;Port=5433;User ID=\"u\";Password=\"p\";Database=sales;" (user and
                    // password in double quotes, so a ';' in them stays part of the value).
                    string connectionString = string.Format("Server={0};{4}User ID={1};Password={2};{3}",
                        databaseServerName, "\"" + databaseUserId.Replace("\"", "\"\"") + "\"", "\"" + databasePassword.Replace("\"", "\"\"") + "\"", defaultDatabaseName.Length > 0 ? string.Format("Database={0};", defaultDatabaseName) : string.Empty,
                        databaseServerPort.Length > 0 ? string.Format("Port={0};", databaseServerPort) : string.Empty);
                    odbcConnection = new NpgsqlConnection(connectionString);
                }

                // Apro la connessione
                odbcConnection.Open();

                // Recupero la lista delle stored proc
                NpgsqlCommand command = new NpgsqlCommand("select p.proname, ns.nspname from pg_proc p, pg_namespace ns where ns.oid = p.pronamespace", odbcConnection);
                NpgsqlDataReader odbcDataReader = command.ExecuteReader();

                while (odbcDataReader.Read())
                {
                    PostgreSQLStoredProcedure sp = new PostgreSQLStoredProcedure(odbcDataReader[0] as string, odbcDataReader[1] as string);
                    list.Add(sp);
                }
                // The reader holds the connection until closed, so the parameters are read afterwards.
                odbcDataReader.Close();
                // Each listed function costs one more server round trip on the same open
                // connection.
                foreach (PostgreSQLStoredProcedure sp in list)
                {
                    LoadParameters(sp, odbcConnection);
                }

                // Chiudo
                odbcConnection.Close();
            }
            catch (Exception e)
            {
                Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(e));
            }
            finally
            {
                // The finally block closes and disposes the connection on every path, including
                // after a failed Open. Calling Close on a connection that is already closed is
                // harmless.
                if (odbcConnection != null)
                {
                    odbcConnection.Close();
                    odbcConnection.Dispose();
                }
            }

            return list;
        }

        /// <summary>
        /// Drops the first character and prefixes "SP_", so "_total" becomes "SP_total". An empty
        /// name makes Substring(1) throw ArgumentOutOfRangeException.
        /// </summary>
        protected override string GetOutputName(string name)
        {
            // Non considerare l'underscore iniziale del nome
            return "SP_" + name.Substring(1);
        }

        /// <summary>
        /// Inizializza la visualizzazione delle proprietà relative ai parametri della stored procedure di tipo OUTPUT, INPUT/OUTPUT e di valore di ritorno
        /// </summary>
        protected override void CreateStoredProcedureProperties()
        {
            if (storedProcedureParameters == null)
            {
                // no stored procedure
                return;
            }

            PropertyCollection propertyCollection = this.Properties;

            try
            {
                foreach (Row r in this.storedProcedureParameters.Rows)
                {
                    string parameterDirection = this.storedProcedureParameters.Columns["ParameterDirection"].Cells[r.Index].CellValue;
                    // The direction cell holds the lowercased text written by AddRow, hence the
                    // case-insensitive parse. An unknown value throws and jumps to the catch
                    // below, which keeps the properties already added for earlier rows.
                    ParameterDirection direction = (ParameterDirection)Enum.Parse(typeof(ParameterDirection), parameterDirection, true);

                    if (direction == ParameterDirection.Output || direction == ParameterDirection.InputOutput || direction == ParameterDirection.ReturnValue)
                    {
                        string parameterName = this.storedProcedureParameters.Columns["ParameterNameOutput"].Cells[r.Index].CellValue;
                        string parameterDbType = this.storedProcedureParameters.Columns["ParameterType"].Cells[r.Index].CellValue;

                        // The type cell carries the lowercased NpgsqlDbType name written by
                        // AddRow, and ToPaseoCustomType maps it to the property's type.
                        PaseoCustomType pct = DatabaseStoredProcedureBaseTask.ToPaseoCustomType(parameterDbType);

                        // verifico se esiste già come proprietà
                        Property p = propertyCollection[parameterName];
                        // An existing property with the same name is kept unchanged. Repeated runs
                        // therefore add no duplicates and never change a type that is already set.
                        if (p == null)
                        {
                            this.Properties.Add(new Property(parameterName, string.Empty,
                                            pct,
                                            true, PropertyOptions.ReadOnly));
                        }
                    }
                }

                // Reached only when every row was processed without an exception.
                PopulatePublicProperties();
            }
            catch (Exception e)
            {
                Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(e));
            }
        }

        protected override DatabaseBaseTask GetTask()
        {
            return new DatabaseStoredProcedurePostgreSQLTask();
        }

        /// <summary>
        /// Inizializzo i testi (localizzazione)
        /// </summary>
        protected override void InitializeText()
        {
            base.InitializeText();
        }

        public override void ResetToDefault()
        {
            base.ResetToDefault();
        }

        public override void CreateProperties()
        {
            base.CreateProperties();

            PropertyCollection propertyCollection = this.Properties;

            // Called after the base has built the collection, as UpdateProperties and
            // CreateStoredProcedureProperties also do.
            this.PopulatePublicProperties();
        }

        /// <summary>
        /// Setto la lista delle proprietà e le compilo con i valori correnti
        /// </summary>
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);
            this.UpdateScenarioCommand(scenario);

            PropertyCollection propertyCollection = this.Properties;

            // When there is no "Edited" property, properties and state are left untouched and only
            // the texts are refreshed.
            Property p = propertyCollection["Edited"];

            if (p != null)
            {
                // The check is against the exact lowercase text "true" that UpdateProperties
                // writes. Any other value, including "True", counts as not edited and leads to
                // rebuilt properties with defaults.
                if (p.Value == "true")
                {
                    // setto lo stato da Created a Initialized
                    if (this.state != TaskState.Done)
                    {
                        this.state = TaskState.Initialized;
                    }
                }
                else
                {
                    // Properties are rebuilt first so that the default values are applied to the
                    // new collection.
                    this.CreateProperties();
                    this.InitializeDefaultValue();
                }
            }

            this.InitializeText();
        }

        /// <summary>
        /// Recupero i valori delle proprietà
        /// </summary>
        public override void UpdateProperties()
        {
            PropertyCollection propertyCollection = this.Properties;

            // Imposto la proprietà Edited
            if (propertyCollection.ContainsKey("Edited"))
            {
                // Boolean.ToString yields "True", which is lowered to match the check in
                // SetProperties.
                propertyCollection["Edited"].Value = true.ToString().ToLower();
            }

            base.UpdateProperties();
            PopulatePublicProperties();

            // A step that is already Done is never moved back to Initialized.
            if (this.state != TaskState.Done)
            {
                // setto lo stato da Created a Initialized
                this.state = TaskState.Initialized;
            }
        }

        public override void ShowComponent(bool topMost)
        {
            base.ShowComponent(topMost);
            // Runs on every show, after the base has displayed the window; here ResetToDefault
            // only forwards to the base.
            ResetToDefault();
        }

        protected override void InitializeDefaultValue()
        {
            base.InitializeDefaultValue();
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the container created in InitializeComponent before the base form disposes
            // itself. When disposing is false, only the base runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Windows Form Designer

        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare il contenuto del metodo con l'editor di codice.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Form1";
        }
        #endregion

    }
}
