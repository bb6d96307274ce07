using System;
using Microsoft.Win32;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Writes the rows of the step's table (BranchType, BranchPath, KeyName, Value, Action) to the
    /// registry of the workstation. A value that exists is overwritten (keeping its kind); a
    /// missing one is, by its row's Action, left alone ("None"), reported as an error ("Error
    /// Status") or created with its key ("Create"). Each row n sets REG_EXISTS_n and REG_CREATE_n;
    /// the counters NmberOfItemFound, NumberOfItemNotFound and NumberOfItemCreate are written.
    /// Under Mono the registry is kept in MONO_REGISTRY_PATH (HKLM) and ~/.mono/registry (HKCU).
    /// </summary>
    public class WriteRegistryTask : SystemBaseTask
    {
        public const string WRAPPER_ID = "e7a5f012-583c-442e-a5b2-eab490600a3c";

        private string workstation;
        private Table commandTable;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            workstation = ResolveProperty("workstation", true).Trim();
            commandTable = GetCommandTable("registryCommand");
        }

        protected override bool Run()
        {
            bool ok = true;
            int found = 0;
            int notFound = 0;
            int createdCount = 0;
            int index = 0;

            foreach (Row row in commandTable.Rows)
            {
                RegistryHive hive = GetHive(ResolveCell(row, "BranchType"));
                string path = ResolveCell(row, "BranchPath").Trim('\\');
                string name = ResolveCell(row, "KeyName");
                string value = ResolveCell(row, "Value");
                string action = ChoiceCell(row, "Action");
                bool exists = false;
                bool created = false;

                using (RegistryKey baseKey = OpenRegistryHive(hive, workstation))
                {
                    using (RegistryKey key = baseKey.OpenSubKey(path, true))
                    {
                        exists = key != null && key.GetValue(name) != null;
                        if (exists)
                        {
                            SetValue(key, name, value, key.GetValueKind(name));
                            found++;
                        }
                    }

                    if (!exists)
                    {
                        notFound++;
                        if (action == "Create")
                        {
                            using (RegistryKey key = baseKey.CreateSubKey(path))
                            {
                                key.SetValue(name, value);
                            }
                            created = true;
                            createdCount++;
                        }
                        else
                        {
                            string message = string.Format("Value '{0}' of key '{1}\\{2}' not found on '{3}'.", name, hive, path, workstation);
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
                    }
                }
                if (exists || created)
                    AddDebugInformation(string.Format("{0}\\{1} : {2} = {3}", hive, path, name, value));

                SetOutput(string.Format("REG_EXISTS_{0}", index), exists.ToString().ToLower(), PaseoCustomType.Boolean);
                SetOutput(string.Format("REG_CREATE_{0}", index), created.ToString().ToLower(), PaseoCustomType.Boolean);
                index++;
            }

            SetOutput("NmberOfItemFound", found.ToString(), PaseoCustomType.Numeric);
            SetOutput("NumberOfItemNotFound", notFound.ToString(), PaseoCustomType.Numeric);
            SetOutput("NumberOfItemCreate", createdCount.ToString(), PaseoCustomType.Numeric);
            return ok;
        }

        /// <summary>
        /// Overwrites a value in its own kind (numbers stay numbers), text otherwise.
        /// </summary>
        private static void SetValue(RegistryKey key, string name, string value, RegistryValueKind kind)
        {
            switch (kind)
            {
                case RegistryValueKind.DWord:
                    key.SetValue(name, Convert.ToInt32(value), kind);
                    break;
                case RegistryValueKind.QWord:
                    key.SetValue(name, Convert.ToInt64(value), kind);
                    break;
                case RegistryValueKind.ExpandString:
                    key.SetValue(name, value, kind);
                    break;
                default:
                    key.SetValue(name, value);
                    break;
            }
        }

        private static RegistryHive GetHive(string branchType)
        {
            switch (branchType.Trim().ToUpperInvariant())
            {
                case "HKEY_CURRENT_USER":
                case "HKCU":
                    return RegistryHive.CurrentUser;
                case "HKEY_LOCAL_MACHINE":
                case "HKLM":
                    return RegistryHive.LocalMachine;
                case "HKEY_CLASSES_ROOT":
                case "HKCR":
                    return RegistryHive.ClassesRoot;
                case "HKEY_CURRENT_CONFIG":
                case "HKCC":
                    return RegistryHive.CurrentConfig;
                case "HKEY_USERS":
                case "HKU":
                    return RegistryHive.Users;
                default:
                    throw new ArgumentException(string.Format("Unknown root key '{0}'.", branchType));
            }
        }
    }
}
