using System;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database
{
    /// <summary>
    /// DataSource name class
    /// </summary>
    public class PaseoDataSourceName
    {
        #region Membres de classe
        private string name;
        private string description;
        private string driver;
        private string userid;
        private string password;
        #endregion

        #region Properties
        /// <summary>
        /// Name of the datasourece
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Description of datasource
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }
        }

        /// <summary>
        /// Driver name
        /// </summary>
        public string Driver
        {
            get
            {
                return this.driver;
            }
        }

        /// <summary>
        /// Getter and setter of the connection userid
        /// </summary>
        public string UserID
        {
            get
            {
                return this.userid;
            }
            set
            {
                this.userid = value;
            }
        }

        /// <summary>
        /// Getter and setter of the connection password
        /// </summary>
        public string Password
        {
            get
            {
                return this.password;
            }
            set
            {
                this.password = value;
            }
        }

        /// <summary>
        /// Get the connection string of the DataSourceName
        /// </summary>
        public string ConnectionString
        {
            get
            {
                string connectionString = string.Empty;

                // Reading this property also writes the trimmed user id back into the field. A
                // null user id set through UserID throws here.
                userid = this.userid.Trim();
                // Credentials are added only when a user id is present, for example
                // "dsn=Sales;uid=bob;pwd=x;". Without one the string is just "dsn=Sales;". A
                // user id or password containing special characters is enclosed in braces.
                if(userid.Length > 0)
                    connectionString = string.Format("dsn={0};uid={1};pwd={2};", this.name, QuoteValue(this.userid), QuoteValue(this.password));
                else
                    connectionString = string.Format("dsn={0};", this.name);

                return connectionString;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor of PaseoDataSourceName
        /// </summary>
        public PaseoDataSourceName(string name, string description, string driver) : this(name, string.Empty, string.Empty, description,driver)
        {
        }

        /// <summary>
        /// Constructor of PaseoDataSourceName
        /// </summary>
        public PaseoDataSourceName(string name, string user, string password, string description, string driver)
        {
            this.name = name;
            this.description = description;
            this.driver = driver;
			// Null credentials are stored as empty strings, so ConnectionString can trim the user
			// id without a null check.
			this.userid = user ?? string.Empty;
			this.password = password ?? string.Empty;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Return a string representation of the class
        /// </summary>
        /// <returns>Return the name</returns>
        public override string ToString()
        {
            return this.name;
        }

        private static string QuoteValue(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            if (value.IndexOfAny(new[] { ';', '=', '{', '}' }) < 0 && value.Trim().Length == value.Length)
                return value;
            return "{" + value.Replace("}", "}}") + "}";
        }
        #endregion
    }
}
