/*
 * A borderless form without a taskbar entry that is drawn as a rectangle, an ellipse or a speech
 * balloon with a pointing tail, and that holds an icon, an info label and a close button. On every
 * paint it rebuilds a GraphicsPath for the chosen shape at the current client size, makes that
 * path the form's Region so only the shape shows, then fills and outlines it. AnchorToControl
 * moves the form on screen so that the point from GetAnchorPoint lands on a given control. The
 * close button closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Mitanor.Controls.CustomForms {
    /// <summary>
    /// The Ballon values differ in where the tail sits and points. The first three shapes have no
    /// tail and anchor at their centre.
    /// </summary>
    public enum ShapeType {
        Rectangle,
        RoundedRectangle,
        Ellipse,
        BallonSouthWest,
        BallonSouthEast,
        BallonNorthWest,
        BallonNorthEast,
        BallonWest,
        BallonEast
    }

    [Designer(typeof(BalloonDesigner))]
    public class frmBalloon : Form {
        /// <summary>
        /// The close button is placed this far from the right edge and from the top on every paint.
        /// </summary>
        private const int CLOSE_BUTTON_OFFSET_WIDTH = 40;
        private const int CLOSE_BUTTON_OFFSET_HEIGHT = 17;

        public const int CONTROL_MARGIN = 6;

        #region Private variables
        /// <summary>
        /// Cached shape outline, replaced on every paint.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath path;
        private Color borderColor;
        private Color shapeBackColor;
        private float borderWidth;
        private ShapeType shapeType;
        private System.Windows.Forms.PictureBox picLamp;
        private System.Windows.Forms.Label lblInfoText;
        private CloseButton btnClose;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region properties

        [Description( "Color of the shape border" )]
        [Category( "Shape Attributes" )]
        [Browsable( true )]
        [DefaultValue( typeof( Color ) , "Blue" )]
        [RefreshProperties( RefreshProperties.Repaint )]
        public Color BorderColor {
            get => borderColor;
            set {
                borderColor = value;
                this.Invalidate();
            }
        }

        [DefaultValue( 2.0 )]
        [Category( "Shape Attributes" )]
        [Description( "Width of the shape border" )]
        [Browsable( true )]
        [RefreshProperties( RefreshProperties.Repaint )]
        public float BorderWidth {
            get => borderWidth;
            set {
                borderWidth = value;
                this.Invalidate();
            }
        }

        [Description( "Color of the background in the shape pattern" )]
        [Category( "Shape Attributes" )]
        [RefreshProperties( RefreshProperties.Repaint )]
        [Browsable( true )]
        [DefaultValue( typeof( SystemColors ) , "Info" )]
        public Color ShapeBackColor {
            get => shapeBackColor;
            set {
                shapeBackColor = value;
                this.Invalidate();
            }
        }

        [DefaultValue( ShapeType.BallonSouthWest )]
        [Category( "Shape Attributes" )]
        [Description( "Shape type of form" )]
        [Browsable( true )]
        public ShapeType Shape {
            get => shapeType;
            // Changing the shape repaints, and because OnPaint rebuilds both the path and the
            // Region, the form's visible outline changes too.
            set {
                shapeType = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Reads and writes the label directly. The label is anchored to all four sides, so it
        /// grows with the form.
        /// </summary>
        public string InfoText {
            get => lblInfoText.Text;
            set => lblInfoText.Text = value;
        }
        #endregion

        #region constructor and destructor
        public frmBalloon() {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer lets OnPaint draw the whole
            // form in one buffered pass. ResizeRedraw repaints on every resize, so the shape and
            // the Region follow the new size.
            SetStyle(
                ControlStyles.DoubleBuffer |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw
                , true );
            // The backing fields are set directly, so none of the property setters' Invalidate
            // calls run during construction.
            shapeType = ShapeType.BallonSouthWest;
            shapeBackColor = SystemColors.Info;
            borderColor = Color.Blue;
            borderWidth = 3.0f;
            // Uses the same 2-pixel inset as OnPaint, which replaces this path on every paint.
            path = this.GetGraphicsPath( shapeType , this.ClientSize.Width - 2 ,
                this.ClientSize.Height - 2 );

        }
        #endregion

        #region Private methods

        /// <summary>
        /// Returns the tail tip, or the centre for tailless shapes, in client coordinates, choosing
        /// by the Shape property. Convert.ToInt32 rounds halves to even, so for 425x99 the centre
        /// is (212, 50): 212.5 becomes 212 and 49.5 becomes 50. Callers pass the full client size
        /// while the path is drawn 2 pixels smaller, so the drawn tip lies slightly inside this
        /// point.
        /// </summary>
        private Point GetAnchorPoint( int width , int height ) {
            Point anchor;
            switch (this.Shape) {
                case ShapeType.Rectangle:
                case ShapeType.RoundedRectangle:
                case ShapeType.Ellipse:
                    anchor = new Point(Convert.ToInt32(width * 0.5f), Convert.ToInt32(height * 0.5f));
                    break;
                case ShapeType.BallonSouthWest:
                    anchor = new Point(Convert.ToInt32(width * 0.25f), height);
                    break;
                case ShapeType.BallonSouthEast:
                    anchor = new Point(Convert.ToInt32(width * 0.75f), height);
                    break;
                case ShapeType.BallonNorthWest:
                    anchor = new Point(Convert.ToInt32(width * 0.25f), 0);
                    break;
                case ShapeType.BallonNorthEast:
                    anchor = new Point(Convert.ToInt32(width * 0.75f), 0);
                    break;
                case ShapeType.BallonEast:
                    anchor = new Point(width, Convert.ToInt32(height * 0.5f));
                    break;
                case ShapeType.BallonWest:
                    anchor = new Point(0, Convert.ToInt32(height * 0.5f));
                    break;
                // Values outside the enum anchor at the origin.
                default:
                    anchor = new Point();
                    break;
            }
            return anchor;
        }
        
        /// <summary>
        /// Builds the outline inside a box of width by height from the origin. Corners are quarter
        /// arcs of ellipses a quarter of the width wide and half the height tall. Each AddArc or
        /// AddLine joins the previous end point with a straight edge, which forms the straight
        /// sides, and CloseAllFigures adds the last edge. An unlisted shape yields an empty path,
        /// so nothing is filled or drawn.
        /// </summary>
        private GraphicsPath GetGraphicsPath( ShapeType shape , int width ,
            int height ) {
            GraphicsPath newPath = new GraphicsPath();
            switch (shape) {
                case ShapeType.Rectangle:
                    newPath.AddRectangle( new Rectangle( 0 , 0 , width ,
                        height ) );
                    break;

                // Four corner arcs run clockwise from the top-left, and the straight sides fill
                // the gaps between them.
                case ShapeType.RoundedRectangle:
                    newPath.AddArc( 0.0f , 0.0f , width * 0.25f , height * 0.5f , 180.0f , 90.0f );
                    newPath.AddArc( width * 0.75f , 0.0f , width * 0.25f , height * 0.5f , 270.0f , 90.0f );
                    newPath.AddArc( width * 0.75f , height * 0.5f , width * 0.25f , height * 0.5f , 0.0f , 90.0f );
                    newPath.AddArc( 0.0f , height * 0.5f , width * 0.25f , height * 0.5f , 90.0f , 90.0f );
                    newPath.CloseAllFigures();
                    break;

                case ShapeType.Ellipse:
                    newPath.AddEllipse( 0 , 0 , width , height );
                    break;

                // The bottom corner arcs are raised to start at 0.25 of the height, so the body
                // ends at 0.75 of the height and the lowest quarter holds the tail. The tail runs
                // from (0.375w, 0.75h) down to the tip (0.25w, h) and straight back up. For a
                // 423x97 path the tip is (105.75, 97).
                case ShapeType.BallonSouthWest:
                    newPath.AddArc( 0.0f , 0.0f , width * 0.25f , height * 0.5f , 180.0f , 90.0f );
                    newPath.AddArc( width * 0.75f , 0.0f , width * 0.25f , height * 0.5f , 270.0f , 90.0f );
                    newPath.AddArc( width * 0.75f , height * 0.25f , width * 0.25f , height * 0.5f , 0.0f , 90.0f );
                    newPath.AddLine( width * 0.375f , height * 0.75f , width * 0.25f , height );//anchor
                    newPath.AddLine( width * 0.25f , height , width * 0.25f , height * 0.75f );
                    newPath.AddArc( 0.0f , height * 0.25f , width * 0.25f , height * 0.5f , 90.0f , 90.0f );
                    newPath.CloseAllFigures();
                    break;

                // Mirror of the south-west case: the tip is at 0.75 of the width, and the slanted
                // edge returns from it to 0.625 of the width.
                case ShapeType.BallonSouthEast:
                    newPath.AddArc( 0.0f , 0.0f , width * 0.25f , height * 0.5f , 180.0f , 90.0f );
                    newPath.AddArc( width * 0.75f , 0.0f , width * 0.25f , height * 0.5f , 270.0f , 90.0f );
                    newPath.AddArc( width * 0.75f , height * 0.25f , width * 0.25f , height * 0.5f , 0.0f , 90.0f );
                    newPath.AddLine( width * 0.75f , height * 0.75f , width * 0.75f , height );//anchor
                    newPath.AddLine( width * 0.75f , height , width * 0.625f , height * 0.75f );
                    newPath.AddArc( 0.0f , height * 0.25f , width * 0.25f , height * 0.5f , 90.0f , 90.0f );
                    newPath.CloseAllFigures();
                    break;

                // The top corner arcs are lowered to 0.25 of the height, so the body fills the
                // lower three quarters. The tail rises straight from (0.25w, 0.25h) to the tip
                // (0.25w, 0) and slants back to 0.375w.
                case ShapeType.BallonNorthWest:
                    newPath.AddArc( width * 0.75f , height * 0.5f , width * 0.25f , height * 0.5f , 0.0f , 90.0f );
                    newPath.AddArc( 0.0f , height * 0.5f , width * 0.25f , height * 0.5f , 90.0f , 90.0f );
                    newPath.AddArc( 0.0f , height * 0.25f , width * 0.25f , height * 0.5f , 180.0f , 90.0f );
                    newPath.AddLine( width * 0.25f , height * 0.25f , width * 0.25f , 0 );//anchor
                    newPath.AddLine( width * 0.25f , 0 , width * 0.375f , height * 0.25f );
                    newPath.AddArc( width * 0.75f , height * 0.25f , width * 0.25f , height * 0.5f , 270.0f , 90.0f );
                    newPath.CloseAllFigures();
                    break;

                // Same layout as north-west, with the tip at (0.75w, 0) and the slanted edge
                // coming from 0.625w.
                case ShapeType.BallonNorthEast:
                    newPath.AddArc( width * 0.75f , height * 0.5f , width * 0.25f , height * 0.5f , 0.0f , 90.0f );
                    newPath.AddArc( 0.0f , height * 0.5f , width * 0.25f , height * 0.5f , 90.0f , 90.0f );
                    newPath.AddArc( 0.0f , height * 0.25f , width * 0.25f , height * 0.5f , 180.0f , 90.0f );
                    newPath.AddLine( width * 0.625f , height * 0.25f , width * 0.75f , 0 );//anchor
                    newPath.AddLine( width * 0.75f , 0 , width * 0.75f , height * 0.25f );
                    newPath.AddArc( width * 0.75f , height * 0.25f , width * 0.25f , height * 0.5f , 270.0f , 90.0f );
                    newPath.CloseAllFigures();
                    break;

                // The right corner arcs start at 0.625 of the width, so the body ends at 0.875 of
                // the width. The last eighth holds a tail pointing to (w, 0.5h) between 0.375h and
                // 0.625h.
                case ShapeType.BallonEast:
                    newPath.AddArc( 0.0f , 0.0f , width * 0.25f , height * 0.5f , 180.0f , 90.0f );
                    newPath.AddArc( width * 0.625f , 0.0f , width * 0.25f , height * 0.5f , 270.0f , 90.0f );

                    newPath.AddLine( width * 0.875f , height * 0.375f , width , height * 0.5f );//anchor
                    newPath.AddLine( width , height * 0.5f , width * 0.875f , height * 0.625f );

                    newPath.AddArc( width * 0.625f , height * 0.5f , width * 0.25f , height * 0.5f , 0.0f , 90.0f );
                    newPath.AddArc( 0.0f , height * 0.5f , width * 0.25f , height * 0.5f , 90.0f , 90.0f );
                    newPath.CloseAllFigures();
                    break;
                // Mirror of the east case: the left corners begin at 0.125 of the width and the
                // tip is (0, 0.5h).
                case ShapeType.BallonWest:
                    newPath.AddArc( width * 0.75f , height * 0.5f , width * 0.25f , height * 0.5f , 0.0f , 90.0f );
                    newPath.AddArc( width * 0.125f , height * 0.5f , width * 0.25f , height * 0.5f , 90.0f , 90.0f );

                    newPath.AddLine( width * 0.125f , height * 0.625f , 0 , height * 0.5f );//anchor
                    newPath.AddLine( 0 , height * 0.5f , width * 0.125f , height * 0.375f );

                    newPath.AddArc( width * 0.125f , 0.0f , width * 0.25f , height * 0.5f , 180.0f , 90.0f );
                    newPath.AddArc( width * 0.75f , 0.0f , width * 0.25f , height * 0.5f , 270.0f , 90.0f );
                    newPath.CloseAllFigures();
                    break;
                default:
                    break;
            }
            return newPath;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Makes the control's form the owner and moves this form so its anchor point sits on the
        /// control's top edge, at the control's horizontal middle. For example, take a south-west
        /// shape with a 425x99 client area and a control 100 wide at screen (500, 300). The anchor
        /// is (106, 99), and X becomes 106 - 50 = 56. The Location is then (444, 201), so the tip
        /// lands at (550, 300).
        /// </summary>
        public void AnchorToControl( Control control ) {
            this.Owner = control.FindForm();
            // Uses screen coordinates because the Location of a top-level form is in screen
            // coordinates.
            Rectangle containerBounds = control.RectangleToScreen(control.ClientRectangle);
            Console.WriteLine("containerBounds : {0}", containerBounds.ToString());
            Point anchorPoint = GetAnchorPoint(this.ClientSize.Width, this.ClientSize.Height);
            Console.WriteLine("anchorPoint : {0}", anchorPoint.ToString());
            // Subtracting half the control's width aligns the anchor with the control's centre
            // rather than its left edge. Y is left as is, so the anchor meets the control's top.
            anchorPoint.X = anchorPoint.X - (containerBounds.Size.Width/2);
            Console.WriteLine("anchorPoint : {0}", anchorPoint.ToString());
            // Every listed shape uses the same formula. A value outside the enum leaves Location
            // unchanged.
            switch (Shape) {
                case ShapeType.BallonEast:
                    this.Location = new Point(containerBounds.Location.X - anchorPoint.X, containerBounds.Location.Y - anchorPoint.Y);
                    break;
                case ShapeType.BallonWest:
                    this.Location = new Point(containerBounds.Location.X - anchorPoint.X, containerBounds.Location.Y - anchorPoint.Y);
                    break;
                case ShapeType.BallonNorthEast:
                case ShapeType.BallonNorthWest:
                    this.Location = new Point(containerBounds.Location.X-anchorPoint.X, containerBounds.Location.Y-anchorPoint.Y);
                    break;
                case ShapeType.BallonSouthWest:
                case ShapeType.BallonSouthEast:
                    this.Location = new Point(containerBounds.Location.X - anchorPoint.X, containerBounds.Location.Y - anchorPoint.Y );
                    break;
                case ShapeType.Rectangle:
                case ShapeType.RoundedRectangle:
                case ShapeType.Ellipse:
                    this.Location = new Point(containerBounds.Location.X - anchorPoint.X, containerBounds.Location.Y - anchorPoint.Y);
                    break;
            }
            this.BringToFront();
        }

        #endregion

        #region event processing
        /// <summary>
        /// Rebuilding the path here keeps it matched to the current size. The Region made from it
        /// clips the visible and clickable area to the shape.
        /// </summary>
        protected override void OnPaint( PaintEventArgs e ) {
           
            path = this.GetGraphicsPath( this.shapeType , this.ClientSize.Width - 2 ,
                this.ClientSize.Height - 2 );
            // set the border path of the shape
            this.Region = new Region( path );

            // draw the background for the shape
            SolidBrush backGroundBrush = new SolidBrush( shapeBackColor );
            // Antialiasing smooths the arcs and the slanted tail edges.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.FillPath( backGroundBrush , path );

            // draw the border for the shape
            Pen borderPen = new Pen( borderColor , borderWidth );
            // The border is drawn after the fill so it sits on top of the background.
            e.Graphics.DrawPath( borderPen , path );

            // Repositioning on each paint keeps the button near the right edge after a resize.
            // With a width of 425 it lands at (385, 17).
            btnClose.Location = new Point(this.ClientSize.Width - CLOSE_BUTTON_OFFSET_WIDTH,CLOSE_BUTTON_OFFSET_HEIGHT);

        }

        private void btnClose_Click( object sender , EventArgs e ) {
            this.Close();
        }
        #endregion


        #region Private methods
        /// <summary>
        /// InitializeComponent never assigns components, so here only base.Dispose does any
        /// releasing.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBalloon));
            this.picLamp = new System.Windows.Forms.PictureBox();
            this.lblInfoText = new System.Windows.Forms.Label();
            this.btnClose = new Mitanor.Controls.CustomForms.CloseButton();
            ((System.ComponentModel.ISupportInitialize)(this.picLamp)).BeginInit();
            this.SuspendLayout();
            // 
            // picLamp
            // 
            this.picLamp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picLamp.BackgroundImage")));
            this.picLamp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picLamp.Location = new System.Drawing.Point(14, 12);
            this.picLamp.Name = "picLamp";
            this.picLamp.Size = new System.Drawing.Size(48, 48);
            this.picLamp.TabIndex = 1;
            this.picLamp.TabStop = false;
            // 
            // lblInfoText
            // 
            this.lblInfoText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblInfoText.ForeColor = System.Drawing.Color.Blue;
            this.lblInfoText.Location = new System.Drawing.Point(70, 16);
            this.lblInfoText.Name = "lblInfoText";
            this.lblInfoText.Size = new System.Drawing.Size(308, 41);
            this.lblInfoText.TabIndex = 2;
            this.lblInfoText.Text = "bla bla bla bla bla bla bla bla bla bla bla bla bla bla bla bla " +
                "bla bla bla bla marketing";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.Location = new System.Drawing.Point(384, 12);
            this.btnClose.MaximumSize = new System.Drawing.Size(19, 16);
            this.btnClose.MinimumSize = new System.Drawing.Size(19, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(19, 16);
            this.btnClose.TabIndex = 0;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmBalloon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(425, 99);
            this.ControlBox = false;
            this.Controls.Add(this.lblInfoText);
            this.Controls.Add(this.picLamp);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBalloon";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            ((System.ComponentModel.ISupportInitialize)(this.picLamp)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

     
    }
}
