/*
 * Records one installed ODBC driver as a name and description pair, fixed at construction; the
 * installed-driver listing fills both fields with the same driver name.
 */
namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database
{
    /// <summary>
    /// ODBC Driver class
    /// </summary>
    public class PaseoODBCDriver
    {
        #region Membres de classe
        private string name;
        private string description;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor of PaseoODBCDriver
        /// </summary>
        public PaseoODBCDriver(string name, string description)
        {
            this.name = name;
            this.description = description;
        }
        #endregion
    }
}
