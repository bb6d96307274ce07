/*
 * Starts an external application through hooks a subclass supplies, records the ID of the process
 * that appeared, and later quits and kills it. The constructor reads the names from the subclass
 * and then opens the application, taking a snapshot of processes with that name before and after
 * the instance is created. Dispose and the finalizer both close it, and clearing the instance
 * afterwards makes a repeated close do nothing.
 */
using System;
using System.Diagnostics;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses
{
    public abstract class ApplicationAutomationTask : Task, IDisposable
    {
        #region private fields

        /// <summary>
        /// Non-null means the application is open; CloseApplication checks this and resets it.
        /// </summary>
        private Object application;

        /// <summary>
        /// Stays -1 when no new process could be identified.
        /// </summary>
        private int applicationID;

        private string applicationName;

        private string applicationProcessName;

        #endregion

        #region abstract methods

        public abstract Object GetApplicationInstance();

        public abstract string GetApplicationName();

        public abstract string GetApplicationProcessName();

        public abstract void QuitApplication();

        #endregion

        #region properties

        public Object Application
        {
            get { return application; }
        }

        public int ApplicationID
        {
            get { return applicationID; }
        }

        public string ApplicationName
        {
            get { return applicationName; }
        }

        #endregion

        #region constructor

        /// <summary>
        /// These abstract calls run before the derived constructor body, so overrides cannot rely
        /// on state that body sets.
        /// </summary>
        public ApplicationAutomationTask()
        {
            applicationName = GetApplicationName();

            applicationProcessName = GetApplicationProcessName();

            OpenApplication();
        }

        #endregion

        #region destructor

        ~ApplicationAutomationTask()
        {
            Dispose();
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Returns the ID found in the second list but not in the first, or -1 if there is none;
        /// e.g. before {10, 12} and after {10, 12, 15} gives 15. If several IDs are new, the last
        /// one in the list wins.
        /// </summary>
        protected int GetProcessId(Process[] processesBefore, Process[] processesAfter)
        {
            bool isThisQuestionableProcess = false;

            int processId = -1;

            if (processesBefore.Length == 0 && processesAfter.Length == 1)
            {
                processId = processesAfter[0].Id;
            }
            else
            {
                foreach (Process p2 in processesAfter)
                {
                    isThisQuestionableProcess = true;
                    foreach (Process p1 in processesBefore)
                    {
                        if (p2.Id == p1.Id)
                        {
                            isThisQuestionableProcess = false;
                        }
                    }
                    if (isThisQuestionableProcess)
                    {
                        processId = p2.Id;
                    }
                }
            }
            return processId;
        }

        protected void OpenApplication()
        {
            try
            {
                AddDebugInformation(String.Format("Try to open {0}.", applicationName));

                Process[] processesBefore = Process.GetProcessesByName(applicationProcessName);

                application = this.GetApplicationInstance();

                Process[] processesAfter = Process.GetProcessesByName(applicationProcessName);

                // The snapshots bracket the creation so that already-running copies of the
                // application are excluded.
                applicationID = GetProcessId(processesBefore, processesAfter);

                AddDebugInformation(String.Format("{0} opened.", applicationName));
            }
            catch (Exception exception)
            {
                // Failures are logged rather than rethrown, so construction still completes with
                // no application set.
                AddError(exception.Message);
            }
        }

        protected void CloseApplication()
        {
            if (application != null)
            {
                QuitApplication();

                Process process = null;
                try
                {
                    // Throws ArgumentException when no process has this ID, including after it has
                    // already exited.
                    process = Process.GetProcessById(applicationID);
                }
                catch (ArgumentException)
                {
                }
                if (process != null)
                {
                    try
                    {
                        // Kill follows QuitApplication in case the process outlives a polite quit.
                        // Exceptions for a process that has already exited, or one that cannot be
                        // terminated, are ignored.
                        process.Kill();

                        AddDebugInformation(String.Format("{0} with pid # {1} closed.", applicationName, applicationID));
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                    }
                }
                application = null;
            }
        }

        #endregion

        #region interface IDisposible

        public void Dispose()
        {
            CloseApplication();
        }

        #endregion
    }
}
