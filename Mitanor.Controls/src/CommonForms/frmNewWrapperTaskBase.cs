using System;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;

namespace Mitanor.Controls.CommonForms
{
    /// <summary>
    /// Wrapper form whose execution test runs the runtime task its subclass gives (the database,
    /// ODBC and directory base forms).
    /// </summary>
    public class frmNewWrapperTaskBase : frmNewWrapperBase
    {
        /// <summary>
        /// Runs the task on the saved step when it is Initialized. A task that is not ready still
        /// gives its finish handlers their due, so the tester shows the errors and the public
        /// properties refresh. No task: no test.
        /// </summary>
        protected void RunExecutionTest(Task task)
        {
            localTask = task;
            if (localTask != null)
            {
                localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(executionTester_OnTaskFinished);
                localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(OnTaskFinished);
                localTask.RegisterLogCollector(this);
                localTask.SetProperties(treatmentID, scenario);
                if (localTask.GetState() == TaskState.Initialized)
                {
                    localTask.Execute();
                    return;
                }
                executionTester_OnTaskFinished(this, new EventArgs());
                OnTaskFinished(localTask, new EventArgs());
            }
        }

        private void OnTaskFinished(object sender, EventArgs e)
        {
            Task task = (Task)sender;
            task.ResetStatus();
            PopulatePublicProperties();
        }
    }
}
