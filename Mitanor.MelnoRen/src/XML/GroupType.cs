namespace Mitanor.MelnoRen.XML
{
    /// <summary>
    /// Represents group type.
    /// </summary>
    public enum GroupType : int
    {
        /// <summary>
        /// Application group.
        /// </summary>
        Application=0,

        /// <summary>
        /// Service group.
        /// </summary>
        Service=1
    }
}
