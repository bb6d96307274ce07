using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// A stored procedure as a server lists it in the design forms: its name, its schema (or
    /// database, or package) and its parameters as the database client derives them.
    /// </summary>
    public class DatabaseStoredProcedure
    {
        private readonly List<DbParameter> parametersCollection = new List<DbParameter>();

        public DatabaseStoredProcedure(string name)
        {
            this.Name = name;
            this.Schema = string.Empty;
        }

        public string Name { get; protected set; }

        public string Schema { get; set; }

        /// <summary>
        /// The parameters in call order, the return value included where the client derives one.
        /// </summary>
        public List<DbParameter> ParametersCollection
        {
            get { return this.parametersCollection; }
        }

        /// <summary>
        /// The parameter receiving the procedure's return value, or null.
        /// </summary>
        public DbParameter ReturnValue
        {
            get { return this.parametersCollection.Find(p => p.Direction == ParameterDirection.ReturnValue); }
        }

        public override string ToString()
        {
            return this.Name;
        }
    }

    public class MySQLStoredProcedure : DatabaseStoredProcedure
    {
        public MySQLStoredProcedure(string name)
            : base(name)
        {
        }
    }

    public class PostgreSQLStoredProcedure : DatabaseStoredProcedure
    {
        public PostgreSQLStoredProcedure(string name, string schema)
            : base(name)
        {
            this.Schema = schema ?? string.Empty;
        }
    }

    public class SQLServerStoredProcedure : DatabaseStoredProcedure
    {
        public SQLServerStoredProcedure(string name)
            : base(name)
        {
        }
    }

    /// <summary>
    /// A procedure of an Oracle package: the package is its schema, so the step calls
    /// PACKAGE.PROCEDURE.
    /// </summary>
    public class OracleStoredProcedure : DatabaseStoredProcedure
    {
        public OracleStoredProcedure(string packageName, string name)
            : base(name)
        {
            this.PackageName = packageName ?? string.Empty;
            this.Schema = this.PackageName;
        }

        public string PackageName { get; private set; }
    }
}
