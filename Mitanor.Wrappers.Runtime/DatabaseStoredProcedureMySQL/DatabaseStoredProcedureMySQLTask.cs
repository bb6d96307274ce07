using System;
using System.Data.Common;
using MySqlConnector;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Runs a MySQL (or MariaDB) stored procedure of the step (database.procedure) with its
    /// parameter table, through MySqlConnector.
    /// </summary>
    public class DatabaseStoredProcedureMySQLTask : DatabaseStoredProcedureBaseTask
    {
        public const string WRAPPER_ID = "b9de87c1-425f-4e6c-b5b9-fbc45eb98e29";

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override DbConnection CreateConnection(string connectionString)
        {
            return new MySqlConnection(connectionString);
        }

        /// <summary>
        /// Integrated security is the login of the account running the task, over the server's
        /// socket authentication.
        /// </summary>
        protected override string BuildConnectionString()
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            builder.Server = this.serverName;
            uint port;
            if (uint.TryParse(this.serverPort, out port))
                builder.Port = port;
            if (this.defaultDatabaseName.Length > 0)
                builder.Database = this.defaultDatabaseName;
            if (this.authenticationMode == AuthenticationMode.WindowsAuthentication)
            {
                builder.UserID = Environment.UserName;
            }
            else
            {
                builder.UserID = this.login;
                builder.Password = this.password;
            }
            return builder.ConnectionString;
        }
    }
}
