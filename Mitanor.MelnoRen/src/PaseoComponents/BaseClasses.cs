/*
 * Declares design or runtime assembly kinds, the task states a component reports, valued as
 * distinct powers of two, and the delegate for finished task execution.
 */
using System;
using System.Xml.Serialization;

using Mitanor.MelnoRen.SyntaxParser;

namespace Mitanor.MelnoRen.PaseoComponents
{
    #region Enums
    public enum PaseoAssemblyType
    {
        Design,
        Runtime
    }

    public enum TaskState
    {
        None = 0,
        Created = 1,
        Initialized = 2,
        ParametersErrors = 4,
        InProgress = 8,
        Done = 16,
        UserBreakExecution = 32,
        TimeOut = 64
    }
    #endregion

    #region Delegates
    public delegate void TaskExecutionFinishedEventHandler(object sender, EventArgs e);
    #endregion
}
