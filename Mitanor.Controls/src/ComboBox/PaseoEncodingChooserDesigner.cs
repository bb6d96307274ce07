namespace Mitanor.Controls.ComboBox
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;

	/// <summary>
	/// Designer class for the encoding chooser advanced combo box
	/// </summary>
    public class PaseoEncodingChooserDesigner : ControlDesigner
    {  
        public PaseoEncodingChooserDesigner()
        {
        }

        protected override void PostFilterProperties(IDictionary Properties)
		{
        	// For any other control type, this designer leaves the property list unchanged.
        	if (Control is PaseoEncodingChooser)
        	{
        		// Remove the editor for the ellipsis button from the palette
				Properties.Remove("ShowEllipsisButton");
        	}
		}
    }
}
