// Stand-in for Lassalle.Flow (the commercial AddFlow diagram control): nodes and links.
using System.Collections.Generic;
using System.Drawing;

namespace Lassalle.Flow
{
    /// <summary>What an AddFlow holds: a node or a link.</summary>
    public abstract class Item
    {
        private AddFlow flow;
        private string text = string.Empty;
        private Color drawColor = Color.Black;

        /// <summary>The flow that holds the item, null while it is on none.</summary>
        public AddFlow Flow
        {
            get { return flow; }
            internal set { flow = value; }
        }

        public object Tag { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; Repaint(); }
        }

        /// <summary>Outline colour of a node, line colour of a link.</summary>
        public Color DrawColor
        {
            get { return drawColor; }
            set { drawColor = value; Repaint(); }
        }

        public bool Selected
        {
            get { return flow != null && flow.IsSelected(this); }
            set
            {
                if (flow != null)
                    flow.SetSelected(this, value);
            }
        }

        /// <summary>Takes the item off its flow.</summary>
        public abstract void Remove();

        internal abstract bool HitTest(PointF pt);

        internal abstract void Draw(Graphics g, Font font, Color textColor);

        protected void Repaint()
        {
            if (flow != null)
                flow.ItemChanged();
        }
    }

    /// <summary>A box (rectangle or ellipse) with a text and an image.</summary>
    public class Node : Item
    {
        private RectangleF rect = new RectangleF(0, 0, 100, 50);
        private ShapeStyle shape = ShapeStyle.Rectangle;
        private Color fillColor = Color.White;
        private int imageIndex = -1;

        public Node()
        {
        }

        public Node(float x, float y, float width, float height, string text)
        {
            rect = new RectangleF(x, y, width, height);
            Text = text;
        }

        public RectangleF Rect
        {
            get { return rect; }
            set { rect = value; Repaint(); }
        }

        public PointF Location
        {
            get { return rect.Location; }
            set { Rect = new RectangleF(value, rect.Size); }
        }

        public SizeF Size
        {
            get { return rect.Size; }
            set { Rect = new RectangleF(rect.Location, value); }
        }

        public ShapeStyle Shape
        {
            get { return shape; }
            set { shape = value; Repaint(); }
        }

        public Color FillColor
        {
            get { return fillColor; }
            set { fillColor = value; Repaint(); }
        }

        /// <summary>Index in the flow's Images, -1 for none.</summary>
        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; Repaint(); }
        }

        /// <summary>The links that start or end at this node.</summary>
        public Link[] Links
        {
            get
            {
                List<Link> result = new List<Link>();
                if (Flow != null)
                {
                    foreach (Link link in Flow.Links)
                        if (link.Org == this || link.Dst == this)
                            result.Add(link);
                }
                return result.ToArray();
            }
        }

        /// <summary>Scrolls the flow until the node is visible.</summary>
        public void BringIntoView()
        {
            if (Flow != null)
                Flow.ScrollToView(rect);
        }

        public override void Remove()
        {
            if (Flow != null)
                Flow.Nodes.Remove(this);
        }

        internal PointF Center
        {
            get { return new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2); }
        }

        internal override bool HitTest(PointF pt)
        {
            if (shape == ShapeStyle.Ellipse)
            {
                float dx = (pt.X - Center.X) / (rect.Width / 2);
                float dy = (pt.Y - Center.Y) / (rect.Height / 2);
                return dx * dx + dy * dy <= 1;
            }
            return rect.Contains(pt);
        }

        /// <summary>Where the line from the centre towards <paramref name="toward"/> leaves the outline.</summary>
        internal PointF BorderPoint(PointF toward)
        {
            PointF c = Center;
            float dx = toward.X - c.X, dy = toward.Y - c.Y;
            if (dx == 0 && dy == 0)
                return c;
            float a = rect.Width / 2, b = rect.Height / 2, t;
            if (shape == ShapeStyle.Ellipse)
                t = (float)(1 / System.Math.Sqrt(dx * dx / (a * a) + dy * dy / (b * b)));
            else
                t = System.Math.Min(dx == 0 ? float.MaxValue : a / System.Math.Abs(dx), dy == 0 ? float.MaxValue : b / System.Math.Abs(dy));
            return new PointF(c.X + dx * t, c.Y + dy * t);
        }

        internal override void Draw(Graphics g, Font font, Color textColor)
        {
            using (Brush fill = new SolidBrush(fillColor))
            using (Pen pen = new Pen(DrawColor))
            {
                if (shape == ShapeStyle.Ellipse)
                {
                    g.FillEllipse(fill, rect);
                    g.DrawEllipse(pen, rect.X, rect.Y, rect.Width, rect.Height);
                }
                else
                {
                    g.FillRectangle(fill, rect);
                    g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                }
            }
            RectangleF textRect = rect;
            Image image = Flow != null && imageIndex >= 0 && imageIndex < Flow.Images.Count ? Flow.Images[imageIndex] : null;
            if (image != null)
            {
                // The image sits at the left, no taller than the node; the text takes the rest.
                float h = System.Math.Min(image.Height, rect.Height - 4);
                float w = image.Width * h / image.Height;
                g.DrawImage(image, rect.X + 4, rect.Y + (rect.Height - h) / 2, w, h);
                textRect = new RectangleF(rect.X + w + 6, rect.Y, rect.Width - w - 6, rect.Height);
            }
            using (Brush brush = new SolidBrush(textColor))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                g.DrawString(Text, font, brush, textRect, format);
            }
            if (Selected)
            {
                // Selection handles at the corners and the middle of each side.
                foreach (float hx in new float[] { rect.Left, rect.Left + rect.Width / 2, rect.Right })
                    foreach (float hy in new float[] { rect.Top, rect.Top + rect.Height / 2, rect.Bottom })
                        if (hx != rect.Left + rect.Width / 2 || hy != rect.Top + rect.Height / 2)
                        {
                            g.FillRectangle(Brushes.Black, hx - 3, hy - 3, 6, 6);
                        }
            }
        }
    }

    /// <summary>An arrow from an origin node to a destination node.</summary>
    public class Link : Item
    {
        public Node Org { get; set; }

        public Node Dst { get; set; }

        public override void Remove()
        {
            if (Flow != null)
                Flow.Links.Remove(this);
        }

        private void Ends(out PointF from, out PointF to)
        {
            from = Org.BorderPoint(Dst.Center);
            to = Dst.BorderPoint(Org.Center);
        }

        internal override bool HitTest(PointF pt)
        {
            PointF a, b;
            Ends(out a, out b);
            float dx = b.X - a.X, dy = b.Y - a.Y;
            float len2 = dx * dx + dy * dy;
            float t = len2 == 0 ? 0 : System.Math.Max(0, System.Math.Min(1, ((pt.X - a.X) * dx + (pt.Y - a.Y) * dy) / len2));
            float ex = a.X + t * dx - pt.X, ey = a.Y + t * dy - pt.Y;
            return ex * ex + ey * ey <= 16;
        }

        internal override void Draw(Graphics g, Font font, Color textColor)
        {
            PointF a, b;
            Ends(out a, out b);
            using (Pen pen = new Pen(DrawColor, Selected ? 2 : 1))
            using (Brush brush = new SolidBrush(DrawColor))
            {
                AddFlow.DrawArrow(g, pen, brush, a, b);
            }
            if (Text.Length > 0)
            {
                using (Brush brush = new SolidBrush(textColor))
                    g.DrawString(Text, font, brush, (a.X + b.X) / 2 + 2, (a.Y + b.Y) / 2 + 2);
            }
            if (Selected)
            {
                g.FillRectangle(Brushes.Black, a.X - 3, a.Y - 3, 6, 6);
                g.FillRectangle(Brushes.Black, b.X - 3, b.Y - 3, 6, 6);
            }
        }
    }
}
