/*
 * Holds a column's name, type text, primary-key flag and auto-increment flag, all set once by the
 * constructor and exposed read-only.
 */
using System.Data.Odbc;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database
{
    public class PaseoSQLColumnInfo
    {
        private string columnName;
        private string columnType;
        private bool primaryKey;
        private bool autoIncrement;

        public string ColumnName
        {
            get { return columnName; }
        }

        public string ColumnType
        {
            get { return columnType; }
        }

        public bool PrimaryKey
        {
            get { return primaryKey; }
        }

        public bool AutoIncrement
        {
            get { return autoIncrement; }
        }

        /// <summary>
        /// The parameters map one-to-one onto the four backing fields in the same order; nothing is
        /// validated or defaulted.
        /// </summary>
        public PaseoSQLColumnInfo(string ColumnName, string ColumnType, bool PrimaryKey, bool AutoIncrement)
        {
            columnName = ColumnName;
            columnType = ColumnType;
            primaryKey = PrimaryKey;
            autoIncrement = AutoIncrement;
        }
    }
}
