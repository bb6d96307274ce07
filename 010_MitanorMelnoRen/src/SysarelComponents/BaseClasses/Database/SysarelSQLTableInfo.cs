namespace Mitanor.MelnoRen.SysarelComponents.BaseClasses.Database {
    public class SysarelSQLTableInfo {
        private string name;        public string Name {
            get {
                return name;
            }
        }        public SysarelSQLTableInfo(string name) {
            // Stored unchecked, null included; with no setter, it never changes.
            this.name = name;
        }
    }
}
