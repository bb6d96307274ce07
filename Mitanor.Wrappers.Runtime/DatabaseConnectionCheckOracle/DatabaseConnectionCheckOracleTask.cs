using System;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Opens, then closes, a connection to the Oracle server of the step, through the ODBC driver named
    /// "Oracle"; the step ends in Complete when the server accepted it, in Error with its answer
    /// otherwise.
    /// </summary>
    public class DatabaseConnectionCheckOracleTask : DatabaseBaseTask
    {
        public const string WRAPPER_ID = "bfc03725-199b-43c6-b617-6cde6aec998f";

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override string BuildConnectionString()
        {
            return this.BuildOdbcConnectionString("Oracle");
        }
    }
}
