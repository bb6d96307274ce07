using System;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Imports the data file of the step into its table or view with the bulk copy program
    /// (bcp object in datafile ...).
    /// </summary>
    public class DatabaseBCPImportTask : DatabaseBCPBaseTask
    {
        public const string WRAPPER_ID = "228e3b4a-914d-4c39-a4bb-6f02e6348eae";

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }
    }
}
