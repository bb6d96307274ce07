using Npgsql;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// The Npgsql connection string of a step's server, port, database and login (integrated
    /// security: the login of the account running the task).
    /// </summary>
    internal static class PostgreSQLConnectionString
    {
        public static string Build(string server, string port, string database, bool integratedSecurity, string login, string password)
        {
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
            builder.Host = server;
            int number;
            if (int.TryParse(port, out number))
                builder.Port = number;
            if (database.Length > 0)
                builder.Database = database;
            if (integratedSecurity)
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.Username = login;
                builder.Password = password;
            }
            return builder.ConnectionString;
        }
    }
}
