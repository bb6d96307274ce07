using System;
using Microsoft.Win32;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Run protocol shared by the workstation tasks (environment, event log, INI file, registry,
    /// XPath, ping): read the step's properties, run the job on the task thread, write the return
    /// properties and end with Complete or Error.
    /// </summary>
    public abstract class SystemBaseTask : Task
    {
        /// <summary>
        /// Reads the task's own properties after the base ones; an error logged there (AddError)
        /// leaves the task in ParametersErrors, so it does not run.
        /// </summary>
        protected abstract void ReadProperties();

        /// <summary>
        /// Does the job on the task thread; returns false when the step must end in error.
        /// </summary>
        protected abstract bool Run();

        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            // A task instance is set up again before each run (loops), so an error state left by
            // the previous run is cleared first.
            this.state = TaskState.Created;
            base.SetProperties(treatmentID, scenario);
            if (this.state != TaskState.ParametersErrors)
            {
                try
                {
                    ReadProperties();
                }
                catch (Exception ex)
                {
                    AddError(ex.Message);
                }
            }
            if (this.state != TaskState.ParametersErrors)
                this.state = TaskState.Initialized;
        }

        public override void Execute()
        {
            base.Execute();
            if (this.state == TaskState.Initialized)
            {
                this.state = TaskState.InProgress;
                Start(new RunMethod(RunTask));
            }
        }

        private void RunTask()
        {
            bool ok = false;
            SetReturn(0, string.Empty);
            try
            {
                ok = Run();
            }
            catch (Exception ex)
            {
                AddError(ex.Message);
                SetReturn(1, ex.Message);
            }
            if (ok && this.state == TaskState.InProgress)
                this.state = TaskState.Done;
            SetExecutionEndDate();
            AddInformation(string.Format(resMgr.GetRessource("Wrappers.Messages.ExecutionFinished"),
                DateTime.Now.ToString(), this.treatmentName));
            SetStatus(ok ? PaseoStatus.Complete : PaseoStatus.Error);
            EndExecution();
        }

        /// <summary>
        /// Writes an output property, adding it (public) when the step does not have it yet.
        /// </summary>
        protected void SetOutput(string name, string value, PaseoCustomType type)
        {
            PropertyCollection coll = this.Properties;
            if (coll.ContainsKey(name))
                coll[name].Value = value;
            else
                coll.Add(new Property(name, value, type, true));
        }

        /// <summary>
        /// ReturnCode / ReturnMessage, for the steps whose form creates them.
        /// </summary>
        protected void SetReturn(int code, string message)
        {
            PublicProperties.UpdatePropertyValue(this.Properties, PublicProperties.PARAM_ERR_CODE, code.ToString());
            PublicProperties.UpdatePropertyValue(this.Properties, PublicProperties.PARAM_ERR_MSG, message);
        }

        /// <summary>
        /// Logs the error and keeps it as the step's return message.
        /// </summary>
        protected void Fail(string message)
        {
            AddError(message);
            SetReturn(1, message);
        }

        /// <summary>
        /// Resolves a table cell holding a formula (a quoted literal, variables...).
        /// </summary>
        protected string ResolveCell(Row row, string column)
        {
            return MelnoRen.ToolBox.FormulaComputor.Resolve(row.GetCellValue(column), this.scenario);
        }

        /// <summary>
        /// A choice-list cell ("None", "Error Status", "Create", "System"...) is stored as the item
        /// text, possibly quoted.
        /// </summary>
        protected static string ChoiceCell(Row row, string column)
        {
            return MelnoRen.ToolBox.FormulaConvertor.UnQuoteValue(row.GetCellValue(column).Trim());
        }

        /// <summary>
        /// The scenario table a step property names by its ID, or null (with an error) when the
        /// property or the table is missing.
        /// </summary>
        protected Table GetCommandTable(string propertyName)
        {
            Property p = this.Properties[propertyName];
            Table table = null;
            if (p != null && p.Value.Trim().Length > 0)
                table = this.scenario.Tables[new Guid(p.Value)];
            if (table == null)
                AddError(string.Format("{0} '{1}' {2}", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                    propertyName, resMgr.GetRessource("Wrappers.Messages.IsMissing")));
            return table;
        }

        /// <summary>
        /// An empty name, "localhost", ".", the loopback address or this machine's own name mean
        /// the local workstation.
        /// </summary>
        protected static bool IsLocalMachine(string machine)
        {
            string m = (machine ?? string.Empty).Trim();
            return m.Length == 0 || m == "." || m == "127.0.0.1" || m == "::1"
                || string.Equals(m, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(m, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A registry hive of the workstation: this machine's, or a remote one's through the remote
        /// registry (which Mono does not implement).
        /// </summary>
        protected static RegistryKey OpenRegistryHive(RegistryHive hive, string machine)
        {
            if (IsLocalMachine(machine))
                return RegistryKey.OpenBaseKey(hive, RegistryView.Default);
            try
            {
                return RegistryKey.OpenRemoteBaseKey(hive, machine);
            }
            catch (NotImplementedException)
            {
                throw new NotSupportedException(string.Format("The registry of the remote workstation '{0}' cannot be reached from this runtime.", machine));
            }
        }
    }
}
