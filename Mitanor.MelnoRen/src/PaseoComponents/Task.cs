/*
 * Base for scenario tasks that each run on their own foreground thread, with the scenario as
 * status observer and any number of log collectors. SetProperties must come first: it binds the
 * task to its scenario and treatment, reads the shared base properties into fields and starts the
 * timeout timer. Start then runs either the subclass method or SkipExecution, depending on the
 * ExecutionCondition read earlier. Status changes go through SetStatus, which writes them back
 * into the treatment's property collection, sends snapshots to the collectors and notifies the
 * observer. EndExecution and Stop close a run and raise OnTaskFinished, while the timeout path
 * calls the observer's BreakForTimeOut.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Timers;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.SyntaxParser;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.PaseoComponents
{
    /// <summary>
    /// Classe de base servant à executer des tâches d'un scénario sous un nouveau thread.
    /// Un thread est initialisé par Task, à lui de le terminer.
    /// </summary>
    public abstract class Task : IRuntimeComponent, ICommonComponent, IStatusObservable, ILogProvider
    {
        #region éléments du scénario

        /// <summary>
        /// Set by SetProperties; Properties, ToString and the timeout setup all dereference it, so
        /// they need SetProperties to have run.
        /// </summary>
        protected Scenario scenario;
        /// <summary>
        /// Identifies this task's item in the scenario; Properties and InitializeTimeOut look it up
        /// with GetChildren, and GetInstanceID returns it.
        /// </summary>
        protected Guid treatmentID;
        protected string treatmentName;
        /// <summary>
        /// Set to Guid.Empty in the constructor and not returned by GetInstanceID, which uses
        /// treatmentID instead.
        /// </summary>
        protected Guid ID;
        protected string version;

        /// <summary>
        /// Starts as None; AddError moves it to ParametersErrors, TimeOut to TimeOut and Stop to
        /// UserBreakExecution. Execute only takes its normal path when this is Initialized.
        /// </summary>
        protected TaskState state;

        // exécution
        private PaseoStatus executionStatus;
        protected DateTime executionStartDate;
        protected DateTime executionEndDate;
        /// <summary>
        /// Defaults to true and only becomes false when ExecutionCondition resolves to false; Start
        /// reads it to choose between the real method and SkipExecution.
        /// </summary>
        private bool mustBeExecuted;
        /// <summary>
        /// Published as the lowercase Executed property by UpdateProperties: true once Start chose
        /// the real method, false after SkipExecution.
        /// </summary>
        protected bool executed;

        // pour le suivi du délai maximum
        private System.Timers.Timer timeOutTimer;
        /// <summary>
        /// Set only by TimeOut, and published as the HasTimedOut property.
        /// </summary>
        protected bool hasTimedOut;

        // resources manager
        protected PaseoRessourcesManager resMgr;

        // résultat 
        protected object result;

        #endregion

        // le scenario a un total contrôle sur les traitements, il est informé 
        // de tout ce qui passe même pendant l'execution d'une tâche
        private IStatusObserver statusObserver;

        // log collectors
        private ArrayList logCollectors;

        // thread d'exécution
        private Thread executionThread;
        private ThreadStart executionFunction;

        #region propriétés de base

        protected bool inputActivated;
        /// <summary>
        /// Filled from the InputRangeIndex property by PrintRangeAnalyser, only when inputActivated
        /// is true; otherwise it stays null.
        /// </summary>
        protected List<int> inputRangeIndex;
        protected bool inputConditionActivated;
        protected string inputCondition;
        protected bool outputActivated;
        protected Table outputTable;
        protected Table rulesTable;
        /// <summary>
        /// Stays 0 when the property is absent or blank; see IsMaxItemsReached for how that value
        /// is treated.
        /// </summary>
        protected long rulesMaxItemsToProcess;
        /// <summary>
        /// Limit in megabytes; 0 or less disables IsMaxSizeReached.
        /// </summary>
        protected double rulesMaxSizeToProcess;
        /// <summary>
        /// Running total in megabytes of the items accepted so far, grown by IsMaxSizeReached;
        /// nothing in this class resets it.
        /// </summary>
        protected double rulesTotalSize;

        #endregion

        /// <summary>
        /// Has the ThreadStart signature, so Start can wrap a subclass method directly in a
        /// ThreadStart.
        /// </summary>
        public delegate void RunMethod();

        #region Events

        /// <summary>
        /// Raised by EndExecution, on whichever thread calls it, with empty EventArgs.
        /// </summary>
        public event TaskExecutionFinishedEventHandler OnTaskFinished;

        #endregion

        #region interface IRuntimeComponent

        public abstract Guid GetComponentID();
        #endregion

        #region Properties

        public DateTime ExecutionStartDate
        {
            get { return this.executionStartDate; }
        }

        public DateTime ExecutionEndDate
        {
            get { return this.executionEndDate; }
        }

        public PaseoStatus ExecutionStatus
        {
            get { return this.executionStatus; }
        }

        public bool HasTimedOut
        {
            get { return this.hasTimedOut; }
        }

        public object Result
        {
            get { return this.result; }
        }

        public TaskState State
        {
            get { return this.state; }
            set { this.state = value; }
        }

        public string Version
        {
            get { return this.version; }
        }

        /// <summary>
        /// Looks the treatment up in the scenario on every read. It returns null when the scenario
        /// has no child with treatmentID, and it needs scenario to be set already.
        /// </summary>
        public PropertyCollection Properties
        {
            get
            {
                ScenarioItem item = this.scenario.GetChildren( this.treatmentID );
                if( item != null )
                    return item.Properties;
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Gives an unconfigured task these defaults: Standby status, not executed, must be
        /// executed, no timeout.
        /// </summary>
        public Task()
        {
            logCollectors = new ArrayList();

            resMgr = new PaseoRessourcesManager();
            state = TaskState.None;
            executionStatus = PaseoStatus.Standby;
            executionStartDate = DateTime.Now;
            executionEndDate = DateTime.Now;
            mustBeExecuted = true;
            executed = false;
            hasTimedOut = false;
            ID = Guid.Empty;
        }

        /// <summary>
        /// Does nothing when there are no collectors. Otherwise every collector gets the same
        /// event, which carries a Clone of Properties taken at the moment the message is written.
        /// </summary>
        private void AddLog( string text, LogMessageLevel level, string systemMessage )
        {
            if( logCollectors.Count > 0 )
            {
                LogMessageEventArgs e = new LogMessageEventArgs( treatmentID, level, text, systemMessage );
                e.PropertiesSnapshot = ( PropertyCollection )this.Properties.Clone();

                foreach( ILogCollector collector in logCollectors )
                {
                    collector.WriteLog( this, e );
                }
            }
        }
        /// <summary>
        /// Besides logging, every error marks the task as ParametersErrors, so a later Execute
        /// reports failure because it requires Initialized.
        /// </summary>
        protected void AddError( string errorText, string systemMessage )
        {
            AddLog( errorText, LogMessageLevel.Error, systemMessage );
            state = TaskState.ParametersErrors;
        }

        protected void AddError( string errorText )
        {
            AddError( errorText, string.Empty );
        }

        protected void AddWarning( string warningText )
        {
            AddLog( warningText, LogMessageLevel.Warning, string.Empty );
        }

        protected void AddInformation( string infoText )
        {
            AddLog( infoText, LogMessageLevel.Information, string.Empty );
        }

        protected void AddDebugInformation( string debugText )
        {
            AddLog( debugText, LogMessageLevel.DebugOnly, string.Empty );
        }

        /// <summary>
        /// Component output uses the DebugOnly level, the same as AddDebugInformation.
        /// </summary>
        protected void AddComponentOutput( string componentText )
        {
            AddLog( componentText, LogMessageLevel.DebugOnly, string.Empty );
        }

        protected void AddPropertyDebugInformation( Property property )
        {
            AddDebugInformation( string.Format( "{0} = {1}", property.Name, property.Value ) );
        }

        /// <summary>
        /// Stopping and disposing the timer first keeps TimeOut from firing after the task has
        /// ended. Nulling the timer makes a second call skip this step.
        /// </summary>
        protected void EndExecution()
        {
            if( timeOutTimer != null )
            {
                timeOutTimer.Stop();
                timeOutTimer.Dispose();
                timeOutTimer = null;
            }

            if( OnTaskFinished != null )
                OnTaskFinished( this, new EventArgs() );

            if( executionThread != null )
                executionThread = null;
        }
        /// <summary>
        /// Needs scenario and treatmentID to be set, and the child must be a Treatment for the
        /// cast. The timer starts here, so the delay is counted from SetProperties rather than from
        /// Start.
        /// </summary>
        public void InitializeTimeOut()
        {
            if( scenario != null && treatmentID != Guid.Empty )
            {
                Treatment theTreatment = ( Treatment )scenario.GetChildren( treatmentID );

                if( theTreatment != null )
                {
                    if( theTreatment.TimeOut.DelayValue > 0 )
                    {
                        // The interval is in milliseconds, so a delay of 30 seconds gives 30000.
                        // AutoReset false makes the timer fire once, and Elapsed runs on a
                        // thread-pool thread, not on the execution thread.
                        timeOutTimer = new System.Timers.Timer( theTreatment.TimeOut.GetDelayInSeconds() * 1000 );
                        timeOutTimer.AutoReset = false;
                        timeOutTimer.Elapsed += new ElapsedEventHandler( timeOutTimer_Elapsed );
                        timeOutTimer.Start();
                    }
                }
            }
        }
        /// <summary>
        /// When the limit equals numberToProcessAll, the check is disabled and returns false.
        /// Example: limit 10, numberToProcessAll 0 and currentCount 10 give true. With the default
        /// limit of 0, only a numberToProcessAll of 0 avoids true at every count.
        /// </summary>
        protected bool IsMaxItemsReached( long numberToProcessAll, long currentCount )
        {
            return rulesMaxItemsToProcess == numberToProcessAll ? false : currentCount >= rulesMaxItemsToProcess;
        }
        /// <summary>
        /// itemSize is in bytes and is converted to megabytes. Example: limit 10, total 9.5 and an
        /// item of 1048576 bytes adds 1.0, so 10.5 &gt;= 10 returns true and the total stays 9.5;
        /// only an accepted item is added to the total.
        /// </summary>
        protected bool IsMaxSizeReached( double itemSize )
        {
            bool maxReached = false;
            if( rulesMaxSizeToProcess > 0 )
            {
                double valueInMo = ( itemSize / ( Math.Pow( 1024, 2 ) ) );

                maxReached = rulesTotalSize + valueInMo >= rulesMaxSizeToProcess;
                if( !maxReached )
                {
                    rulesTotalSize = rulesTotalSize + valueInMo;
                }
            }

            return maxReached;
        }
        /// <summary>
        /// Notifies the observer directly instead of through SetStatus, so no property snapshot is
        /// sent to the log collectors.
        /// </summary>
        public void ResetStatus()
        {
            this.executionStatus = PaseoStatus.Standby;
            this.UpdateProperties();
            if( this.statusObserver != null )
            {
                this.statusObserver.Update( this, this.executionStatus );
            }
        }
        /// <summary>
        /// Returns an empty string when there is no property collection, when the property is
        /// missing, or when resolution throws. The last two cases also record an error, which sets
        /// ParametersErrors.
        /// </summary>
        protected string ResolveProperty( string propertyName, bool debugProperty )
        {
            string toReturn = string.Empty;
            PropertyCollection coll = this.Properties;

            if( coll != null )
            {
                Property theProperty = coll[ propertyName ];
                if( theProperty != null )
                {
                    try
                    {
                        toReturn = FormulaComputor.Resolve( theProperty.Value, this.scenario );
                        if( debugProperty )
                            AddPropertyDebugInformation( theProperty );
                    }
                    catch( PaseoException pex )
                    {
                        // PaseoException is caught first so that its localized message is logged
                        // rather than the plain one.
                        AddError( pex.LocalizedMessage );
                    }
                    catch( Exception ex )
                    {
                        AddError( ex.Message );
                    }
                }
                else
                {
                    AddError( string.Format( "{0} '{1}' {2}", resMgr.GetRessource( "Wrappers.Messages.Parameter" ),
                        propertyName, resMgr.GetRessource( "Wrappers.Messages.IsMissing" ) ) );
                }
            }

            return toReturn;
        }

        /// <summary>
        /// mustBeExecuted comes from ExecutionCondition in SetBaseProperties, so SetProperties must
        /// run first. Both branches use a foreground thread, which keeps the process alive until
        /// the task ends.
        /// </summary>
        public void Start( RunMethod specificMethod )
        {

            if( !this.mustBeExecuted )
            {
                this.executionFunction = new ThreadStart( this.SkipExecution );
                this.executionThread = new Thread( this.executionFunction );
                this.executionThread.IsBackground = false;
                this.executionThread.Start();
            }
            else
            {
                // The task is marked executed and published before the thread starts, so observers
                // reading the properties already see Executed as true.
                this.executed = true;
                this.UpdateProperties();

                this.executionFunction = new ThreadStart( specificMethod );
                this.executionThread = new Thread( this.executionFunction );
                this.executionThread.IsBackground = false;
                this.executionThread.Start();
            }
        }
        /// <summary>
        /// Reports the skipped task as Complete, not Error, with Executed false. It then ends like
        /// a normal run, so OnTaskFinished is still raised.
        /// </summary>
        protected virtual void SkipExecution()
        {
            Thread.Sleep( 200 );
            AddWarning( resMgr.GetRessource( "Wrappers.Messages.ExecutionConditionNotChecked" ) );
            this.executed = false;
            this.SetExecutionEndDate();

            // Execution de la tâche
            AddInformation( string.Format( resMgr.GetRessource( "Wrappers.Messages.ExecutionFinished" ),
                DateTime.Now.ToString(),
                this.treatmentName ) );
            SetStatus( PaseoStatus.Complete );
            EndExecution();
        }
        /// <summary>
        /// Runs on the timer's thread. AddError sets ParametersErrors, so the state is set to
        /// TimeOut after that call. The observer is told to break and is then unregistered, so
        /// later SetStatus calls only store the status; the execution thread is not aborted here.
        /// </summary>
        protected virtual void TimeOut()
        {
            hasTimedOut = true;
            string message = string.Format(resMgr.GetRessource("Task.Error.TimeOutReached"), treatmentName);
            AddError( message ); 
            state = TaskState.TimeOut;
            SetExecutionEndDate();
            SetStatus( PaseoStatus.Error );
            UpdateProperties();

            if( this.statusObserver != null )
            {
                statusObserver.BreakForTimeOut( this );
                this.Unregister();
            }
        }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // Reads scenario.Name, so SetProperties must have run first.
            builder.AppendFormat( "Name: {0}\tScenario: {1}", treatmentName, scenario.Name );

            return builder.ToString();
        }

        //==============Event handlers================//

        private void timeOutTimer_Elapsed( object sender, ElapsedEventArgs e )
        {
            TimeOut();
        }
        //==============Methodes interface IStatusObservable================//
        public void Register( IStatusObserver observer )
        {
            // Only the first observer is kept; later calls are ignored until Unregister clears it.
            if( this.statusObserver == null )
            {
                this.statusObserver = observer;
            }
        }
        public void Unregister()
        {
            this.statusObserver = null;
        }

        #region Protected Methods
        // Base properties

        private void SetBaseProperties()
        {
            // Each property is read only when it is present. A failed conversion is logged through
            // AddError and leaves the field at its previous value. Boolean values go through
            // Convert.ToBoolean, so any text other than true or false throws and is logged.
            Property theProperty = null;
            PropertyCollection coll = this.Properties;

            // InputActivated
            theProperty = coll["InputActivated"];
            if( theProperty != null )
            {
                try
                {
                    this.inputActivated = Convert.ToBoolean( theProperty.Value.ToLower() );
                }
                catch( Exception ex )
                {
                    AddError( ex.Message );
                }
            }
            // The input range and input condition are read only when input is activated; otherwise
            // they keep their defaults.
            if( this.inputActivated )
            {
                // InputRange
                theProperty = this.Properties["InputRangeIndex"];
                if( theProperty != null )
                {
                    try
                    {
                        // The outer try also catches exceptions from creating or disposing the
                        // analyser, which the inner try does not cover.
                        using( PrintRangeAnalyser analyser = new PrintRangeAnalyser() )
                        {
                            try
                            {
                                analyser.Parse( theProperty.Value );
                                this.inputRangeIndex = analyser.Results;
                            }
                            catch( Exception ex )
                            {
                                AddError( ex.Message );
                            }
                        }
                    }
                    catch( Exception ex )
                    {
                        AddError( ex.Message );
                    }
                }
                // InputConditionActivated
                theProperty = coll["InputConditionActivated"];
                if( theProperty != null )
                {
                    try
                    {
                        this.inputConditionActivated = Convert.ToBoolean( theProperty.Value.ToLower() );
                    }
                    catch( Exception ex )
                    {
                        AddError( ex.Message );
                    }
                }
                // InputCondition
                theProperty = coll["InputCondition"];
                if( theProperty != null )
                {
                    try
                    {
                        // Stored in formula form through FormulaConvertor, not resolved here.
                        this.inputCondition = FormulaConvertor.ConvertTo( theProperty.Value, this.scenario, ConvertMode.ToFormula );
                    }
                    catch( Exception ex )
                    {
                        AddError( ex.Message );
                    }
                }
            }

            // OutputActivated
            theProperty = coll["OutputActivated"];
            if( theProperty != null )
            {
                try
                {
                    this.outputActivated = Convert.ToBoolean( theProperty.Value.ToLower() );
                }
                catch( Exception ex )
                {
                    AddError( ex.Message );
                }
            }

            // Output Table
            theProperty = coll["OutputTableId"];
            if( theProperty != null )
            {
                try
                {
                    // The value must be a Guid string; a malformed value throws in the Guid
                    // constructor and is logged.
                    this.outputTable = this.scenario.Tables[ new Guid( theProperty.Value ) ];
                }
                catch( Exception ex )
                {
                    AddError( ex.Message );
                }
            }

            // Rules Table
            theProperty = coll["RulesTableId"];
            if( theProperty != null )
            {
                try
                {
                    this.rulesTable = this.scenario.Tables[ new Guid( theProperty.Value ) ];
                }
                catch( Exception ex )
                {
                    AddError( ex.Message );
                }
            }

            // RulesMaxItemsToProcess
            theProperty = coll["RulesMaxItemsToProcess"];
            // Blank values are skipped and leave the limit at 0; other values are resolved as
            // formulas before conversion.
            if( ( theProperty != null ) && ( theProperty.Value.Trim() != string.Empty ) )
            {
                try
                {
                    string resolvedValue = FormulaComputor.Resolve( theProperty.Value, this.scenario );
                    this.rulesMaxItemsToProcess = Convert.ToInt64( resolvedValue );
                }
                catch( Exception ex )
                {
                    AddError( ex.Message );
                }
            }

            // RulesMaxSizeToProcess
            theProperty = coll[ "RulesMaxSizeToProcess" ];
            if( ( theProperty != null ) && ( theProperty.Value.Trim() != string.Empty ) )
            {
                try
                {
                    string resolvedValue = FormulaComputor.Resolve( theProperty.Value, this.scenario );
                    this.rulesMaxSizeToProcess = Convert.ToDouble( resolvedValue );
                }
                catch( Exception ex )
                {
                    AddError( ex.Message );
                }
            }

            // ExecutionCondition
            theProperty = coll[ "ExecutionCondition" ];
            if( theProperty != null )
            {
                try
                {
                    string resolvedValue = FormulaComputor.Resolve( theProperty.Value, this.scenario );
                    resolvedValue = resolvedValue.Trim();
                    // A blank resolved condition leaves mustBeExecuted true, so the task runs; a
                    // resolved false makes Start skip it.
                    if( resolvedValue.Length > 0 )
                        this.mustBeExecuted = Convert.ToBoolean( resolvedValue );
                }
                catch( Exception ex )
                {
                    AddError( ex.Message );
                }
            }
        }

        #endregion

        #region ICommonComponent Members

        /// <summary>
        /// Order matters: scenario and treatmentID must be set before Properties works, and the
        /// base properties are read before the timer starts. GetChildren must find the treatment,
        /// because its Name is read without a null check.
        /// </summary>
        public virtual void SetProperties( Guid treatmentID, Scenario scenario )
        {
            this.scenario = scenario;
            this.treatmentID = treatmentID;
            this.treatmentName = this.scenario.GetChildren( treatmentID ).Name;
            this.SetBaseProperties();
            this.InitializeTimeOut();
        }

        #endregion

        #region IRuntimeComponent Members

        /// <summary>
        /// Returns treatmentID, the id of the scenario item, not the ID field.
        /// </summary>
        public Guid GetInstanceID()
        {
            return this.treatmentID;
        }

        public TaskState GetState()
        {
            return this.state;
        }

        /// <summary>
        /// Only Executed is created here when it is missing; Status and HasTimedOut are written
        /// through the indexer as they stand. Booleans are stored in lowercase.
        /// </summary>
        public virtual void UpdateProperties()
        {
            PropertyCollection coll = this.Properties;
            coll[ "Status" ].Value = this.executionStatus.ToString();
            coll[ "HasTimedOut" ].Value = this.hasTimedOut.ToString().ToLower();
            if( !coll.ContainsKey( "Executed" ) )
                PublicProperties.CreateExecutedProperty( coll );
            coll[ "Executed" ].Value = this.executed.ToString().ToLower();
        }

        /// <summary>
        /// Records the start date first, then refuses to run unless state is Initialized, reporting
        /// that failure as an Error status.
        /// </summary>
        public virtual void Execute()
        {
            this.SetExecutionStartDate();
            if( this.state != TaskState.Initialized )
            {
                this.AddError( resMgr.GetRessource( "Wrappers.Messages.ExecutionFailed" ) );
                this.SetStatus( PaseoStatus.Error );
            }
            else
            {
                AddInformation( string.Format( resMgr.GetRessource( "Wrappers.Messages.ExecutionStarted" ),
                   DateTime.Now.ToString(),
                   this.treatmentName ) );
                this.SetStatus( PaseoStatus.Running );
            }
        }

        /// <summary>
        /// Does nothing unless the thread is alive. Thread.Abort raises ThreadAbortException in
        /// that thread; the task is then marked as a user break with Error status and ended, which
        /// raises OnTaskFinished.
        /// </summary>
        public virtual void Stop()
        {
            if( ( executionThread != null ) && ( this.executionThread.IsAlive ) )
            {
                this.executionThread.Abort();
                this.state = TaskState.UserBreakExecution;
                AddWarning( string.Format( resMgr.GetRessource( "Wrappers.Messages.ExecutionCanceled" ),
                    DateTime.Now.ToString(),
                    this.treatmentName ) );
                this.SetStatus( PaseoStatus.Error );
                EndExecution();
            }
        }

        public PaseoStatus GetStatus()
        {
            return this.executionStatus;
        }

        /// <summary>
        /// Without an observer only the field changes, and the properties, collectors and debug log
        /// are left as they were. With an observer, it is notified even when the status is
        /// unchanged, while the debug message is written only on a real change.
        /// </summary>
        public void SetStatus( PaseoStatus newStatus )
        {
            if( this.statusObserver != null )
            {
                bool statusChanged = this.executionStatus != newStatus;
                this.executionStatus = newStatus;
                this.UpdateProperties();
                if( logCollectors.Count > 0 )
                {
                    LogMessageEventArgs e = new LogMessageEventArgs( treatmentID, string.Empty );
                    e.PropertiesSnapshot = ( PropertyCollection )this.Properties.Clone();

                    foreach( ILogCollector collector in logCollectors )
                    {
                        collector.UpdatePropertiesSnaphot( e );
                    }
                }
                if( statusChanged )
                {
                    this.AddDebugInformation( string.Format( "#Engine Info# Execution Status of '{0}' changed: {1}", this.treatmentName, newStatus.ToString() ) );
                }
                this.statusObserver.Update( this, newStatus );
            }
            else
            {
                this.executionStatus = newStatus;
            }
        }
        #endregion

        #region Others


        /// <summary>
        /// The field is updated only when an ExecutionStartDate property exists; otherwise it keeps
        /// the value set by the constructor.
        /// </summary>
        public void SetExecutionStartDate()
        {
            PropertyCollection coll = this.Properties;
            Property dateProperty = coll[ "ExecutionStartDate" ];
            if( dateProperty != null )
            {
                try
                {
                    DateTimeConvertor date = new DateTimeConvertor();
                    this.executionStartDate = DateTime.Now;
                    dateProperty.Value = date.FormatDate( this.executionStartDate );
                }
                catch( Exception ex )
                {
                    AddError( ex.Message );
                }
            }
        }
        /// <summary>
        /// Works like SetExecutionStartDate, but for the ExecutionEndDate property and field.
        /// </summary>
        public void SetExecutionEndDate()
        {
            PropertyCollection coll = this.Properties;
            Property dateProperty = coll[ "ExecutionEndDate" ];
            if( dateProperty != null )
            {
                try
                {
                    DateTimeConvertor date = new DateTimeConvertor();
                    this.executionEndDate = DateTime.Now;
                    dateProperty.Value = date.FormatDate( this.executionEndDate );
                }
                catch( Exception ex )
                {
                    AddError( ex.Message );
                }
            }
        }

        #endregion

        #region ILogProvider
        /// <summary>
        /// The Contains check keeps a collector from being registered twice, so it receives each
        /// message once.
        /// </summary>
        public void RegisterLogCollector( ILogCollector observer )
        {
            if( !logCollectors.Contains( observer ) )
                logCollectors.Add( observer );
        }
        public void UnregisterLogCollector( ILogCollector observer )
        {
            if( logCollectors.Contains( observer ) )
                logCollectors.Remove( observer );
        }
        #endregion
    }
}
