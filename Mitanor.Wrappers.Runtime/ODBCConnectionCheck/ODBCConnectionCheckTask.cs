using System;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Opens, then closes, the ODBC data source of the step; the step ends in Complete when the
    /// data source accepted the connection, in Error with the driver's answer otherwise.
    /// </summary>
    public class ODBCConnectionCheckTask : ODBCBaseTask
    {
        public const string WRAPPER_ID = "229dcda0-4e21-4ff9-b10d-ea814621bd7f";

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void Run(PaseoDatabaseManager manager)
        {
            this.AddInformation(string.Format("Connection to the ODBC data source {0} succeeded.", this.dataSourceName));
        }
    }
}
