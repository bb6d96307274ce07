using System;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Run protocol shared by the file and text tasks. The step's properties are read when the task
    /// is set up, and the task is Initialized only when none of them failed. Execute runs the job on
    /// the task thread; a job that throws ends in Error with its message in ReturnMessage, any
    /// other run ends in Complete.
    /// </summary>
    public abstract class FileBaseTask : Task
    {
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            // A task set up again (one run per loop iteration) starts from a clean state.
            this.state = TaskState.Created;
            base.SetProperties(treatmentID, scenario);
            this.ReadProperties();
            if (this.state != TaskState.ParametersErrors)
                this.state = TaskState.Initialized;
        }

        /// <summary>
        /// Reads the step's properties into the task; a failure is logged with AddError.
        /// </summary>
        protected abstract void ReadProperties();

        /// <summary>
        /// Does the job. Throwing ends the run in Error.
        /// </summary>
        protected abstract void Run();

        public override void Execute()
        {
            base.Execute();
            if (this.state == TaskState.Initialized)
                this.Start(new RunMethod(this.RunTask));
        }

        private void RunTask()
        {
            string error = null;
            try
            {
                this.state = TaskState.InProgress;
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

            PropertyCollection properties = this.Properties;
            if (error == null)
            {
                this.state = TaskState.Done;
                PublicProperties.UpdateReturnProperties(properties);
                this.SetExecutionEndDate();
                this.SetStatus(PaseoStatus.Complete);
            }
            else
            {
                this.AddError(error);
                PublicProperties.UpdatePropertyValue(properties, PublicProperties.PARAM_ERR_CODE, "1");
                PublicProperties.UpdatePropertyValue(properties, PublicProperties.PARAM_ERR_MSG, error);
                this.SetExecutionEndDate();
                this.SetStatus(PaseoStatus.Error);
            }
            this.AddInformation(string.Format(resMgr.GetRessource("Wrappers.Messages.ExecutionFinished"),
                DateTime.Now.ToString(), this.treatmentName));
            this.EndExecution();
        }

        #region Property helpers
        /// <summary>
        /// The property's formula resolved; a missing property or a formula that does not resolve
        /// is logged as an error and gives an empty string.
        /// </summary>
        protected string Resolve(string propertyName)
        {
            string value = this.ResolveProperty(propertyName, true);
            if (FormulaComputor.LastError != null && this.Properties[propertyName] != null)
                this.AddError(string.Format("{0}: {1}", propertyName, FormulaComputor.LastError.GetErrorMessage()));
            return value;
        }

        /// <summary>
        /// The stored text of a property, as the form wrote it; a missing property is logged as an
        /// error and gives an empty string.
        /// </summary>
        protected string Raw(string propertyName)
        {
            Property property = this.Properties[propertyName];
            if (property == null)
            {
                this.AddError(string.Format("{0} '{1}' {2}", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                    propertyName, resMgr.GetRessource("Wrappers.Messages.IsMissing")));
                return string.Empty;
            }
            return property.Value;
        }

        protected bool ReadBoolean(string propertyName)
        {
            string value = this.Raw(propertyName).Trim();
            bool result = false;
            if (value.Length > 0 && !Boolean.TryParse(value, out result))
                this.AddError(string.Format("{0}: '{1}' is not a boolean", propertyName, value));
            return result;
        }

        protected Table ReadTable(string propertyName)
        {
            string value = this.Raw(propertyName).Trim();
            Guid id;
            if (value.Length == 0 || !Guid.TryParse(value, out id))
                return null;
            return this.scenario.Tables[id];
        }

        protected void SetOutput(string propertyName, string value)
        {
            PublicProperties.UpdatePropertyValue(this.Properties, propertyName, value);
        }
        #endregion
    }
}
