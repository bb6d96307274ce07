/*
 * Design-time designer for PaseoPanel that lets the base class filter properties, then removes
 * BorderStyle from those the designer shows.
 */
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Mitanor.Controls.Panel
{
	public class PaseoPanelDesigner : System.Windows.Forms.Design.ScrollableControlDesigner
	{
		public PaseoPanelDesigner()
		{
		}

		protected override void PreFilterProperties(IDictionary properties)
		{
			base.PreFilterProperties(properties);
			properties.Remove("BorderStyle");
		}
	}
}
