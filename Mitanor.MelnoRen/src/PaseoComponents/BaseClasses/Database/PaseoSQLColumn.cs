using System;
using System.Data.Odbc;
using System.Data;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database
{
    /// <summary>
    /// SQL Column class
    /// </summary>
    public class PaseoSQLColumn
    {
        #region Class constant
        /// <summary>
        /// The size is set to 255 whatever the type, and callers can override it through Size.
        /// </summary>
        private const int DEFAULT_MAXIMUM_VALUE_SIZE = 255;
        #endregion

        #region Class members
        private string name;                        // Column name
        private string type;                        // Column type (string)
        private Type dataType;                      // Column type (system.type)
        private Object databaseType;                // Database type (SqlDbType)
        private OdbcType odbcType;                  // Odbc data type (OdbcType)
        private Object value;                       // Value
        private int size;                           // Size
        private ParameterDirection direction;       // Direction Input or output
        #endregion

        #region Properties
        /// <summary>
        /// Getter of name
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Getter of type
        /// </summary>
        public string Type
        {
            get
            {
                return this.type;
            }
        }

        /// <summary>
        /// Getter and setter of dataType
        /// </summary>
        public Type DataType
        {
            get
            {
                return this.dataType;
            }
            set
            {
                this.dataType = value;
            }
        }

        /// <summary>
        /// Getter and setter of databaseType
        /// </summary>
        public object DatabaseType
        {
            get
            {
                return this.databaseType;
            }

            set
            {
                this.databaseType = value;
            }
        }

        /// <summary>
        /// Getter and setter of odbcType
        /// </summary>
        public OdbcType OdbcType
        {
            get
            {
                return this.odbcType;
            }
            set
            {
                this.odbcType = value;
            }
        }

        /// <summary>
        /// Getter and setter of value
        /// </summary>
        public Object Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        /// <summary>
        /// Gettet and setter of size
        /// </summary>
        public int Size
        {
            get
            {
                return this.size;
            }
            set
            {
                this.size = value;
            }
        }

        /// <summary>
        /// Getter of direction
        /// </summary>
        public ParameterDirection Direction
        {
            get
            {
                return this.direction;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor of PaseoSQLColumn
        /// </summary>
        /// <param name="name">Name of the stored procedure parameter</param>
        /// <param name="type">type of the parameter</param>
        /// <param name="direction">input or output direction of the parameter</param>
        public PaseoSQLColumn(string name, string type, ParameterDirection direction)
            : this(name, type, direction, null)
        {
        }

        /// <summary>
        /// Constructor of PaseoSQLColumn
        /// </summary>
        /// <param name="name">Name of the stored procedure parameter</param>
        /// <param name="type">type of the parameter</param>
        /// <param name="direction">input or output direction of the parameter</param>
        /// <param name="value">value of the parameter</param>
        public PaseoSQLColumn(string name, string type, ParameterDirection direction, string value)
        {
            this.name = name;
            this.type = type;
            

            // The OdbcType is always Text here, and the type string is not converted. Callers that
            // need another ODBC type must set OdbcType themselves.
            this.odbcType = OdbcType.Text;

            this.direction = direction;
            // The value is stored as a string, or null from the shorter constructor. It is not
            // converted to the column's type.
            this.value = value;
            this.Size = PaseoSQLColumn.DEFAULT_MAXIMUM_VALUE_SIZE;
        }
        #endregion
    }
}
