/*
 * A PictureBox that draws a rectangle over a scaled-down image to mark one part of it, and lets
 * the user drag that rectangle to pick a new part. The rectangle's size is recomputed on each
 * paint from PageViewSize, the image size, the control size and ZoomFactor. Its position comes
 * either from outside through SetDisplayRect, given in image coordinates, or from left-button
 * dragging. Releasing the button clamps the rectangle inside the control and raises
 * OnSelectionChanged with the top-left corner mapped back to image coordinates. The mouse handlers
 * share currentMode, which is set on button down and cleared on button up.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Mitanor.Controls.Picture
{
    /// <summary>
    /// Event data carrying a point in image coordinates, which is the selection's top-left corner
    /// when PaseoSmallFlow raises it, and a zoom factor that is 1 when the one-argument constructor
    /// is used.
    /// </summary>
    public class PaseoSmallFlowEventArgs : EventArgs
    {
        private PointF selectionCenterPoint;
        private float zoomFactor;

        public PointF SelectionCenterPoint
        {
            get
            {
                return selectionCenterPoint;
            }
        }

        public float ZoomFactor
        {
            get { return zoomFactor; }
            set { zoomFactor = value; }
        }

        public PaseoSmallFlowEventArgs(PointF point)
        {
            selectionCenterPoint = point;
            zoomFactor = 1;
        }

        public PaseoSmallFlowEventArgs(PointF point, float Zoom)
        {
            selectionCenterPoint = point;
            zoomFactor = Zoom;
        }
    }

    [ToolboxBitmap(typeof(PictureBox))]
    [ToolboxItem(true)]
    public class PaseoSmallFlow : PictureBox
    {
        public delegate void SelectionChanged(object sender, PaseoSmallFlowEventArgs e);

        //Event
        public event SelectionChanged OnSelectionChanged;
        public event SelectionResized OnSelectionResized;
        public delegate void SelectionResized(object sender, PaseoSmallFlowEventArgs e);

        /// <summary>
        /// Position and size in control pixels; the size part is overwritten from
        /// selectionRectangleSize on every paint.
        /// </summary>
        private Rectangle selectionRectangle;
        /// <summary>
        /// Working size of the rectangle, recomputed by UpdateSelectionRect and used to centre the
        /// rectangle on the cursor while dragging.
        /// </summary>
        private Size selectionRectangleSize;
        private Size pageViewSize;
        private Color selectionRectangleColor;
        private MouseButtonsState currentMode;
        private MouseActions currentAction;
        private MouseDirection mouseDir;
        /// <summary>
        /// Last cursor position stored by the right-button zoom branch, used by GetDirection as the
        /// reference point.
        /// </summary>
        private Point mousePosition;
        private float zoomFactor;
        private float rectangleBorder;
        private bool isUpdating;

        #region Properties
        [
        Bindable(true),
        Category("PaseoSmallFlow specific"),
        Description("Specifies the color of the selection rectangle.")
        ]
        public Color SelectionRectangleColor
        {
            get
            {
                return selectionRectangleColor;
            }
            set
            {
                selectionRectangleColor = value;
                Invalidate();
            }
        }

        [
        Bindable(true),
        Category("PaseoSmallFlow specific"),
        DefaultValue(1),
        Description("Specifies the actual value of the zoom in the addflow control.")
        ]
        public float ZoomFactor
        {
            get { return zoomFactor; }
            // Setting does not repaint; GetDisplayRect reads the value at the next paint, where a
            // larger factor gives a smaller rectangle.
            set { zoomFactor = value; }
        }

        [
        Bindable(true),
        Category("PaseoSmallFlow specific"),
        DefaultValue(1.5F),
        Description("Specifies the weight of the rectangle border.")
        ]
        public float RectangleBorder
        {
            get { return rectangleBorder; }
            set { rectangleBorder = value; }
        }

        [
        Bindable(true),
        Category("PaseoSmallFlow specific"),
        Description("Specifies the view size in the linked addflow control.")
        ]
        public Size PageViewSize
        {
            get { return pageViewSize; }
            // Like ZoomFactor, takes effect at the next paint, when GetDisplayRect reads it.
            set { pageViewSize = value; }
        }

        [
        Category("PaseoSmallFlow specific"),
        Description("Specifies the update status.")
        ]
        public bool IsUpdating
        {
            get
            {
                return isUpdating;
            }
        }
        #endregion

        public PaseoSmallFlow()
        {
            // selectionRectangleSize is still zero here, so the rectangle starts at (1,1) with no
            // size until the first paint with an image sets it.
            selectionRectangle = new Rectangle(1, 1, selectionRectangleSize.Width, selectionRectangleSize.Height);
            SelectionRectangleColor = Color.Red;
            RectangleBorder = 1.5F;

            SizeMode = PictureBoxSizeMode.Zoom;
            Dock = DockStyle.None;

            pageViewSize = new System.Drawing.Size(200, 100);
            currentMode = MouseButtonsState.NoButtonPushed;
            currentAction = MouseActions.None;
            mouseDir = MouseDirection.None;
            zoomFactor = 1F;
        }

        /// <summary>
        /// BeginUpdate and EndUpdate only toggle the flag returned by IsUpdating.
        /// </summary>
        public void EndUpdate()
        {
            isUpdating = false;
        }

        public void BeginUpdate()
        {
            isUpdating = true;
        }

        private MouseDirection GetDirection(Point actualPoint, bool UpDownResultWanted)
        {
            int mouseDifX, mouseDifY;
            // Differences are previous minus current, so a positive Y difference means the cursor
            // moved up and a positive X difference means it moved left; for example, moving from Y
            // 50 to Y 45 gives 5 and so Up.
            mouseDifX = mousePosition.X - actualPoint.X;
            mouseDifY = mousePosition.Y - actualPoint.Y;

            if (UpDownResultWanted)
            {
                if (mouseDifY > 0)
                    return MouseDirection.Up;
                else if (mouseDifY == 0)
                    return MouseDirection.None;
                else if (mouseDifY < 0)
                    return MouseDirection.Down;
            }
            else
            {
                if (mouseDifX > 0)
                    return MouseDirection.Left;
                else if (mouseDifX == 0)
                    return MouseDirection.None;
                else if (mouseDifX < 0)
                    return MouseDirection.Right;
            }

            return MouseDirection.None;
        }

        private SizeF GetDisplayRect(Size imageSize, Size displayZone)
        {
            float CaptureXFactor, CaptureYFactor;
            float newSelectionRectangleX, newSelectionRectangleY;
            Size tmp = PageViewSize;
            
            // The rectangle covers the same share of the control as the page view covers of the
            // image, divided by the zoom. Example: image 1000 wide, page view 400, control 200
            // wide, zoom 1 gives 200 × 0.4 = 80 pixels, and zoom 2 gives 40. Image must be set. A
            // zero image width or zoom with a non-zero numerator yields infinity rather than an
            // exception, and the clamp below then caps the size at the control size minus 3.
            CaptureXFactor = (float)tmp.Width / (float)Image.Width;
            CaptureYFactor = (float)PageViewSize.Height / (float)Image.Height;
            newSelectionRectangleX = ((float)Width * CaptureXFactor) / zoomFactor;
            if (newSelectionRectangleX > this.Width)
                newSelectionRectangleX = this.Width - 3;
            newSelectionRectangleY = ((float)Height * CaptureYFactor) / zoomFactor;
            if (newSelectionRectangleY > this.Height)
                newSelectionRectangleY = this.Height - 3;
            return new SizeF(newSelectionRectangleX, newSelectionRectangleY);
        }

        public void SetDisplayRect(PointF ObjectPosition)
        {
            float XFactor, YFactor;
            PointF point;
                        
            // Maps image coordinates to control pixels with the same per-axis ratio as the
            // displayed image. Example: an image 1000 wide in a control 200 wide gives 0.2, so an
            // object at X 500 puts the rectangle's left edge at 100. Image must be set, because
            // its width is read without a null check.
            XFactor = (float)Width / (float)Image.Width;
            YFactor = (float)Height / (float)Image.Height;
            point = new PointF();
            point.X = ObjectPosition.X;
            point.Y = ObjectPosition.Y;
            float X = 0, Y = 0;

            X = point.X * XFactor;            
            if (X < 0) X = 0;
            // Negative values snap to 0, and a value past the control's right edge is pulled back
            // so the rectangle ends at that edge.
            if (X > Width) X = Width - selectionRectangle.Width;

            Y = point.Y * YFactor;
            if (Y < 0) Y = 0;
            if (Y > Height) Y = Height - selectionRectangle.Height;

            // Convert.ToInt32 rounds to the nearest integer, sending halves to the even neighbour,
            // rather than truncating.
            selectionRectangle.X = Convert.ToInt32(X);
            selectionRectangle.Y = Convert.ToInt32(Y);
            // Refresh repaints at once, and that paint also recomputes the rectangle's size.
            Refresh();
        }

        private PointF ConvertControlPointToImagePoint(Point controlPoint)
        {
            float XFactor, YFactor;
            float X, Y;

            // Inverse of the scaling in SetDisplayRect: a control 200 wide over an image 1000 wide
            // gives 5, so control X 100 maps to image X 500.
            XFactor = (float)Image.Width / (float)Width;
            YFactor = (float)Image.Height / (float)Height;

            X = (float)controlPoint.X * XFactor;
            Y = (float)controlPoint.Y * YFactor;

            return new PointF(X, Y);
        }

        /// <summary>
        /// Lets subscribers receive the selection in image coordinates rather than control pixels.
        /// </summary>
        private PointF GetRectangleTopLeftPoint(Rectangle rect)
        {
            Point point = new Point();
            point.X = rect.X;
            point.Y = rect.Y;
            return ConvertControlPointToImagePoint(point);
        }

        private void UpdateSelectionRect()
        {
            try
            {
                if (Image != null)
                {
                    SizeF rectangleSize = GetDisplayRect(Image.Size, PageViewSize);
                    // The cast truncates toward zero, so 80.7 becomes 80.
                    selectionRectangleSize = new Size((int)rectangleSize.Width, (int)rectangleSize.Height);
                    selectionRectangle.Size = selectionRectangleSize;
                }
            }
            catch (Exception error)
            {
                // Errors are written to the console and swallowed, so a failed update leaves the
                // previous size in place.
                System.Console.WriteLine(error.Message);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            try
            {
                // Because sizing happens inside paint, a change to the image, the control size,
                // PageViewSize or ZoomFactor shows up at the next repaint.
                UpdateSelectionRect();
                e.Graphics.DrawRectangle(new Pen(SelectionRectangleColor, RectangleBorder), selectionRectangle);
            }
            catch (Exception error)
            {
                // A failure here skips drawing the rectangle for this paint only.
                System.Console.WriteLine(error.Message);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
            {
                // Only the left button starts an interaction here; the mode set on this line
                // decides which branch of OnMouseMove and OnMouseUp runs.
                currentMode = MouseButtonsState.LeftButtonPushed;
                currentAction = MouseActions.Move;
                this.Cursor = Cursors.SizeAll;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int MaxX, MaxY, X, Y;
            switch (currentMode)
            {
                case MouseButtonsState.LeftButtonPushed:
                    MaxX = Width - selectionRectangleSize.Width;
                    MaxY = Height - selectionRectangleSize.Height;
                    // Centres the rectangle on the release point, then clamps it. Example: for a
                    // control 200 wide and a rectangle 80 wide, a release at X 100 gives 60; at X
                    // 190, which is past 160, X becomes 119; at X 30, which is under 40, X becomes
                    // 1.
                    X = e.X - selectionRectangleSize.Width / 2;
                    Y = e.Y - selectionRectangleSize.Height / 2;

                    if (e.X > Width - selectionRectangleSize.Width / 2)
                        X = MaxX - 1;
                    if (e.X < selectionRectangleSize.Width / 2)
                        X = 1;
                    if (e.Y > Height - selectionRectangleSize.Height / 2)
                        Y = MaxY - 1;
                    if (e.Y < selectionRectangleSize.Height / 2)
                        Y = 1;

                    selectionRectangle = new Rectangle(X, Y, selectionRectangleSize.Width, selectionRectangleSize.Height);
                    this.Refresh();

                    // Raised only when there is a subscriber and an image is loaded, since the
                    // point conversion reads the image's size; the event's zoom is the default 1,
                    // not ZoomFactor.
                    if (OnSelectionChanged != null && Image != null)
                        OnSelectionChanged(this, new PaseoSmallFlowEventArgs(GetRectangleTopLeftPoint(selectionRectangle)));

                    // Clearing the mode stops OnMouseMove from moving the rectangle after release.
                    currentMode = MouseButtonsState.NoButtonPushed;
                    this.Cursor = Cursors.Default;
                    break;
                case MouseButtonsState.RightButtonPushed:
                    currentMode = MouseButtonsState.NoButtonPushed;
                    currentAction = MouseActions.None;
                    this.Cursor = Cursors.Default;

                    // Reports the rectangle's current top-left corner in image coordinates once
                    // resizing ends.
                    if (OnSelectionResized != null)
                        OnSelectionResized(this, new PaseoSmallFlowEventArgs(GetRectangleTopLeftPoint(selectionRectangle)));

                    break;
                default:
                    break;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            switch (currentMode)
            {
                case MouseButtonsState.LeftButtonPushed:
                    // While dragging, the rectangle follows the cursor with its centre and no
                    // clamping, so it can sit partly outside the control until the release clamps
                    // it.
                    selectionRectangle = new Rectangle(e.X - selectionRectangleSize.Width / 2, e.Y - selectionRectangleSize.Height / 2, selectionRectangleSize.Width, selectionRectangleSize.Height);
                    this.Refresh();
                    break;
                case MouseButtonsState.RightButtonPushed:
                    if (currentAction == MouseActions.Zoom)
                    {
                        // Direction is measured against the position stored at the end of the
                        // previous zoom move, so each move event changes each dimension by at most
                        // one pixel.
                        mouseDir = GetDirection(new Point(e.X, e.Y), true);
                        switch (mouseDir)
                        {
                            case MouseDirection.Up:
                                // The rectangle grows while its height is at least 10 pixels below
                                // the control height and shrinks while its height is at least 20,
                                // so its height stays between 19 and the control height minus 9.
                                if (selectionRectangleSize.Height <= this.Height - 10)
                                {
                                    selectionRectangleSize.Width += 1;
                                    selectionRectangleSize.Height += 1;
                                }
                                break;
                            case MouseDirection.Down:
                                if (selectionRectangleSize.Height >= 20)
                                {
                                    selectionRectangleSize.Width -= 1;
                                    selectionRectangleSize.Height -= 1;
                                }
                                break;
                            default:
                                break;

                        }

                        // Keeps the top-left corner fixed, so resizing grows or shrinks the
                        // rectangle toward the right and bottom.
                        selectionRectangle = new Rectangle(
                                                 selectionRectangle.X,
                                                    selectionRectangle.Y,
                                                        selectionRectangleSize.Width,
                                                            selectionRectangleSize.Height);

                        this.Refresh();

                        mousePosition = new Point(e.X, e.Y);
                    }

                    break;
            }
        }
    }
}
