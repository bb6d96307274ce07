/*
 * Hides the BackColor, BackgroundImage, BackgroundImageLayout and MinimumSize entries from the
 * design-time property list, but only when the designed control is a PaseoHeadband; for any other
 * control the list is left as the base designer built it.
 */
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Mitanor.Controls.Picture {
    public class PaseoHeadbandDesigner : ControlDesigner {
        public PaseoHeadbandDesigner() {

        }

        protected override void PostFilterProperties(System.Collections.IDictionary Properties) {
            if (Control is PaseoHeadband) { 
                Properties.Remove("BackColor");
                Properties.Remove("BackgroundImage");
                Properties.Remove("BackgroundImageLayout");
                Properties.Remove("MinimumSize");
            }
        }
    }
}
