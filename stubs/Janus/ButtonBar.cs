// Stand-in for the Janus WinForms library (namespace Janus.Windows.ButtonBar): a bar of groups of
// buttons (image and text), drawn on a scrollable control. Written from the suite's calls, not from
// the vendor's code.
//
// A click on an item selects it (and its group) and raises ItemSelected; MouseClick and DoubleClick
// follow with the item selected. Dragging an item off a bar whose DragMode is not None raises the
// bar's DragEnter with the item as data, which is where the suite starts its own drag; once that
// returns (the drag has left the bar), the bar's DragLeave follows, where the suite forgets the item.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.ButtonBar
{
    public enum VisualStyle { VS2005 }

    public enum SelectionArea { FullItem, ItemText }

    public enum DragMode { None, ButtonBarReorder, DragOutside }

    public enum ButtonBarOrientation { Vertical, Horizontal }

    public enum ItemAppearance { FlatButton }

    public enum ButtonBarStyle { Explorer }

    public enum ButtonBarView { SmallIcon }

    public enum Alignment { Left }

    public class ButtonBarItem
    {
        private string text;
        private Image image;
        private bool enabled = true;

        public ButtonBarItem() : this(string.Empty) { }

        public ButtonBarItem(string text)
        {
            this.text = text ?? string.Empty;
        }

        public string Text { get { return text; } set { text = value ?? string.Empty; Changed(); } }
        public Image Image { get { return image; } set { image = value; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public string Key { get; set; }
        public object Tag { get; set; }
        public string TagString { get; set; }
        public string ToolTipText { get; set; }
        public Alignment ImageAlignment { get; set; }
        public Cursor Cursor { get; set; }

        /// <summary>The group holding the item, or null.</summary>
        public ButtonBarGroup Group { get; internal set; }

        /// <summary>The item's position in its group, or -1.</summary>
        public int Index { get { return Group == null ? -1 : Group.Items.IndexOf(this); } }

        private void Changed()
        {
            if (Group != null) Group.Changed();
        }
    }

    public class ButtonBarItemCollection : NotifyingCollection<ButtonBarItem>
    {
        private readonly ButtonBarGroup group;

        internal ButtonBarItemCollection(ButtonBarGroup group)
        {
            this.group = group;
        }

        /// <summary>The first item with this key, or null.</summary>
        public ButtonBarItem this[string key]
        {
            get
            {
                foreach (ButtonBarItem item in this)
                {
                    if (item.Key == key) return item;
                }
                return null;
            }
        }

        protected override void InsertItem(int index, ButtonBarItem item)
        {
            item.Group = group;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            if (this[index].Group == group) this[index].Group = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (ButtonBarItem item in this)
            {
                if (item.Group == group) item.Group = null;
            }
            base.ClearItems();
        }
    }

    public class ButtonBarGroup
    {
        private readonly ButtonBarItemCollection items;
        private Enum view;

        public ButtonBarGroup() : this(string.Empty) { }

        public ButtonBarGroup(string text)
        {
            Text = text;
            items = new ButtonBarItemCollection(this);
            items.Changed += delegate { Changed(); };
        }

        public string Text { get; set; }
        public string Key { get; set; }
        public object Tag { get; set; }
        public ButtonBarItemCollection Items { get { return items; } }

        /// <summary>Large icons, unless set to a value (of any view enum) whose name starts with "Small".</summary>
        public Enum View
        {
            get { return view; }
            set { view = value; Changed(); }
        }

        internal bool SmallIcons { get { return view != null && view.ToString().StartsWith("Small", StringComparison.Ordinal); } }

        internal ButtonBar Bar { get; set; }

        internal void Changed()
        {
            if (Bar != null) Bar.RefreshLayout();
        }
    }

    public class ButtonBarGroupCollection : NotifyingCollection<ButtonBarGroup> { }

    public class ButtonBar : ScrollableControl, System.ComponentModel.ISupportInitialize
    {
        private class Cell
        {
            public Rectangle Bounds;
            public ButtonBarGroup Group;
            public ButtonBarItem Item;
        }

        private const int HeaderHeight = 22;
        private readonly ButtonBarGroupCollection groups = new ButtonBarGroupCollection();
        private readonly UIFormatStyle groupsBackgroundFormatStyle = new UIFormatStyle();
        private readonly List<Cell> cells = new List<Cell>();
        private readonly ToolTip toolTip = new ToolTip();
        private ButtonBarItem selectedItem;
        private ButtonBarGroup selectedGroup;
        private ButtonBarItem hotItem;
        private ButtonBarItem pressedItem;
        private Point pressPoint;
        private bool headerGroupVisible = true;
        private ButtonBarOrientation orientation;

        public event EventHandler ItemSelected;

        public ButtonBar()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            AutoScroll = true;
            BackColor = SystemColors.Window;
            groups.Changed += delegate
            {
                foreach (ButtonBarGroup group in groups) group.Bar = this;
                if (selectedGroup != null && !groups.Contains(selectedGroup)) selectedGroup = null;
                RefreshLayout();
            };
        }

        public ButtonBarGroupCollection Groups { get { return groups; } }

        public ButtonBarItem SelectedItem
        {
            get { return selectedItem != null && selectedItem.Group != null ? selectedItem : null; }
            set
            {
                selectedItem = value;
                if (value != null && value.Group != null) selectedGroup = value.Group;
                Invalidate();
            }
        }

        /// <summary>The group of the selected item, or the group last clicked, or the first group.</summary>
        public ButtonBarGroup SelectedGroup
        {
            get
            {
                if (selectedGroup != null) return selectedGroup;
                return groups.Count > 0 ? groups[0] : null;
            }
        }

        public bool HeaderGroupVisible
        {
            get { return headerGroupVisible; }
            set { headerGroupVisible = value; RefreshLayout(); }
        }

        public ButtonBarOrientation Orientation
        {
            get { return orientation; }
            set { orientation = value; RefreshLayout(); }
        }

        public SelectionArea SelectionArea { get; set; }
        public bool ShadowOnHover { get; set; }
        public DragMode DragMode { get; set; }
        public bool KeepSelection { get; set; }
        public ItemAppearance ItemAppearance { get; set; }
        public bool AllowDragGroups { get; set; }
        /// <summary>
        /// Stored only: this stub paints the same flat look whatever value is set, while the Janus
        /// bar draws itself in the chosen visual style.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public UIFormatStyle GroupsBackgroundFormatStyle { get { return groupsBackgroundFormatStyle; } }

        public void SetButtonBarStyle(ButtonBarStyle style) { }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>The item at this point of the control, or null.</summary>
        public ButtonBarItem GetItemFromPoint(int x, int y)
        {
            Cell cell = CellAt(new Point(x, y));
            return cell == null ? null : cell.Item;
        }

        /// <summary>Scrolls the item into view.</summary>
        public void EnsureVisible(ButtonBarItem item)
        {
            foreach (Cell cell in cells)
            {
                if (cell.Item == item)
                {
                    Rectangle shown = new Rectangle(-AutoScrollPosition.X, -AutoScrollPosition.Y, ClientSize.Width, ClientSize.Height);
                    if (!shown.Contains(cell.Bounds)) AutoScrollPosition = new Point(0, cell.Bounds.Top);
                    return;
                }
            }
        }

        /// <summary>Lays the headers and items out again (after any change).</summary>
        internal void RefreshLayout()
        {
            cells.Clear();
            int width = Math.Max(ClientSize.Width, 1);
            int y = 0;
            foreach (ButtonBarGroup group in groups)
            {
                if (headerGroupVisible)
                {
                    cells.Add(new Cell { Bounds = new Rectangle(0, y, width, HeaderHeight), Group = group });
                    y += HeaderHeight;
                }
                int x = 0;
                int rowHeight = 0;
                foreach (ButtonBarItem item in group.Items)
                {
                    Size size = ItemSize(group, item, width);
                    if (orientation == ButtonBarOrientation.Horizontal && x > 0 && x + size.Width > width)
                    {
                        x = 0;
                        y += rowHeight;
                        rowHeight = 0;
                    }
                    cells.Add(new Cell { Bounds = new Rectangle(new Point(x, y), size), Group = group, Item = item });
                    if (orientation == ButtonBarOrientation.Horizontal)
                    {
                        x += size.Width;
                        rowHeight = Math.Max(rowHeight, size.Height);
                    }
                    else
                    {
                        y += size.Height;
                    }
                }
                y += rowHeight;
            }
            AutoScrollMinSize = new Size(0, y);
            Invalidate();
        }

        private Size ItemSize(ButtonBarGroup group, ButtonBarItem item, int width)
        {
            int textHeight = Font.Height;
            if (group.SmallIcons)
            {
                int height = Math.Max(20, textHeight + 6);
                if (orientation == ButtonBarOrientation.Horizontal)
                {
                    return new Size(TextRenderer.MeasureText(item.Text, Font).Width + (item.Image != null ? 24 : 8), height);
                }
                return new Size(width, height);
            }
            int large = 32 + textHeight + 12;
            if (orientation == ButtonBarOrientation.Horizontal)
            {
                return new Size(Math.Max(64, TextRenderer.MeasureText(item.Text, Font).Width + 8), large);
            }
            return new Size(width, large);
        }

        private Cell CellAt(Point point)
        {
            Point content = new Point(point.X - AutoScrollPosition.X, point.Y - AutoScrollPosition.Y);
            foreach (Cell cell in cells)
            {
                if (cell.Bounds.Contains(content)) return cell;
            }
            return null;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RefreshLayout();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            RefreshLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            foreach (Cell cell in cells)
            {
                if (cell.Item == null)
                {
                    Color back = groupsBackgroundFormatStyle.BackColor.IsEmpty ? SystemColors.ControlLight : groupsBackgroundFormatStyle.BackColor;
                    using (Brush brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, cell.Bounds);
                    using (Font bold = new Font(Font, FontStyle.Bold))
                    {
                        TextRenderer.DrawText(e.Graphics, cell.Group.Text, bold, Rectangle.Inflate(cell.Bounds, -4, 0), ForeColor,
                            TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                    }
                    continue;
                }
                DrawItem(e.Graphics, cell);
            }
        }

        private void DrawItem(Graphics graphics, Cell cell)
        {
            ButtonBarItem item = cell.Item;
            Rectangle bounds = Rectangle.Inflate(cell.Bounds, -2, -1);
            if ((KeepSelection && item == SelectedItem) || (ShadowOnHover && item == hotItem && item.Enabled))
            {
                using (Brush brush = new SolidBrush(item == SelectedItem && KeepSelection ? SystemColors.GradientActiveCaption : SystemColors.GradientInactiveCaption))
                {
                    graphics.FillRectangle(brush, bounds);
                }
                graphics.DrawRectangle(SystemPens.Highlight, bounds);
            }
            Color fore = item.Enabled ? ForeColor : SystemColors.GrayText;
            Rectangle textBounds;
            if (cell.Group.SmallIcons)
            {
                if (item.Image != null)
                {
                    DrawImage(graphics, item, new Rectangle(bounds.Left + 2, bounds.Top + (bounds.Height - 16) / 2, 16, 16));
                }
                textBounds = new Rectangle(bounds.Left + (item.Image != null ? 22 : 4), bounds.Top, bounds.Width - 24, bounds.Height);
                TextRenderer.DrawText(graphics, item.Text, Font, textBounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            else
            {
                if (item.Image != null)
                {
                    DrawImage(graphics, item, new Rectangle(bounds.Left + (bounds.Width - 32) / 2, bounds.Top + 4, 32, 32));
                }
                textBounds = new Rectangle(bounds.Left, bounds.Top + 38, bounds.Width, bounds.Height - 38);
                TextRenderer.DrawText(graphics, item.Text, Font, textBounds, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.EndEllipsis);
            }
        }

        private static void DrawImage(Graphics graphics, ButtonBarItem item, Rectangle target)
        {
            if (item.Enabled)
            {
                graphics.DrawImage(item.Image, target);
            }
            else
            {
                ControlPaint.DrawImageDisabled(graphics, new Bitmap(item.Image, target.Size), target.X, target.Y, Color.Transparent);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cell cell = CellAt(e.Location);
            ButtonBarItem hot = cell == null ? null : cell.Item;
            if (hot != hotItem)
            {
                hotItem = hot;
                toolTip.SetToolTip(this, hot != null ? hot.ToolTipText : null);
                Invalidate();
            }
            if (pressedItem != null && e.Button == MouseButtons.Left && DragMode != DragMode.None)
            {
                Size drag = SystemInformation.DragSize;
                if (Math.Abs(e.X - pressPoint.X) > drag.Width || Math.Abs(e.Y - pressPoint.Y) > drag.Height)
                {
                    ButtonBarItem dragged = pressedItem;
                    pressedItem = null;
                    Point screen = PointToScreen(e.Location);
                    OnDragEnter(new DragEventArgs(new DataObject(dragged), (int)ModifierKeys, screen.X, screen.Y,
                        DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None));
                    OnDragLeave(EventArgs.Empty);
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hotItem = null;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Cell cell = CellAt(e.Location);
            pressedItem = null;
            if (cell != null)
            {
                selectedGroup = cell.Group;
                if (cell.Item != null)
                {
                    pressedItem = cell.Item;
                    pressPoint = e.Location;
                    SelectedItem = cell.Item;
                    if (e.Button == MouseButtons.Left && cell.Item.Enabled && ItemSelected != null) ItemSelected(this, EventArgs.Empty);
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressedItem = null;
            base.OnMouseUp(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
