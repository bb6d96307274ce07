using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Mitanor.MelnoRen.Catalog;

namespace Mitanor.Controls.PaseoUserControls
{
	/// <summary>
	/// Banner at the top of a wrapper form: the component's picture, its title and the name of
	/// the treatment being set up, and the component's summary, all taken from its catalog entry.
	/// </summary>
	public class PaseoComponentHeadband : UserControl
	{
		private PictureBox picComponent;
		private Label lblTitle;
		private Label lblDescription;
		private CatalogEntry catalog;
		private string treatmentName = string.Empty;

		public PaseoComponentHeadband()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Catalog entry of the component; null leaves the picture and the summary empty.
		/// </summary>
		[Browsable(false), DefaultValue(null)]
		public CatalogEntry Catalog
		{
			get { return this.catalog; }
			set
			{
				this.catalog = value;
				this.RefreshHeadband();
			}
		}

		public string TreatmentName
		{
			get { return this.treatmentName; }
			set
			{
				this.treatmentName = value == null ? string.Empty : value;
				this.RefreshHeadband();
			}
		}

		public Color TitleColor
		{
			get { return this.lblTitle.ForeColor; }
			set { this.lblTitle.ForeColor = value; }
		}

		public Color DescriptionColor
		{
			get { return this.lblDescription.ForeColor; }
			set { this.lblDescription.ForeColor = value; }
		}

		/// <summary>
		/// The title reads "component title - treatment name", or the treatment name alone
		/// without a catalog entry.
		/// </summary>
		private void RefreshHeadband()
		{
			if (this.catalog == null)
			{
				this.lblTitle.Text = this.treatmentName;
				this.lblDescription.Text = string.Empty;
				this.picComponent.Image = null;
				return;
			}

			string title = this.catalog.GetLocalizedTitle();
			this.lblTitle.Text = string.IsNullOrEmpty(this.treatmentName) ? title : string.Format("{0} - {1}", title, this.treatmentName);
			this.lblDescription.Text = this.catalog.GetLocalizedSummary();
			try
			{
				this.picComponent.Image = this.catalog.GetLargeBitmap();
			}
			catch (Exception exc)
			{
				// An entry without a readable picture keeps the banner without one.
				Console.WriteLine(exc.Message);
				this.picComponent.Image = null;
			}
		}

		private void InitializeComponent()
		{
			this.picComponent = new PictureBox();
			this.lblTitle = new Label();
			this.lblDescription = new Label();
			this.SuspendLayout();
			//
			// picComponent
			//
			this.picComponent.BackColor = Color.Transparent;
			this.picComponent.Location = new Point(6, 6);
			this.picComponent.Name = "picComponent";
			this.picComponent.Size = new Size(64, 64);
			this.picComponent.SizeMode = PictureBoxSizeMode.Zoom;
			this.picComponent.TabStop = false;
			//
			// lblTitle
			//
			this.lblTitle.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lblTitle.BackColor = Color.Transparent;
			this.lblTitle.Font = new Font("Verdana", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblTitle.ForeColor = Color.SteelBlue;
			this.lblTitle.Location = new Point(78, 6);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(640, 22);
			//
			// lblDescription
			//
			this.lblDescription.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblDescription.BackColor = Color.Transparent;
			this.lblDescription.Location = new Point(78, 30);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new Size(640, 44);
			//
			// PaseoComponentHeadband
			//
			this.BackColor = SystemColors.Window;
			this.Controls.Add(this.picComponent);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblDescription);
			this.Name = "PaseoComponentHeadband";
			this.Size = new Size(724, 79);
			this.ResumeLayout(false);
		}
	}
}
