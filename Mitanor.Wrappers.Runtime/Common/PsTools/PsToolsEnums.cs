namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Priority of the process psexec starts (-low, -belownormal, -abovenormal, -high, -realtime;
    /// none for Normal, the member whose value is zero).
    /// </summary>
    public enum PsToolsExecutionPriority
    {
        Normal,
        Low,
        BelowNormal,
        AboveNormal,
        High,
        Realtime
    }

    /// <summary>
    /// How psexec copies the program (-c) to the remote computer: -v only if newer, -f always.
    /// </summary>
    public enum PsToolsExecutionCopyMode
    {
        CopyIfNewer,
        ForceCopy
    }

    /// <summary>
    /// The account psexec runs the process in: -s the System account, -e the specified account
    /// (its profile loaded).
    /// </summary>
    public enum PsToolsExecutionRunMode
    {
        SystemAccount,
        AccountSpecified
    }

    /// <summary>
    /// State of a service, numbered as psservice shows it (STATE : 4  RUNNING).
    /// </summary>
    public enum PsToolsServiceStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    /// <summary>
    /// Start type of a service (psservice START_TYPE; boot and system starts count as Automatic).
    /// </summary>
    public enum PsToolsServiceStartupType
    {
        Automatic,
        Manual,
        Disabled
    }

    /// <summary>
    /// psservice command run on a service: start, stop, restart, pause, cont.
    /// </summary>
    public enum PsToolsServiceStatusAction
    {
        Start,
        Stop,
        Restart,
        Pause,
        Continue
    }

    /// <summary>
    /// psshutdown action: none for Normal, -r, -s, -o, -l, -h, -d, -k.
    /// </summary>
    public enum PsToolsShutdownOption
    {
        Normal,
        Reboot,
        Shutdown,
        Logoff,
        Lock,
        Hibernate,
        Suspend,
        PowerOff
    }
}

namespace Mitanor.Wrappers.Runtime.Rules
{
    /// <summary>
    /// Rule attributes of the PsTools steps that are not handled data: HostsRule tests the
    /// computer a row comes from, PsTools the name of a psinfo field.
    /// </summary>
    public enum PsToolsRuleType
    {
        HostsRule,
        PsTools
    }
}
