using System;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Runs an Oracle stored procedure of the step (PACKAGE.PROCEDURE) with its parameter table,
    /// through the ODBC driver named "Oracle" (ODBC call escape).
    /// </summary>
    public class DatabaseStoredProcedureOracleTask : DatabaseStoredProcedureBaseTask
    {
        public const string WRAPPER_ID = "e3e83f30-aa2a-499d-9609-84c69ef09e21";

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
