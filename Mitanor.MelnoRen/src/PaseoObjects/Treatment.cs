using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.Events;
using System.Xml.Schema;
using System.Drawing.Design;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.Exceptions;
using System.Windows.Forms;

namespace Mitanor.MelnoRen.PaseoObjects
{
    /// <summary>
    /// Paseo traitement
    /// </summary>
    [Serializable()]
    public sealed class Treatment : ScenarioItem, ICloneable
    {
        private Guid componentID = new Guid();
        private PaseoCriticality critical;

        private BreakPoint breakpoint;
        private Delay timeOut;
        private bool initialized;

        private string externalFilePath;
        private bool appendToExternalFile;
        private bool includeInPaseoLog;

        private int executionNumberTimes;

        /// <summary>
        /// Get a boolean indicating if result need to be append to log
        /// </summary>
        [XmlElement("AppendToExternalFile")]
        public bool AppendToExternalFile
        {
            get
            {
                return appendToExternalFile;
            }
            set
            {
                appendToExternalFile = value;
            }
        }

        /// <summary>
        /// Get or set the treatment breakpoint option
        /// </summary>
        [XmlElement("Breakpoint")]
        public BreakPoint Breakpoint
        {
            get
            {
                return breakpoint;
            }
            set
            {
                breakpoint = value;
            }
        }
        /// <summary>
        /// Get or set the command unique ID
        /// </summary>
        [XmlElement("ComponentID")]
        public Guid ComponentID
        {
            get
            {
                return componentID;
            }
            set
            {
                componentID = value;
            }
        }

        /// <summary>
        /// Get or set the treatment criticality
        /// </summary>
        [XmlAttribute("Critical")]
        public PaseoCriticality Critical
        {
            get
            {
                return critical;
            }
            set
            {
                critical = value;
            }
        }

        /// <summary>
        /// Get or set external log file path
        /// </summary>
        [XmlElement("ExternalFilePath")]
        public string ExternalFilePath
        {
            get
            {
                return externalFilePath;
            }
            set
            {
                externalFilePath = value;
            }
        }

        /// <summary>
        /// Get a boolean indicating if result need to be append to log
        /// </summary>
        [XmlElement("IncludeToPaseoLog")]
        public bool IncludeToPaseoLog
        {
            get
            {
                return includeInPaseoLog;
            }
            set
            {
                includeInPaseoLog = value;
            }
        }

        /// <summary>
        /// Get or set the time-out property.
        /// </summary>
        [XmlElement("TreatmentTimeOut")]
        public Delay TimeOut
        {
            get
            {
                return timeOut;
            }
            set { timeOut = value; }
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        public Treatment() : this(string.Empty)
        {
        }



        /// <summary>
        /// Class constructor which define the treatment name
        /// </summary>
        /// <param name="name">Treatment name</param>
        public Treatment(string name)
            : this(name, null)
        {
        }

        /// <summary>
        /// Class constructor which define the treatment observer
        /// </summary>
        /// <param name="name">Treatment name</param>
        /// <param name="observer">Engine observer</param>
        public Treatment(string name, IStatusObserver observer)
            : base(name)
        {
            // Defaults are no external file append, an empty external path, inclusion in the Paseo
            // log, and Standby status.
            this.timeOut = new Delay();
            this.breakpoint = new BreakPoint();
            this.appendToExternalFile = false;
            this.includeInPaseoLog = true;
            this.initialized = false;
            this.externalFilePath = string.Empty;

            //default PAseo status
            this.status = PaseoStatus.Standby;

            // Registration is skipped when no observer is supplied, as with both shorter
            // constructors.
            if (observer != null)
                Register(observer);
        }

        /// <summary>
        /// Write specific message into report, if any, or into specific log
        /// </summary>
        /// <param name="message"></param>
        public void AddMessage(string message)
        {
            // Messages without an explicit level are logged as DebugOnly.
            AddMessage(message, LogMessageLevel.DebugOnly);
        }

        /// <summary>
        /// Write specific message into report, if any, or into specific log
        /// </summary>
        /// <param name="message"></param>
        public void AddMessage(string message, LogMessageLevel level)
        {
            object instance = Components.GetInstance(JobID, componentID, instanceID);
            // Without a live component instance the message is dropped and no collector is called.
            if (instance != null)
            {
                ILogProvider logProvider = (ILogProvider)instance;
                foreach (ILogCollector logCollector in LogCollectors)
                {
                    // Each collector gets its own event args and its own clone of the properties.
                    // Later property changes don't alter a message already handed to a collector.
                    LogMessageEventArgs arg = new LogMessageEventArgs(instanceID, level, message);
                    arg.PropertiesSnapshot = (PropertyCollection)this.Properties.Clone();
                    logCollector.WriteLog(logProvider, arg);
                }
            }
        }

        /// <summary>
        /// Retrieve cycles number
        /// </summary>
        /// <returns>Return total execution cycles number for current instance</returns>
        public int GetExecutionCycles()
        {
            return this.executionNumberTimes;
        }

        /// <summary>
        /// Increment execution cycles number
        /// </summary>
        public void UpdateExecutionCycles()
        {
            // Each call adds one with no upper bound. Reset() does not touch this counter; only
            // ResetExecutionCycles does.
            this.executionNumberTimes += 1;
        }
        /// <summary>
        /// Reset execution cycles number
        /// </summary>
        public void ResetExecutionCycles()
        {
            this.executionNumberTimes = 0;
        }


        /// <summary>
        /// Retrieve the treatment
        /// </summary>
        /// <param name="type">Scenario Item type</param>
        /// <param name="collector">ArrayList pointer</param>
        public override void Collect(ScenarioItemType type, ArrayList collector)
        {
            switch (type)
            {
                case ScenarioItemType.ScenarioItem:
                case ScenarioItemType.Treatment:
                    // Only the ScenarioItem and Treatment queries collect this item. Any other
                    // type leaves the list unchanged.
                    collector.Add(this);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Execute action
        /// </summary>
        public void Execute()
        {
            //component instance yields instance
            object instance = Components.GetInstance(JobID, componentID, instanceID);

            //this is the runtime component yields
            IRuntimeComponent component = (IRuntimeComponent)instance;

            if (instance != null)
            {
                //init action
                initialized = Initialize();

                //if action is ready (configured and pass all validation)
                //component can be execute
                TaskState state = component.GetState();
                // Initialize() has just checked the state, but it is read again here, so both
                // results must agree before the component runs. Either failure marks the component
                // as Error and synchronizes the other scenario components.
                if (initialized && state == TaskState.Initialized)
                {
                    component.Execute();
                }
                else
                {
                    SetStatus(PaseoStatus.Error);

                    //synchronize all scenario components status
                    Synchronize();
                }

                //update report
                if (Observer != null)
                {
                    // The report is updated after both a run and an error, but only when a
                    // component instance was found.
                    Observer.UpdateReport(this);
                }
            }
        }

        /// <summary>
        /// Initialize the component
        /// </summary>
        /// <returns></returns>
        private bool Initialize()
        {
            //get the runtime action from hastable
            object instance = Components.GetInstance(JobID, componentID, instanceID);
            if (instance != null)
            {
                //this is the runtime component yields
                IRuntimeComponent component = (IRuntimeComponent)instance;

                //component instance provide logger into its interface
                ILogProvider provider = (ILogProvider)instance;

                //see : action message catched by current action
                IStatusObservable observable = (IStatusObservable)instance;

                //use same log collector
                foreach (ILogCollector collector in this.LogCollectors)
                {
                    // This runs on every Initialize call, so a breakpoint pause followed by
                    // Execute registers the collectors on the component twice.
                    provider.RegisterLogCollector(collector);
                }

                //register the treatment observer to the action instance
                if (Observer != null)
                {
                    observable.Register(Observer);

                    //the task need to share current scenario instance (multi instances scenario scheduling usage)
                    component.SetProperties(InstanceID, Observer.GetScenario());
                }

                //return the action state
                TaskState state = component.GetState();
                if (state == TaskState.Initialized)
                {
                    // This confirmation is logged only when the component reports
                    // TaskState.Initialized.
                    AddMessage(string.Format("#Engine Info# Treatment '{0}' is fully initialized and can be executed", name));
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reset current instance component
        /// </summary>
        public void Reset()
        {
            // Only the component status and breakpoint are reset. Execution cycles and the
            // initialized flag keep their values.
            SetStatus(PaseoStatus.Standby);
            //reset breakpoint state
            if (breakpoint.Enabled && breakpoint.Triggered)
                breakpoint.Triggered = false;
        }

        /// <summary>
        /// Set component status
        /// </summary>
        private void SetStatus(PaseoStatus newStatus)
        {
            //component instance yields instance
            object instance = Components.GetInstance(JobID, componentID, instanceID);
            if (instance != null)
            {
                //this is the runtime component yields
                IRuntimeComponent component = (IRuntimeComponent)instance;
                if (component != null)
                    component.SetStatus(newStatus);
            }
        }

        /// <summary>
        /// Stop the component.
        /// </summary>
        public void Stop()
        {
        }

        /// <summary>
        /// Stop the component with signal error and specific message if time-out reached
        /// </summary>
        /// <param name="breakForTimeOut">If true, error message while be add into report file</param>
        public void Stop(bool breakForTimeOut)
        {
            //get instance
            object instance = Components.GetInstance(JobID, componentID, instanceID);
            IRuntimeComponent component = (IRuntimeComponent)instance;
            if (component == null)
                return;

            component.Stop();

            if (breakForTimeOut)
            {
                PaseoRessourcesManager manager = new PaseoRessourcesManager();
                // The localized resource text is used as the format string, with an empty string
                // supplied as its first argument.
                AddMessage(string.Format(manager.GetRessource("Execution.Error.ScenarioTimeOutReached"), string.Empty), LogMessageLevel.Error);
            }

            AddMessage(string.Format("#Engine Info# Treatment '{0}' have been stopped", name));

            // AddMessage looks the instance up again by the same IDs, so both messages above are
            // written before the instance is released.
            Components.ReleaseInstance(JobID, componentID, instanceID);
        }

        /// <summary>
        /// Check if current instance conditions is true and fire treatment execution if true
        /// </summary>
        public void EvaluateCondition()
        {
            // Only a treatment in Standby evaluates its condition. Any other status skips both the
            // evaluation and the log message.
            if (status == PaseoStatus.Standby)
            {
                bool isValid = Observer.ResolveCondition(condition);
                AddMessage(string.Format("#Engine Info# Treatment '{0}' formula evaluation : {1}", name, isValid));
                if (isValid)
                {
                    //BreakPoint option enabled for treatment and have no yet be hit by current process
                    if (breakpoint.Enabled && !breakpoint.Triggered)
                    {
                        // The breakpoint path only prepares the component and pauses it. Setting
                        // Triggered makes the next evaluation execute instead of pausing again.
                        initialized = Initialize();
                        //set breakpoint hit value
                        breakpoint.Triggered = true;

                        //this status result the paused event fire
                        SetStatus(PaseoStatus.Pause);
                    }
                    else
                    {
                        //fire treatment action
                        Execute();
                    }
                }
            }
        }

        /// <summary>
        /// Run process
        /// </summary>
        public override void Run()
        {
            try
            {
                EvaluateCondition();
                // A PaseoException signals SetRunDone in the catch below; other exceptions
                // propagate to the caller.
                Observer.SetRunDone();
            }
            catch (PaseoException ex)
            {
                //display error message in red
                System.Console.ForegroundColor = System.ConsoleColor.Red;
                // A PaseoException only reaches the console here and is not rethrown.
                System.Console.WriteLine(ex.LocalizedMessage);
                System.Console.ResetColor();
                Observer.SetRunDone();
            }
        }

        /// <summary>
        /// Create a new instance of action based on old instance
        /// </summary>
        /// <returns>new treatment instance</returns>
        public override object Clone()
        {
            // The parameterless constructor registers no observer. The clone therefore starts with
            // zero execution cycles, initialized false and no observer.
            Treatment clonedItem = new Treatment();
            clonedItem.condition = (Condition)this.condition.Clone();
            clonedItem.critical = this.critical;
            clonedItem.description = this.description;
            // The clone gets its own GFX object, and only Location and Size are copied into it.
            clonedItem.gfx = new GFX();
            clonedItem.gfx.Location = this.GFX.Location;
            clonedItem.gfx.Size = this.GFX.Size;
            clonedItem.instanceID = this.instanceID;
            clonedItem.componentID = this.componentID;
            clonedItem.name = this.name;
            clonedItem.status = this.status;
            // TimeOut is assigned directly, while condition, breakpoint and properties are copied
            // through Clone().
            clonedItem.timeOut = this.timeOut;
            clonedItem.configured = this.configured;
            clonedItem.breakpoint = (BreakPoint)this.Breakpoint.Clone();
            clonedItem.Properties = (PropertyCollection)this.Properties.Clone();
            clonedItem.appendToExternalFile = this.appendToExternalFile;
            clonedItem.includeInPaseoLog = this.includeInPaseoLog;
            clonedItem.externalFilePath = this.externalFilePath;
            return clonedItem;
        }
    }
}
