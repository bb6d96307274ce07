/*
 * Connects to one ODBC data source and routes queries, transactions and stored procedure calls to
 * a database-specific driver chosen from the data source's driver name. The constructor picks that
 * driver, throwing for names it does not recognise, and creates an OdbcConnection that callers
 * open with Open and close with Close. The query, transaction and procedure methods pass this
 * shared connection to the driver. Table listing and primary key lookup go through the native ODBC
 * API instead, on their own short-lived handles built from the data source's connection string.
 * GetColumnsInfo combines those keys with a schema-only read on the shared connection, which must
 * already be open.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Data.Odbc;
using System.Data;

using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.Exceptions;
using System.Text.RegularExpressions;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database
{
    /// <summary>
    /// Database manager class
    /// </summary>
    public class PaseoDatabaseManager
    {
        #region Constantes de classe
        /// <summary>
        /// Applied to the OdbcConnection and to the ConnectionTimeout property at construction;
        /// ADO.NET reads this value as seconds.
        /// </summary>
        public const int DEFAULT_ODBC_CONNECTION_TIMEOUT = 30;

        // Constante pour ODBC
        private const ushort SQL_NULL_HANDLE = 0;
        /// <summary>
        /// Handle type codes passed to SQLAllocHandle and SQLFreeHandle. SQL_HANDLE_DBC is 2, the
        /// literal used when the connection handle is freed.
        /// </summary>
        private const ushort SQL_HANDLE_ENV = 1;
        private const ushort SQL_HANDLE_DBC = 2;
        private const ushort SQL_HANDLE_STMT = 3;
        private const ushort SQL_HANDLE_DESC = 4;

        /// <summary>
        /// Set on every new environment handle before a connection handle is allocated, which ODBC
        /// 3 requires.
        /// </summary>
        private const int SQL_ATTR_ODBC_VERSION = 200;
        private const int SQL_OV_ODBC3 = 3;
        private const short SQL_FETCH_NEXT = 1;
        private const short SQL_FETCH_FIRST = 32;

        private const int MAX_DSN_LENGTH = 32;

        // Parameters for SQLDriverConnect
        public const ushort SQL_DRIVER_NOPROMPT = 0;
        public const ushort SQL_DRIVER_COMPLETE = 1;
        public const ushort SQL_DRIVER_PROMPT = 2;
        public const ushort SQL_DRIVER_COMPLETE_REQUIRED = 3;

        // Return code
        public const short SQL_SUCCESS = 0;
        public const short SQL_SUCCESS_WITH_INFO = 1;
        public const short SQL_STILL_EXECUTING = 2;
        public const short SQL_NEED_DATA = 99;
        public const short SQL_NO_DATA = 100;
        public const short SQL_ERROR = -1;
        public const short SQL_INVALID_HANDLE = -2;
        /// <summary>
        /// Column buffers are bound as SQL_C_CHAR, so the driver writes single-byte,
        /// null-terminated text that Marshal.PtrToStringAnsi can read back.
        /// </summary>
        public const short SQL_C_CHAR = 1;
        /// <summary>
        /// Passed as a length to say that the string argument is null-terminated, so the driver
        /// measures the string itself.
        /// </summary>
        private const short SQL_NTS = -3;

        /// <summary>
        /// Used with SQLFreeStmt to close the cursor opened by the catalog call; the statement
        /// handle itself stays allocated.
        /// </summary>
        private const int SQL_CLOSE = 0;
        private const int SQL_DROP = 1;
        private const int SQL_UNBIND = 2;
        private const int SQL_RESET_PARAMS = 3;
        #endregion

        #region Membres de classe
        /// <summary>
        /// Supplies the localized text for every DatabaseDriverException thrown here.
        /// </summary>
        private PaseoRessourcesManager resMgr;

        /// <summary>
        /// Set only by SetDatabaseDriver; every query, transaction and stored procedure call is
        /// delegated to it.
        /// </summary>
        private IPaseoDatabaseDriver databaseDriver;
        private PaseoDataSourceName dataSourceName;
        /// <summary>
        /// Shared by Open, Close, the driver calls and GetColumnsInfo. GetTableList and
        /// GetPrimaryKeyColumns open separate native connections and do not touch it.
        /// </summary>
        private OdbcConnection odbcConnection;          // Connection ODBC
        /// <summary>
        /// Copied onto the connection on each Open, so a change takes effect the next time the
        /// connection is opened.
        /// </summary>
        private int odbcConnectionTimeout;              // Time in seconds for the connection to the database to rising error
        #endregion

        #region Method DllImport ODBC
        // Methode d'API ODBC
        [DllImport("odbc32.dll", CharSet=CharSet.Ansi)]
        public static extern short SQLDisconnect(IntPtr ConnectionHandle);

        /// <summary>
        /// The ANSI entry point, so the connection string is marshaled as single-byte characters;
        /// szConnStrOut receives the completed string.
        /// </summary>
        [DllImport("odbc32.dll", CharSet = CharSet.Ansi)]
        public static extern short SQLDriverConnect(IntPtr hdbc, IntPtr hwnd,
                                                    string szConnStrIn,
                                                    short cbConnStrIn,
                                                    StringBuilder szConnStrOut,
                                                    short cbConnStrOutMax,
                                                    out short pcbConnStrOut,
                                                    ushort fDriverCompletion);

        /// <summary>
        /// This overload takes the input handle as an int, used only with 0 to allocate an
        /// environment handle, which has no parent.
        /// </summary>
        [DllImport("odbc32.dll", CharSet = CharSet.Unicode)]
        private static extern short SQLAllocHandle(ushort HandleType,
                                                   int InputHandle,
                                                   out IntPtr OutputHandle);

        /// <summary>
        /// Maps to the same native SQLAllocHandle but takes the parent handle as IntPtr, used for
        /// connection and statement handles.
        /// </summary>
        [DllImport("odbc32.dll", EntryPoint = "SQLAllocHandle")]
        private static extern short SQLAllocHandle(ushort HandleType,
                                                   IntPtr InputHandle,
                                                   out IntPtr OutputHandle);

        [DllImport("odbc32.dll", SetLastError = true)]
        private static extern short SQLSetEnvAttr(IntPtr envHandle,
                                                 ushort attribute,
                                                 IntPtr attrValue,
                                                 int stringLength);

        [DllImport("odbc32.dll", CharSet = CharSet.Unicode)]
        private static extern short SQLFreeHandle(ushort HandleType, IntPtr InputHandle);


        [DllImport("odbc32.dll", CharSet = CharSet.Ansi)]
        private static extern short SQLFreeStmt(IntPtr StatementHandle, ushort Option);

        [DllImport("odbc32.dll", CharSet = CharSet.Ansi)]
        private static extern short SQLFreeEnv(IntPtr EnvironmentHandle);

        [DllImport("odbc32.dll")]
        private static extern short SQLFetch(IntPtr StatementHandle);


        [DllImport("odbc32.dll", CharSet=CharSet.Ansi)]
        private static extern short SQLTables(IntPtr StatementHandle,
                                              string CatalogName,
                                              short NameLength1,
                                              string SchemaName,
                                              short NameLength2,
                                              string TableName,
                                              short NameLength3,
                                              string TableType,
                                              short NameLength4);

        /// <summary>
        /// BufferLength and the indicator are IntPtr because ODBC declares them as SQLLEN, whose
        /// size follows the process bitness.
        /// </summary>
        [DllImport("odbc32.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern short SQLBindCol(IntPtr StatementHandle,
                                               short ColumnNumber,
                                               short TargetType,
                                               IntPtr TargetValue,
                                               IntPtr BufferLength,
                                               out IntPtr StrLen_or_Ind);

        [DllImport("odbc32.dll", CharSet = CharSet.Ansi)]
        private static extern short SQLColumns(IntPtr StatementHandle,
                                               string CatalogName,
                                               short NameLength1,
                                               string SchemaName, 
                                               short NameLength2,
                                               string TableName,
                                               short NameLength3,
                                               string ColumnName,
                                               short NameLength4); 

        /// <summary>
        /// Lengths are passed as int here, unlike the short lengths used by SQLTables and
        /// SQLColumns.
        /// </summary>
        [DllImport("odbc32.dll")]
        private static extern short SQLPrimaryKeys(IntPtr StmtHandle, string catalog,
                    int catalogLength, string schema, int schemaLength,
                    string tableName, int tableLength);

        #endregion

        #region Properties
        /// <summary>
        /// Get the database driver corresponded to the datasource name
        /// </summary>
        public IPaseoDatabaseDriver DatabaseDriver
        {
            get
            {
                return databaseDriver;
            }
        }

        /// <summary>
        /// Connection timeout
        /// </summary>
        public int ConnectionTimeout
        {
            get
            {
                return this.odbcConnectionTimeout;
            }
            set
            {
                this.odbcConnectionTimeout = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor of PaseoDatabaseManager
        /// </summary>
        /// <param name="dataSourceName">DataSourceName</param>
        public PaseoDatabaseManager(PaseoDataSourceName dataSourceName)
        {
            // The resource manager must exist before SetDatabaseDriver, because an unrecognised
            // driver builds its exception message from resources.
            this.resMgr = new PaseoRessourcesManager();

            // DataSourceName
            this.dataSourceName = dataSourceName;

            // Setting database driver
            this.SetDatabaseDriver(this.dataSourceName);

            // Setting the odbcConnection
            this.odbcConnection = new OdbcConnection(dataSourceName.ConnectionString);
            // The connection string is captured here, so later changes to the data source's UserID
            // or Password do not reach this connection. The native catalog calls do see them,
            // because they reread ConnectionString.
            this.odbcConnection.ConnectionTimeout = PaseoDatabaseManager.DEFAULT_ODBC_CONNECTION_TIMEOUT;
            this.odbcConnectionTimeout = PaseoDatabaseManager.DEFAULT_ODBC_CONNECTION_TIMEOUT;
        }
        #endregion
        
        #region Public methods

        #region Basic Actions
        /// <summary>
        /// Open the connection
        /// </summary>
        public void Open()
        {
            // Pushes the current ConnectionTimeout onto the connection before opening, so a value
            // set after construction takes effect.
            if(this.odbcConnection != null)
            {
                this.odbcConnection.ConnectionTimeout = odbcConnectionTimeout;
                this.odbcConnection.Open();
            }
            else
            {
                // The error text combines a resource message with a hint line formatted from a
                // designer parameter.
                string exceptionMessage = this.resMgr.GetRessource("Exceptions.Database.ConnectionNotInstancied");
                string hintMessage = string.Format(this.resMgr.GetRessource("Common.Messages.VisitForum"), PaseoAssistance.GetDesignerParamValue("MitanorForum"));

                throw new DatabaseDriverException(exceptionMessage + Environment.NewLine + hintMessage);
            }
        }

        /// <summary>
        /// Close connection
        /// </summary>
        public void Close()
        {
            // Close the connection
            this.odbcConnection.Close();
        }

        /// <summary>
        /// Setting the datasource name
        /// </summary>
        /// <param name="dataSourceName">DataSourceName</param>
        private void SetDatabaseDriver(PaseoDataSourceName dataSourceName)
        {
            // SQL Server
            if (Regex.IsMatch(dataSourceName.Driver, @"sql\s*native\s*client|SQL\s*Server", RegexOptions.IgnoreCase))
                this.databaseDriver = new PaseoSQLServer();
            // My SQL
            else if (Regex.IsMatch(dataSourceName.Driver, @"mysql", RegexOptions.IgnoreCase))
                this.databaseDriver = new PaseoMySQL();
            // Oracle
            else if (Regex.IsMatch(dataSourceName.Driver, @"oracle", RegexOptions.IgnoreCase))
                this.databaseDriver = new PaseoOracle();
            // My PostgreSQL
            else if (Regex.IsMatch(dataSourceName.Driver, @"postgresql", RegexOptions.IgnoreCase))
                this.databaseDriver = new PaseoPostgreSQL();
            // Driver non existant
            else
            {
                // Unset the databaseDriver
                this.databaseDriver = null;

                // Reached when none of the driver patterns match; the first match in the order SQL
                // Server, MySQL, Oracle, PostgreSQL wins. The driver name is formatted into the
                // message and the constructor fails with it.
                string exceptionMessage = string.Format(this.resMgr.GetRessource("Exceptions.Database.DriverNotImplemented"), dataSourceName.Driver);
                string hintMessage = string.Format(this.resMgr.GetRessource("Common.Messages.VisitForum"), PaseoAssistance.GetDesignerParamValue("MitanorForum"));

                throw new DatabaseDriverException(exceptionMessage + Environment.NewLine + hintMessage);
            }
        }
        #endregion

        #region Get All Procedure List
        /// <summary>
        /// Get stored procedure list
        /// </summary>
        /// <returns>Return PaseoSQLStoredProcedureList contained in DataSourceName</returns>
        public List<PaseoSQLStoredProcedure> GetStoredProcedureList()
        {
            // Returns null when no driver is set; otherwise the driver works on the shared
            // connection in whatever state it is.
            if(this.databaseDriver != null)
                return this.databaseDriver.GetStoredProcedureList(odbcConnection);
            
            return null;
        }
        #endregion

        #region Query execution
        /// <summary>
        /// Execute query and return a dataset from query
        /// </summary>
        /// <param name="query">Query</param>
        /// <returns>Return the dataset from query</returns>
		public DataSet QueryExecute(string query)
		{
            // Returns null when no driver is set, so callers cannot tell that case from a driver
            // that returns null.
            if(this.databaseDriver != null)
                return this.databaseDriver.QueryExecute(query , odbcConnection);
            
            return null;
		}

        /// <summary>
        /// Set transaction
        /// </summary>
        public void SetTransaction()
        {
            // Does nothing when no driver is set.
            if (this.databaseDriver != null)
                this.databaseDriver.SetTransaction(odbcConnection);
        }

        /// <summary>
        /// Commit the last transaction
        /// </summary>
        /// <param name="commit">Commit or not</param>
        public void Commit(Boolean commit)
        {
            // Only the flag is passed, not the connection, so the driver works from whatever it
            // kept from SetTransaction.
            if (this.databaseDriver != null)
                this.databaseDriver.Commit(commit);
        }

        /// <summary>
        /// Execute a non query and return the number of affected rows
        /// </summary>
        /// <param name="query">Query</param>
        /// <returns>Return the number of affected rows, or -1 without driver</returns>
		public int ExecuteNonQuery(string query)
		{
            // Without a driver the result is -1, which callers must not read as a row count.
            if(this.databaseDriver != null)
                return this.databaseDriver.ExecuteNonQuery(query , odbcConnection);
            
            return -1;
		}
        #endregion

        #region Stored procedure execution
        /// <summary>
        /// Execute stored procedure and return the result
        /// </summary>
        /// <param name="storedProcedure">Stored procedure</param>
        /// <returns>Return the dataset result from stored procedure</returns>
        public DataSet StoredProcedureExecute(PaseoSQLStoredProcedure storedProcedure)
        {
            if(this.databaseDriver != null)
                return this.databaseDriver.StoredProcedureExecute(storedProcedure , odbcConnection);

            return null;
        }
        #endregion

        #region Get table list and columns info
        /// <summary>
        /// Get a table list
        /// </summary>
        /// <returns>Return the table list</returns>
        public List<PaseoSQLTableInfo> GetTableList()
        {
            // Uses its own native environment and connection rather than the shared
            // OdbcConnection, so it works whether or not Open has been called.
            List<PaseoSQLTableInfo> paseoTableInfoList = new List<PaseoSQLTableInfo>();

            IntPtr environmentHandle = IntPtr.Zero;
            IntPtr connectionHandle = IntPtr.Zero;
            IntPtr statementHandle = IntPtr.Zero;
            IntPtr strLen_Ind = IntPtr.Zero;
            // A 256-byte unmanaged buffer that the bound column fills on each fetch; each row
            // overwrites the previous name.
            IntPtr tableNamePtr = Marshal.AllocHGlobal(256);

            short pcbConnectionStringOut = 0;
            string connectionString = this.dataSourceName.ConnectionString;
            
            StringBuilder connectionStringOut = new StringBuilder(1024);

            // The environment gets ODBC 3 behaviour on the next line, before any connection handle
            // is allocated from it.
            SQLAllocHandle(SQL_HANDLE_ENV, 0, out environmentHandle);
            SQLSetEnvAttr(environmentHandle, SQL_ATTR_ODBC_VERSION, (IntPtr)SQL_OV_ODBC3, 0);
            // The handle is passed at its native width.
            SQLAllocHandle(SQL_HANDLE_DBC, environmentHandle, out connectionHandle);
            
            // A null window handle with SQL_DRIVER_COMPLETE lets the driver fill in missing
            // connection attributes. The return codes of this call and the allocations are not
            // checked.
            SQLDriverConnect(connectionHandle,
                             IntPtr.Zero,
                             connectionString,
                             SQL_NTS,
                             connectionStringOut,
                             1024,
                             out pcbConnectionStringOut,
                             SQL_DRIVER_COMPLETE);

            SQLAllocHandle(SQL_HANDLE_STMT, connectionHandle, out statementHandle);
            
            // Bind the table name column and list the tables
            short bindres = SQLBindCol(statementHandle, ColumnNumber: 3, TargetType: SQL_C_CHAR, TargetValue: tableNamePtr, BufferLength: (IntPtr)256, StrLen_or_Ind: out strLen_Ind);
            // Column 3 of the SQLTables result set is TABLE_NAME, which the binding above targets.
            // Null catalog, schema and table arguments leave those filters unset, and "TABLE"
            // limits rows to that table type.
            short columnres = SQLTables(statementHandle, null, 0, null, 0, null, 0, "TABLE" , SQL_NTS);

            short fetchRes;
            // Fetches until the driver reports SQL_NO_DATA or an error; every successful fetch
            // adds one table name read up to its null terminator.
            while ((fetchRes = SQLFetch(statementHandle)) == SQL_SUCCESS || fetchRes == SQL_SUCCESS_WITH_INFO)
            {
                paseoTableInfoList.Add(new PaseoSQLTableInfo(Marshal.PtrToStringAnsi(tableNamePtr)));
            }
            
            // Cleanup runs before the error check below, so the native handles are released even
            // when the catalog call failed.
            SQLFreeStmt(statementHandle, SQL_CLOSE);
            SQLFreeEnv(environmentHandle);
            SQLDisconnect(connectionHandle);
            // 2 is the SQL_HANDLE_DBC value, so this frees the connection handle after it has been
            // disconnected.
            SQLFreeHandle(2, connectionHandle);

            // A failed connection or allocation leaves the statement handle invalid, so the
            // listing fails too; that is reported instead of an empty list.
            if (columnres != SQL_SUCCESS && columnres != SQL_SUCCESS_WITH_INFO)
                throw new DatabaseDriverException(string.Format(this.resMgr.GetRessource("Exceptions.Database.CatalogNotRead"), this.dataSourceName.Name));

            return paseoTableInfoList;
        }

        /// <summary>
        /// Get column information of a table
        /// </summary>
        /// <param name="tableName">Table name</param>
        /// <returns>Return column collection</returns>
        public Dictionary<string, PaseoSQLColumnInfo> GetColumnsInfo(string tableName)
        {
            // Primary keys are fetched first, with the table name as given, before the name may be
            // quoted for the SELECT below.
            Dictionary<string, PaseoSQLColumnInfo> paseoColumnsInfo = new Dictionary<string, PaseoSQLColumnInfo>();

            // Primary key(s)
            List<string> primaryKeyColumns = this.GetPrimaryKeyColumns(tableName);

            // ADD " for some reason. If table name
            // consists of subsets (eg dbo.mytable) separated
            // by a space then the FROM query fails unless quoted
            if(Regex.IsMatch(tableName, @"[\s;'""/\-]",RegexOptions.IgnoreCase))
                tableName = "\"" + tableName.Replace("\"", "\"\"") + "\"";

            // The 0=1 filter matches no rows, and SchemaOnly reads only column metadata. A name
            // such as dbo my table becomes "dbo my table", with any embedded double quote doubled.
            string query = "SELECT * FROM " + tableName + " WHERE 0=1";
            OdbcCommand cmd = new OdbcCommand(query, this.odbcConnection);
            // Runs on the shared connection, so Open must have been called first; ADO.NET throws
            // InvalidOperationException on a closed connection.
            OdbcDataReader dr = cmd.ExecuteReader(CommandBehavior.SchemaOnly);

            // The schema table holds one row per result column, with ColumnName, DataType and
            // IsAutoIncrement among its fields.
            DataTable dt = dr.GetSchemaTable();
            dr.Close();
            cmd.Dispose();

            // Dictionary.Add throws ArgumentException if two columns have the same name.
            // DataType.ToString gives the CLR type name, for example System.Int32.
            foreach (DataRow item in dt.Rows)
            {
                Boolean isPrimaryKey = false;
                // The flag is read through its string form: True becomes "true" and parses to
                // true. An empty value would throw FormatException.
                Boolean isAutoIncrement = Convert.ToBoolean(item["IsAutoIncrement"].ToString().ToLower());

                foreach(string primaryKeyElement in primaryKeyColumns)
                {
                    // The key match ignores case, so a key reported as ID marks a column named Id.
                    if(primaryKeyElement.ToLower() == item["ColumnName"].ToString().ToLower())
                    {
                        isPrimaryKey = true;
                        break;
                    }
                }

                // Add the column informations inside item of datatable
                paseoColumnsInfo.Add(item["ColumnName"].ToString(), new PaseoSQLColumnInfo(item["ColumnName"].ToString(),
							                                                    item["DataType"].ToString(),
                                                                                isPrimaryKey,
                                                                                isAutoIncrement
						                                                        )
				                                                        );
            }

            return paseoColumnsInfo;
        }
        #endregion

        #region Get Primary key(s)
        /// <summary>
        /// Get primary columns
        /// </summary>
        /// <param name="tableName">Table name</param>
        /// <returns>Returns all primary keys of table</returns>
        private List<String> GetPrimaryKeyColumns(string tableName)
        {
            // Follows the same native connect, bind, fetch and release sequence as GetTableList,
            // on its own handles.
            List<String> primaryKeyList = new List<string>();

            IntPtr environmentHandle = IntPtr.Zero;
            IntPtr connectionHandle = IntPtr.Zero;
            IntPtr statementHandle = IntPtr.Zero;
            IntPtr strLen_Ind = IntPtr.Zero;
            IntPtr pkColumnNamePtr = Marshal.AllocHGlobal(256);

            short pcbConnectionStringOut = 0;
            string connectionString = this.dataSourceName.ConnectionString;
            
            StringBuilder connectionStringOut = new StringBuilder(1024);

            SQLAllocHandle(SQL_HANDLE_ENV, 0, out environmentHandle);
            SQLSetEnvAttr(environmentHandle, SQL_ATTR_ODBC_VERSION, (IntPtr)SQL_OV_ODBC3, 0);
            SQLAllocHandle(SQL_HANDLE_DBC, environmentHandle, out connectionHandle);
            
            SQLDriverConnect(connectionHandle,
                             IntPtr.Zero,
                             connectionString,
                             SQL_NTS,
                             connectionStringOut,
                             1024,
                             out pcbConnectionStringOut,
                             SQL_DRIVER_COMPLETE);

            SQLAllocHandle(SQL_HANDLE_STMT, connectionHandle, out statementHandle);
           
            // Column 4 of the SQLPrimaryKeys result set is COLUMN_NAME.
            short colNoPrimary = 4;
            // The driver is told half of 258, that is 129 bytes, which fits inside the 256 bytes
            // allocated: up to 128 characters plus the terminator.
            int bufferLength = 258; // (MAX_FETCH_SIZE + 1) * sizeof(SQLWCHAR);
           
            // Bind the primary key column name
            short retCode = SQLBindCol(statementHandle,
                colNoPrimary,
                SQL_C_CHAR,
                pkColumnNamePtr,
                (IntPtr)(bufferLength/2),
                out strLen_Ind);

            // The table name length is passed explicitly instead of SQL_NTS. retCode is
            // overwritten here, so the error check below tests SQLPrimaryKeys and not the bind.
            retCode = SQLPrimaryKeys(statementHandle, null ,0 , null ,0, tableName, tableName.Length);

            short fetchRes;
            // Each successful fetch yields one key column; a table without a primary key yields
            // none, and the list comes back empty.
            while ((fetchRes = SQLFetch(statementHandle)) == SQL_SUCCESS || fetchRes == SQL_SUCCESS_WITH_INFO)
            {
                primaryKeyList.Add(Marshal.PtrToStringAnsi(pkColumnNamePtr));
            }
            
            SQLFreeStmt(statementHandle, SQL_CLOSE);
            SQLFreeEnv(environmentHandle);
            SQLDisconnect(connectionHandle);
            SQLFreeHandle(2, connectionHandle);

            // Handles are released before this check, so a failed key lookup throws the same
            // catalog error as GetTableList without leaving handles open.
            if (retCode != SQL_SUCCESS && retCode != SQL_SUCCESS_WITH_INFO)
                throw new DatabaseDriverException(string.Format(this.resMgr.GetRessource("Exceptions.Database.CatalogNotRead"), this.dataSourceName.Name));

            return primaryKeyList;
        }
        #endregion
        #endregion
    }
}
