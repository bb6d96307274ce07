/*
 * Paints the wizard title in bold, two font units larger than the control font, and the step title
 * lower and further right. Both setters store the text and invalidate, so the next paint shows it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Mitanor.Controls.Picture
{
	/// <summary>
	/// Headband of a wizard: the wizard's title in bold, with the active step's title below it.
	/// </summary>
	public class PaseoWizardHeadBand : PaseoHeadband
	{
		private string title = string.Empty;
		private string stepTitle = string.Empty;

		public PaseoWizardHeadBand()
		{
			this.BackColor = Color.White;
		}

		public string Title
		{
			get { return this.title; }
			set
			{
				this.title = value;
				this.Invalidate();
			}
		}

		public string StepTitle
		{
			get { return this.stepTitle; }
			set
			{
				this.stepTitle = value;
				this.Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The bold font depends on the current Font, so it is built on each paint and disposed
			// by the using block.
			using (Font bold = new Font(this.Font.FontFamily, this.Font.Size + 2, FontStyle.Bold))
			{
				TextRenderer.DrawText(e.Graphics, this.title, bold, new Point(12, 14), this.ForeColor);
				TextRenderer.DrawText(e.Graphics, this.stepTitle, this.Font, new Point(24, 44), this.ForeColor);
			}
		}
	}
}
