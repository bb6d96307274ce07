namespace Mitanor.Controls.ComboBox
{
    using System.Windows.Forms;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms.Design;
    	
	using Mitanor.Controls.PaseoUserControls;
	
	/// <summary>
	/// Paseo Advanced Combobox Machine designer class
	/// </summary>
    public class PaseoAdvancedComboBoxDesigner: PaseoFormulaManagerDesigner
    {
        
        public PaseoAdvancedComboBoxDesigner()
        {
        }
        
        /// <summary>
        /// The base designer's property filtering is not called here, so only the properties
        /// removed below are hidden.
        /// </summary>
        protected override void PostFilterProperties(IDictionary Properties)
		{
        	if (Control is PaseoAdvancedComboBox)
        	{
				// Remove the ComboStyle editor from the standard palette and use the extended one
				Properties.Remove("ComboStyle");
        	}
        	else
        	{
				// Remove the default combobox items editor from the standard palette and use the extended one
				Properties.Remove("ComboStyle");
				Properties.Remove("FormatStyle");
				Properties.Remove("ImageList");
				Properties.Remove("Text");
        	}
		}
    }
}
