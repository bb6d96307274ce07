/*
 * Provides a user control made of four buttons for moving to the first, previous, next and last
 * item, laid out in a row or a column. Each button's Click is forwarded to a matching public
 * event, with the inner button as sender. Layout depends on three settings. The minimum button
 * side fixes MinimumSize, the orientation picks the arrow images and swaps width and height, and
 * the visual style sets the gap between buttons. Whenever the control's size changes,
 * ResizeControls splits the length into four equal buttons and snaps the control to the length
 * they fill, detaching its own SizeChanged handler meanwhile so that snap does not re-enter it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;

namespace Mitanor.Controls.Buttons {
	#region Classes, delegates, enums, etc...

	#region Classes

	/// <summary>
	/// Navigation control with first, previous, next and last arrow buttons.
	/// </summary>
	[ToolboxBitmap(typeof(Mitanor.Controls.Buttons.ArrowNavigationButton), "Navigation.png"),
	DefaultEvent("StartButtonClicked")]
	public class ArrowNavigationButton : System.Windows.Forms.UserControl {

		#region Constants

		/// <summary>
		/// Default side of one button in pixels; a horizontal control with this value has a minimum
		/// size of 100 by 25.
		/// </summary>
		private const int DEFAULT_SIDE_SIZE = 25;

		#endregion

		#region Attributes

		private System.ComponentModel.IContainer components;
		private Janus.Windows.EditControls.UIButton btnBackward;
		private Janus.Windows.EditControls.UIButton btnForward;
		private Janus.Windows.EditControls.UIButton btnEnd;
		private Janus.Windows.EditControls.UIButton btnStart;
		private System.Windows.Forms.ImageList ilArrows;
		/// <summary>
		/// Backing delegates for the four public events, whose explicit add and remove accessors
		/// combine handlers here; each stays null until a handler is added.
		/// </summary>
		private System.EventHandler eventStartButtonClicked;
		private System.EventHandler eventBackwardButtonClicked;
		private System.EventHandler eventForwardButtonClicked;
		private System.EventHandler eventEndButtonClicked;

		/// <summary>
		/// Smallest side of a single button; SetMinimumSize multiplies it by four along the
		/// orientation's axis.
		/// </summary>
		private int minimumButtonSideSize;
		private Orientation orientation;
		/// <summary>
		/// Kept alongside the buttons' own styles because GetPadding reads it when laying them out.
		/// </summary>
		private Janus.Windows.UI.VisualStyle visualStyle;

		#endregion

		#region Events

		/// <summary>
		/// Occurs whenever the start button is clicked.
		/// </summary>
		[Description("Occurs whenever the start button is clicked."),
		Category("ArrowNavigationButton Events")]
		public event System.EventHandler StartButtonClicked {
			add { eventStartButtonClicked += value; }
			remove { eventStartButtonClicked -= value; }
		}

		/// <summary>
		/// Occurs whenever the backward button is clicked.
		/// </summary>
		[Description("Occurs whenever the backward button is clicked."),
		Category("ArrowNavigationButton Events")]
		public event System.EventHandler BackwardButtonClicked {
			add { eventBackwardButtonClicked += value; }
			remove { eventBackwardButtonClicked -= value; }
		}

		/// <summary>
		/// Occurs whenever the forward button is clicked.
		/// </summary>
		[Description("Occurs whenever the forward button is clicked."),
		Category("ArrowNavigationButton Events")]
		public event System.EventHandler ForwardButtonClicked {
			add { eventForwardButtonClicked += value; }
			remove { eventForwardButtonClicked -= value; }
		}

		/// <summary>
		/// Occurs whenever the end button is clicked.
		/// </summary>
		[Description("Occurs whenever the end button is clicked."),
		Category("ArrowNavigationButton Events")]
		public event System.EventHandler EndButtonClicked {
			add { eventEndButtonClicked += value; }
			remove { eventEndButtonClicked -= value; }
		}

		#endregion

		#region Properties

		#region Ambient properties

		/// <summary>
		/// Parameter not used for this control.
		/// </summary>
		[Browsable(false)]
		public override bool AutoSize {
			// Only the getter is overridden, so the inherited setter still works; Browsable(false)
			// just removes the property from the property grid.
			get {
				return base.AutoSize;
			}
		}

		/// <summary>
		/// Parameter not used for this control.
		/// </summary>
		[Browsable(false)]
		public AutoSizeMode AutoSizeMode {
			// Declared without override, this hides the base property, so code holding an
			// ArrowNavigationButton reference can read it but not assign it.
			get {
				return base.AutoSizeMode;
			}
		}

		/// <summary>
		/// Parameter not used for this control.
		/// </summary>
		[Browsable(false)]
		public BorderStyle BorderStyle {
			// Hides the base property the same way, leaving it read-only through this type.
			get {
				return base.BorderStyle;
			}
		}

		#endregion

		#region Custom properties

		/// <summary>
		/// Indicates whether the button will be highlighted when active. True to highlight this type of button when active; otherwise, false.
		/// </summary>
		[Description("Indicates whether the button will be highlighted when active."),
		Category("ArrowNavigationButton Parameters"),
		DefaultValue(false)]
		public bool HighlightActiveButton {
			get {
				// Reads btnStart alone; the setter writes the same value to all four buttons, so
				// any one of them stands for the group.
				return this.btnStart.HighlightActiveButton;
			}
			set {
				this.btnStart.HighlightActiveButton = value;
				this.btnBackward.HighlightActiveButton = value;
				this.btnForward.HighlightActiveButton = value;
				this.btnEnd.HighlightActiveButton = value;
			}
		}

		/// <summary>
		/// The min size of buttons in pixel.
		/// </summary>
		[Description("Specifies the minimum size of buttons."),
		Category("ArrowNavigationButton Parameters"),
		DefaultValue(DEFAULT_SIDE_SIZE)]
		public int MinimumButtonSize {
			get {
				return this.minimumButtonSideSize;
			}
			set {
				// SetMinimumSize also resets the size to the new minimum, so setting 30 on a
				// horizontal control makes it exactly 120 by 30.
				this.minimumButtonSideSize = value;
				SetMinimumSize();
			}
		}

		/// <summary>
		/// Hidden from the designer; the minimum size is derived from the minimum button size.
		/// </summary>
		[Browsable(false)]
		public override System.Drawing.Size MinimumSize {
			// Overriding just the getter keeps the inherited setter, which SetMinimumSize uses to
			// apply the derived minimum.
			get {
				return base.MinimumSize;
			}
		}

		/// <summary>
		/// Indicates the orientation of the buttons.
		/// </summary>
		[Description("Specifies the orientation of controls or elements of controls."),
		Category("ArrowNavigationButton Parameters"),
		DefaultValue(Orientation.Horizontal)]
		public Orientation Orientation {
			get {
				return this.orientation;
			}
			set {
				this.orientation = value;
				SetButtonsImages();
				// The minimum is updated without resetting the size, and the current width and
				// height are then swapped, so a 100 by 25 horizontal control becomes 25 by 100
				// vertical instead of collapsing to its minimum. Assigning Size raises
				// SizeChanged, and ResizeControls is then called again explicitly.
				SetMinimumSize(false);
				this.Size = new Size(this.Height, this.Width);
				ResizeControls();
			}
		}

		/// <summary>
		/// Indicates whether the control should display focus rectangles. True to indicate the control should display focus rectangles; otherwise, false.
		/// </summary>
		[Description("Indicates whether the control should display focus rectangles."),
		Category("ArrowNavigationButton Parameters"),
		DefaultValue(false)]
		public bool ShowFocusRectangle {
			get {
				// Like HighlightActiveButton, reads btnStart while the setter writes all four
				// buttons.
				return this.btnStart.ShowFocusRectangle;
			}
			set {
				this.btnStart.ShowFocusRectangle = value;
				this.btnBackward.ShowFocusRectangle = value;
				this.btnForward.ShowFocusRectangle = value;
				this.btnEnd.ShowFocusRectangle = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating which visual style is used to display the control.
		/// </summary>
		[Description("Specifies which apperance style the control is formatted after."),
		Category("ArrowNavigationButton Parameters"),
		DefaultValue(Janus.Windows.UI.VisualStyle.Office2007)]
		public Janus.Windows.UI.VisualStyle VisualStyle {
			get {
				return this.visualStyle;
			}
			set {
				this.visualStyle = value;
				this.btnStart.VisualStyle = value;
				this.btnBackward.VisualStyle = value;
				this.btnForward.VisualStyle = value;
				this.btnEnd.VisualStyle = value;
				// The layout is redone because the style changes the gap returned by GetPadding.
				ResizeControls();
			}
		}

		#endregion

		#endregion

		#region Constructors and destructors

		public ArrowNavigationButton() {
			// InitializeComponent must run first, because InitializeControls sets properties on
			// the buttons and the image list it creates.
			InitializeComponent();
			InitializeControls();
		}

		#endregion

		#region Methods

		#region Private methods
		/// <summary>
		/// Returns the pixel offset between neighbouring buttons: -1 for the Office2003 and
		/// Office2007 styles, making each button overlap the previous one by one pixel, and 0 for
		/// any other style, placing them edge to edge.
		/// </summary>
		private int GetPadding() {
			switch (this.visualStyle) {
				case Janus.Windows.UI.VisualStyle.Office2003:
				case Janus.Windows.UI.VisualStyle.Office2007:
					return -1;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Initializing method for controls.
		/// </summary>
		private void InitializeControls() {
			// The fields are set directly, before the VisualStyle property, because that setter
			// calls ResizeControls, which reads the orientation.
			this.minimumButtonSideSize = DEFAULT_SIDE_SIZE;
			this.orientation = Orientation.Horizontal;
			this.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;

			SetButtonsImages();
			// Sizes the control to 100 by 25, and since ResizeControls has already attached the
			// handler, that change lays the buttons out.
			SetMinimumSize();
			// ResizeControls has already attached the handler, so it is detached first to keep a
			// single subscription.
			this.SizeChanged -= new System.EventHandler(this.ArrowNavigationButton_SizeChanged);
			this.SizeChanged += new System.EventHandler(this.ArrowNavigationButton_SizeChanged);
		}

		/// <summary>
		/// Resizes all buttons.
		/// </summary>
		private void ResizeControls() {
			// Detached for the whole method because the size assignment at the end of each branch
			// would otherwise raise SizeChanged and call this method again.
			this.SizeChanged -= new System.EventHandler(this.ArrowNavigationButton_SizeChanged);
			try {
				int padding = this.GetPadding();
				switch (this.orientation) {
					case Orientation.Horizontal :
						// Example with width 100 and padding -1: each button is 25 wide, placed at
						// x = 0, 24, 48 and 72, and the control is set to 25 * 4 - 3 = 97 wide.
						// Any remainder of the division by four is dropped from the control's
						// width.
						int newWidth = this.Size.Width / 4;
						int realNewWidth = newWidth * 4 + padding * 3;

						// btnStart
						this.btnStart.Location = new Point(0, 0);
						this.btnStart.Size = new Size(newWidth, this.Size.Height);
						// btnBackward
						this.btnBackward.Location = new Point(newWidth + padding, 0);
						this.btnBackward.Size = new Size(newWidth, this.Size.Height);
						// btnForward
						this.btnForward.Location = new Point(this.btnBackward.Left + newWidth + padding, 0);
						this.btnForward.Size = new Size(newWidth, this.Size.Height);
						// btnEnd
						this.btnEnd.Location = new Point(this.btnForward.Left + newWidth + padding, 0);
						this.btnEnd.Size = new Size(newWidth, this.Size.Height);

						this.Size = new Size(realNewWidth, this.Height);
						break;
					case Orientation.Vertical :
						// Same split along the height: each button gets a quarter of it, stacked
						// top to bottom with the padding between them, and the height is then
						// snapped to the total.
						int newHeight = this.Size.Height / 4;
						int realNewHeight = newHeight * 4 + padding * 3;

						// btnStart
						this.btnStart.Location = new Point(0, 0);
						this.btnStart.Size = new Size(this.Size.Width, newHeight);
						// btnBackward
						this.btnBackward.Location = new Point(0, newHeight + padding);
						this.btnBackward.Size = new Size(this.Size.Width, newHeight);
						// btnForward
						this.btnForward.Location = new Point(0, this.btnBackward.Top + this.btnBackward.Height + padding);
						this.btnForward.Size = new Size(this.Size.Width, newHeight);
						// btnEnd
						this.btnEnd.Location = new Point(0, this.btnForward.Top + this.btnForward.Height + padding);
						this.btnEnd.Size = new Size(this.Size.Width, newHeight);

						this.Size = new Size(this.Width, realNewHeight);
						break;
				}
			}
			catch (Exception) {
				// On any exception the control falls back to its minimum size; this runs with the
				// handler still detached, because the finally block comes after it.
				SetMinimumSize();
			}
			finally {
				// Reattaching in finally leaves exactly one subscription, whether the layout
				// succeeded or failed.
				this.SizeChanged += new System.EventHandler(this.ArrowNavigationButton_SizeChanged);
			}
		}

		/// <summary>
		/// Sets the buttons images.
		/// </summary>
		private void SetButtonsImages() {
			// Picks arrow images by the key names assigned in InitializeComponent: first, left,
			// right and last when horizontal, and top, up, down and bottom when vertical.
			switch (this.orientation) {
				case Orientation.Horizontal :
					this.btnStart.Image = (System.Drawing.Image)this.ilArrows.Images["first"];
					this.btnBackward.Image = (System.Drawing.Image)this.ilArrows.Images["left"];
					this.btnForward.Image = (System.Drawing.Image)this.ilArrows.Images["right"];
					this.btnEnd.Image = (System.Drawing.Image)this.ilArrows.Images["last"];
					break;
				case Orientation.Vertical :
					this.btnStart.Image = (System.Drawing.Image)this.ilArrows.Images["top"];
					this.btnBackward.Image = (System.Drawing.Image)this.ilArrows.Images["up"];
					this.btnForward.Image = (System.Drawing.Image)this.ilArrows.Images["down"];
					this.btnEnd.Image = (System.Drawing.Image)this.ilArrows.Images["bottom"];
					break;
			}
		}

		/// <summary>
		/// Sets the minimum size.
		/// </summary>
		private void SetMinimumSize() {
			SetMinimumSize(true);
		}

		/// <summary>
		/// Sets the minimum size.
		/// </summary>
		/// <param name="setSize">Indicating whether the actual size should be changed.</param>
		private void SetMinimumSize(bool setSize) {
			// Example: a side of 25 gives a minimum of 100 by 25 horizontally and 25 by 100
			// vertically.
			switch (this.orientation) {
				case Orientation.Horizontal :
					this.MinimumSize = new Size(this.minimumButtonSideSize * 4, this.minimumButtonSideSize);
					break;
				case Orientation.Vertical :
					this.MinimumSize = new Size(this.minimumButtonSideSize, this.minimumButtonSideSize * 4);
					break;
			}
			// The Orientation setter passes false so it can swap the current size itself instead
			// of collapsing to the minimum.
			if (setSize) {
				this.Size = new Size(this.MinimumSize.Width,this.MinimumSize.Height);
			}
		}

		private void ArrowNavigationButton_SizeChanged(object sender, System.EventArgs e) {
			// Any size change made outside ResizeControls re-lays out the buttons.
			ResizeControls();
		}

		#endregion

		#region Events methods

		/// <summary>
		/// Raises the StartButtonClicked event.
		/// </summary>
		public void btnStart_Click(object sender, System.EventArgs e) {
			// Wired to btnStart.Click in InitializeComponent; the inner button, not this control,
			// is passed on as sender, and nothing happens without subscribers.
			if (eventStartButtonClicked != null)
				eventStartButtonClicked(sender, e);
		}

		/// <summary>
		/// Raises the BackwardButtonClicked event.
		/// </summary>
		public void btnBackward_Click(object sender, System.EventArgs e) {
			// Forwards btnBackward's click the same way, with that button as sender.
			if (eventBackwardButtonClicked != null)
				eventBackwardButtonClicked(sender, e);
		}

		/// <summary>
		/// Raises the ForwardButtonClicked event.
		/// </summary>
		public void btnForward_Click(object sender, System.EventArgs e) {
			// Forwards btnForward's click the same way, with that button as sender.
			if (eventForwardButtonClicked != null)
				eventForwardButtonClicked(sender, e);
		}

		/// <summary>
		/// Raises the EndButtonClicked event.
		/// </summary>
		public void btnEnd_Click(object sender, System.EventArgs e) {
			// Forwards btnEnd's click the same way, with that button as sender.
			if (this.eventEndButtonClicked != null)
				eventEndButtonClicked(sender, e);
		}

		#endregion

		#region Designer

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// components owns the image list, while the buttons are child controls and are
				// disposed through the base UserControl.
				if (components != null) 
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - don't edit 
		/// the contents of this method in the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mitanor.Controls.Buttons.ArrowNavigationButton));
			this.btnBackward = new Janus.Windows.EditControls.UIButton();
			this.btnForward = new Janus.Windows.EditControls.UIButton();
			this.btnEnd = new Janus.Windows.EditControls.UIButton();
			this.btnStart = new Janus.Windows.EditControls.UIButton();
			this.ilArrows = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// btnBackward
			// 
			this.btnBackward.HighlightActiveButton = false;
			this.btnBackward.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.btnBackward.Location = new System.Drawing.Point(23, 0);
			this.btnBackward.Name = "btnBackward";
			this.btnBackward.ShowFocusRectangle = false;
			this.btnBackward.Size = new System.Drawing.Size(20, 20);
			this.btnBackward.TabIndex = 5;
			this.btnBackward.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnBackward.Click += new System.EventHandler(this.btnBackward_Click);
			// 
			// btnForward
			// 
			this.btnForward.HighlightActiveButton = false;
			this.btnForward.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.btnForward.Location = new System.Drawing.Point(45, 0);
			this.btnForward.Name = "btnForward";
			this.btnForward.ShowFocusRectangle = false;
			this.btnForward.Size = new System.Drawing.Size(20, 20);
			this.btnForward.TabIndex = 6;
			this.btnForward.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
			// 
			// btnEnd
			// 
			this.btnEnd.HighlightActiveButton = false;
			this.btnEnd.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.btnEnd.Location = new System.Drawing.Point(69, 0);
			this.btnEnd.Name = "btnEnd";
			this.btnEnd.ShowFocusRectangle = false;
			this.btnEnd.Size = new System.Drawing.Size(20, 20);
			this.btnEnd.TabIndex = 7;
			this.btnEnd.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
			// 
			// btnStart
			// 
			this.btnStart.HighlightActiveButton = false;
			this.btnStart.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.btnStart.Location = new System.Drawing.Point(0, 0);
			this.btnStart.Name = "btnStart";
			this.btnStart.ShowFocusRectangle = false;
			this.btnStart.Size = new System.Drawing.Size(20, 20);
			this.btnStart.TabIndex = 8;
			this.btnStart.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// ilArrows
			// 
			this.ilArrows.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilArrows.ImageStream")));
			this.ilArrows.TransparentColor = System.Drawing.Color.Transparent;
			this.ilArrows.Images.SetKeyName(0, "first");
			this.ilArrows.Images.SetKeyName(1, "left");
			this.ilArrows.Images.SetKeyName(2, "right");
			this.ilArrows.Images.SetKeyName(3, "last");
			this.ilArrows.Images.SetKeyName(4, "up");
			this.ilArrows.Images.SetKeyName(5, "down");
			this.ilArrows.Images.SetKeyName(6, "top");
			this.ilArrows.Images.SetKeyName(7, "bottom");
			// 
			// ArrowNavigationButton
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnForward);
			this.Controls.Add(this.btnEnd);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.btnBackward);
			this.MinimumSize = new System.Drawing.Size(80, 20);
			this.Name = "ArrowNavigationButton";
			this.Size = new System.Drawing.Size(94, 23);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#endregion

	}
	#endregion

	#endregion
}
