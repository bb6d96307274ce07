using System;
namespace Mitanor.MelnoRen.XML
{
    /// <summary>
    /// Represents parameter type.
    /// </summary>
    public enum ParameterType : int
    {
        /// <summary>
        /// Text parameter.
        /// </summary>
        Text=0,

        /// <summary>
        /// Numeric parameter.
        /// </summary>
        Numeric=1,

        /// <summary>
        /// Boolean parameter.
        /// </summary>
        Boolean=2
    }
}
