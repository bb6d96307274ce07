using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Mitanor.MelnoRen.Catalog;
using System.Drawing.Design;

namespace Mitanor.Controls.Panel
{
	/// <summary>
	/// Panel filled with a two-colour gradient that also shows the large image of a catalog entry.
	/// </summary>
	[ToolboxBitmap(typeof(PaseoPanel), "PaseoPanel.PaseoPanel.bmp")]
	[Designer(typeof(PaseoPanelDesigner))]
	[ToolboxItem(true)]
	public class PaseoPanel : System.Windows.Forms.Panel
	{
		#region Drawing coordinates

		private const int DRAWING_STD_OFFSET		= 10;
		private const int DRAWING_TRT_IMG_TOP		= DRAWING_STD_OFFSET;
		private const int DRAWING_TRT_IMG_LEFT		= DRAWING_STD_OFFSET;
		private const int DRAWING_TRT_IMG_WIDTH		= 64;
		private const int DRAWING_TRT_IMG_HEIGHT	= 64;
		/// <summary>
		/// 10 + 64 + 10 = 84: the title sits one offset below the 64-pixel image.
		/// </summary>
		private const int DRAWING_LBL_TITLE_TOP		= DRAWING_STD_OFFSET + DRAWING_TRT_IMG_HEIGHT + DRAWING_STD_OFFSET;
		private const int DRAWING_LBL_TITLE_LEFT	= DRAWING_STD_OFFSET;
		/// <summary>
		/// 84 + 20 = 104.
		/// </summary>
		private const int DRAWING_LBL_SUMMARY_TOP	= DRAWING_LBL_TITLE_TOP + 2 * DRAWING_STD_OFFSET;
		private const int DRAWING_LBL_SUMMARY_LEFT	= DRAWING_STD_OFFSET;
		#endregion

		private	LinearGradientMode					gradientMode;
		private	Color								firstColor;
		private	Color								secondColor;
		private	int									firstAlphaBlend;
		private	int									secondAlphaBlend;
		private	bool								swapColors;
		private CatalogEntry						treatmentCatalog;
		private Bitmap								treatmentImage;
		private	string								treatmentTitle;
		private	string								treatmentSummary;
		private string								treatmentName;

		#region Properties

		/// <summary>
		/// In this property you can set the <see cref="LinearGradientMode">gradient</see> 
		/// drawing way, setting the color items to be get from previous brush methods 
		/// set, an automatic horizontal, vertical, forward diagonal and backward diagonal 
		/// gradients.
		/// </summary>
		/// <value>Gets or sets the mode we are doing the gradient drawing.</value>
		[Category("Style Options"),
		Bindable(true),
		DefaultValue(LinearGradientMode.Horizontal),
		Description("Select the drawing style of gradient colors")]
		public LinearGradientMode GradientMode
		{
			get	{return this.gradientMode;}
			
			set
			{
				this.gradientMode = value;
				
				this.Invalidate();
			}
		}

		/// <summary>
		/// In this property you can set the <see cref="Color">color</see> 
		/// to be displayed as a first color when a gradient drawing is made, 
		/// setting the color items to be get from previous brush methods 
		/// set, uses to any automatic horizontal, vertical, forward diagonal 
		/// and backward diagonal gradients.
		/// </summary>
		/// <value>Gets or sets the first <see cref="Color">color</see> to be
		/// displayed to the control.</value>
		[Category("Style Options"),
		Bindable(true),
		Description("Select the first color used for gradient drawing")]
		public Color FirstColor
		{
			get	{return this.firstColor;}
			
			set
			{
				this.firstColor = value;

				this.Invalidate();
			}
		}

		/// <summary>
		/// In this property you can set the second <see cref="Color">color</see> 
		/// to be displayed as a second color when a gradient drawing is made, 
		/// setting the color items to be get from previous brush methods 
		/// set, uses to any automatic horizontal, vertical, forward diagonal 
		/// and backward diagonal gradients.
		/// </summary>
		/// <value>Gets or sets the second <see cref="Color">color</see> to be
		/// displayed to the control.</value>
		[Category("Style Options"),
		Bindable(true),
		Description("Select the second color used for gradient drawing")]
		public Color SecondColor
		{
			get	{return this.secondColor;}

			set
			{
				this.secondColor = value;

				this.Invalidate();
			}
		}

		/// <summary>
		/// With this property you can set the basic blendind colors items array 
		/// by an integer value from 0 to 255, 0 being the lowest blending value of the 
		/// color and 255 being the highest blending value of the color defined in 
		/// <see cref="FirstColorAlphaBlend"/>
		/// </summary>
		/// <value>Gets ors sets an integer value between 0 and 255 to define the
		/// blending the <see cref="FirstColor">first color</see>.</value>
		[Category("Style Options"),
		Bindable(true),
		DefaultValue(255),
		Description("Select the blending value to define the first color")]
		public int FirstColorAlphaBlend
		{
			get	{return this.firstAlphaBlend;}
			
			set
			{
				// A value outside 0 to 255 is replaced by 255, fully opaque, rather than clamped
				// to the nearer bound, so -5 also gives 255.
				if (value <= 255 && value >= 0)
					this.firstAlphaBlend = value;
				else
					this.firstAlphaBlend = 255;

				this.Invalidate();
			}
		}

		/// <summary>
		/// With this property you can set the blendind colors items array 
		/// by an integer value from 0 to 255, 0 being the lowest blending value of the 
		/// color and 255 being the highest blending value of the color defined in 
		/// <see cref="SecondColorAlphaBlend"/>
		/// </summary>
		/// <value>Gets ors sets an integer value between 0 and 255 to define the
		/// blending the <see cref="SecondColor">second color</see>.</value>
		[Category("Style Options"),
		Bindable(true),
		DefaultValue(135),
		Description("Select the blending value between to define the second color")]
		public int SecondColorAlphaBlend
		{
			get	{return this.secondAlphaBlend;}
			
			set
			{
				if (value <= 255 && value >= 0)
					this.secondAlphaBlend = value;
				else
					this.secondAlphaBlend = 255;

				this.Invalidate();
			}
		}

		[Category("Style Options"),
		Bindable(true),
		Description("Swap the two colors when 'true'")]
		public bool SwapColors
		{
			get { return this.swapColors;}

			set
			{
				this.swapColors = value;
				this.Invalidate();
			}
		}
		#endregion

		#region Catalog properties

		/// <summary>
		/// Sets the catalog entry for the updated treatment entry.
		/// </summary>
		[Category("Catalog Options"),
		Bindable(true),
		Description("Information about the treatment")]
		public CatalogEntry TreatmentCatalog
		{
			get { return this.treatmentCatalog; }

			set
			{
				// A null entry throws here, because its image and texts are read right away.
				this.treatmentCatalog = value;
				this.treatmentImage = this.treatmentCatalog.GetLargeBitmap();
				this.treatmentTitle = this.treatmentCatalog.GetLocalizedTitle();
				this.treatmentSummary = this.treatmentCatalog.GetLocalizedSummary();
				this.Invalidate();
			}

		}

		[Category("Catalog Options"),
		Description("Information about the treatment")]
		public string TreatmentName
		{
			get { return this.treatmentName; }
			set { this.treatmentName = value; }
		}
		#endregion

		public PaseoPanel()
		{
			this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.ContainerControl, true);
			this.gradientMode = LinearGradientMode.Horizontal;
			this.firstAlphaBlend = 255;
			this.secondAlphaBlend = 135;
			this.firstColor = Color.White;
			this.secondColor = Color.LightGreen;
			// A blank catalog entry is set without going through the property, so no image or
			// title is loaded until TreatmentCatalog is assigned.
			this.treatmentCatalog = new CatalogEntry();
			this.treatmentName = "Not set already";
		}

		private void DrawTreatmentImage(Graphics g)
		{
			if (this.treatmentImage != null)
				g.DrawImage(this.treatmentImage, new Point(DRAWING_TRT_IMG_LEFT, DRAWING_TRT_IMG_TOP));
		}

		/// <summary>
		/// Not called from OnPaint, so the title is never drawn.
		/// </summary>
		private void DrawTreatmentTexts(Graphics g)
		{
			System.Drawing.Font font = new System.Drawing.Font("Verdana", 8.25F,
				System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)(0));

			if (this.treatmentTitle != null)
				g.DrawString(this.treatmentTitle, font, new System.Drawing.SolidBrush(Color.Black), 
					new System.Drawing.PointF(DRAWING_LBL_TITLE_LEFT + DRAWING_TRT_IMG_WIDTH + 3 * DRAWING_STD_OFFSET, 
					DRAWING_TRT_IMG_TOP));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Color firstColor;
			Color secondColor;
			Brush gradientbrush;

			// The gradient spans the whole client area, and only the clip rectangle is filled,
			// so a partial repaint continues the same gradient.
			Rectangle rectangle = e.ClipRectangle;

			// LinearGradientBrush throws on an empty rectangle, so painting is skipped when the
			// width or height is zero.
			if (rectangle.Height > 0)
			{
				if(e.ClipRectangle.Width > 0)
				{
					// When swapColors is false, the second colour starts the gradient; true puts
					// the first colour first.
					if(this.swapColors)
					{
						firstColor = Color.FromArgb(this.firstAlphaBlend, this.firstColor);
						secondColor = Color.FromArgb(this.secondAlphaBlend, this.secondColor);
					}
					else
					{
						firstColor = Color.FromArgb(this.secondAlphaBlend, this.secondColor);
						secondColor = Color.FromArgb(this.firstAlphaBlend, this.firstColor);
					}

					gradientbrush = new LinearGradientBrush(this.ClientRectangle, firstColor, secondColor, this.gradientMode);
					e.Graphics.FillRectangle(gradientbrush, e.ClipRectangle);

					// The image is drawn over the gradient, so it must come after the fill.
					DrawTreatmentImage(e.Graphics);
	
					gradientbrush.Dispose();
				}
			}
		}
	}
}
