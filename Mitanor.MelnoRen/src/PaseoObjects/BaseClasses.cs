/*
 * Declares the shared enums and event delegates of the object model. Most enums give each member
 * an XmlEnum name, and XmlSerializer writes and reads that text instead of the member name, so the
 * names are the file format. Enums without XmlEnum names are serialized by member name. Several
 * enums set explicit integer values, which are the numbers seen when a member is cast to int.
 */
using System;
using System.Xml.Serialization;

using Mitanor.MelnoRen.Catalog;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.PaseoObjects
{
    #region Enums
    /// <summary>
    /// Text through Date have the same stored names and the same values, 0 to 4, as the members of
    /// PaseoCustomType with those names. A cast between the two enums therefore lands on the member
    /// with the same stored text; for example Date is 4 in both.
    /// </summary>
    public enum ColumnType
    {
        /// <summary>
        /// The XmlEnum names are the text stored in files. Renaming a C# member is harmless, but
        /// changing a name breaks existing files.
        /// </summary>
        [XmlEnum(Name = "Text")]
        Text,

        /// <summary>
        /// Stored as "Number", not as the member name.
        /// </summary>
        [XmlEnum(Name = "Number")]
        Numeric,

        /// <summary>
        /// Stored as "Bool", so files hold neither "Boolean" nor "Numeric".
        /// </summary>
        [XmlEnum(Name = "Bool")]
        Boolean,

        [XmlEnum(Name = "Password")]
        Password,

        [XmlEnum(Name = "Date")]
        Date
    }

    /// <summary>
    /// Neither member has an XmlEnum name, so the serializer writes the member names and renaming
    /// one changes the stored text.
    /// </summary>
    public enum ExecutionMode
    {
        /// <summary>
        /// Step-by-step or driven execution of a scenario.
        /// </summary>
        StepByStep,
        /// <summary>
        /// Implicit value 1, after StepByStep at 0.
        /// </summary>
        Drived
    }

    public enum LinkGraphicalType
    {
        [XmlEnum(Name = "Polyline")]
        Polyline,

        [XmlEnum(Name = "Bezier")]
        Bezier,

        [XmlEnum(Name = "Spline")]
        Spline
    }

    /// <summary>
    /// None through Error take the implicit values 0 to 3, so the explicit values from TextLink
    /// onward continue the same sequence without gaps up to LinearMonoOutput at 8.
    /// </summary>
    public enum LinkModelType
    {
        [XmlEnum(Name = "None")]
        None,

        [XmlEnum(Name = "Success")]
        Success,

        [XmlEnum(Name = "Finish")]
        Finish,

        [XmlEnum(Name = "Error")]
        Error,

        [XmlEnum(Name = "TextLink")]
        TextLink = 4,

        [XmlEnum(Name = "TrafficLink")]
        TrafficLink = 5,

        /// <summary>
        /// Unknown and Custom keep 6 and 7, so files that store numeric values still map correctly.
        /// </summary>
        [XmlEnum(Name = "Unknown")]
        Unknown = 6,

        [XmlEnum(Name = "Custom")]
        Custom = 7,

        [XmlEnum(Name = "LinearMonoOutput")]
        LinearMonoOutput = 8
    }

    public enum LinkStyle
    {
        [XmlEnum(Name = "Solid")]
        Solid,

        [XmlEnum(Name = "Dotted")]
        Dotted,

        [XmlEnum(Name = "Dashed")]
        Dashed
    }

    public enum LogicalOperator
    {
        [XmlEnum(Name = "AND")]
        AND,

        [XmlEnum(Name = "OR")]
        OR,

        [XmlEnum(Name = "XOR")]
        XOR,

        [XmlEnum(Name = "NOT")]
        NOT
    }

    public enum LogMedia
    {
        [XmlEnum(Name = "EventLog")]
        EventLog,

        [XmlEnum(Name = "File")]
        File,

        [XmlEnum(Name = "Console")]
        Console,

        [XmlEnum(Name = "Debugger")]
        Debugger
    }

    public enum LogMessageLevel
    {
        /// <summary>
        /// Levels are powers of two in increasing severity, so they can be compared or masked. For
        /// example, Error | Warning = 24.
        /// </summary>
        Error = 16,
        Warning = 8,
        Information = 4,
        DebugOnly = 2,
        /// <summary>
        /// The lowest level. OR-ing all five members gives 16 + 8 + 4 + 2 + 1 = 31.
        /// </summary>
        ComponentOutput = 1
    }

    /// <summary>
    /// No XmlEnum names. Members take 0, 1 and 2 in declaration order, so inserting a member shifts
    /// the values of the ones after it.
    /// </summary>
    public enum MappingType
    {
        Ignore,
        Formula,
        HandledData
    }

    /// <summary>
    /// Values run from Start at 0 to End at 3, in declaration order.
    /// </summary>
    public enum MoveDirection
    {
        Start,
        Up,
        Down,
        End
    }

    public enum NoteType
    {
        [XmlEnum(Name = "Information")]
        Information,

        [XmlEnum(Name = "Warning")]
        Warning,

        [XmlEnum(Name = "Error")]
        Error,
        
        [XmlEnum(Name = "Tip")]
        Tip
    }

    /// <summary>
    /// None is 0, so an unset PaseoCriticality field holds None.
    /// </summary>
    public enum PaseoCriticality
    {
        /// <summary>
        /// None has no XmlEnum name, so the serializer writes the member name.
        /// </summary>
        None,

        [XmlEnum(Name = "Lowest")]
        Lowest,

        [XmlEnum(Name = "Low")]
        Low,

        [XmlEnum(Name = "Normal")]
        Normal,

        [XmlEnum(Name = "High")]
        High,

        [XmlEnum(Name = "Highest")]
        Highest
    }

    /// <summary>
    /// All is -1, so Text starts at 0 and the values from Text to Date match those of ColumnType.
    /// </summary>
    public enum PaseoCustomType
    {
        /// <summary>
        /// Member name and stored text differ: All is written as "undefined".
        /// </summary>
        [XmlEnum(Name = "undefined")]
        All = -1,

        [XmlEnum(Name = "Text")]
        Text,

        [XmlEnum(Name = "Number")]
        Numeric,

        [XmlEnum(Name = "Bool")]
        Boolean,

        [XmlEnum(Name = "Password")]
        Password,

        [XmlEnum(Name = "Date")]
        Date,

        [XmlEnum(Name = "Status")]
        Status,

        [XmlEnum(Name = "Timer")]
        Timer
    }

    public enum PaseoEditions
    {
        [XmlEnum(Name = "Community")]
        Community,

        [XmlEnum(Name = "Professional")]
        Professional,

        [XmlEnum(Name = "Enterprise")]
        Enterprise,

        [XmlEnum(Name = "Sell")]
        Sell,

        [XmlEnum(Name = "Unknown")]
        Unknown,

        [XmlEnum(Name = "Minimal")]
        Minimal,

        [XmlEnum(Name = "DesktopEdition")]
        DesktopEdition,

        [XmlEnum(Name = "PaseoTest")]
        PaseoTest
    }

    public enum PaseoFileType
    {
        [XmlEnum(Name = "Text")]
        Text,

        [XmlEnum(Name = "Binary")]
        Binary
    }

    public enum PaseoFooterCommand
    {
        [XmlEnum(Name = "Download")]
        Download,

        [XmlEnum(Name = "Upload")]
        Upload
    }
    
    public enum PaseoObjectType
    {
        [XmlEnum(Name = "Header")]
        Header,

        [XmlEnum(Name = "Scenario")]
        Scenario,
        
        [XmlEnum(Name = "Treatment")]
        Treatment,

        [XmlEnum(Name = "Loop")]
        Loop,

        [XmlEnum(Name = "Note")]
        Note,

        [XmlEnum(Name = "Footer")]
        Footer,

        [XmlEnum(Name = "PaseoCommand")]
        PaseoCommand,

        [XmlEnum(Name = "Preferences")]
        Preferences,

        [XmlEnum(Name = "ProfileManager")]
        ProfileManager,
        
        [XmlEnum(Name = "ScenarioInfoFile")]
        ScenarioInfoFile,

        [XmlEnum(Name = "UserFolder")]
        UserFolder,

        [XmlEnum(Name = "CatalogEntry")]
        CatalogEntry,
        
        [XmlEnum(Name = "VariableCollection")]
        VariableCollection,

        [XmlEnum(Name = "TableCollection")]
        TableCollection,

        [XmlEnum(Name = "Categories")]
        Categories,

        [XmlEnum(Name = "FormLayout")]
        FormLayout,

        [XmlEnum(Name = "LicenseInfo")]
        LicenseInfo
    }

    /// <summary>
    /// Pause, not Standby, is 0, so an unset PaseoStatus field reads as Pause. Disable is the only
    /// negative value.
    /// </summary>
    public enum PaseoStatus
    {
        [XmlEnum(Name = "Disable")]
        Disable = -1,

        [XmlEnum(Name = "Pause")]
        Pause = 0,

        [XmlEnum(Name = "Standby")]
        Standby = 1,

        [XmlEnum(Name = "Running")]
        Running = 2,
        
        [XmlEnum(Name = "Complete")]
        Complete = 3,

        [XmlEnum(Name = "Error")]
        Error = 4,

        [XmlEnum(Name = "Interrupted")]
        Interrupted = 5,

        [XmlEnum(Name = "Unknown")]
        Unknown = 6
    }

    /// <summary>
    /// The stored names contain spaces and differ from the member names, so the text in files
    /// cannot be parsed with Enum.Parse.
    /// </summary>
    public enum PaseoSubEditions
    {
        [XmlEnum(Name = "Visual Paseo")]
        VisualPaseo,
        
        [XmlEnum(Name = "Paseo Express")]
        PaseoExpress,
        
        [XmlEnum(Name = "Paseo Advance")]
        PaseoAdvance
    }

    /// <summary>
    /// None is 0, so an unset PaseoTaskType field means no task.
    /// </summary>
    public enum PaseoTaskType
    {
        /// <summary>
        /// None has no XmlEnum name and marks the absence of a task.
        /// </summary>
        None,

        [XmlEnum(Name = "Execution")]
        Execution,

        [XmlEnum(Name = "Pause")]
        Pause,

        [XmlEnum(Name = "Resume")]
        Resume,

        [XmlEnum(Name = "Stop")]
        Stop,

        [XmlEnum(Name = "Refresh")]
        Refresh,
        
        [XmlEnum(Name = "GetExecutionsList")]
        GetExecutionsList,

        [XmlEnum(Name = "RegisterSupervisor")]
        RegisterSupervisor,

        [XmlEnum(Name = "UnregisterSupervisor")]
        UnregisterSupervisor,

        [XmlEnum(Name = "ClearJob")]
        ClearJob,

		[XmlEnum(Name = "UpdateSecurityFile")]
		UpdateSecurityFile
    }

    /// <summary>
    /// The values are distinct powers of two and can be combined; for example ReadOnly | Required
    /// is 6. The enum has no FlagsAttribute, so ToString on 6 returns "6" rather than the member
    /// names. No member is 0, so an unset field matches no named member.
    /// </summary>
    public enum PropertyOptions
    {
        /// <summary>
        /// Its value is 1.
        /// </summary>
        Dynamic = 1,
        ReadOnly = 2,
        Required = 4
    }

    /// <summary>
    /// No XmlEnum names, so these members are serialized by their names.
    /// </summary>
    public enum ScenarioItemType
    {
        ScenarioItem,
        Treatment,
        Loop,
        ForLoop
    }

    public enum SortMethod
    {
        BubbleSort,
        SelectionSort
    }

    public enum Technology
    {
        [XmlEnum(Name = "DotNet")]
        DotNet,

        [XmlEnum(Name = "Java")]
        Java
    }
    
    /// <summary>
    /// The positional XmlEnum argument sets the same Name as the named form used in the other
    /// enums.
    /// </summary>
    public enum TimeUnit {
        /// <summary>
        /// The names are the stored text, independent of member order.
        /// </summary>
        [XmlEnum("Minutes")]
        Minutes,
        
        [XmlEnum("Seconds")]
        Seconds,
        
        [XmlEnum("Hours")]
        Hours
    }

    public enum UserEntryMode 
    {
        [XmlEnum(Name = "Constant")]
        Constant,
        
        [XmlEnum(Name = "Formula")]
        Formula
    }
    #endregion

    #region Delegates
    /// <summary>
    /// Takes no arguments, so subscribers are told only that a change happened.
    /// </summary>
    public delegate void ConfiguredChangedEventHandler();
    /// <summary>
    /// Identifies the finished job by its id.
    /// </summary>
    public delegate void ExecutionFinishedEventHandler(Guid JobID);
    /// <summary>
    /// Both this delegate and the next receive their event-args object alone, with no sender
    /// argument.
    /// </summary>
    public delegate void ObjectAddedEventHandler(Events.ObjectAddedEventArgs e);
    public delegate void ObjectRemovedEventHandler(Events.ObjectRemovedEventArgs e);
    /// <summary>
    /// Has the same Guid signature as ExecutionFinishedEventHandler, so one handler method with a
    /// single Guid parameter can subscribe to events of either type.
    /// </summary>
    public delegate void RefreshExecutionEventHandler(Guid JobID);
    #endregion
}
