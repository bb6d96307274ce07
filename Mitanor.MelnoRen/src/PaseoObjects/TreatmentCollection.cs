/*
 * Executes a tree of scenario items. Run first tests the trigger Condition, then runs the children
 * one after another and waits on each until it calls SetRunDone. After each pass, a
 * StatusReporting built from the children sets this collection's status, which decides whether to
 * wait for a child update and run again, to repeat under RepeatCondition, or to stop. Children
 * report through Update, which records their status and releases WaitForNextUpdate, and
 * UpdateCollectionStatus carries each change up to the parent. Stop requests and critical errors
 * are flags read at the start of every pass.
 */
using System;
using System.Collections;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Mitanor;
using Mitanor.MelnoRen;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.PaseoExecutionEngine;

namespace Mitanor.MelnoRen.PaseoObjects
{
    [Serializable]
    public abstract class TreatmentCollection : ScenarioItem, IStatusObserver, ICloneable
    {
        #region Members

        /// <summary>
        /// Number of seconds WaitForNextUpdate polls before giving up. The check is strictly
        /// greater, so the wait ends just after 10 s.
        /// </summary>
        private const int LOOP_TIMEOUT = 10;

        private ArrayList children;
        /// <summary>
        /// Reset before each child runs and set by SetRunDone. Run blocks on it with no timeout, so
        /// a child that never signals keeps the pass waiting.
        /// </summary>
        private ManualResetEvent runDone = new ManualResetEvent(false);
        /// <summary>
        /// Becomes true once TriggerTest has passed. From then on Run takes the execution branch
        /// and TriggerTest returns false.
        /// </summary>
        protected bool triggered;
        private bool isResumed;
        protected bool criticalBreakRequest;
        protected Delay lifeTime;
        /// <summary>
        /// Static, so ErrorMessage reads and writes one value shared by every instance.
        /// </summary>
        private static string errorMessage;
        protected bool userStopRequest;
        /// <summary>
        /// Set to a new object when a child reports a new state and cleared after each wait. Only null versus
        /// non-null matters.
        /// </summary>
        private object incomingUpdate;
        
        protected StatusReporting report;

        private Condition repeatCondition;

        #endregion

        #region Abstract methods

        public abstract Scenario GetScenario();
        public abstract void ResetTreatmentStatus();
        public abstract bool ResolveCondition(Condition condition);

        #endregion

        #region Events
  
        public event RefreshExecutionEventHandler OnRefresh;
            
        #endregion

        #region Proprietes

        [XmlArrayItem("ScenarioItem")]
        [XmlArray("Children")]
        public ArrayList Children
        {
            get { return children; }
            // Replacing the list rebuilds the status report on it and passes any log collectors
            // down to the new children.
            set 
            { 
                children = value;
                report = new StatusReporting(children);

                if (logCollectors.Count > 0)
                {
                    foreach (ScenarioItem its in children)
                    {
                        its.LogCollectors = logCollectors;
                    }
                }
            }
        }

        [XmlElement("ErrorMessage")]
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }

        [XmlElement("RepeatCondition")]
        public Condition RepeatCondition
        {
            get { return repeatCondition; }
            set { repeatCondition = value; }
        }

        [XmlIgnore]
        public override ArrayList LogCollectors
        {
            get { return logCollectors; }
            set
            {
                logCollectors = value;

                foreach (ScenarioItem its in children)
                {
                    its.LogCollectors = logCollectors;
                }
            }
        }

        [XmlIgnore]
        public bool IsResumed
        {
            get { return isResumed; }
            set { isResumed = value; }
        }

        #endregion

        #region Contructeurs

        public TreatmentCollection()
            : base()
        {
            children = new ArrayList();
            lifeTime = new Delay();
            criticalBreakRequest = false;
            userStopRequest = false;
            isResumed = false;
        }

        #endregion

        #region Methodes

        /// <summary>
        /// The report is rebuilt so that the next pass also counts the new child.
        /// </summary>
        public virtual void Add(ScenarioItem item)
        {
            children.Add(item);
            report = new StatusReporting(Children);
        }

        /// <summary>
        /// Subscribes only when no handler is attached yet, so repeated calls do not add
        /// duplicates. Nested collections are hooked the same way.
        /// </summary>
        public virtual void HookRefreshEvent(RefreshExecutionEventHandler pointer)
        {
            if (OnRefresh == null)
            {
                OnRefresh += pointer;
            }

            foreach (ScenarioItem its in Children)
            {
                if (its is TreatmentCollection)
                {
                    TreatmentCollection col = (TreatmentCollection)its;
                    col.HookRefreshEvent(pointer);
                }
            }
        }

        public override void SetJobID(Guid jobID)
        {
            this.jobID = jobID;
            foreach (ScenarioItem its in Children)
            {
                its.SetJobID(jobID);
            }
        }

        public void Refresh()
        {
            if (OnRefresh != null)
            {
                OnRefresh(this.JobID);
            }
        }

        /// <summary>
        /// A direct child is removed here; otherwise the removal is tried in every nested
        /// collection. The report is rebuilt either way.
        /// </summary>
        public void Remove(ScenarioItem item)
        {
            if (children.Contains(item))
            {
                children.Remove(item);
            }
            else {
                foreach (ScenarioItem its in children)
                {
                    if (its is TreatmentCollection)
                    {
                        TreatmentCollection col = (TreatmentCollection)its;
                        col.Remove(item);
                    }
                }
            }

            report = new StatusReporting(children);
        }

        /// <summary>
        /// Sets the stop flag read at the start of each pass, stops treatments with the timeout
        /// flag, recurses into nested collections, then reports Error upward.
        /// </summary>
        public void StopExecution(bool timeout)
        {
            userStopRequest = true;
            
            foreach (ScenarioItem its in children)
            {
                if (its is Treatment)
                {
                    Treatment tts = (Treatment)its;
                    tts.Stop(timeout);
                }
                else if (its is TreatmentCollection)
                {
                    TreatmentCollection col = (TreatmentCollection)its;
                    col.StopExecution(timeout);
                }
            }

            this.Status = PaseoStatus.Error;
            UpdateCollectionStatus();
            Synchronize();
        }

        public void UpdateObservers()
        {
            foreach (ScenarioItem its in children)
            {
                its.Register(this);
            }
        }

        /// <summary>
        /// Resolves the trigger Condition only while the collection is not yet triggered; after
        /// that it returns false without resolving.
        /// </summary>
        public virtual bool TriggerTest()
        {
            if (!triggered)
            {
                bool res = ResolveCondition(this.Condition);
                Console.WriteLine("\tTreatment Collection {0} formula test : {1}", this.name, res);
                return res;
            }

            return false;
        }

        public override void Collect(ScenarioItemType type, ArrayList collector)
        {
            foreach (ScenarioItem its in children)
            {
                its.Collect(type, collector);
            }
        }

        public override void Register(IStatusObserver observer)
        {
            base.Register(observer);
            UpdateObservers();
        }

        public override void Display(int indentLevel)
        {
            Console.WriteLine(string.Format("{0}+{1}", new string(' ', indentLevel), this.name));

            foreach (ScenarioItem its in children)
            {
                its.Display(indentLevel + 2);
            }
        }

        public virtual void EndExecution()
        {
            Synchronize();
        }

        /// <summary>
        /// Passes this collection to its parent's UpdateReport, so the parent's report and wait see
        /// the change.
        /// </summary>
        public virtual void UpdateCollectionStatus()
        {
            if (Observer != null)
            {
                Observer.UpdateReport(this);
            }
            Synchronize();
        }

        public override void Synchronize()
        {
            base.Synchronize();

            DateTimeConvertor convertor = new DateTimeConvertor();

            if (properties.ContainsKey("ExecutionStartDate"))
            {
                properties["ExecutionStartDate"].Value = convertor.FormatDate(this.startRunning);
            }

            if (properties.ContainsKey("ExecutionEndDate"))
            {
                properties["ExecutionEndDate"].Value = convertor.FormatDate(this.endRunning);
            }
        }
        
        /// <summary>
        /// Marks that a changed state arrived, which releases WaitForNextUpdate, then refreshes the
        /// properties and raises OnRefresh. A report with no change (e.g. a finished loop run again
        /// by its parent's next pass) does not release the wait.
        /// </summary>
        public void UpdateReport(ScenarioItem si)
        {
            if (report.UpdateReport(si))
            {
                incomingUpdate = new object();
            }
            Synchronize();
            Refresh();
        }

        /// <summary>
        /// Polls every 50 ms. incomingUpdate is cleared only here, so an update that arrived before
        /// the call ends the wait at once. On timeout the method only logs and returns.
        /// </summary>
        public void WaitForNextUpdate()
        {
            DateTime beginDate = DateTime.Now;
            TimeSpan ts = new TimeSpan();

            while (incomingUpdate == null)
            {
                Thread.Sleep(50);
                ts = DateTime.Now - beginDate;
                if (ts.TotalSeconds > LOOP_TIMEOUT)
                {
                    Console.WriteLine("'WaitForNextUpdate()' function breaked!");
                    break;
                }
            }

            incomingUpdate = null;
        }
       
        #region Implements IRuntimeComponent interface

        public Guid GetInstanceID()
        {
            return instanceID;
        }

        #endregion

        #region Implements IStatusObserver interface
        
        /// <summary>
        /// Looks the item up through the whole subtree by instance ID and ignores items that are
        /// not found. An Error from a treatment with criticality above Normal sets
        /// criticalBreakRequest, which ends execution at the start of the next pass.
        /// </summary>
        public void Update(IRuntimeComponent item, PaseoStatus newStatus)
        {
            ScenarioItem si = GetChildren(item.GetInstanceID());
            
            if (si != null)
            {
                Console.WriteLine("\t#(Update) {0} has a new state : {1}", si.Name, newStatus.ToString());

                if (newStatus == PaseoStatus.Error)
                {
                    Treatment treatment = (Treatment)si;
                    if (treatment.Critical > PaseoCriticality.Normal)
                    {
                        criticalBreakRequest = true;
                    }
                }

                si.Status = newStatus;
                si.Synchronize();

                UpdateReport(si);
            }
        }

        /// <summary>
        /// Stops the timed-out treatment found by instance ID; nothing happens when it is not in
        /// this subtree.
        /// </summary>
        public void BreakForTimeOut(IRuntimeComponent item)
        {
            Treatment treatment = (Treatment)GetChildren(item.GetInstanceID());

            if (treatment != null)
            {
                Console.WriteLine("\t# {0} has fallen in time out!", treatment.Name);
                treatment.Stop();
            }
        }

        /// <summary>
        /// Called by a child when its run ends, to release the WaitOne in Run.
        /// </summary>
        public void SetRunDone()
        {
            runDone.Set();
        }

        public override ScenarioItem GetChildren(Guid itemID)
        {
            if (this.instanceID.Equals(itemID))
            {
                return this;
            }

            foreach (ScenarioItem its in Children)
            {
                ScenarioItem child = its.GetChildren(itemID);
                if (child != null)
                {
                    return child;
                }
            }

            return null;
        }

        #endregion

        #region Implements ICloneable interface

        #endregion

        #endregion

        #region Process

        /// <summary>
        /// Synchronized locks on this instance for the whole call. The recursive calls below run on
        /// the same thread and take the lock again.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void Run()
        {
            // Builds the report here when none of Children, Add or Remove has created it yet.
            if (report == null)
            {
                report = new StatusReporting(Children);
            }

            bool retry = false;

            if (triggered)
            {
                #region Test scenario timeout...

                // A delay of 0 or less means no time limit. With a delay of 60, a pass that starts
                // 60 s or more after startRunning stops everything with Error.
                double delay = lifeTime.GetDelayInSeconds();

                if (delay > 0 && DateTime.Now >= this.startRunning.AddSeconds(delay))
                {
                    // Application timeout has been reached
                    errorMessage = String.Format(PaseoRessourcesManager.GetLocalizedText("Execution.Error.ScenarioTimeOutReached"), this.name);
                    status = PaseoStatus.Error;
                    UpdateCollectionStatus();
                    Synchronize();
                    StopExecution(true);
                    return;
                }
                #endregion

                do
                {
                    // Checked before any child runs, so a stop or critical error ends this pass at
                    // once with the matching localized message.
                    if (criticalBreakRequest || userStopRequest)
                    {
                        this.status = PaseoStatus.Error;

                        if (criticalBreakRequest)
                        {
                            errorMessage = PaseoRessourcesManager.GetLocalizedText("Execution.Error.CriticalBreakRequest");
                        }
                        else if (userStopRequest)
                        {
                            errorMessage = PaseoRessourcesManager.GetLocalizedText("ScenarioDesigner.Info.ExecutionStoppedByUser");
                        }

                        UpdateCollectionStatus();
                        Synchronize();

                        return;
                    }

                    // Children run strictly in order: each must signal SetRunDone before the next
                    // one starts.
                    foreach (ScenarioItem its in children)
                    {
                        runDone.Reset();
                        its.Run();
                        runDone.WaitOne();
                    }

                    // The report starts from the current status, and BuildReport derives the new
                    // status from the children's states.
                    report.CurrentReport = this.status;
                    report.BuildReport();

                    Console.WriteLine("#(Report) Report builded : {0}", report.ReportDetails);

                    this.status = report.CurrentReport;
                    UpdateCollectionStatus();
                    Synchronize();

                    switch (this.status)
                    {
                        // A child is still running, so the pass waits for its next update and then
                        // runs a fresh pass.
                        case PaseoStatus.Running:
                            WaitForNextUpdate();
                            Run();
                            break;
                        case PaseoStatus.Error:
                        case PaseoStatus.Complete:
                            // A critical error or a stop that came in during this pass is handled
                            // at the top of a new pass, like one that came in before it.
                            if (criticalBreakRequest || userStopRequest)
                            {
                                Run();
                                break;
                            }
                            // The do loop repeats only when the repeat condition holds, and
                            // ResetTreatmentStatus prepares the children before that repeat.
                            retry = ResolveCondition(repeatCondition);
                            if (retry)
                            {
                                ResetTreatmentStatus();
                            }
                            
                            break;
                        // Standby waits for a child update, then reenters Run.
                        case PaseoStatus.Standby:
                            WaitForNextUpdate();
                            Run();
                            break;
                        // Disable leaves retry false, which ends the loop.
                        case PaseoStatus.Disable:
                            break;
                        default:
                            retry = false;
                            break;
                    }
                }
                while (retry);
            }

            else
            {
                // On the first call the trigger is tested. If it passes, the start time is
                // recorded, the status is set to Running and the triggered branch runs, then the
                // end time is recorded.
                triggered = TriggerTest();

                if (triggered)
                {
                    this.startRunning = DateTime.Now;
                    this.status = PaseoStatus.Running;
                    Run();
                    this.endRunning = DateTime.Now;
                    EndExecution();
                }
            }

            // Resumed collections also record their end time on every return through this point.
            if (isResumed)
            {
                this.endRunning = DateTime.Now;
                EndExecution();
            }

            // Like a treatment, a nested collection releases its parent's wait once it has run.
            if (Observer != null)
            {
                Observer.SetRunDone();
            }
        }

        #endregion    
    }
}
