using System.ComponentModel;
using System.Windows.Forms;

namespace Mitanor.Controls.Picture
{
	/// <summary>
	/// Banner picture drawn as the control's background image; its designer hides the
	/// background properties.
	/// </summary>
	[Designer(typeof(PaseoHeadbandDesigner))]
	public class PaseoHeadband : System.Windows.Forms.Panel
	{
		public PaseoHeadband()
		{
			this.BackgroundImageLayout = ImageLayout.None;
			this.DoubleBuffered = true;
		}
	}
}
