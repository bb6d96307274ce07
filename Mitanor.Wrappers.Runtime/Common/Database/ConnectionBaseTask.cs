using System;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Run protocol shared by the database and ODBC tasks (DatabaseBaseTask, ODBCBaseTask). The
    /// connection properties are read, then the task's own; the task is Initialized only when every
    /// property read. Execute runs the job on the task thread and ends in Complete, or in Error with
    /// the message in the log and in ReturnCode/ReturnMessage.
    /// </summary>
    public abstract class ConnectionBaseTask : Task
    {
        public override Guid GetComponentID()
        {
            return Guid.Empty;
        }

        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            // A task set up again (one run per loop iteration) starts from a clean state.
            this.state = TaskState.Created;
            base.SetProperties(treatmentID, scenario);
            try
            {
                this.ReadConnectionProperties();
                this.ReadProperties();
            }
            catch (PaseoException pex)
            {
                this.AddError(pex.LocalizedMessage);
            }
            catch (Exception ex)
            {
                this.AddError(ex.Message);
            }
            if (this.state != TaskState.ParametersErrors)
                this.state = TaskState.Initialized;
        }

        /// <summary>
        /// Reads the connection of the step; a failure is logged with AddError.
        /// </summary>
        protected abstract void ReadConnectionProperties();

        /// <summary>
        /// Reads the task's own properties; a failure is logged with AddError.
        /// </summary>
        protected virtual void ReadProperties()
        {
        }

        /// <summary>
        /// Does the job. Throwing ends the run in Error.
        /// </summary>
        protected abstract void Run();

        public override void Execute()
        {
            base.Execute();
            if (this.state == TaskState.Initialized)
            {
                this.state = TaskState.InProgress;
                this.Start(new RunMethod(this.RunTask));
            }
        }

        private void RunTask()
        {
            string error = null;
            PublicProperties.UpdatePropertyValue(this.Properties, PublicProperties.PARAM_ERR_CODE, "0");
            PublicProperties.UpdatePropertyValue(this.Properties, PublicProperties.PARAM_ERR_MSG, string.Empty);
            try
            {
                this.Run();
            }
            catch (PaseoException pex)
            {
                error = pex.LocalizedMessage;
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }

            if (error == null)
            {
                if (this.state == TaskState.InProgress)
                    this.state = TaskState.Done;
            }
            else
            {
                this.AddError(error);
                PublicProperties.UpdatePropertyValue(this.Properties, PublicProperties.PARAM_ERR_CODE, "1");
                PublicProperties.UpdatePropertyValue(this.Properties, PublicProperties.PARAM_ERR_MSG, error);
            }
            this.SetExecutionEndDate();
            this.AddInformation(string.Format(resMgr.GetRessource("Wrappers.Messages.ExecutionFinished"),
                DateTime.Now.ToString(), this.treatmentName));
            this.SetStatus(error == null ? PaseoStatus.Complete : PaseoStatus.Error);
            this.EndExecution();
        }

        #region Property helpers
        /// <summary>
        /// The property's formula resolved (a password's value is not written to the debug log); a
        /// missing property or a formula that does not resolve is logged as an error and gives an
        /// empty string.
        /// </summary>
        protected string Resolve(string propertyName)
        {
            string value = this.ResolveProperty(propertyName, propertyName != "DatabasePassword" && propertyName != "OdbcPassword");
            if (FormulaComputor.LastError != null && this.Properties[propertyName] != null)
                this.AddError(string.Format("{0}: {1}", propertyName, FormulaComputor.LastError.GetErrorMessage()));
            return value;
        }

        protected void AddMissing(string propertyName)
        {
            this.AddError(string.Format("{0} '{1}' {2}", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                propertyName, resMgr.GetRessource("Wrappers.Messages.IsMissing")));
        }

        /// <summary>
        /// A "true"/"false" property as the form stores it; a missing property is logged as an
        /// error and gives false.
        /// </summary>
        protected bool ReadBoolean(string propertyName)
        {
            Property property = this.Properties[propertyName];
            if (property == null)
            {
                this.AddMissing(propertyName);
                return false;
            }
            string value = property.Value.Trim();
            bool result = false;
            if (value.Length > 0 && !Boolean.TryParse(value, out result))
                this.AddError(string.Format("{0}: '{1}' is not a boolean", propertyName, value));
            return result;
        }
        #endregion
    }
}
