using System;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Run protocol shared by the tasks that drive an application (Excel, BusinessObjects), the
    /// same as the file tasks' (FileBaseTask): Execute runs the job on the task thread; a job that
    /// throws ends in Error with its message in ReturnMessage, any other run ends in Complete.
    /// </summary>
    public abstract class OfficeBaseTask : ApplicationAutomationTask
    {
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
    }
}
