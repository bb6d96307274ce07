using System;
using System.Data.Common;
using Npgsql;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Runs a PostgreSQL function of the step (schema.function) with its parameter table, through
    /// Npgsql; its output parameters are read from the row the function returns.
    /// </summary>
    public class DatabaseStoredProcedurePostgreSQLTask : DatabaseStoredProcedureBaseTask
    {
        public const string WRAPPER_ID = "7528729b-11e0-4bf5-8a25-dec4c53fc825";

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override DbConnection CreateConnection(string connectionString)
        {
            return new NpgsqlConnection(connectionString);
        }

        protected override string BuildConnectionString()
        {
            return PostgreSQLConnectionString.Build(this.serverName, this.serverPort, this.defaultDatabaseName,
                this.authenticationMode == AuthenticationMode.WindowsAuthentication, this.login, this.password);
        }
    }
}
