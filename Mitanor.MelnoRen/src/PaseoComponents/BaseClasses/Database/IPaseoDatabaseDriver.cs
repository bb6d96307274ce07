/*
 * Contract for a database driver over ODBC: it runs queries and stored procedures into DataSets,
 * runs non-queries returning an int, and opens a transaction with SetTransaction that Commit later
 * ends with a bool.
 */
using System.Data;
using System.Data.Odbc;
using System.Collections.Generic;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database
{
    public interface IPaseoDatabaseDriver
    {
        void SetOdbcConnection(OdbcConnection odbcConnection);
        List<PaseoSQLStoredProcedure> GetStoredProcedureList(OdbcConnection odbcConnection);
        DataSet QueryExecute(string query, OdbcConnection odbcConnection);
        void SetTransaction(OdbcConnection odbcConnection);
        void Commit(bool commit);
        int ExecuteNonQuery(string query, OdbcConnection odbcConnection);
        DataSet StoredProcedureExecute(PaseoSQLStoredProcedure storedProcedure, OdbcConnection odbcConnection);
    }
}
