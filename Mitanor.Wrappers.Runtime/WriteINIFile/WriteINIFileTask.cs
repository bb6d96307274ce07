using System;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Writes the rows of the step's table (Section, Key, Value, Action) to the INI file iniFile.
    /// A key that exists gets the value; a missing one is, by its row's Action, left alone
    /// ("None"), reported as an error ("Error Status") or created ("Create"). Each row n sets
    /// INI_EXISTS_n and INI_CREATE_n.
    /// </summary>
    public class WriteINIFileTask : SystemBaseTask
    {
        public const string WRAPPER_ID = "649e130a-ab6e-4133-a19e-8b2cce93964a";

        private string fileName;
        private Table commandTable;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            fileName = ResolveProperty("iniFile", true).Trim();
            commandTable = GetCommandTable("iniCommand");
        }

        protected override bool Run()
        {
            IniFile ini = new IniFile(fileName);
            bool ok = true;
            int index = 0;

            foreach (Row row in commandTable.Rows)
            {
                string section = ResolveCell(row, "Section");
                string key = ResolveCell(row, "Key");
                string value = ResolveCell(row, "Value");
                string action = ChoiceCell(row, "Action");
                bool exists = ini.Exists(section, key);
                bool created = false;

                if (exists)
                {
                    ini.Write(section, key, value);
                    AddDebugInformation(string.Format("[{0}] {1}={2}", section, key, value));
                }
                else if (action == "Create")
                {
                    ini.Write(section, key, value);
                    created = true;
                    AddDebugInformation(string.Format("[{0}] {1}={2} (created)", section, key, value));
                }
                else
                {
                    string message = string.Format("Key '{0}' of section '{1}' not found in '{2}'.", key, section, fileName);
                    if (action == "Error Status")
                    {
                        Fail(message);
                        ok = false;
                    }
                    else
                    {
                        AddWarning(message);
                    }
                }

                SetOutput(string.Format("INI_EXISTS_{0}", index), exists.ToString().ToLower(), PaseoCustomType.Boolean);
                SetOutput(string.Format("INI_CREATE_{0}", index), created.ToString().ToLower(), PaseoCustomType.Boolean);
                index++;
            }

            if (ini.Modified)
                ini.Save();
            return ok;
        }
    }
}
