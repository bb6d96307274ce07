/*
 * Defines a Windows Forms button that paints itself: a rounded-rectangle or ellipse body filled
 * with a two-color gradient, a colored border, centered text and an optional aligned image, plus a
 * designer that trims the property grid. The mouse handlers move the shared state field between
 * Normal, MouseOver and Pushed, and most setters call Invalidate so OnPaint redraws from the
 * current fields. OnPaint picks colors from state and active, builds the outline with
 * GetRoundedRectangle and hands it to DrawShape, which also sets the control Region; it then draws
 * the text and finally the image on top. In PushButton behavior a mouse press toggles Pushed and
 * raises Click itself, while ForcedState makes the mouse and click handlers ignore input.
 */
namespace Mitanor.Controls.Buttons
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.ComponentModel;
 	using System.Windows.Forms;
 	using System.Windows.Forms.Design;
 	
 	/// <summary>
 	/// Selects the direction of the background gradient; OnPaint maps each value one to one onto
 	/// LinearGradientMode.
 	/// </summary>
 	public enum GradientStyles
  	{
    	Horizontal,
    	Vertical,
    	ForwardDiagonal,
    	BackwardDiagonal
  	}
  	/// <summary>
  	/// The visual state OnPaint draws from; the mouse handlers and the pushed-state methods move
  	/// the button between these values.
  	/// </summary>
  	public enum ButtonStates
  	{
    	Normal,
    	MouseOver,
    	Pushed
  	}
  	/// <summary>
  	/// Rectangle draws the rounded path from GetRoundedRectangle; Ellipse fills and outlines an
  	/// ellipse inside the same bounds instead.
  	/// </summary>
  	public enum ButtonShapes
  	{
    	Rectangle,
    	Ellipse
  	}
  	/// <summary>
  	/// Mapped in OnPaint onto the Graphics SmoothingMode; None maps to SmoothingMode.Default rather
  	/// than SmoothingMode.None.
  	/// </summary>
  	public enum SmoothingQualities
  	{
    	None,
    	HighSpeed,
    	AntiAlias,
    	HighQuality
  	}
  	/// <summary>
  	/// Button that behave like a pushbutton becuase when pressed it appears with a diffferent border and back color
  	/// </summary>
  	public enum ButtonBehavior {
  		NormalButton,
  		/// <summary>
  		/// With PushButton, a press toggles Pushed and that state survives the mouse leaving, until
  		/// the next press or a call to ReleasePushedState.
  		/// </summary>
  		PushButton
  	}
  
  	/// <summary>
  	/// The Designer attribute ties the control to PaseoButtonDesigner, which hides inherited
  	/// properties such as BackColor and Enabled from the property grid.
  	/// </summary>
  	[ToolboxBitmap(typeof(Button)), Designer(typeof(PaseoButtonDesigner)), Description("Color Button Control with XP style like")]
  	/// <summary>
  	/// Button with color border, multiple hover and push states, drawn with graphic path so custom settings in the properties
  	/// </summary>
  	public class PaseoButton : Control
  	{   
    	/// <summary>
    	/// The control's own enable flag: when false, painting uses the disabled colors, and the
    	/// mouse handlers and pushed-state methods leave state alone.
    	/// </summary>
    	private bool active;
    	private ButtonStates state;
    	private GradientStyles gradientStyle;
    	private ButtonShapes buttonShape;
    	private SmoothingQualities smoothingQuality;
    
    	private Color firstColor;
    	private Color secondColor;
    	/// <summary>
    	/// Exposed as PushedColor; it is used for both gradient stops, so the Pushed body is one
    	/// flat color.
    	/// </summary>
    	private Color clickedColor;
    	private Color disabledColor;
    
    	private Color normalBorderColor;
    	private Color hoverBorderColor;
    	private Color pushedStateBorderColor;
    	private Color disabledStateBorderColor;
    
    
   		private Size roundEdgesSize;
   		/// <summary>
   		/// Pen width for the border; the stroke straddles the path, so with the default 1.8 about
   		/// 0.9 px falls outside it, which the 1-px inset in OnPaint leaves room for.
   		/// </summary>
   		private float borderThickness;
   		private Image buttonImage;
   		private ContentAlignment imageAlignment;
   	
   		/// <summary>
   		/// While true, the mouse handlers return before touching state and OnClick raises no Click,
   		/// so state only changes through State or the pushed-state methods.
   		/// </summary>
   		private bool forcedState;
   		private ButtonBehavior behavior;
    
    	[Category("PaseoButton"),Description("State of the button")]
    	public ButtonStates State {
      		get {
        		return state;
      		}
      		
      		// Unlike the appearance setters, this does not call Invalidate, so the new look shows
      		// on the next repaint.
      		set {
        		state = value;
      		}
    	}
  		
  	[Category("PaseoButton"), Description("Behavior of the Button"), DefaultValue(ButtonBehavior.NormalButton)]
  	/// <summary>
  	/// Gets or sets the behavior of the Paseo Button
  	/// </summary>
  	public ButtonBehavior Behavior {
  		get {
  			return behavior;
  		}
  		set {
  			behavior = value;
  		}
  	}

    	#region Properties
    	
    	/// <summary>
    	/// The DefaultValue matches the constructor's default, so the designer serializes the
    	/// property only when it has been changed.
    	/// </summary>
    	[Category("PaseoButton"), Bindable(true), Description("Smoothing Quality"), DefaultValue(SmoothingQualities.AntiAlias)]
    	public SmoothingQualities SmoothingQuality {
      		get {
       			return smoothingQuality;	
      		}
      		set {
        		smoothingQuality = value;
        		Invalidate();
      		}
    	}
    	
    	[Category("PaseoButton"), Bindable(true), Description("Gradient Style"), DefaultValue(GradientStyles.Vertical)]
    	public GradientStyles GradientStyle {
      		get {
        		return gradientStyle;
      		}
      	
      		set {
        		gradientStyle = value;
        		Invalidate();
      		}
    	}
    	
    	[Category("PaseoButton"), Bindable(true), Description("Button Shape"), DefaultValue(ButtonShapes.Rectangle)]
    	public ButtonShapes ButtonShape {
      		get {
        		return buttonShape;
      		}
      	
      		set {
        	buttonShape = value;
        	Invalidate();
      		}
    	}
    	
    	#region Colors
    	
    	[Category("PaseoButton"), Bindable(true), Description("The normal border color")]
    	public Color NormalBorderColor {
      		get {
        		return normalBorderColor;
      		}
      		set {
        		normalBorderColor = value;
        		Invalidate();
      		}
    	}
    	
    	[Category("PaseoButton"), Bindable(true), Description("The first background color")]
    	public Color FirstColor {
      		get {
        		return firstColor;
      		}
      		set {
        		firstColor = value;
        		Invalidate();
      		}
    	}
    	
    	[Category("PaseoButton"), Bindable(true), Description("The second background color")]
    	public Color SecondColor {
      		get {
        		return secondColor;
      		}
      		set {
        		secondColor = value;
        		Invalidate();
      		}
    	}
    	
    	[Category("PaseoButton"), Bindable(true), Description("The hover border color")]
    	public Color HoverBorderColor {
      		get {
        		return hoverBorderColor;
      		}
      		set {
        		hoverBorderColor = value;
        		Invalidate();
      		}
    	}
    	
    	[Category("PaseoButton"), Description("The pushed state border color")]
    	
    	public Color PushedStateBorderColor
    	{
      		get{ return pushedStateBorderColor; }
      		set
      		{
        		pushedStateBorderColor = value;
        		Invalidate();
      		}
    	}
    	
    	[Category("PaseoButton"), Description("The disabled state border color")]
    	public Color DisabledStateBorderColor {
      		get {
        		return disabledStateBorderColor;
      		}
      		set {
        		disabledStateBorderColor = value;
        		Invalidate();
      		}
    	}
    	
    	[Category("PaseoButton"), Bindable(true), Description("Disabled color of the button")]
    	public Color DisabledColor
    	{
      		get {
        		return disabledColor;
      		}
      		set {
        		disabledColor = value;
        		Invalidate();
      		}
    	}
    
    	[Category("PaseoButton"), Bindable(true), Description("Pushed color of the button")]
    	public Color PushedColor {
      		get {
        		return clickedColor;
      		}
      		set {
        		clickedColor = value;
        		Invalidate();
      		}
    	}
    	
    	#endregion
    	
    	[Category("PaseoButton"), Bindable(true), Description("Enable the button")]
    	public bool Active {
      		get {
        		return active;
      		}
      		set {
        		active = value;
        		Invalidate();
      		}
    	}
    
    	[Category("PaseoButton"), Bindable(true), Description("Pixel indentation that determines the roundness of the button corners.")]
    	public Size RoundEdgesSize {
      		get {
        		return roundEdgesSize;
      		}
      		set {
        		// The value is kept when either dimension is at most 100, and it is replaced by
        		// 100x100 only when both exceed that; for example (150, 50) is stored unchanged,
        		// while (150, 120) becomes (100, 100).
        		if ( (value.Width <= 100)||(value.Height <= 100) )
            		roundEdgesSize = value;
          		else
            		roundEdgesSize = new Size(100,100);
        		Invalidate();
      		}
    	}
    	
    	[Category("PaseoButton"), Bindable(true), Description("Thickness of the drawed border")]
    	public float BorderThickness {
      		get {
        		return borderThickness;
      		}
      		set {
        		borderThickness = value;
        		Invalidate();
      		}
    	}
    	
    	[Category("PaseoButton"), Bindable(true), Description("Image to display on the button")]
    	public Image Image
    	{
    		get
    		{
    			return buttonImage;
    		}
    		set
    		{
    			buttonImage = value;
    			Invalidate();
    		}
    	}
    	
 		[Category("PaseoButton"), Bindable(true), DefaultValue(ContentAlignment.MiddleLeft), Description("Alignment of the image on the button")]   	
    	public ContentAlignment ImageAlignment
    	{
    		get
    		{
    			return imageAlignment;
    		}
    		set
    		{
    			imageAlignment = value;
    			Invalidate();
    		}
    	}
    	
    	#endregion
    	/// <summary>
    	/// Default button text
    	/// </summary>
    	public override string Text {
      		get {
        		return base.Text;
      		}
      		
      		// The text is drawn by OnPaint rather than by the base control, so a change needs a
      		// repaint.
      		set {
        		base.Text = value;
        		Invalidate();
      		}
    	}
    	
    	/// <summary>
    	/// Pressed state (bool)
    	/// </summary>
    	public bool ForcedState {
    		get {
    			return forcedState;
    			
    		}
    		set {
    			forcedState = value;
    		}
    	} 
    
    	public PaseoButton()
    	{
      		// UserPaint makes OnPaint draw the whole control; SupportsTransparentBackColor must be
      		// on before BackColor is set to Transparent, since Windows Forms rejects a transparent
      		// back color otherwise.
      		SetStyle(ControlStyles.UserPaint, true);
      		SetStyle(ControlStyles.SupportsTransparentBackColor, true);
      		this.BackColor = Color.Transparent;
      		this.Size = new Size(200, 40);
      		this.Font = new Font("Arial", 10F, FontStyle.Regular);
      		// ResizeRedraw repaints on every resize, which the outline needs because it is built
      		// from ClientRectangle; OptimizedDoubleBuffer with AllPaintingInWmPaint paints off
      		// screen in one pass to avoid flicker.
      		SetStyle(ControlStyles.ResizeRedraw |
               		ControlStyles.Selectable |
               		ControlStyles.AllPaintingInWmPaint |
               		ControlStyles.OptimizedDoubleBuffer |
               		ControlStyles.UserMouse, true);
    		this.active = true;
      		this.state = ButtonStates.Normal;
      		this.forcedState = false;
      		this.borderThickness = 1.8f;
      		// Goes through the property rather than the field, so the 100-pixel limit applies; the
      		// other defaults are written straight to their fields.
      		this.RoundEdgesSize = new Size(16,16);
      		this.gradientStyle = GradientStyles.Vertical;
      		this.buttonShape = ButtonShapes.Rectangle;
      		this.smoothingQuality = SmoothingQualities.AntiAlias;
      		this.normalBorderColor = Color.Green;
      		this.hoverBorderColor = Color.OrangeRed;
      		this.pushedStateBorderColor = Color.Blue;
      		this.firstColor = Color.Green;
      		this.secondColor = Color.Honeydew;
      		this.clickedColor = Color.LemonChiffon;
      		this.disabledColor = Color.LightSlateGray;
    		this.imageAlignment = ContentAlignment.MiddleLeft;
    	}
  
    	//draw the optional image with custom alignment
    	private void DrawImage(Graphics g)
    	{
    		// Nothing is drawn without an image; OnPaint shifts the text based on the same field.
    		if (buttonImage != null)
    		{
    			Rectangle myBtn = new Rectangle();
    			int OffsetLeft = 6;
    			int OffsetRight = 8;
    			int OffsetTop = 4;
    			
    			// The start point (6, 4) is only a fallback; every alignment case below overwrites
    			// both coordinates.
    			Point imagePoint = new Point(OffsetLeft, OffsetTop);
    			switch (imageAlignment)
    			{
    				case ContentAlignment.TopCenter:
    					imagePoint.Y = 2;
    					imagePoint.X = (ClientRectangle.Width - Image.Width) / 2;
    						
    					myBtn.Width = ClientRectangle.Width;
    					myBtn.Height = ClientRectangle.Height - Image.Height - 4;
    					myBtn.X = ClientRectangle.X;
    					myBtn.Y = Image.Height;   						
    					break;
    					
    				// The image is centered both ways; for a 200x40 control and a 16x16 image the
    				// point is (92, 12).
    				case ContentAlignment.MiddleCenter:
    					imagePoint.X = (ClientRectangle.Width - Image.Width) / 2;
    					imagePoint.Y = (ClientRectangle.Height - Image.Height) / 2;
	
						myBtn.Width = 0;
						myBtn.Height = 0;
						myBtn.X = ClientRectangle.Width;
						myBtn.Y = ClientRectangle.Height;
						
    					break;
    					
    				// X is the width less the image width and 8 px; a 200-wide control with a
    				// 16-wide image puts the image at x = 176, ending 8 px from the right edge.
    				case ContentAlignment.MiddleRight:
    					
    					myBtn.Width = ClientRectangle.Width - Image.Width - OffsetRight;
    					myBtn.Height = ClientRectangle.Height;
    					myBtn.X = 0;
    					myBtn.Y = 0;
    					
    					imagePoint.X = myBtn.Width;
    					imagePoint.Y = (ClientRectangle.Height / 2) - (Image.Height / 2);
    					break;
    					
    				// Any alignment not handled above, such as TopLeft or BottomRight, gets this
    				// layout: 6 px from the left and vertically centered, e.g. y = 40/2 - 16/2 =
    				// 12.
    				default: case ContentAlignment.MiddleLeft:
    					
    					imagePoint.X = OffsetLeft;
    					imagePoint.Y = (ClientRectangle.Height / 2) - (Image.Height / 2);
    					
    					myBtn.Width = ClientRectangle.Width - Image.Width;
    					myBtn.Height = ClientRectangle.Height;
    					
    					myBtn.X = Image.Width;					
    					myBtn.Y = 0;	
    					break;
    			}
    				
    			// When inactive, ControlPaint.DrawImageDisabled draws a grayed image blended
    			// against disabledColor.
    			if (active)
    				g.DrawImage(Image, imagePoint);
    			else
    				ControlPaint.DrawImageDisabled(g, Image, imagePoint.X, imagePoint.Y, disabledColor);
    		}
    	}
    		
      	/// <summary>
      	/// Rounding of the rectangle
      	/// </summary>
      	/// <param name="rc"></param>
      	
      	/// <param name="arcStrength"></param>
      	
      	public GraphicsPath GetRoundedRectangle(Rectangle rc, Size arcStrength)
    	{
    		// Traces the outline clockwise from the top edge: each straight edge is shortened by
    		// half the corner size at both ends, and each corner is a quarter arc in a box the
    		// size of arcStrength tucked into that corner, so each arc starts where the previous
    		// line ends. With rc (1,1,197,37) and 16x16, the top line runs from x=9 to x=190, and
    		// the top-right arc sits in the box (182,1,16,16).
    		GraphicsPath path = new GraphicsPath();
    
    		path.AddLine(rc.Left + arcStrength.Width / 2, rc.Top, rc.Right - arcStrength.Width / 2, rc.Top);
    		// Angles are in degrees clockwise from the positive x axis, so 270 with a 90 sweep
    		// runs from the top of the box to its right side; the later arcs start at 0, 90 and
    		// 180 to turn the remaining corners.
    		path.AddArc(rc.Right - arcStrength.Width, rc.Top, arcStrength.Width, arcStrength.Height, 270, 90);
    
    		path.AddLine(rc.Right, rc.Top + arcStrength.Height / 2, rc.Right, rc.Bottom - arcStrength.Height / 2);
    		path.AddArc(rc.Right - arcStrength.Width, rc.Bottom - arcStrength.Height, arcStrength.Width, arcStrength.Height, 0, 90);
    
    		path.AddLine(rc.Right - arcStrength.Width / 2, rc.Bottom, rc.Left + arcStrength.Width / 2, rc.Bottom);
    		path.AddArc(rc.Left, rc.Bottom - arcStrength.Height, arcStrength.Width, arcStrength.Height, 90, 90);
    
    		path.AddLine(rc.Left, rc.Bottom - arcStrength.Height / 2, rc.Left, rc.Top + arcStrength.Height / 2);
    		// This last arc ends at the point where the first line started, so the outline meets
    		// itself without a CloseFigure call.
    		path.AddArc(rc.Left, rc.Top, arcStrength.Width , arcStrength.Height , 180, 90);
    		return path;
    	}
    	
      	/// <summary>
      	/// Paint function
      	/// </summary>
      	/// <param name="e"></param>
    	protected override void OnPaint(PaintEventArgs e)
    	{
      		// The background is reset to transparent on every paint, whatever BackColor was set
      		// to.
      		BackColor = Color.Transparent;
      		LinearGradientBrush brush;
      		LinearGradientMode gradientMode;
      
      		switch (gradientStyle)
      		{
        		case GradientStyles.Horizontal:
          			gradientMode = LinearGradientMode.Horizontal;
          			break;
        		case GradientStyles.Vertical:
          			gradientMode = LinearGradientMode.Vertical;
          			break;
        		case GradientStyles.ForwardDiagonal:
          			gradientMode = LinearGradientMode.ForwardDiagonal;
          			break;
        		case GradientStyles.BackwardDiagonal:
          			gradientMode = LinearGradientMode.BackwardDiagonal;
          			break;
        		// Values outside the enum, such as an integer cast to GradientStyles, fall back to
        		// vertical.
        		default:
          			gradientMode = LinearGradientMode.Vertical;
          			break;
      		}
      
      		// With no default case, an out-of-range value leaves the smoothing mode the Graphics
      		// came with.
      		switch (smoothingQuality) 
      		{
        		case SmoothingQualities.None:
          			e.Graphics.SmoothingMode = SmoothingMode.Default;
          			break;
        		case SmoothingQualities.HighSpeed:
          			e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
          			break;
        		case SmoothingQualities.AntiAlias:
          			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
          			break;
        		case SmoothingQualities.HighQuality:
          			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
          			break;
      		}
      
      		// Centers the text by halving the control size and text size separately, with integer
      		// truncation; a 200x40 button with 60x16 text starts at (70, 12).
      		SizeF textSize = e.Graphics.MeasureString(this.Text, this.Font);
     		int textLeft = this.Size.Width / 2 - (int)textSize.Width / 2;
      		int textTop = this.Size.Height / 2 - (int)textSize.Height / 2;

      		// With an image, the text moves half the image width away from it so the pair stays
      		// roughly centered; a 16-wide MiddleLeft image moves the text from x=70 to 78.
      		// MiddleCenter and the other unlisted alignments leave the text where it is.
      		if (buttonImage != null) 
      		{
      			switch (imageAlignment)
      			{
      				case ContentAlignment.MiddleLeft:
      					textLeft += buttonImage.Width / 2;
      					break;
      					
      				case ContentAlignment.TopCenter:
    					textTop += buttonImage.Width / 2;
      					break;
      					
    				case ContentAlignment.MiddleRight:
    					textLeft -= buttonImage.Width / 2;
      					break;
      			}
      		}
      
      		// Insets 1 px at the top and left and shrinks by 3, so a 200x40 control gives
      		// (1,1,197,37), and the border stroke stays within the client area.
      		Rectangle myRect = new Rectangle ( this.ClientRectangle.X + 1,
          		                               this.ClientRectangle.Y + 1,
             		                            this.ClientRectangle.Width - 3,
                		                         this.ClientRectangle.Height - 3 );
      		GraphicsPath path = GetRoundedRectangle(myRect, roundEdgesSize);
      
      		// Each state picks a brush and a border color: Normal runs firstColor to secondColor,
      		// MouseOver reverses them, and Pushed and disabled use one flat color. Pushed forces
      		// blue text and disabled forces black text instead of ForeColor.
      		if (active)
      		{
        		switch (state)
        		{
          			case ButtonStates.Normal:
           				brush = new LinearGradientBrush(myRect, firstColor, secondColor, gradientMode);       		
            			DrawShape(e.Graphics, myRect, path, brush, normalBorderColor);
            			e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), textLeft, textTop);
            			break;
          			case ButtonStates.MouseOver:
            			brush = new LinearGradientBrush(myRect, secondColor, firstColor, gradientMode);
            			DrawShape(e.Graphics, myRect, path, brush, hoverBorderColor);
            			e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), textLeft, textTop);
            			break;
          			case ButtonStates.Pushed:
           				brush = new LinearGradientBrush(myRect, clickedColor, clickedColor, gradientMode);
            			DrawShape(e.Graphics, myRect, path, brush, pushedStateBorderColor);
            			e.Graphics.DrawString(Text, Font, new SolidBrush(Color.Blue), textLeft, textTop);
            			break;
        		}
      		}
      		else
      		{
        		// Disabled button painting 
	        	brush = new LinearGradientBrush(myRect, disabledColor, disabledColor, gradientMode);
    	    	DrawShape(e.Graphics, myRect, path, brush, disabledStateBorderColor);
        		e.Graphics.DrawString(Text, Font, new SolidBrush(Color.Black), textLeft, textTop);
      		}

			// The image is drawn last, so it sits over the body fill and the text.
			DrawImage(e.Graphics);
    	}
    	
    	/// <summary>
    	/// Draw the shape of PaseoButton
    	/// </summary>
    	/// <param name="g"></param>
    	
    	/// <param name="rect"></param>
    	
    	/// <param name="path"></param>
    	
    	/// <param name="brush"></param>
    	
    	/// <param name="borderColor"></param>
    	protected void DrawShape(Graphics g, 
                             Rectangle rect, 
                             GraphicsPath path, 
                             LinearGradientBrush brush, 
                             Color borderColor)
    	{
      		// Besides drawing, each case replaces the control Region, so the window clips painting
      		// and mouse hits to the shape; because this runs on every paint, a shape or size
      		// change takes effect at the next OnPaint.
      		switch (buttonShape)
      		{
        		case ButtonShapes.Rectangle:
          			g.FillPath(brush, path);
          			g.DrawPath(new Pen(borderColor, borderThickness), path);
          			this.Region =  new Region(path);
          			break;
        		case ButtonShapes.Ellipse:
          			g.FillEllipse(brush, rect);
          			GraphicsPath p = new GraphicsPath();
          			// The Region ellipse is 2 px larger on each side than the drawn ellipse, so
          			// the border stroke, which straddles rect's outline, is not cut off by the
          			// clip.
          			int marginShadow = 2;
          			Rectangle newRectangle =  new Rectangle(rect.X - marginShadow, rect.Y - marginShadow,
                                                  rect.Width + (marginShadow * 2), rect.Height + (marginShadow * 2));
          			p.AddEllipse(newRectangle);
          			g.DrawEllipse(new Pen(borderColor, borderThickness), rect);
          			this.Region = new Region(p);
          			break;
      		}
    	}   

    	/// <summary>
    	/// Leaving returns a normal button to Normal, while a Pushed PushButton keeps its state.
    	/// base.OnMouseLeave, which raises MouseLeave, is reached only in the branches that change
    	/// state, so inactive, forced or pushed buttons raise no MouseLeave.
    	/// </summary>
    	protected override void OnMouseLeave(EventArgs e)
    	{
      		if (active)
      		{
				// Avoid that internal programming behave will be modified by mouse position
				if (ForcedState)
					return;
				
        		switch (behavior)
        		{
          			case ButtonBehavior.NormalButton:
        		  		
            			state = ButtonStates.Normal;
            			Invalidate();
            			base.OnMouseLeave(e);
            			break;
          			
          			case ButtonBehavior.PushButton:
          				
          				if (state != ButtonStates.Pushed)
          				{
            				state = ButtonStates.Normal;
            				Invalidate();
            				base.OnMouseLeave(e);
          				}
          				break;
        		}
      		}
    	}

    	/// <summary>
    	/// Mirrors OnMouseLeave: the hover look is shown on entry unless a PushButton is Pushed,
    	/// and MouseEnter is raised only when state changes here.
    	/// </summary>
    	protected override void OnMouseEnter(EventArgs e)
    	{
      		if (active)
      		{
      			// Avoid that internal programming behave will be modified by mouse position
      			if (ForcedState)
      				return;
      			
        		switch (behavior)
        		{
	          			case ButtonBehavior.NormalButton:
            		
	            			state = ButtonStates.MouseOver;
	            			Invalidate();
	            			base.OnMouseEnter(e);
	            			break;
	          				
	          			case ButtonBehavior.PushButton:
	            		
	            			if (state != ButtonStates.Pushed)
	            			{
	            				state = ButtonStates.MouseOver;
	            				Invalidate();
	            				base.OnMouseEnter(e);
							}
	            			break;
			    }
			} 
    	}
    	
    	/// <summary>
    	/// Only a NormalButton reacts, going from its press back to the hover look; a PushButton
    	/// keeps the state OnMouseDown left and raises no MouseUp.
    	/// </summary>
    	protected override void OnMouseUp(MouseEventArgs e)
    	{
      		if (active)
      		{
        		if (ForcedState)
        			return;
        		
        		switch (behavior)
        		{
					case ButtonBehavior.NormalButton:
					
						state = ButtonStates.MouseOver;
						Invalidate();
						base.OnMouseUp(e);
						break;
	        	}
	        }
	    }
	    
    	protected override void OnMouseDown(MouseEventArgs e)
    	{
      		if (active)
      		{
				// Avoid that internal programming behave will be modified by mouse position
				if (ForcedState)
					return;
      		
        		switch (behavior)
        		{
          			// A normal button shows the hover look while pressed; Pushed comes only from
          			// PushButton behavior and the pushed-state methods.
          			case ButtonBehavior.NormalButton:
            		
            			state = ButtonStates.MouseOver;
            			Invalidate();
            			base.OnMouseDown(e);
            			break;
          			
          			case ButtonBehavior.PushButton:
          			
			           	// Toggles the latched state: Normal or MouseOver becomes Pushed, and
			           	// Pushed becomes Normal.
			           	if ( (state == ButtonStates.Normal)||
      					     (state == ButtonStates.MouseOver) )
            					state = ButtonStates.Pushed;
				        else
				        	if (state == ButtonStates.Pushed)
            					state = ButtonStates.Normal;	            		
            			// Raises Click directly through the base class, because the OnClick
            			// override drops clicks for PushButton; a PushButton therefore raises
            			// Click on the press. MouseDown is not raised in this branch.
            			base.OnClick(e);
            			break;
        		}
      		}
    	}
    	
    	protected override void OnClick(System.EventArgs e)
    	{
    		// Filters the Click that the framework raises: none while forced or inactive, and none
    		// for PushButton, whose Click comes from OnMouseDown.
    		if (!ForcedState && active && behavior != ButtonBehavior.PushButton)
    			base.OnClick(e);
    	}
    
    	/// <summary>
    	/// Set the button as not pressed
    	/// </summary>
    	public void ReleasePushedState()
    	{
    		// Checks only active, not behavior or ForcedState, so code can set the look even while
    		// ForcedState holds off the mouse.
    		if (active)
    		{
    			state = ButtonStates.Normal;
    			Invalidate();
    		}
    	}
    	
    	/// <summary>
    	/// Set the button as pressed
    	/// </summary>
    	public void ActivatePushedState()
    	{
    		if (active)
    		{
    			state = ButtonStates.Pushed;
    			Invalidate();
    		}
    	}
    	
    	/// <summary>
    	/// Toggle the button pressed state
    	/// </summary>
    	public void TogglePushedState()
    	{
    		// An inactive button stays unchanged, because both called methods check active.
    		if ( (state == ButtonStates.Normal)||
      		     (state == ButtonStates.MouseOver) )
        		ActivatePushedState();
	        
	        else if (state == ButtonStates.Pushed)		
        		ReleasePushedState();	            		
    	}
    	
  	}
  
	/// <summary>
	/// Design-time helper linked by the Designer attribute; it strips inherited properties the
	/// control replaces, such as BackColor, which OnPaint resets, and Enabled, since disabled
	/// painting follows Active.
	/// </summary>
	public class PaseoButtonDesigner: ControlDesigner
	{
  		public PaseoButtonDesigner()
  		{
  		}
  
  		protected override void PostFilterProperties(System.Collections.IDictionary Properties)
  		{
    			Properties.Remove("AllowDrop");
    			Properties.Remove("BackColor");
    			Properties.Remove("ContextMenu");
    			Properties.Remove("FlatStyle");
    			Properties.Remove("TextAlign");
    			Properties.Remove("Enabled");
  		}
	}
}
