/*
 * Declares three event handler delegates, each taking a sender and its own event args: display
 * information, incoming command, security check.
 */
using Mitanor.MelnoRen.Events;

namespace Mitanor.MelnoRen.PaseoCommunication
{
    #region Event deleguates
    public delegate void DisplayInformationEventHandler(object sender,DisplayInformationEventArgs e);
    public delegate void IncomingCommandEventHandler(object sender, IncomingCommandEventArgs e);
    public delegate void SecurityCheckEventHandler(object sender, SecurityCheckEventArgs e);
    #endregion
}
