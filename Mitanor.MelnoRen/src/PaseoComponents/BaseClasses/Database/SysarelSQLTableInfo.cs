/*
 * Holds a table name that is set once at construction and can only be read afterwards.
 */
namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database {
    public class PaseoSQLTableInfo {
        private string name;        public string Name {
            get {
                return name;
            }
        }        public PaseoSQLTableInfo(string name) {
            // The name is stored as given, and null or empty names are not rejected.
            this.name = name;
        }
    }
}
