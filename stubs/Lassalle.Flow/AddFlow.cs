// Stand-in for Lassalle.Flow (the commercial AddFlow diagram control): the scrollable flow control.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Lassalle.Flow
{
    /// <summary>Data of AddFlow.AfterAddLink.</summary>
    public class LinkEventArgs : EventArgs
    {
        public LinkEventArgs(Link link)
        {
            Link = link;
        }

        public Link Link { get; private set; }
    }

    /// <summary>
    /// A scrollable diagram of nodes joined by links. With the mouse: a click selects an item (Ctrl adds
    /// or removes it), a click on the background clears the selection; dragging a selected node moves
    /// the selected nodes; dragging from a node that was not selected to another node draws a link,
    /// if CreateLink allows it. Every change of the items can be undone.
    /// </summary>
    public class AddFlow : UserControl
    {
        private enum DragMode { None, Move, Link }

        private sealed class State
        {
            public Node[] Nodes;
            public Link[] Links;
            public RectangleF[] Rects;
        }

        private readonly ItemCollection<Node> nodes;
        private readonly ItemCollection<Link> links;
        private readonly List<Item> selection = new List<Item>();
        private readonly Grid grid;
        private ImagesCollection images = new ImagesCollection();
        private readonly List<State> undoStack = new List<State>();
        private readonly List<State> redoStack = new List<State>();
        private int changeDepth;
        private Item pointedItem;
        private DragMode dragMode;
        private PointF dragPoint;
        private bool moved;
        private Node linkOrg;

        public AddFlow()
        {
            nodes = new ItemCollection<Node>(this);
            links = new ItemCollection<Link>(this);
            grid = new Grid(this);
            AutoScroll = true;
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
        }

        public event EventHandler SelectionChange;

        /// <summary>Raised after the user has moved nodes with the mouse.</summary>
        public event EventHandler AfterMove;

        /// <summary>Raised after the user has drawn a link with the mouse.</summary>
        public event EventHandler<LinkEventArgs> AfterAddLink;

        public ItemCollection<Node> Nodes
        {
            get { return nodes; }
        }

        public ItemCollection<Link> Links
        {
            get { return links; }
        }

        /// <summary>Selected items, in the order they were selected.</summary>
        public ReadOnlyCollection<Item> SelectedItems
        {
            get { return selection.AsReadOnly(); }
        }

        /// <summary>The item selected last, null when none is selected.</summary>
        public Item SelectedItem
        {
            get { return selection.Count > 0 ? selection[selection.Count - 1] : null; }
        }

        /// <summary>The item under the mouse when a button was last pressed (null on the background).</summary>
        public Item PointedItem
        {
            get { return pointedItem; }
        }

        public Grid Grid
        {
            get { return grid; }
        }

        public ImagesCollection Images
        {
            get { return images; }
            set { images = value ?? new ImagesCollection(); Invalidate(); }
        }

        /// <summary>The point of the diagram shown at the top left corner.</summary>
        public Point ScrollPosition
        {
            get { return new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y); }
            set { AutoScrollPosition = value; Invalidate(); }
        }

        public bool CanUndo
        {
            get { return undoStack.Count > 0; }
        }

        public bool CanRedo
        {
            get { return redoStack.Count > 0; }
        }

        public void Undo()
        {
            if (CanUndo)
                Swap(undoStack, redoStack);
        }

        public void Redo()
        {
            if (CanRedo)
                Swap(redoStack, undoStack);
        }

        /// <summary>Forgets every undo and redo step (e.g. once a diagram is loaded).</summary>
        public void ResetUndo()
        {
            undoStack.Clear();
            redoStack.Clear();
        }

        public void SelectAll()
        {
            selection.Clear();
            selection.AddRange(nodes);
            selection.AddRange(links);
            OnSelectionChange();
        }

        /// <summary>Removes the selected items (as one undo step).</summary>
        public void DeleteSel()
        {
            BeginChange();
            foreach (Item item in selection.ToArray())
                item.Remove();
            EndChange();
        }

        /// <summary>Gives the link the user draws from <paramref name="org"/> to <paramref name="dst"/>
        /// (its Org and Dst are set afterwards), or null to refuse it.</summary>
        protected virtual Link CreateLink(Node org, Node dst)
        {
            return new Link();
        }

        protected virtual void OnSelectionChange()
        {
            Invalidate();
            if (SelectionChange != null)
                SelectionChange(this, EventArgs.Empty);
        }

        internal bool IsSelected(Item item)
        {
            return selection.Contains(item);
        }

        internal void SetSelected(Item item, bool value)
        {
            if (value == selection.Contains(item))
                return;
            if (value)
                selection.Add(item);
            else
                selection.Remove(item);
            OnSelectionChange();
        }

        /// <summary>Opens one undo step; nested calls belong to the outer step.</summary>
        internal void BeginChange()
        {
            if (changeDepth++ == 0)
                RecordUndo();
        }

        internal void EndChange()
        {
            if (--changeDepth == 0)
                ItemChanged();
        }

        internal void ItemChanged()
        {
            float right = 0, bottom = 0;
            foreach (Node node in nodes)
            {
                right = Math.Max(right, node.Rect.Right);
                bottom = Math.Max(bottom, node.Rect.Bottom);
            }
            AutoScrollMinSize = new Size((int)right + 20, (int)bottom + 20);
            Invalidate();
        }

        internal void ScrollToView(RectangleF rect)
        {
            Point pos = ScrollPosition;
            Size view = ClientSize;
            if (rect.Left < pos.X || rect.Width > view.Width)
                pos.X = (int)rect.Left - 10;
            else if (rect.Right > pos.X + view.Width)
                pos.X = (int)rect.Right - view.Width + 10;
            if (rect.Top < pos.Y || rect.Height > view.Height)
                pos.Y = (int)rect.Top - 10;
            else if (rect.Bottom > pos.Y + view.Height)
                pos.Y = (int)rect.Bottom - view.Height + 10;
            ScrollPosition = new Point(Math.Max(0, pos.X), Math.Max(0, pos.Y));
        }

        private State Snapshot()
        {
            State state = new State();
            state.Nodes = new Node[nodes.Count];
            nodes.CopyTo(state.Nodes, 0);
            state.Links = new Link[links.Count];
            links.CopyTo(state.Links, 0);
            state.Rects = new RectangleF[state.Nodes.Length];
            for (int i = 0; i < state.Nodes.Length; i++)
                state.Rects[i] = state.Nodes[i].Rect;
            return state;
        }

        private void RecordUndo()
        {
            undoStack.Add(Snapshot());
            redoStack.Clear();
        }

        private void Swap(List<State> from, List<State> to)
        {
            to.Add(Snapshot());
            State state = from[from.Count - 1];
            from.RemoveAt(from.Count - 1);
            bool hadSelection = selection.Count > 0;
            selection.Clear();
            nodes.Restore(state.Nodes);
            links.Restore(state.Links);
            for (int i = 0; i < state.Nodes.Length; i++)
                state.Nodes[i].Rect = state.Rects[i];
            ItemChanged();
            if (hadSelection)
                OnSelectionChange();
        }

        private PointF ToFlow(Point pt)
        {
            return new PointF(pt.X - AutoScrollPosition.X, pt.Y - AutoScrollPosition.Y);
        }

        private Node NodeAt(PointF pt)
        {
            for (int i = nodes.Count - 1; i >= 0; i--)
                if (nodes[i].HitTest(pt))
                    return nodes[i];
            return null;
        }

        private Item ItemAt(PointF pt)
        {
            Node node = NodeAt(pt);
            if (node != null)
                return node;
            for (int i = links.Count - 1; i >= 0; i--)
                if (links[i].HitTest(pt))
                    return links[i];
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            PointF pt = ToFlow(e.Location);
            pointedItem = ItemAt(pt);
            if (e.Button != MouseButtons.Left)
                return;
            bool ctrl = (ModifierKeys & Keys.Control) != 0;
            if (pointedItem == null)
            {
                if (!ctrl && selection.Count > 0)
                {
                    selection.Clear();
                    OnSelectionChange();
                }
            }
            else if (ctrl)
                pointedItem.Selected = !pointedItem.Selected;
            else if (pointedItem.Selected && pointedItem is Node)
            {
                dragMode = DragMode.Move;
                moved = false;
            }
            else
            {
                selection.Clear();
                selection.Add(pointedItem);
                OnSelectionChange();
                linkOrg = pointedItem as Node;
                if (linkOrg != null)
                    dragMode = DragMode.Link;
            }
            dragPoint = pt;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            PointF pt = ToFlow(e.Location);
            if (dragMode == DragMode.Move)
            {
                float dx = pt.X - dragPoint.X, dy = pt.Y - dragPoint.Y;
                // No node goes above or left of the origin.
                foreach (Item item in selection)
                {
                    Node node = item as Node;
                    if (node != null)
                    {
                        dx = Math.Max(dx, -node.Rect.X);
                        dy = Math.Max(dy, -node.Rect.Y);
                    }
                }
                if (dx == 0 && dy == 0)
                    return;
                if (!moved)
                    RecordUndo();
                moved = true;
                foreach (Item item in selection)
                {
                    Node node = item as Node;
                    if (node != null)
                        node.Location = new PointF(node.Rect.X + dx, node.Rect.Y + dy);
                }
                dragPoint = new PointF(dragPoint.X + dx, dragPoint.Y + dy);
            }
            else if (dragMode == DragMode.Link)
            {
                dragPoint = pt;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            DragMode mode = dragMode;
            dragMode = DragMode.None;
            if (mode == DragMode.Move && moved && AfterMove != null)
                AfterMove(this, EventArgs.Empty);
            if (mode == DragMode.Link)
            {
                Invalidate();
                Node dst = NodeAt(ToFlow(e.Location));
                if (dst != null && dst != linkOrg)
                {
                    Link link = CreateLink(linkOrg, dst);
                    if (link != null)
                    {
                        link.Org = linkOrg;
                        link.Dst = dst;
                        links.Add(link);
                        if (AfterAddLink != null)
                            AfterAddLink(this, new LinkEventArgs(link));
                    }
                }
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            if (grid.Draw)
                DrawGrid(g);
            foreach (Link link in links)
                link.Draw(g, Font, ForeColor);
            foreach (Node node in nodes)
                node.Draw(g, Font, ForeColor);
            if (dragMode == DragMode.Link)
            {
                using (Pen pen = new Pen(Color.Gray))
                {
                    pen.DashStyle = DashStyle.Dash;
                    DrawArrow(g, pen, Brushes.Gray, linkOrg.BorderPoint(dragPoint), dragPoint);
                }
            }
        }

        private void DrawGrid(Graphics g)
        {
            int sx = Math.Max(2, grid.Size.Width), sy = Math.Max(2, grid.Size.Height);
            Point pos = ScrollPosition;
            int x0 = pos.X - pos.X % sx, y0 = pos.Y - pos.Y % sy;
            int x1 = pos.X + ClientSize.Width, y1 = pos.Y + ClientSize.Height;
            using (Pen pen = new Pen(Color.LightGray))
            {
                if (grid.Style == GridStyle.Pixels)
                {
                    for (int x = x0; x <= x1; x += sx)
                        for (int y = y0; y <= y1; y += sy)
                            g.FillRectangle(Brushes.Gray, x, y, 1, 1);
                    return;
                }
                if (grid.Style == GridStyle.DottedLines)
                    pen.DashStyle = DashStyle.Dot;
                for (int x = x0; x <= x1; x += sx)
                    g.DrawLine(pen, x, y0, x, y1);
                for (int y = y0; y <= y1; y += sy)
                    g.DrawLine(pen, x0, y, x1, y);
            }
        }

        /// <summary>A line from <paramref name="a"/> ending in an arrow head at <paramref name="b"/>.</summary>
        internal static void DrawArrow(Graphics g, Pen pen, Brush brush, PointF a, PointF b)
        {
            float dx = b.X - a.X, dy = b.Y - a.Y;
            float len = (float)Math.Sqrt(dx * dx + dy * dy);
            if (len < 1)
                return;
            float ux = dx / len, uy = dy / len;
            PointF back = new PointF(b.X - ux * 10, b.Y - uy * 10);
            g.DrawLine(pen, a, back);
            g.FillPolygon(brush, new PointF[] {
                b,
                new PointF(back.X - uy * 4, back.Y + ux * 4),
                new PointF(back.X + uy * 4, back.Y - ux * 4) });
        }
    }
}
