/*
 * Runs a stored procedure whose name, schema and parameter rows are read when the step is set up
 * and kept in procedureName, procedureSchema and parameters for Run. Run opens the connection,
 * builds one DbParameter per row in CallOrder's order, and lets SetCommandText name the procedure
 * (by name, or as an ODBC call escape). It then drains every result set and copies each returned
 * value into its output property. The parameter list must be read before Run, because CallOrder
 * and SetCommandText both work from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Globalization;
using System.Text;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Runs the stored procedure SqlStoredProcedureName (in SqlStoredProcedureSchema when given:
    /// the schema, database or Oracle package) with the parameters of the step's system table
    /// StoredProcedureParametersTableId, one row per parameter in call order: ParameterName,
    /// ParameterType (the client's type name), ParameterDirection (input, output, inputoutput,
    /// returnvalue), ParameterValue (a formula, for the values sent), ParameterNameOutput (the
    /// property receiving a value sent back), ParameterDatasetType (the DbType name) and
    /// ParameterSize. Each value sent back is written to its read-only property SP_&lt;name&gt;.
    /// </summary>
    public class DatabaseStoredProcedureBaseTask : DatabaseBaseTask
    {
        /// <summary>
        /// One parameter of the call, as its table row gives it.
        /// </summary>
        protected class ProcedureParameter
        {
            public string Name;
            public string TypeName;
            public ParameterDirection Direction;
            public string Value;
            public string OutputName;
            public DbType? DataSetType;
            public int Size;
        }

        protected string procedureName = string.Empty;
        protected string procedureSchema = string.Empty;
        protected List<ProcedureParameter> parameters = new List<ProcedureParameter>();

        /// <summary>
        /// The property type for a value of the database type named (a client's type name such as
        /// int, int32, integer, number, varchar, datetime, boolean): Numeric, Date, Boolean or Text.
        /// </summary>
        public static PaseoCustomType ToPaseoCustomType(string typeName)
        {
            // A null type name is treated as empty and the name is compared trimmed and
            // lower-cased. Boolean is checked first, then any name containing "int" (e.g. "BigInt"
            // becomes "bigint", which is Numeric), then names starting with "date" or "timestamp"
            // ("datetime2" is Date).
            string name = (typeName ?? string.Empty).Trim().ToLower();
            if (name == "boolean" || name == "bool")
                return PaseoCustomType.Boolean;
            if (name.Contains("int") || name == "number" || name == "float" || name == "single" || name == "byte"
                || name == "sbyte" || name == "money" || name == "smallmoney" || name == "newdecimal" || name == "currency"
                || name == "varnumeric")
                return PaseoCustomType.Numeric;
            if (name.StartsWith("date") || name.StartsWith("timestamp"))
                return PaseoCustomType.Date;
            // Names that match none of the lists above go to OdbcConvertor.
            return OdbcConvertor.ToPaseoCustomType(name);
        }

        protected override void ReadProperties()
        {
            // Raw logs a missing property and gives an empty string, so a missing name falls into
            // the empty-name error below.
            this.procedureName = this.Raw("SqlStoredProcedureName").Trim();
            this.procedureSchema = this.Raw("SqlStoredProcedureSchema").Trim();
            if (this.procedureName.Length == 0)
                this.AddError(string.Format("{0} '{1}' {2}", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                    "SqlStoredProcedureName", resMgr.GetRessource("Wrappers.Messages.IsMissing")));

            // The list is rebuilt on every read, so setting up the task again does not add the
            // rows a second time.
            this.parameters = new List<ProcedureParameter>();
            Property tableProperty = this.Properties["StoredProcedureParametersTableId"];
            Guid tableID;
            // With no table id, an id that is not a Guid, or an unknown table, the procedure is
            // called with no parameters and nothing is logged.
            if (tableProperty == null || !Guid.TryParse(tableProperty.Value, out tableID))
                return;
            Table table = this.scenario.Tables[tableID];
            if (table == null)
                return;
            foreach (Row row in table.Rows)
            {
                ProcedureParameter parameter = new ProcedureParameter();
                parameter.Name = row.GetCellValue("ParameterName");
                parameter.TypeName = row.GetCellValue("ParameterType");
                // Matching ignores case ("inputoutput" gives InputOutput), but an empty or unknown
                // direction makes Enum.Parse throw ArgumentException.
                parameter.Direction = (ParameterDirection)Enum.Parse(typeof(ParameterDirection), row.GetCellValue("ParameterDirection"), true);
                parameter.OutputName = row.GetCellValue("ParameterNameOutput");
                DbType dbType;
                // When the text is not a DbType name, DataSetType stays null and the parameter
                // keeps the client's default DbType.
                if (Enum.TryParse(row.GetCellValue("ParameterDatasetType"), true, out dbType))
                    parameter.DataSetType = dbType;
                int size;
                // When the size does not parse it stays 0, and Run then leaves the parameter's
                // Size unset.
                if (int.TryParse(row.GetCellValue("ParameterSize"), out size))
                    parameter.Size = size;
                // Only values that are sent are resolved; Output and ReturnValue parameters keep a
                // null Value.
                if (parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput)
                    parameter.Value = FormulaComputor.Resolve(row.GetCellValue("ParameterValue"), this.scenario);
                this.parameters.Add(parameter);
            }
        }

        /// <summary>
        /// The procedure's name with its schema (or package) when the step gives one.
        /// </summary>
        protected string QualifiedName
        {
            // For example, schema "sales" and name "total" give "sales.total".
            get { return this.procedureSchema.Length > 0 ? this.procedureSchema + "." + this.procedureName : this.procedureName; }
        }

        protected override void Run()
        {
            using (DbConnection connection = this.OpenConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandTimeout = 0;
                List<DbParameter> sent = new List<DbParameter>();
                // The sent list is filled in the same order as command.Parameters, and the output
                // loop below relies on that index by index.
                foreach (ProcedureParameter parameter in this.CallOrder(connection))
                {
                    DbParameter dbParameter = command.CreateParameter();
                    dbParameter.ParameterName = parameter.Name;
                    dbParameter.Direction = parameter.Direction;
                    if (parameter.DataSetType.HasValue)
                        dbParameter.DbType = parameter.DataSetType.Value;
                    if (parameter.Size > 0)
                        dbParameter.Size = parameter.Size;
                    if (parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput)
                        dbParameter.Value = ToValue(parameter.Value, dbParameter.DbType);
                    command.Parameters.Add(dbParameter);
                    sent.Add(dbParameter);
                }
                this.SetCommandText(command, connection);
                this.AddDebugInformation(command.CommandText);

                int rows = 0;
                // Every row of every result set is read and counted before the reader is disposed,
                // and only then are output and return values read from the parameters.
                using (DbDataReader reader = command.ExecuteReader())
                {
                    do
                    {
                        while (reader.Read())
                            rows++;
                    }
                    while (reader.NextResult());
                }
                this.AddInformation(string.Format("{0}: {1} row(s) returned.", this.QualifiedName, rows));

                // Calling CallOrder again gives the same order as before, because neither the
                // parameter list nor the connection type has changed, so order[i] matches sent[i].
                List<ProcedureParameter> order = this.CallOrder(connection);
                for (int i = 0; i < order.Count; i++)
                {
                    ProcedureParameter parameter = order[i];
                    // Output, InputOutput and ReturnValue parameters are written only when the row
                    // names an output property.
                    if (parameter.Direction == ParameterDirection.Input || string.IsNullOrEmpty(parameter.OutputName))
                        continue;
                    object value = sent[i].Value;
                    // A null or DBNull value becomes an empty string, and other values are
                    // formatted in the invariant culture, so 3.5 gives "3.5".
                    string text = value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
                    // The property's type comes from the row's type name, and SetOutput creates
                    // the property as public when it does not exist yet.
                    this.SetOutput(parameter.OutputName, text, ToPaseoCustomType(parameter.TypeName));
                }
            }
        }

        /// <summary>
        /// The parameters in the order the call takes them: through ODBC, the return value comes
        /// first, as the "? =" of the call escape.
        /// </summary>
        private List<ProcedureParameter> CallOrder(DbConnection connection)
        {
            List<ProcedureParameter> order = new List<ProcedureParameter>();
            // For example, rows [a Input, r ReturnValue, b Output] give [r, a, b] through ODBC and
            // keep table order with any other client.
            if (connection is OdbcConnection)
                order.AddRange(this.parameters.FindAll(p => p.Direction == ParameterDirection.ReturnValue));
            order.AddRange(this.parameters.FindAll(p => !(connection is OdbcConnection) || p.Direction != ParameterDirection.ReturnValue));
            return order;
        }

        /// <summary>
        /// A client that runs procedures by name gets the name; through ODBC the call is written
        /// in the ODBC call escape, e.g. "{? = call sales.total(?, ?)}".
        /// </summary>
        protected virtual void SetCommandText(DbCommand command, DbConnection connection)
        {
            if (!(connection is OdbcConnection))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = this.QualifiedName;
                return;
            }
            // Each ReturnValue row adds "? = " before "call", and every other row adds one marker.
            // For example, rows [a, r ReturnValue, b] with "sales.total" give "{? = call
            // sales.total(?, ?)}", and no rows give "{call sales.total}".
            StringBuilder call = new StringBuilder("{");
            List<string> markers = new List<string>();
            foreach (ProcedureParameter parameter in this.parameters)
            {
                if (parameter.Direction == ParameterDirection.ReturnValue)
                    call.Append("? = ");
                else
                    markers.Add("?");
            }
            call.Append("call ").Append(this.QualifiedName);
            if (markers.Count > 0)
                call.Append("(").Append(string.Join(", ", markers.ToArray())).Append(")");
            call.Append("}");
            command.CommandType = CommandType.Text;
            command.CommandText = call.ToString();
        }

        /// <summary>
        /// The value sent for a parameter of the given type: an empty text is a NULL, numbers and
        /// dates are read in the invariant culture.
        /// </summary>
        protected static object ToValue(string text, DbType type)
        {
            // An Input parameter whose formula resolves to empty text is therefore sent as NULL.
            if (text == null || text.Length == 0)
                return DBNull.Value;
            CultureInfo invariant = CultureInfo.InvariantCulture;
            switch (type)
            {
                case DbType.Byte:
                case DbType.SByte:
                case DbType.Int16:
                case DbType.Int32:
                case DbType.Int64:
                case DbType.UInt16:
                case DbType.UInt32:
                case DbType.UInt64:
                case DbType.Decimal:
                case DbType.Currency:
                case DbType.VarNumeric:
                case DbType.Double:
                case DbType.Single:
                    // The text is parsed as a decimal first and then converted to the CLR type.
                    // For example, "1e3" for Int32 gives 1000, "12.7" gives 13, and a value out of
                    // range throws OverflowException.
                    return Convert.ChangeType(decimal.Parse(text, NumberStyles.Float, invariant), TypeOf(type), invariant);
                case DbType.Boolean:
                    // The text "1" gives true. Any other text goes to bool.Parse, which takes
                    // "true" or "false" in any case and throws FormatException otherwise.
                    return text == "1" || bool.Parse(text);
                case DbType.Date:
                case DbType.DateTime:
                case DbType.DateTime2:
                case DbType.DateTimeOffset:
                    return DateTime.Parse(text, invariant);
                case DbType.Guid:
                    // Text that is not a Guid makes the constructor throw FormatException.
                    return new Guid(text);
                default:
                    // Strings and every other DbType are sent as the text unchanged.
                    return text;
            }
        }

        /// <summary>
        /// Gives the CLR type for the numeric DbTypes that ToValue converts; Decimal, Currency and
        /// VarNumeric fall to decimal.
        /// </summary>
        private static Type TypeOf(DbType type)
        {
            switch (type)
            {
                case DbType.Byte: return typeof(byte);
                case DbType.SByte: return typeof(sbyte);
                case DbType.Int16: return typeof(short);
                case DbType.Int32: return typeof(int);
                case DbType.Int64: return typeof(long);
                case DbType.UInt16: return typeof(ushort);
                case DbType.UInt32: return typeof(uint);
                case DbType.UInt64: return typeof(ulong);
                case DbType.Double: return typeof(double);
                case DbType.Single: return typeof(float);
                default: return typeof(decimal);
            }
        }
    }
}
