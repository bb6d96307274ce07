/*
 * Holds a stored procedure's name, its ordered parameter list and an optional return value;
 * parameters are appended through AddColumn and read back through Parameters.
 */
using System;
using System.Collections.Generic;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database
{
    public class PaseoSQLStoredProcedure
    {
        private String name;
        private List<PaseoSQLColumn> columns;
        private Boolean hasReturnValue;
        private PaseoSQLColumn returnValue;
        private String text;

        public String Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers can change it directly.
        /// </summary>
        public List<PaseoSQLColumn> Parameters
        {
            get { return this.columns; }
        }

        /// <summary>
        /// Set separately from ReturnValue, and neither setter updates the other.
        /// </summary>
        public Boolean HasReturnValue
        {
            get { return this.hasReturnValue; }
            set { this.hasReturnValue = value; }
        }

        public PaseoSQLColumn ReturnValue
        {
            get { return this.returnValue; }
            set { returnValue = value; }
        }

        public PaseoSQLStoredProcedure(String name)
        {
            this.name = name;
            this.columns = new List<PaseoSQLColumn>();
            this.returnValue = null;
            this.hasReturnValue = false; 
            this.text = string.Empty;
        }

        /// <summary>
        /// Appends in call order with no duplicate check.
        /// </summary>
        public void AddColumn(PaseoSQLColumn column)
        {
            this.columns.Add(column);
        }
    }
}
