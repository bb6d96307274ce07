using System;
using System.Data.Common;
using Npgsql;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Opens, then closes, a connection to the PostgreSQL server of the step (Npgsql); the step
    /// ends in Complete when the server accepted it, in Error with the server's answer otherwise.
    /// </summary>
    public class DatabaseConnectionCheckPostgreSQLTask : DatabaseBaseTask
    {
        public const string WRAPPER_ID = "e2ed136f-9ff3-448d-a1df-836d160c22fc";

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

        protected override void Run()
        {
            using (DbConnection connection = this.OpenConnection())
            {
                this.AddInformation(string.Format("Connection to {0} (PostgreSQL {1}) succeeded.", connection.DataSource, connection.ServerVersion));
            }
        }
    }
}
