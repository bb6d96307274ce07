/*
 * Wraps ODBC access for several database engines behind one driver type. The abstract base runs ad
 * hoc queries into a DataSet, runs non-queries inside a transaction it holds, and calls stored
 * procedures. One subclass per engine overrides how stored procedures are listed and called.
 * Listing reads the engine's catalog into PaseoSQLStoredProcedure objects with one PaseoSQLColumn
 * per argument; execution turns those columns back into ODBC parameters, builds an ODBC call
 * escape with one marker per argument, fills a DataSet and copies output values back into the
 * columns. Transactional writes need SetTransaction, then ExecuteNonQuery calls, then Commit, all
 * on the same driver instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Odbc;
using System.Text.RegularExpressions;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Exceptions;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database
{
    /// <summary>
    /// Base driver shared by the engine subclasses; every operation takes the connection as an
    /// argument, and the command and transaction fields tie SetTransaction, ExecuteNonQuery and
    /// Commit together on one instance.
    /// </summary>
    public abstract class PaseoDatabaseDriver : IPaseoDatabaseDriver
    {
        /// <summary>
        /// Applied as CommandTimeout to every command built here; in ADO.NET a timeout of 0 means
        /// the command waits with no time limit.
        /// </summary>
        public const int DEFAULT_SQL_COMMAND_EXECUTION_TIMEOUT = 0;
        /// <summary>
        /// Resource lookup that subclasses use to build exception messages from keys.
        /// </summary>
        protected PaseoRessourcesManager resMgr = null;
        private OdbcConnection odbcConnection = null;
        /// <summary>
        /// Shared command created by SetTransaction and reused by every later ExecuteNonQuery call
        /// on this instance.
        /// </summary>
        private OdbcCommand odbcCommand = null;
        /// <summary>
        /// Transaction begun by SetTransaction; while it is null, ExecuteNonQuery returns -1 and
        /// Commit does nothing.
        /// </summary>
        private OdbcTransaction odbcTransaction = null;

        public PaseoDatabaseDriver()
        {
            resMgr = new PaseoRessourcesManager();
            odbcConnection = null;
        }

        /// <summary>
        /// Stores the connection in this class's private field; each subclass overrides this to
        /// store it in its own field of the same name instead.
        /// </summary>
        public virtual void SetOdbcConnection(OdbcConnection odbcConnection)
        {
            this.odbcConnection = odbcConnection;
        }

        /// <summary>
        /// The default returns an empty list, so a driver that does not override it reports no
        /// stored procedures rather than failing.
        /// </summary>
        public virtual List<PaseoSQLStoredProcedure> GetStoredProcedureList(OdbcConnection odbcConnection)
        {
            return new List<PaseoSQLStoredProcedure>();
        }

        /// <summary>
        /// Runs any SQL text through an OdbcDataAdapter and returns what it yields; the first
        /// result set lands in a table named "QueryTableID" inside a DataSet of the same name, so
        /// callers read results by that table name.
        /// </summary>
        public virtual DataSet QueryExecute(string query, OdbcConnection odbcConnection)
        {
            DataSet retDataSet = null;

            OdbcDataAdapter odbcDataAdapter = new OdbcDataAdapter(query, odbcConnection);

            if (odbcDataAdapter != null)
            {
                // Each of the four adapter commands gets the unlimited timeout only if it exists,
                // since setting a property on a missing command would throw a
                // NullReferenceException.
                if (odbcDataAdapter.SelectCommand != null)
                {
                    odbcDataAdapter.SelectCommand.CommandTimeout = DEFAULT_SQL_COMMAND_EXECUTION_TIMEOUT;
                }
                if (odbcDataAdapter.InsertCommand != null)
                {
                    odbcDataAdapter.InsertCommand.CommandTimeout = DEFAULT_SQL_COMMAND_EXECUTION_TIMEOUT;
                }
                if (odbcDataAdapter.UpdateCommand != null)
                {
                    odbcDataAdapter.UpdateCommand.CommandTimeout = DEFAULT_SQL_COMMAND_EXECUTION_TIMEOUT;
                }
                if (odbcDataAdapter.DeleteCommand != null)
                {
                    odbcDataAdapter.DeleteCommand.CommandTimeout = DEFAULT_SQL_COMMAND_EXECUTION_TIMEOUT;
                }

                retDataSet = new DataSet("QueryTableID");
                // Fill opens the connection if it is closed, closes it again afterwards, and loads
                // the rows into the named table.
                odbcDataAdapter.Fill(retDataSet, "QueryTableID");
            }

            return retDataSet;
        }

        /// <summary>
        /// Starts a transaction on the given connection and prepares the shared command; it must
        /// run before ExecuteNonQuery, and BeginTransaction needs the connection to be open
        /// already.
        /// </summary>
        public virtual void SetTransaction(OdbcConnection odbcConnection)
        {
            odbcCommand = new OdbcCommand();
            odbcCommand.Connection = odbcConnection;
            odbcTransaction = odbcConnection.BeginTransaction();
        }

        /// <summary>
        /// Ends the current transaction: true commits, false rolls back; with no transaction
        /// started, it does nothing.
        /// </summary>
        public virtual void Commit(bool commit)
        {
            if (odbcTransaction != null)
            {
                if (commit)
                {
                    odbcTransaction.Commit();
                }
                else
                {
                    odbcTransaction.Rollback();
                }
            }
        }

        /// <summary>
        /// Runs a statement that returns no rows through the shared command inside the current
        /// transaction and returns the affected row count, or -1 without running anything when
        /// SetTransaction has not been called. Example order: SetTransaction(conn),
        /// ExecuteNonQuery("delete ...", conn), Commit(true).
        /// </summary>
        public virtual int ExecuteNonQuery(string query, OdbcConnection odbcConnection)
        {
            if (odbcCommand != null)
            {
                if (odbcTransaction != null)
                {
                    // The connection is reassigned on every call, so it must be the connection the
                    // transaction was begun on.
                    odbcCommand.Connection = odbcConnection;
                    odbcCommand.Transaction = odbcTransaction;
                    odbcCommand.CommandText = query;
                    return odbcCommand.ExecuteNonQuery();
                }
            }

            return -1;
        }

        /// <summary>
        /// Generic stored procedure call: builds an ODBC call escape for the procedure name, binds
        /// one OdbcParameter per PaseoSQLColumn in storedProcedure.Parameters, and fills a table
        /// named "QueryTableID" with what the procedure returns.
        /// </summary>
        public virtual DataSet StoredProcedureExecute(PaseoSQLStoredProcedure storedProcedure, OdbcConnection odbcConnection)
        {
            DataSet retDataSet = null;

            try
            {
                string paramsValues = string.Empty;

                OdbcCommand odbcCommand = new OdbcCommand();
                odbcCommand.Connection = odbcConnection;
                odbcCommand.CommandTimeout = DEFAULT_SQL_COMMAND_EXECUTION_TIMEOUT;
                odbcCommand.CommandType = CommandType.StoredProcedure;
                // A procedure named p gives "{call p (?) }", the ODBC escape syntax for a
                // procedure call.
                odbcCommand.CommandText = "{call " + storedProcedure.Name + " (?) }";
                OdbcDataAdapter odbcDataAdapter = new OdbcDataAdapter(odbcCommand);
                foreach (PaseoSQLColumn psqlpc in storedProcedure.Parameters)
                {
                    // The type text goes through OdbcConvertor.FromString and the value through
                    // OdbcConvertor.Convert with the resulting type; the "as string" cast turns
                    // any non-string value into null before conversion.
                    OdbcType odbType = OdbcConvertor.FromString(psqlpc.Type);
                    OdbcParameter odbcParameter = new OdbcParameter();
                    odbcParameter.ParameterName = psqlpc.Name;
                    odbcParameter.OdbcType = odbType;
                    odbcParameter.Value = OdbcConvertor.Convert(psqlpc.Value as string, odbType);
                    odbcParameter.Direction = psqlpc.Direction;
                    odbcCommand.Parameters.Add(odbcParameter);
                }

                retDataSet = new DataSet("QueryTableID");
                odbcDataAdapter.Fill(retDataSet, "QueryTableID");
            }
            catch
            {
                // Rethrows the caught exception unchanged, keeping its original stack trace.
                throw;
            }

            return retDataSet;
        }
    }

    /// <summary>
    /// MySQL driver: inherits query, transaction and non-query handling from the base, but both
    /// stored procedure operations throw DatabaseDriverException.
    /// </summary>
    public class PaseoMySQL : PaseoDatabaseDriver
    {
        /// <summary>
        /// Separate from the base class's private field of the same name; SetOdbcConnection below
        /// writes here.
        /// </summary>
        protected OdbcConnection odbcConnection = null;

        public PaseoMySQL()
            : base()
        {
            odbcConnection = null;
        }

        public override void SetOdbcConnection(OdbcConnection odbcConnection)
        {
            this.odbcConnection = odbcConnection;
        }

        public override List<PaseoSQLStoredProcedure> GetStoredProcedureList(OdbcConnection odbcConnection)
        {
            // The message joins two resource strings with a newline, the second formatted with a
            // designer parameter value.
            string exceptionError = resMgr.GetRessource("Exceptions.Database.RetrieveStoredProcedureListNotImplemented");
            string msg = string.Format(resMgr.GetRessource("Common.Messages.VisitForum"), PaseoAssistance.GetDesignerParamValue("MitanorForum"));
            throw new DatabaseDriverException(exceptionError + Environment.NewLine + msg);
        }

        public override DataSet StoredProcedureExecute(PaseoSQLStoredProcedure storedProcedure, OdbcConnection odbcConnection)
        {
            // Always throws, so callers get a DatabaseDriverException before any command is built.
            string exceptionError = resMgr.GetRessource("Exceptions.Database.ExecuteStoredProcedureNotImplemented");
            string msg = string.Format(resMgr.GetRessource("Common.Messages.VisitForum"), PaseoAssistance.GetDesignerParamValue("MitanorForum"));
            throw new DatabaseDriverException(exceptionError);
        }
    }

    /// <summary>
    /// Oracle driver: GetStoredProcedureList2 reads procedures and their arguments from the data
    /// dictionary, while the overridden GetStoredProcedureList and StoredProcedureExecute throw
    /// DatabaseDriverException.
    /// </summary>
    public class PaseoOracle : PaseoDatabaseDriver
    {
        protected OdbcConnection odbcConnection = null;

        public PaseoOracle()
            : base()
        {
            odbcConnection = null;
        }

        public override void SetOdbcConnection(OdbcConnection odbcConnection)
        {
            this.odbcConnection = odbcConnection;
        }


        /// <summary>
        /// Adds one PaseoSQLColumn per named argument of the procedure, in argument position order,
        /// read from USER_ARGUMENTS.
        /// </summary>
        private void GetStoredProcedureParameters(OdbcConnection odbcConnection, PaseoSQLStoredProcedure storedProcedure)
        {
            // The name is compared with "PACKAGE.OBJECT" for packaged members and with the bare
            // object name otherwise, matching the names GetStoredProcedureList2 builds; single
            // quotes are doubled so the name stays inside the SQL literal.
            string query = string.Format("select argument_name as COLUMN_NAME, pls_type as TYPE_NAME, IN_OUT as COLUMN_DIRECTION, NVL(DATA_PRECISION,0) as PRECISION "
                + "FROM USER_ARGUMENTS WHERE DECODE(PACKAGE_NAME,NULL,'',PACKAGE_NAME||'.')||OBJECT_NAME='{0}' "
                + "AND ARGUMENT_NAME IS NOT NULL ORDER BY POSITION", (storedProcedure.Name ?? string.Empty).Replace("'", "''"));

            OdbcDataAdapter odbcDataAdapter = new OdbcDataAdapter(query, odbcConnection);

            DataSet dataSet = new DataSet("StoredProcedureParameters");
            odbcDataAdapter.Fill(dataSet, "StoredProcedureParameters");

            string colName = string.Empty;

            DataRowCollection rows = dataSet.Tables["StoredProcedureParameters"].Rows;
            foreach (DataRow row in rows)
            {
                DataColumnCollection cols = dataSet.Tables["StoredProcedureParameters"].Columns;
                colName = row["COLUMN_NAME"] as string;
                string colDirection = row["COLUMN_DIRECTION"] as string;
                // IN_OUT is trimmed and lowered so "OUT" and "IN/OUT" compare against the
                // lowercase literals below.
                colDirection = colDirection.Trim().ToLower();
                // The query above selects PRECISION from DATA_PRECISION, with 0 when Oracle
                // reports none.
                int colPrecision = Convert.ToInt32(row["PRECISION"]);
                ParameterDirection parameterDirection = ParameterDirection.Input;
                // Both out and in/out arguments become Output; every other value, such as "in",
                // stays Input.
                if (colDirection == "out" || colDirection == "in/out")
                {
                    parameterDirection = ParameterDirection.Output;
                }
                string colTypeName = row["TYPE_NAME"] as string;
                PaseoSQLColumn psqlColOut = new PaseoSQLColumn(colName, colTypeName, parameterDirection);
                psqlColOut.OdbcType = OdbcConvertor.FromString(colTypeName);
                psqlColOut.Size = colPrecision;
                // Oracle procedures are always recorded with no return value, because the query
                // keeps only named arguments.
                storedProcedure.HasReturnValue = false;

                storedProcedure.AddColumn(psqlColOut);
            }
        }

        /// <summary>
        /// Lists every object in user_procedures and loads each one's arguments, issuing one
        /// argument query per procedure. The overridden GetStoredProcedureList does not call it, so
        /// callers reach it only through a PaseoOracle reference.
        /// </summary>
        public List<PaseoSQLStoredProcedure> GetStoredProcedureList2(OdbcConnection odbcConnection)
        {
            List<PaseoSQLStoredProcedure> retList = new List<PaseoSQLStoredProcedure>();
            PaseoSQLStoredProcedure psqlsp = null;

            // Packaged members come back as "object.procedure", so package PKG with procedure P
            // gives "PKG.P"; rows with a null procedure_name keep the bare object name.
            string query1 = "select object_name||decode(procedure_name,NULL,'','.'||procedure_name) procedure_name from user_procedures";

            OdbcDataAdapter odbcDataAdapter = new OdbcDataAdapter(query1, odbcConnection);

            DataSet dataSet = new DataSet("StoredProcedureList");
            odbcDataAdapter.Fill(dataSet, "StoredProcedureList");

            string colName = string.Empty;

            DataRowCollection rows = dataSet.Tables["StoredProcedureList"].Rows;
            foreach (DataRow row in rows)
            {
                psqlsp = new PaseoSQLStoredProcedure(row["procedure_name"] as string);
                GetStoredProcedureParameters(odbcConnection, psqlsp);

                retList.Add(psqlsp);
            }

            return retList;
        }

        /// <summary>
        /// Always throws DatabaseDriverException with a resource message.
        /// </summary>
        public DataSet StoredProcedureExecute2(PaseoSQLStoredProcedure storedProcedure, OdbcConnection odbcConnection)
        {
            throw new DatabaseDriverException(resMgr.GetRessource("Exceptions.Database.ExecuteStoredProcedureNotImplemented"));
        }

        /// <summary>
        /// Throws rather than delegating to GetStoredProcedureList2, so callers holding the base
        /// type cannot list Oracle procedures.
        /// </summary>
        public override List<PaseoSQLStoredProcedure> GetStoredProcedureList(OdbcConnection odbcConnection)
        {
            string exceptionError = resMgr.GetRessource("Exceptions.Database.RetrieveStoredProcedureListNotImplemented");
            string msg = string.Format(resMgr.GetRessource("Common.Messages.VisitForum"), PaseoAssistance.GetDesignerParamValue("MitanorForum"));
            throw new DatabaseDriverException(exceptionError + Environment.NewLine + msg);
        }

        public override DataSet StoredProcedureExecute(PaseoSQLStoredProcedure storedProcedure, OdbcConnection odbcConnection)
        {
            string exceptionError = resMgr.GetRessource("Exceptions.Database.ExecuteStoredProcedureNotImplemented");
            string msg = string.Format(resMgr.GetRessource("Common.Messages.VisitForum"), PaseoAssistance.GetDesignerParamValue("MitanorForum"));
            throw new DatabaseDriverException(exceptionError);
        }
    }

    /// <summary>
    /// PostgreSQL driver: reads functions from pg_proc, resolves argument and return types through
    /// pg_type, and calls functions with the ODBC call escape.
    /// </summary>
    public class PaseoPostgreSQL : PaseoDatabaseDriver
    {
        protected OdbcConnection odbcConnection = null;

        public PaseoPostgreSQL()
            : base()
        {
            odbcConnection = null;
        }

        public override void SetOdbcConnection(OdbcConnection odbcConnection)
        {
            this.odbcConnection = odbcConnection;
        }

        /// <summary>
        /// Looks up a type name by its oid in pg_type; the first table holds one row with typname
        /// when the oid exists, and no rows otherwise.
        /// </summary>
        private DataSet GetTypeInfos(OdbcConnection odbcConnection, long typeId)
        {
            DataSet retDataSet = null;
            string query = string.Format("select typname from pg_type where oid={0}", typeId);
            OdbcDataAdapter odbcDataAdapter = new OdbcDataAdapter(query, odbcConnection);

            // Create a new dataset to hold the results.
            retDataSet = new DataSet("ParameterTypeInfosID");
            odbcDataAdapter.Fill(retDataSet, "ParameterTypeInfosID");

            return retDataSet;
        }

        /// <summary>
        /// Builds one PaseoSQLStoredProcedure for every row of pg_proc, with no schema filter;
        /// resolving each argument type and the return type costs one extra pg_type query.
        /// </summary>
        public override List<PaseoSQLStoredProcedure> GetStoredProcedureList(OdbcConnection odbcConnection)
        {
            List<PaseoSQLStoredProcedure> retList = new List<PaseoSQLStoredProcedure>();
            PaseoSQLStoredProcedure psqlsp = null;
            DataSet dataSet = null;

            // proallargtypes, proargnames and proargmodes arrive as array text such as "{23,25}",
            // and proargtypes as space-separated text, which the regexes below split into words.
            string query = "select proname, proargtypes, proallargtypes, proargnames, proargmodes, proretset, prorettype from pg_proc ";

            OdbcDataAdapter odbcDataAdapter = new OdbcDataAdapter(query, odbcConnection);
            // Create a new dataset to hold the results.
            dataSet = new DataSet("QueryTableID");
            odbcDataAdapter.Fill(dataSet, "QueryTableID");

            if (dataSet != null)
            {
                MatchCollection mcParamNames = null;
                MatchCollection mcParamTypes = null;
                MatchCollection mcParamModes = null;
                
                // Only the first table is read, since the query yields a single result set.
                DataTable dT = dataSet.Tables[0];
                foreach (DataRow dRow in dT.Rows)
                {
                    mcParamTypes = null;
                    mcParamModes = null;

                    // Nom de procédure stockée
                    string proName = dRow["proname"] as string;
                    psqlsp = new PaseoSQLStoredProcedure(proName);
                    // The procedure is added to the result before its columns, which are appended
                    // below through the same reference.
                    retList.Add(psqlsp);

                    // Valeur de retour d'un set (OUI ou NON)
                    string proRetSet = dRow["proretset"] as string;
                    
                    string proParamTypes = dRow["proallargtypes"] as string;
                    // A function with input arguments only has no proallargtypes: its argument
                    // types are the oidvector proargtypes, e.g. "23 25".
                    if (proParamTypes == null || proParamTypes.Length == 0)
                        proParamTypes = dRow["proargtypes"] as string;
                    if (proParamTypes != null && proParamTypes.Length > 0)
                    {
                        // Each run of word characters is one oid, so "{23,25}" yields "23" and
                        // "25", and "23 25" yields the same; braces, commas and spaces are
                        // skipped.
                        mcParamTypes = Regex.Matches(proParamTypes, @"(?<ParameterTypeId>[\w]+),?", RegexOptions.IgnoreCase);    
                    }
                    string proParamModes = dRow["proargmodes"] as string;
                    if (proParamModes != null && proParamModes.Length > 0)
                    {
                        // Modes are one letter per argument; for example, "{i,o,b}" yields "i",
                        // "o" and "b", aligned by index with the types.
                        mcParamModes = Regex.Matches(proParamModes, @"(?<ParameterMode>[\w]+),?", RegexOptions.IgnoreCase);
                    }
                    // Parameters are built when the argument types are known; without
                    // proargmodes every argument is an input.
                    if (mcParamTypes != null)
                    {
                        // Arguments are built only when proargnames is present; a function with
                        // unnamed arguments gets no parameter columns even when its types are
                        // known.
                        string proInParams = dRow["proargnames"] as string;

                        if (proInParams != null && proInParams.Length > 0)
                        {
                            mcParamNames = Regex.Matches(proInParams, @"(?<ParameterName>[\w]+),?", RegexOptions.IgnoreCase);

                            if (mcParamNames.Count > 0)
                            {
                                // Names, types and modes are matched by the same index l, so the
                                // l-th name takes the l-th oid and mode; this relies on
                                // proargnames covering every argument listed in the types.
                                for (int l = 0; l < mcParamNames.Count; l++)
                                {
                                    Int32 paramTypeId = Convert.ToInt32(mcParamTypes[l].Groups["ParameterTypeId"].Value);
                                    DataSet dSetType = GetTypeInfos(odbcConnection, paramTypeId);

                                    if (dSetType != null)
                                    {
                                        DataTable dTType = dSetType.Tables[0];
                                        if (dTType != null)
                                        {
                                            DataRow dRType = dTType.Rows[0];

                                            // Nom du type
                                            string paramType = dRType["typname"] as string;

                                            // Nom du parametre
                                            string paramName = mcParamNames[l].Groups["ParameterName"].Value;

                                            // Sens du paramètre
                                            string paramMode = mcParamModes != null ? mcParamModes[l].Groups["ParameterMode"].Value : "i";

                                            // Modes "o" and "b" become Output; "i" and any other
                                            // letter stay Input, as does every argument when
                                            // proargmodes is null.
                                            ParameterDirection paramDirection = ParameterDirection.Input;

                                            if ((paramMode == "o"))
                                            {
                                                paramDirection = ParameterDirection.Output;
                                            }
                                            else if (paramMode == "b")
                                            {
                                                paramDirection = ParameterDirection.Output;
                                            }

                                            PaseoSQLColumn psqlColOut = new PaseoSQLColumn(paramName, paramType, paramDirection);
                                            psqlColOut.OdbcType = OdbcConvertor.FromString(paramType);

                                            psqlsp.AddColumn(psqlColOut);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Paramètre de retour de procédure ?   
                    // A function with output arguments gives them as its row (its prorettype is
                    // record): it has no return value of its own.
                    if (proRetSet == "0" && (proParamModes == null || !Regex.IsMatch(proParamModes, "[ob]")))
                    {
                        // prorettype is unboxed straight to long, so the column must arrive as an
                        // Int64 or the cast throws InvalidCastException.
                        long paramTypeId = (long)dRow["prorettype"];
                        DataSet dSetType = GetTypeInfos(odbcConnection, paramTypeId);

                        if (dSetType != null)
                        {
                            DataTable dTType = dSetType.Tables[0];
                            if (dTType != null)
                            {
                                DataRow dRType = dTType.Rows[0];

                                // Nom du type
                                string paramType = dRType["typname"] as string;

                                // The return value is appended after the arguments under the fixed
                                // name "RETURN_VALUE" with ReturnValue direction, which
                                // StoredProcedureExecute turns into the "? =" marker.
                                PaseoSQLColumn psqlColOut = new PaseoSQLColumn("RETURN_VALUE", paramType, ParameterDirection.ReturnValue);
                                psqlColOut.OdbcType = OdbcConvertor.FromString(paramType);
                                psqlsp.AddColumn(psqlColOut);
                            }
                        }
                    }
                }
            }
            
            return retList;
        }

        /// <summary>
        /// Binds each column as an OdbcParameter, puts one "?" per non-return column and "? =" when
        /// a ReturnValue column exists, fills "QueryTableID", then copies output values back into
        /// the columns.
        /// </summary>
        public override DataSet StoredProcedureExecute(PaseoSQLStoredProcedure storedProcedure, OdbcConnection odbcConnection)
        {
            DataSet retDataSet = null;
            string paramsValues = string.Empty;
            string paramsReturnValueDeclaration = string.Empty;
            string paramReturn = string.Empty;

            OdbcCommand odbcCommand = new OdbcCommand();
            odbcCommand.Connection = odbcConnection;
            odbcCommand.CommandTimeout = DEFAULT_SQL_COMMAND_EXECUTION_TIMEOUT;
            odbcCommand.CommandType = CommandType.StoredProcedure;
            OdbcDataAdapter odbcDataAdapter = new OdbcDataAdapter(odbcCommand);
            // ODBC binds parameters by position, not by name, so the order of
            // storedProcedure.Parameters must line up with the markers in the final text.
            foreach (PaseoSQLColumn psqlpc in storedProcedure.Parameters)
            {
                OdbcType odbcType = OdbcConvertor.FromString(psqlpc.Type);
                OdbcParameter odbcParameter = new OdbcParameter();
                odbcParameter.ParameterName = psqlpc.Name;
                odbcParameter.OdbcType = odbcType;
                odbcParameter.Size = psqlpc.Size;
                odbcParameter.Value = OdbcConvertor.Convert(psqlpc.Value as string, odbcType);
                odbcParameter.Direction = psqlpc.Direction;
                // For example, columns a (Input), b (Output) and RETURN_VALUE give paramsValues
                // "?, ?" and paramReturn "? =".
                if (psqlpc.Direction != ParameterDirection.ReturnValue)
                {
                    if (paramsValues.Length > 0)
                    {
                        paramsValues += ", ?";
                    }
                    else
                    {
                        paramsValues = "?";
                    }
                }
                else
                {
                    paramReturn = "? =";
                }
                odbcCommand.Parameters.Add(odbcParameter);
            }

            if (paramsValues.Length > 0)
            {
                odbcCommand.CommandText = string.Format("call " + storedProcedure.Name + " ({0})", paramsValues);
            }
            else
            {
                odbcCommand.CommandText = "call " + storedProcedure.Name;
            }

            // Wraps the text in the ODBC escape: the example above becomes "{? = call f (?, ?)}",
            // and a function with no columns gives "{ call f}".
            odbcCommand.CommandText = "{" + paramReturn + " " + odbcCommand.CommandText + "}";
            retDataSet = new DataSet("QueryTableID");
            odbcDataAdapter.Fill(retDataSet, "QueryTableID");

            // Copies Output, InputOutput and ReturnValue results back into the matching
            // PaseoSQLColumn by name, after Fill has run the call, so callers read them from
            // storedProcedure.Parameters.
            foreach (PaseoSQLColumn psqlpc in storedProcedure.Parameters)
            {
                if (psqlpc.Direction == ParameterDirection.Output
                    || psqlpc.Direction == ParameterDirection.InputOutput
                    || psqlpc.Direction == ParameterDirection.ReturnValue)
                {
                    psqlpc.Value = odbcCommand.Parameters[psqlpc.Name].Value;
                }
            }

            return retDataSet;
        }
    }

    /// <summary>
    /// SQL Server driver: lists procedures through sysobjects and sp_sproc_columns, and calls them
    /// with "@"-prefixed parameters and a bracket-quoted name.
    /// </summary>
    public class PaseoSQLServer : PaseoDatabaseDriver
    {
        protected OdbcConnection odbcConnection = null;

        public PaseoSQLServer()
            : base()
        {
            odbcConnection = null;
        }

        public override void SetOdbcConnection(OdbcConnection odbcConnection)
        {
            this.odbcConnection = odbcConnection;
        }

        /// <summary>
        /// Fills the procedure's columns from sp_sproc_columns, doubling single quotes in the name;
        /// it resets ReturnValue and HasReturnValue first, so a procedure without a return row ends
        /// with none.
        /// </summary>
        private void GetStoredProcedureParameters(OdbcConnection odbcConnection, PaseoSQLStoredProcedure storedProcedure)
        {
            string query = string.Format("sp_sproc_columns '{0}' ", (storedProcedure.Name ?? string.Empty).Replace("'", "''"));

            OdbcDataAdapter odbcDataAdapter = new OdbcDataAdapter(query, odbcConnection);

            DataSet dataSet = new DataSet("StoredProcedureParameters");
            odbcDataAdapter.Fill(dataSet, "StoredProcedureParameters");

            string colName = string.Empty;

            storedProcedure.ReturnValue = null;
            storedProcedure.HasReturnValue = false;

            DataRowCollection rows = dataSet.Tables["StoredProcedureParameters"].Rows;
            foreach (DataRow row in rows)
            {
                DataColumnCollection cols = dataSet.Tables["StoredProcedureParameters"].Columns;
                colName = row["COLUMN_NAME"] as string;

                // Strips one leading "@" from the reported name, so "@id" becomes "id"; names
                // without it still match and are kept as they are, and an empty name fails the
                // match and stays unchanged.
                Match colNameMatch = Regex.Match(colName, @"@?(?<ParameterName>.+)", RegexOptions.IgnoreCase);

                if (colNameMatch.Success)
                {
                    colName = colNameMatch.Groups["ParameterName"].Value;
                }
                int colDirectionType = Convert.ToInt32(row["COLUMN_TYPE"]);
                int colPrecision = Convert.ToInt32(row["PRECISION"]);
                ParameterDirection parameterDirection = ParameterDirection.Input;
                // COLUMN_TYPE 2 maps to Output and 5 to ReturnValue; every other code becomes
                // Input.
                if (colDirectionType == 2)
                {
                    parameterDirection = ParameterDirection.Output;
                }
                else if (colDirectionType == 5)
                {
                    parameterDirection = ParameterDirection.ReturnValue;
                }
                string colTypeName = row["TYPE_NAME"] as string;
                PaseoSQLColumn psqlColOut = new PaseoSQLColumn(colName, colTypeName, parameterDirection);
                psqlColOut.OdbcType = OdbcConvertor.FromString(colTypeName);
                psqlColOut.Size = colPrecision;

                // The return row is kept as storedProcedure.ReturnValue and also added to the
                // columns, so execution binds it with the others.
                if (colDirectionType == 5)
                {
                    storedProcedure.ReturnValue = psqlColOut;
                    storedProcedure.HasReturnValue = true;
                }
                
                storedProcedure.AddColumn(psqlColOut);
            }
        }

        /// <summary>
        /// Lists every object of type 'P' in sysobjects, then loads its parameters with one
        /// sp_sproc_columns query per procedure.
        /// </summary>
        public override List<PaseoSQLStoredProcedure> GetStoredProcedureList(OdbcConnection odbcConnection)
        {
            List<PaseoSQLStoredProcedure> retList = new List<PaseoSQLStoredProcedure>();
            PaseoSQLStoredProcedure psqlsp = null;

            string query = "select so.name from sysobjects so where so.type='P' ";

            OdbcDataAdapter odbcDataAdapter = new OdbcDataAdapter(query, odbcConnection);

            DataSet dataSet = new DataSet("StoredProcedureList");
            odbcDataAdapter.Fill(dataSet, "StoredProcedureList");

            string colName = string.Empty;

            DataRowCollection rows = dataSet.Tables["StoredProcedureList"].Rows;
            foreach (DataRow row in rows)
            {
                psqlsp = new PaseoSQLStoredProcedure(row["name"] as string);
                GetStoredProcedureParameters(odbcConnection, psqlsp);

                retList.Add(psqlsp);
            }

            return retList;
        }

        /// <summary>
        /// Builds markers the same way as the PostgreSQL driver, but names parameters "@" plus the
        /// column name and bracket-quotes the procedure name.
        /// </summary>
        public override DataSet StoredProcedureExecute(PaseoSQLStoredProcedure storedProcedure, OdbcConnection odbcConnection)
        {
            DataSet retDataSet = null;
            string paramsValues = string.Empty;
            string paramsReturnValueDeclaration = string.Empty;
            string paramReturn = string.Empty;

            OdbcCommand odbcCommand = new OdbcCommand();
            odbcCommand.Connection = odbcConnection;
            odbcCommand.CommandTimeout = DEFAULT_SQL_COMMAND_EXECUTION_TIMEOUT;
            odbcCommand.CommandType = CommandType.StoredProcedure;
            OdbcDataAdapter odbcDataAdapter = new OdbcDataAdapter(odbcCommand);
            foreach (PaseoSQLColumn psqlpc in storedProcedure.Parameters)
            {
                OdbcType odbcType = OdbcConvertor.FromString(psqlpc.Type);
                OdbcParameter odbcParameter = new OdbcParameter();
                // The "@" prefix restores the form GetStoredProcedureParameters stripped, and the
                // read-back loop below looks parameters up under the same prefixed name.
                odbcParameter.ParameterName = "@" + psqlpc.Name;
                odbcParameter.OdbcType = odbcType;
                odbcParameter.Size = psqlpc.Size;
                odbcParameter.Value = OdbcConvertor.Convert(psqlpc.Value as string, odbcType);
                odbcParameter.Direction = psqlpc.Direction;
                if (psqlpc.Direction != ParameterDirection.ReturnValue)
                {
                    if (paramsValues.Length > 0)
                    {
                        paramsValues += ", ?";
                    }
                    else
                    {
                        paramsValues = "?";
                    }
                }
                else
                {
                    paramReturn = "? =";                   
                }
                odbcCommand.Parameters.Add(odbcParameter);
            }

            // Doubling "]" keeps the name inside one bracketed identifier: "my]proc" becomes
            // "[my]]proc]" in the call text.
            string procedureName = (storedProcedure.Name ?? string.Empty).Replace("]", "]]");

            if (paramsValues.Length > 0)
            {
                odbcCommand.CommandText = string.Format("call [" + procedureName + "] ({0})", paramsValues);
            }
            else
            {
                odbcCommand.CommandText = "call [" + procedureName + "]";
            }

            // For example, procedure p with one input and a return column gives "{? = call [p]
            // (?)}".
            odbcCommand.CommandText = "{" + paramReturn + " " + odbcCommand.CommandText + "}";
            retDataSet = new DataSet("QueryTableID");
            odbcDataAdapter.Fill(retDataSet, "QueryTableID");

            foreach (PaseoSQLColumn psqlpc in storedProcedure.Parameters)
            {
                if (psqlpc.Direction == ParameterDirection.Output
                    || psqlpc.Direction == ParameterDirection.InputOutput
                    || psqlpc.Direction == ParameterDirection.ReturnValue)
                {
                    // The lookup uses "@" plus the column name, matching the names set when
                    // binding.
                    psqlpc.Value = odbcCommand.Parameters["@" + psqlpc.Name].Value;
                }
            }

            return retDataSet;
        }
    }
}
