using System;
using Microsoft.Win32;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Reads environment variables of the workstation, one per row of the step's table (KeyType
    /// System or User, KeyName, Action), into ENV_EXIST_n / ENV_VALUE_n and the found / not found
    /// counters. A variable missing on a row whose Action is "Error Status" puts the step in error.
    /// </summary>
    public class ReadEnvironmentVariableTask : SystemBaseTask
    {
        public const string WRAPPER_ID = "70eac23c-b910-46f4-b366-a22f8e4f71ba";

        // Where Windows keeps the System and User scope variables; read there on a remote workstation.
        private const string MACHINE_ENVIRONMENT_KEY = @"SYSTEM\CurrentControlSet\Control\Session Manager\Environment";
        private const string USER_ENVIRONMENT_KEY = "Environment";

        private string workstation;
        private Table commandTable;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            workstation = ResolveProperty("workstation", true);
            commandTable = GetCommandTable("envionmentCommand");
        }

        protected override bool Run()
        {
            bool ok = true;
            int found = 0;
            int notFound = 0;
            int index = 0;

            foreach (Row row in commandTable.Rows)
            {
                bool userScope = ChoiceCell(row, "KeyType") == "User";
                string name = ResolveCell(row, "KeyName");
                string value = ReadVariable(name, userScope);

                SetOutput(string.Format("ENV_EXIST_{0}", index), (value != null).ToString().ToLower(), PaseoCustomType.Boolean);
                SetOutput(string.Format("ENV_VALUE_{0}", index), value ?? string.Empty, PaseoCustomType.Text);

                if (value != null)
                {
                    found++;
                    AddDebugInformation(string.Format("{0} = {1}", name, value));
                }
                else
                {
                    notFound++;
                    string message = string.Format("Environment variable '{0}' ({1}) not found on '{2}'.", name,
                        userScope ? "User" : "System", workstation);
                    if (ChoiceCell(row, "Action") == "Error Status")
                    {
                        Fail(message);
                        ok = false;
                    }
                    else
                    {
                        AddWarning(message);
                    }
                }
                index++;
            }

            SetOutput("itemFound", found.ToString(), PaseoCustomType.Numeric);
            SetOutput("itemNotFound", notFound.ToString(), PaseoCustomType.Numeric);
            return ok;
        }

        /// <summary>
        /// The variable's value, or null when it does not exist.
        /// </summary>
        private string ReadVariable(string name, bool userScope)
        {
            if (IsLocalMachine(workstation))
            {
                string value = Environment.GetEnvironmentVariable(name,
                    userScope ? EnvironmentVariableTarget.User : EnvironmentVariableTarget.Machine);
                // Outside Windows there is no System or User store (Mono answers null for both
                // scopes): the variables the system gives the process are read instead.
                if (value == null && Environment.OSVersion.Platform == PlatformID.Unix)
                    value = Environment.GetEnvironmentVariable(name);
                return value;
            }

            using (RegistryKey hive = OpenRegistryHive(userScope ? RegistryHive.CurrentUser : RegistryHive.LocalMachine, workstation))
            using (RegistryKey key = hive.OpenSubKey(userScope ? USER_ENVIRONMENT_KEY : MACHINE_ENVIRONMENT_KEY))
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? null : value.ToString();
            }
        }
    }
}
