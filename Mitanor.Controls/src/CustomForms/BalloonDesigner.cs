/*
 * Designer that hides ten inherited properties of the control it is attached to from the
 * design-time property grid.
 */
using System.Collections.Generic;

namespace Mitanor.Controls.CustomForms
{
    #region - Custom designer -
    /// <summary>
    /// Used to remove properties that do not apply to the Balloon
    /// </summary>
    public class BalloonDesigner : System.Windows.Forms.Design.ControlDesigner
    {
        #region - Constructor -
        public BalloonDesigner()
        {
        }
        #endregion
        #region - Methods -

        /// <summary>
        /// Runs after the property list has been gathered; each key removed here is dropped from
        /// the grid, and a key that is absent leaves the dictionary unchanged.
        /// </summary>
        protected override void PostFilterProperties(System.Collections.IDictionary Properties)
        {
            Properties.Remove("BackgroundImage");
            Properties.Remove("BackColor");
            Properties.Remove("AllowDrop");
            Properties.Remove("ContextMenu");
            Properties.Remove("ImeMode");
            Properties.Remove("TabIndex");
            Properties.Remove("TabStop");
            Properties.Remove("Anchor");
            Properties.Remove("Dock");
            Properties.Remove("CausesValidation");
        }
        #endregion
    }
    #endregion
}
