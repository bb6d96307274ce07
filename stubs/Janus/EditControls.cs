// Stand-in for the Janus WinForms library (namespace Janus.Windows.EditControls): group box, check
// box, radio button, button, combo box with text/value items, progress bar and colour picker, each
// on the nearest WinForms control. Written from the suite's calls, not from the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Janus.Windows.UI;
using Janus.Windows.UI.Dock;

namespace Janus.Windows.EditControls
{
    public enum ComboStyle { Combo, DropDownList }

    public enum FrameStyle { Standard, None, Bottom, NoBorders, Thin, Top, HideFrame }

    public enum BackgroundStyle { Default, Panel, ExplorerBarBackground, SolidAlphaGradient }

    public enum ImageHorizontalAlignment { Near, Center }

    public enum ButtonStyle { Standard, Ellipsis }

    public enum TextAlignment { Near, Center, Far }

    public class UIGroupBox : GroupBox, ISupportInitialize
    {
        private FrameStyle frameStyle;

        /// <summary>
        /// VisualStyle, BackgroundStyle, ImageList and ImageIndex are only stored in this stub and
        /// never change how the box is drawn. In Janus, the visual and background styles set how
        /// the box is painted, and the image list and index put an image beside the caption.
        /// </summary>
        public PanelVisualStyle VisualStyle { get; set; }

        /// <summary>None, NoBorders and HideFrame draw no frame and no caption.</summary>
        public FrameStyle FrameStyle
        {
            get { return frameStyle; }
            set { frameStyle = value; Invalidate(); }
        }

        public BackgroundStyle BackgroundStyle { get; set; }
        public ImageList ImageList { get; set; }
        public int ImageIndex { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (frameStyle == FrameStyle.None || frameStyle == FrameStyle.NoBorders || frameStyle == FrameStyle.HideFrame)
            {
                return;
            }
            base.OnPaint(e);
        }
    }

    public class UICheckBox : CheckBox
    {
        /// <summary>
        /// VisualStyle is only stored here and nothing reads it, whereas Janus paints the check box
        /// in the chosen visual style.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public TextAlignment TextVerticalAlignment { get; set; }
    }

    public class UIRadioButton : RadioButton
    {
        public VisualStyle VisualStyle { get; set; }
        public Size ImageSize { get; set; }
    }

    public class UIButton : Button
    {
        private readonly UIStateStyles stateStyles = new UIStateStyles();
        private Icon icon;
        private ButtonStyle buttonStyle;
        private string toolTipText;
        private ToolTip toolTip;

        /// <summary>
        /// VisualStyle, HighlightActiveButton, ShowFocusRectangle, ImageHorizontalAlignment,
        /// FlatBorderColor and ImageSize are only stored in this stub and painting ignores them. In
        /// Janus, these settings change how the button is drawn.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public bool HighlightActiveButton { get; set; }
        public bool ShowFocusRectangle { get; set; }
        public ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }
        public Color FlatBorderColor { get; set; }
        public Size ImageSize { get; set; }
        /// <summary>
        /// These state styles are created but never read in this stub, so the button keeps the
        /// plain WinForms look in every state, unlike Janus, which applies them when the button is
        /// hot or pressed.
        /// </summary>
        public UIStateStyles StateStyles { get { return stateStyles; } }

        /// <summary>An icon shown as the button's image.</summary>
        public Icon Icon
        {
            get { return icon; }
            set { icon = value; Image = value != null ? value.ToBitmap() : null; }
        }

        /// <summary>Ellipsis shows "..." on a button with no text and no image.</summary>
        public ButtonStyle ButtonStyle
        {
            get { return buttonStyle; }
            set { buttonStyle = value; Invalidate(); }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                if (toolTip == null) toolTip = new ToolTip();
                toolTip.SetToolTip(this, value);
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (buttonStyle == ButtonStyle.Ellipsis && string.IsNullOrEmpty(Text) && Image == null)
            {
                TextRenderer.DrawText(pevent.Graphics, "...", Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>An entry of a combo box: the text shown and the value it stands for.</summary>
    public class UIComboBoxItem
    {
        private readonly UIFormatStyle formatStyle = new UIFormatStyle();

        public UIComboBoxItem()
        {
            Text = string.Empty;
            ImageIndex = -1;
        }

        /// <summary>An item whose value is its text.</summary>
        public UIComboBoxItem(object text) : this(text, text) { }

        public UIComboBoxItem(object text, object value) : this()
        {
            Text = text == null ? string.Empty : text.ToString();
            Value = value;
        }

        public string Text { get; set; }
        public object Value { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; }
        public UIFormatStyle FormatStyle { get { return formatStyle; } }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>The items of a combo box (the entries of its list, in order).</summary>
    public class UIComboBoxItemCollection : IEnumerable
    {
        private readonly ComboBox.ObjectCollection items;

        internal UIComboBoxItemCollection(ComboBox.ObjectCollection items)
        {
            this.items = items;
        }

        public int Count { get { return items.Count; } }

        public UIComboBoxItem this[int index] { get { return (UIComboBoxItem)items[index]; } }

        /// <summary>The first item whose value, or else whose text, is this; null when none.</summary>
        public UIComboBoxItem this[object valueOrText]
        {
            get
            {
                int index = IndexOfValue(valueOrText);
                if (index < 0 && valueOrText != null)
                {
                    string text = valueOrText.ToString();
                    for (int i = 0; i < items.Count; i++)
                    {
                        if (this[i].Text == text) return this[i];
                    }
                }
                return index < 0 ? null : this[index];
            }
        }

        public int Add(UIComboBoxItem item)
        {
            return items.Add(item);
        }

        public UIComboBoxItem Add(string text)
        {
            UIComboBoxItem item = new UIComboBoxItem(text);
            items.Add(item);
            return item;
        }

        public UIComboBoxItem Add(object text, object value)
        {
            UIComboBoxItem item = new UIComboBoxItem(text, value);
            items.Add(item);
            return item;
        }

        public void AddRange(UIComboBoxItem[] newItems)
        {
            foreach (UIComboBoxItem item in newItems)
            {
                items.Add(item);
            }
        }

        public void Remove(UIComboBoxItem item)
        {
            items.Remove(item);
        }

        public void Clear()
        {
            items.Clear();
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        /// <summary>Puts the items in the order of their texts.</summary>
        public void Sort()
        {
            UIComboBoxItem[] sorted = new UIComboBoxItem[items.Count];
            items.CopyTo(sorted, 0);
            Array.Sort(sorted, delegate(UIComboBoxItem a, UIComboBoxItem b) { return string.Compare(a.Text, b.Text, StringComparison.CurrentCulture); });
            items.Clear();
            AddRange(sorted);
        }

        public bool Contains(UIComboBoxItem item)
        {
            return items.Contains(item);
        }

        public int IndexOf(UIComboBoxItem item)
        {
            return items.IndexOf(item);
        }

        /// <summary>The index of the first item whose value equals this one, or -1.</summary>
        internal int IndexOfValue(object value)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (object.Equals(this[i].Value, value)) return i;
            }
            return -1;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    /// <summary>The edit part of a combo box: its selection.</summary>
    public class UIComboBoxTextBox
    {
        private readonly ComboBox comboBox;

        internal UIComboBoxTextBox(ComboBox comboBox)
        {
            this.comboBox = comboBox;
        }

        public int SelectionStart { get { return comboBox.SelectionStart; } set { comboBox.SelectionStart = value; } }

        public int SelectionLength { get { return comboBox.SelectionLength; } set { comboBox.SelectionLength = value; } }

        public void Select(int start, int length)
        {
            comboBox.Select(start, length);
        }
    }

    /// <summary>A combo box of UIComboBoxItem entries; SelectedValue is the selected item's Value.</summary>
    public class UIComboBox : ComboBox
    {
        private readonly UIComboBoxItemCollection items;
        private readonly UIComboBoxTextBox textBox;
        private ComboStyle comboStyle;

        public event EventHandler SelectedItemChanged;
        public event CancelEventHandler DroppingDown;

        public UIComboBox()
        {
            items = new UIComboBoxItemCollection(base.Items);
            textBox = new UIComboBoxTextBox(this);
            DropDownStyle = ComboBoxStyle.DropDown;
        }

        public new UIComboBoxItemCollection Items { get { return items; } }

        public new UIComboBoxItem SelectedItem
        {
            get { return base.SelectedItem as UIComboBoxItem; }
            set { base.SelectedItem = value; }
        }

        /// <summary>The Value of the selected item; setting it selects the first item with that value.</summary>
        public new object SelectedValue
        {
            get { UIComboBoxItem item = SelectedItem; return item != null ? item.Value : null; }
            set { SelectedIndex = items.IndexOfValue(value); }
        }

        public ComboStyle ComboStyle
        {
            get { return comboStyle; }
            set
            {
                comboStyle = value;
                DropDownStyle = value == ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        /// <summary>
        /// VisualStyle, ImageList and TextAlignment are only stored here; the list shows no images
        /// and the text keeps its default alignment. In Janus, these settings take effect on the
        /// drawn combo box.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public ImageList ImageList { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public UIComboBoxTextBox TextBox { get { return textBox; } }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedItemChanged != null) SelectedItemChanged(this, EventArgs.Empty);
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            CancelEventArgs cancel = new CancelEventArgs();
            if (DroppingDown != null) DroppingDown(this, cancel);
            base.OnDropDown(e);
            if (cancel.Cancel) DroppedDown = false;
        }
    }

    /// <summary>A progress bar drawn with the colours of its format styles, with an optional percentage.</summary>
    public class UIProgressBar : Control
    {
        private readonly UIFormatStyle progressFormatStyle = new UIFormatStyle();
        private readonly UIFormatStyle backgroundFormatStyle = new UIFormatStyle();
        private int minimum;
        private int maximum = 100;
        private int value;

        public UIProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            TabStop = false;
        }

        public int Minimum { get { return minimum; } set { minimum = value; Invalidate(); } }
        public int Maximum { get { return maximum; } set { maximum = value; Invalidate(); } }

        public int Value
        {
            get { return value; }
            set { this.value = Math.Max(minimum, Math.Min(maximum, value)); Invalidate(); }
        }

        public UIFormatStyle ProgressFormatStyle { get { return progressFormatStyle; } }
        public UIFormatStyle BackgroundFormatStyle { get { return backgroundFormatStyle; } }
        public bool ShowPercentage { get; set; }
        /// <summary>
        /// UseThemes and VisualStyle are only stored in this stub and never change the painting.
        /// BorderStyle only chooses between no border and one thin rectangle, whereas Janus draws
        /// its border kinds in different ways.
        /// </summary>
        public bool UseThemes { get; set; }
        public Janus.Windows.UI.BorderStyle BorderStyle { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public Color FlatBorderColor { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle bounds = ClientRectangle;
            Color back = backgroundFormatStyle.BackColor.IsEmpty ? SystemColors.Control : backgroundFormatStyle.BackColor;
            using (Brush brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, bounds);

            Rectangle area = new Rectangle(bounds.Left + Padding.Left, bounds.Top + Padding.Top,
                bounds.Width - Padding.Horizontal, bounds.Height - Padding.Vertical);
            int range = maximum - minimum;
            int filled = range > 0 ? (int)((long)area.Width * (value - minimum) / range) : 0;
            if (filled > 0 && area.Height > 0)
            {
                Rectangle bar = new Rectangle(area.Left, area.Top, filled, area.Height);
                Color from = progressFormatStyle.BackColor.IsEmpty ? SystemColors.Highlight : progressFormatStyle.BackColor;
                Color to = progressFormatStyle.BackColorGradient.IsEmpty ? from : progressFormatStyle.BackColorGradient;
                using (Brush brush = new LinearGradientBrush(area, from, to, GradientAngle(progressFormatStyle.BackgroundGradientMode)))
                {
                    e.Graphics.FillRectangle(brush, bar);
                }
            }
            if (ShowPercentage && range > 0)
            {
                Color fore = progressFormatStyle.ForeColor.IsEmpty ? ForeColor : progressFormatStyle.ForeColor;
                string text = string.Format("{0}%", (int)((long)100 * (value - minimum) / range));
                TextRenderer.DrawText(e.Graphics, text, Font, bounds, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            if (BorderStyle != Janus.Windows.UI.BorderStyle.None)
            {
                Color border = FlatBorderColor.IsEmpty ? SystemColors.ControlDark : FlatBorderColor;
                using (Pen pen = new Pen(border)) e.Graphics.DrawRectangle(pen, 0, 0, bounds.Width - 1, bounds.Height - 1);
            }
            base.OnPaint(e);
        }

        private static float GradientAngle(BackgroundGradientMode mode)
        {
            switch (mode)
            {
                case BackgroundGradientMode.Vertical: return 90f;
                case BackgroundGradientMode.Upward: return 270f;
                case BackgroundGradientMode.ForwardDiagonal: return 45f;
                case BackgroundGradientMode.BackwardDiagonal: return 135f;
                default: return 0f;
            }
        }
    }

    /// <summary>A palette of colours; a click chooses one.</summary>
    public class UIColorPicker : UserControl
    {
        private static readonly Color[] Palette =
        {
            Color.Black, Color.Gray, Color.Maroon, Color.Olive, Color.Green, Color.Teal, Color.Navy, Color.Purple,
            Color.White, Color.Silver, Color.Red, Color.Yellow, Color.Lime, Color.Aqua, Color.Blue, Color.Fuchsia,
            Color.Azure, Color.Honeydew, Color.LightYellow, Color.MistyRose, Color.LightCyan, Color.Lavender, Color.Beige, Color.WhiteSmoke,
        };
        private const int Columns = 8;
        private Color selectedColor = Color.Empty;

        internal event EventHandler SelectedColorChanged;

        public UIColorPicker()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Size = new Size(160, 60);
        }

        public Color SelectedColor
        {
            get { return selectedColor; }
            set { selectedColor = value; Invalidate(); }
        }

        /// <summary>
        /// Both properties are only stored in this stub: the picker draws just its fixed palette,
        /// with no automatic-colour button and no more-colours button. In Janus, setting these
        /// properties adds those buttons to the picker.
        /// </summary>
        public string AutomaticButtonText { get; set; }
        public bool ShowMoreColorsButton { get; set; }

        private Rectangle CellBounds(int index)
        {
            int rows = (Palette.Length + Columns - 1) / Columns;
            int width = ClientSize.Width / Columns;
            int height = ClientSize.Height / rows;
            return new Rectangle(index % Columns * width, index / Columns * height, width, height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < Palette.Length; i++)
            {
                Rectangle cell = CellBounds(i);
                cell.Inflate(-2, -2);
                using (Brush brush = new SolidBrush(Palette[i])) e.Graphics.FillRectangle(brush, cell);
                e.Graphics.DrawRectangle(Palette[i].ToArgb() == selectedColor.ToArgb() ? Pens.Black : Pens.Gray, cell);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int i = 0; i < Palette.Length; i++)
            {
                if (CellBounds(i).Contains(e.Location))
                {
                    SelectedColor = Palette[i];
                    if (SelectedColorChanged != null) SelectedColorChanged(this, EventArgs.Empty);
                }
            }
        }
    }

    /// <summary>A button showing its selected colour; a click opens its colour picker.</summary>
    public class UIColorButton : UIButton
    {
        private readonly UIColorPicker colorPicker = new UIColorPicker();
        private readonly ToolStripDropDown dropDown = new ToolStripDropDown();
        private Color selectedColor = Color.Empty;

        public UIColorButton()
        {
            ToolStripControlHost host = new ToolStripControlHost(colorPicker);
            host.AutoSize = false;
            host.Size = colorPicker.Size;
            dropDown.Items.Add(host);
            colorPicker.SelectedColorChanged += delegate
            {
                SelectedColor = colorPicker.SelectedColor;
                dropDown.Close();
            };
        }

        public UIColorPicker ColorPicker { get { return colorPicker; } }

        public Color SelectedColor
        {
            get { return selectedColor; }
            set { selectedColor = value; colorPicker.SelectedColor = value; Invalidate(); }
        }

        public Color ImageReplaceableColor { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            dropDown.Show(this, new Point(0, Height));
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Rectangle swatch = new Rectangle(6, 5, Math.Max(ClientSize.Height - 10, 4) * 2, Math.Max(ClientSize.Height - 10, 4));
            using (Brush brush = new SolidBrush(selectedColor.IsEmpty ? BackColor : selectedColor))
            {
                pevent.Graphics.FillRectangle(brush, swatch);
            }
            pevent.Graphics.DrawRectangle(Pens.Gray, swatch);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) dropDown.Dispose();
            base.Dispose(disposing);
        }
    }

    public class UIColorEntry
    {
        public UIColorEntry(Color color, string colorName)
        {
            Color = color;
            ColorName = colorName;
        }

        public Color Color { get; private set; }
        public string ColorName { get; private set; }
    }

    public class UIColorEntryCollection : System.Collections.ObjectModel.Collection<UIColorEntry> { }
}
