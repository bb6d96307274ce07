/*
 * Builds a stored procedure call from a parameter table, runs it and publishes what it returns.
 * Run turns each parameter row into a PaseoSQLColumn and keeps a parallel list of output property
 * names at the same positions. It then hands the call to the database manager and reads each
 * non-input parameter back into a step property. The returned rows go to the result table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Calls the stored procedure SqlStoredProcedureName of the step's ODBC data source with the
    /// parameters of the table StoredProcedureParametersTableId, as frmODBCStoredProcedureExecute
    /// fills it (one row per parameter: ParameterName, ParameterType, ParameterDirection,
    /// ParameterValue, ParameterNameOutput, ParameterDatasetType, ParameterSize). Input values are
    /// formulas; the value of each output, input-output and return parameter goes into the step
    /// property named in ParameterNameOutput (SP_&lt;name&gt;), and the rows the procedure returns into
    /// the step's result table.
    /// </summary>
    public class ODBCStoredProcedureExecuteTask : ODBCBaseTask
    {
        public const string WRAPPER_ID = "3186e9df-b32e-4c26-a95a-19b993faf4c2";

        private string procedureName = string.Empty;
        /// <summary>
        /// Null when its property is missing, in which case Run calls the procedure with no
        /// parameters.
        /// </summary>
        private Table parameters;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            Property name = this.Properties["SqlStoredProcedureName"];
            // A blank name also counts as missing; the name is kept trimmed.
            if (name == null || name.Value.Trim().Length == 0)
                this.AddMissing("SqlStoredProcedureName");
            else
                this.procedureName = name.Value.Trim();
            Property tableId = this.Properties["StoredProcedureParametersTableId"];
            if (tableId == null)
                this.AddMissing("StoredProcedureParametersTableId");
            else
                this.parameters = this.scenario.Tables[new Guid(tableId.Value)];
            this.ReadResultTableProperties();
        }

        private string Cell(Row row, string column)
        {
            // A column absent from the table reads as empty, so a table without ParameterSize
            // gives no size.
            return this.parameters.Columns.ContainsKey(column) ? row.GetCellValue(column) : string.Empty;
        }

        protected override void Run(PaseoDatabaseManager manager)
        {
            PaseoSQLStoredProcedure procedure = new PaseoSQLStoredProcedure(this.procedureName);
            List<string> outputs = new List<string>();
            if (this.parameters != null)
            {
                foreach (Row row in this.parameters.Rows)
                {
                    // Parsed without regard to case, e.g. "output" gives
                    // ParameterDirection.Output.
                    ParameterDirection direction = (ParameterDirection)Enum.Parse(typeof(ParameterDirection), this.Cell(row, "ParameterDirection"), true);
                    string value = string.Empty;
                    if (direction == ParameterDirection.Input || direction == ParameterDirection.InputOutput)
                    {
                        // Only input and input-output parameters get a value. LastError is checked
                        // right after, so a failing formula stops the run with the parameter's
                        // name.
                        value = FormulaComputor.Resolve(this.Cell(row, "ParameterValue"), this.scenario);
                        if (FormulaComputor.LastError != null)
                            throw new ArgumentException(string.Format("{0}: {1}", this.Cell(row, "ParameterName"), FormulaComputor.LastError.GetErrorMessage()));
                    }
                    PaseoSQLColumn parameter = new PaseoSQLColumn(this.Cell(row, "ParameterName"), this.Cell(row, "ParameterType"), direction, value);
                    string datasetType = this.Cell(row, "ParameterDatasetType");
                    // The ODBC type and size are set only when given; an empty dataset type, or a
                    // size that is not a positive integer, leaves them unset.
                    if (datasetType.Length > 0)
                        parameter.OdbcType = (OdbcType)Enum.Parse(typeof(OdbcType), datasetType, true);
                    int size;
                    if (int.TryParse(this.Cell(row, "ParameterSize"), out size) && size > 0)
                        parameter.Size = size;
                    // The call binds its parameters by position, the return value's "? =" first.
                    int position = direction == ParameterDirection.ReturnValue ? 0 : outputs.Count;
                    // The same position in both lists keeps outputs[i] paired with Parameters[i]:
                    // rows Input A, Output B, ReturnValue R give [R, A, B] in both.
                    procedure.Parameters.Insert(position, parameter);
                    outputs.Insert(position, this.Cell(row, "ParameterNameOutput"));
                }
            }

            DataSet result = manager.StoredProcedureExecute(procedure);

            for (int i = 0; i < outputs.Count; i++)
            {
                PaseoSQLColumn parameter = procedure.Parameters[i];
                string output = outputs[i];
                // Input parameters and rows without ParameterNameOutput publish nothing.
                if (parameter.Direction == ParameterDirection.Input || output.Length == 0)
                    continue;
                // Null and DBNull become empty; other values are written with the invariant
                // culture, e.g. 3.5 as "3.5".
                string value = parameter.Value == null || parameter.Value == DBNull.Value ? string.Empty : Convert.ToString(parameter.Value, System.Globalization.CultureInfo.InvariantCulture);
                // An existing property is overwritten; otherwise a new one is added, typed from
                // the parameter's ODBC type.
                if (this.Properties.ContainsKey(output))
                    this.Properties[output].Value = value;
                else
                    this.Properties.Add(new Property(output, value, OdbcConvertor.ToPaseoCustomType(parameter.OdbcType), true));
                this.AddInformation(string.Format("{0} = {1}", output, value));
            }
            this.WriteResultTable(result == null ? null : result.Tables["QueryTableID"]);
        }
    }
}
