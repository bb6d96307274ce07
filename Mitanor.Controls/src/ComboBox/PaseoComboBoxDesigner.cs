/*
 * Designer that removes properties from the Windows Forms property grid after the standard
 * filtering, and removes more of them for plain combo boxes than for advanced ones.
 */
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.Collections;
namespace Mitanor.Controls.ComboBox
{
    public class PaseoComboBoxDesigner : ControlDesigner
    {
        public PaseoComboBoxDesigner()
        {
        }
        protected override void PostFilterProperties(IDictionary Properties)
        {
            // An advanced combo box keeps FormatStyle, ImageList and Text visible; every other
            // control loses all four.
            if (this.Control is Mitanor.Controls.ComboBox.PaseoAdvancedComboBox)
            {
                Properties.Remove("ComboStyle");
            }
            else
            {
                Properties.Remove("ComboStyle");
                Properties.Remove("FormatStyle");
                Properties.Remove("ImageList");
                Properties.Remove("Text");
            }
        }
    }
}
