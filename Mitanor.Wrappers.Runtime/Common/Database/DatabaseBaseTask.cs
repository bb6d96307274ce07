using System;
using System.Data.Common;
using System.Data.Odbc;
using System.Text;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Run protocol and connection of the database tasks. The connection comes from the step's
    /// properties written by frmDatabaseBase: either the ConnectionString as typed
    /// (UseConnectionString), or the server (DatabaseServerName, DatabaseServerPort), the
    /// AuthenticationMode with DatabaseLogin/DatabasePassword and the DefaultDatabaseName. The
    /// task is Initialized only when every property read; Execute runs the job on the task thread
    /// and ends in Complete, or in Error with the message in the log (and in ReturnMessage where
    /// the step has it).
    /// </summary>
    public class DatabaseBaseTask : ConnectionBaseTask
    {
        /// <summary>
        /// How the login is made: with the account running the task (integrated security), or
        /// with the login and password of the step.
        /// </summary>
        public enum AuthenticationMode
        {
            WindowsAuthentication,
            DatabaseAuthentication
        }

        protected string serverName = string.Empty;
        protected string serverPort = string.Empty;
        protected string login = string.Empty;
        protected string password = string.Empty;
        protected string defaultDatabaseName = string.Empty;
        protected bool useConnectionString;
        protected string connectionString = string.Empty;
        protected AuthenticationMode authenticationMode = AuthenticationMode.DatabaseAuthentication;

        protected override void ReadConnectionProperties()
        {
            this.useConnectionString = this.ReadBoolean("UseConnectionString");
            if (this.useConnectionString)
            {
                this.connectionString = this.Resolve("ConnectionString");
                return;
            }
            this.serverName = this.Resolve("DatabaseServerName").Trim();
            this.serverPort = this.Resolve("DatabaseServerPort").Trim();
            this.defaultDatabaseName = this.Resolve("DefaultDatabaseName").Trim();
            string mode = this.Resolve("AuthenticationMode").Trim();
            if (mode.Length > 0)
                this.authenticationMode = (AuthenticationMode)Enum.Parse(typeof(AuthenticationMode), mode, true);
            if (this.authenticationMode == AuthenticationMode.DatabaseAuthentication)
            {
                this.login = this.Resolve("DatabaseLogin");
                this.password = this.Resolve("DatabasePassword");
            }
        }

        /// <summary>
        /// Does the job. Throwing ends the run in Error.
        /// </summary>
        protected override void Run()
        {
            using (DbConnection connection = this.OpenConnection())
            {
            }
        }

        #region Connection
        /// <summary>
        /// The connection of the step, opened.
        /// </summary>
        protected DbConnection OpenConnection()
        {
            string text = this.useConnectionString ? this.connectionString : this.BuildConnectionString();
            DbConnection connection = this.CreateConnection(text);
            try
            {
                connection.Open();
            }
            catch
            {
                connection.Dispose();
                throw;
            }
            this.AddDebugInformation(string.Format("Connected to {0} ({1})", connection.DataSource, connection.ServerVersion));
            return connection;
        }

        /// <summary>
        /// A connection of the task's database client on the given connection string. The base
        /// tasks go through ODBC, whose connection string names its driver.
        /// </summary>
        protected virtual DbConnection CreateConnection(string connectionString)
        {
            return new OdbcConnection(connectionString);
        }

        /// <summary>
        /// The connection string built from the server, port, login and database of the step.
        /// </summary>
        protected virtual string BuildConnectionString()
        {
            return this.BuildOdbcConnectionString(null);
        }

        /// <summary>
        /// An ODBC connection string for the driver named (none: the server name is then a data
        /// source name), e.g. "Driver={SQL Server};Server=db1;Port=1433;Database=sales;Uid=u;Pwd=p;".
        /// Integrated security sends no login.
        /// </summary>
        protected string BuildOdbcConnectionString(string driver)
        {
            OdbcConnectionStringBuilder builder = new OdbcConnectionStringBuilder();
            if (string.IsNullOrEmpty(driver))
            {
                builder.Dsn = this.serverName;
            }
            else
            {
                builder.Driver = driver;
                builder["Server"] = this.serverName;
                if (this.serverPort.Length > 0)
                    builder["Port"] = this.serverPort;
            }
            if (this.defaultDatabaseName.Length > 0)
                builder["Database"] = this.defaultDatabaseName;
            if (this.authenticationMode == AuthenticationMode.WindowsAuthentication)
            {
                builder["Trusted_Connection"] = "Yes";
            }
            else
            {
                builder["Uid"] = this.login;
                builder["Pwd"] = this.password;
            }
            return builder.ConnectionString;
        }
        #endregion

        #region Property helpers
        /// <summary>
        /// The stored text of a property, as the form wrote it; a missing property is logged as an
        /// error and gives an empty string.
        /// </summary>
        protected string Raw(string propertyName)
        {
            Property property = this.Properties[propertyName];
            if (property == null)
            {
                this.AddMissing(propertyName);
                return string.Empty;
            }
            return property.Value;
        }

        /// <summary>
        /// Writes an output property, adding it (public) when the step does not have it yet.
        /// </summary>
        protected void SetOutput(string name, string value, PaseoCustomType type)
        {
            PropertyCollection properties = this.Properties;
            if (properties.ContainsKey(name))
                properties[name].Value = value;
            else
                properties.Add(new Property(name, value, type, true));
        }
        #endregion
    }
}
