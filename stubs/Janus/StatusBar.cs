// Stand-in for the Janus WinForms library (namespace Janus.Windows.UI.StatusBar): a status bar of
// keyed panels (text, toggle key, progress bar or a hosted control), built on StatusStrip. Written
// from the suite's calls, not from the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.StatusBar
{
    public enum StatusBarPanelType { Text, ToggleKey, ProgressBar }

    public enum ToggleKeyValue { CapsLock, NumLock }

    public class UIStatusBarPanelCollection : NotifyingCollection<UIStatusBarPanel>
    {
        /// <summary>The panel with this key, or null.</summary>
        public UIStatusBarPanel this[string key]
        {
            get
            {
                foreach (UIStatusBarPanel panel in this)
                {
                    if (panel.Key == key) return panel;
                }
                return null;
            }
        }
    }

    public class UIStatusBarPanel : Component
    {
        private string text = string.Empty;
        private int width = 100;
        private StatusBarPanelAutoSize autoSize = StatusBarPanelAutoSize.None;
        private HorizontalAlignment alignment;
        private int imageIndex = -1;
        private StatusBarPanelType panelType;
        private int progressBarValue;
        private Control control;
        private ToggleKeyValue toggleKeyValue;

        public string Key { get; set; }
        public string Text { get { return text; } set { text = value ?? string.Empty; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public StatusBarPanelAutoSize AutoSize { get { return autoSize; } set { autoSize = value; Changed(); } }
        public HorizontalAlignment Alignment { get { return alignment; } set { alignment = value; Changed(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Changed(); } }
        public StatusBarPanelType PanelType { get { return panelType; } set { panelType = value; Changed(); } }
        public int ProgressBarValue { get { return progressBarValue; } set { progressBarValue = value; Changed(); } }
        public ToggleKeyValue ToggleKeyValue { get { return toggleKeyValue; } set { toggleKeyValue = value; Changed(); } }

        /// <summary>A control shown in the panel instead of its text.</summary>
        public Control Control { get { return control; } set { control = value; Changed(); } }

        /// <summary>
        /// BorderColor and DrawBorder are only stored, and nothing in this stub reads them, so no
        /// panel border is ever drawn; in Janus these settings draw a border around the panel.
        /// </summary>
        public Color BorderColor { get; set; }
        public bool DrawBorder { get; set; }

        internal UIStatusBar Owner { get; set; }

        private void Changed()
        {
            if (Owner != null) Owner.RefreshPanels();
        }

        /// <summary>The status strip item that shows the panel as it is now.</summary>
        internal ToolStripItem CreateItem(ImageList imageList)
        {
            ToolStripItem item;
            if (control != null)
            {
                item = new ToolStripControlHost(control);
            }
            else if (panelType == StatusBarPanelType.ProgressBar)
            {
                ToolStripProgressBar progressBar = new ToolStripProgressBar();
                progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, progressBarValue));
                item = progressBar;
            }
            else
            {
                ToolStripStatusLabel label = new ToolStripStatusLabel(text);
                label.Spring = autoSize == StatusBarPanelAutoSize.Spring;
                label.TextAlign = alignment == HorizontalAlignment.Center ? ContentAlignment.MiddleCenter
                    : alignment == HorizontalAlignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
                if (panelType == StatusBarPanelType.ToggleKey)
                {
                    Keys key = toggleKeyValue == ToggleKeyValue.NumLock ? Keys.NumLock : Keys.CapsLock;
                    label.Text = toggleKeyValue == ToggleKeyValue.NumLock ? "NUM" : "CAPS";
                    label.Enabled = IsKeyLocked(key);
                }
                if (imageList != null && imageIndex >= 0 && imageIndex < imageList.Images.Count)
                {
                    label.Image = imageList.Images[imageIndex];
                }
                item = label;
            }
            item.AutoSize = autoSize != StatusBarPanelAutoSize.None;
            if (!item.AutoSize) item.Width = width;
            return item;
        }

        private static bool IsKeyLocked(Keys key)
        {
            try
            {
                return Control.IsKeyLocked(key);
            }
            catch (NotSupportedException)
            {
                return false;
            }
        }
    }

    public class UIStatusBar : StatusStrip
    {
        private readonly UIStatusBarPanelCollection panels = new UIStatusBarPanelCollection();

        public UIStatusBar()
        {
            panels.Changed += delegate
            {
                foreach (UIStatusBarPanel panel in panels) panel.Owner = this;
                RefreshPanels();
            };
        }

        public UIStatusBarPanelCollection Panels { get { return panels; } }

        /// <summary>
        /// PanelsBorderColor is only stored and never used for drawing here; in Janus it sets the
        /// colour of the panels' borders.
        /// </summary>
        public Color PanelsBorderColor { get; set; }

        /// <summary>Shows the toggle keys' state as it is when the user comes back to the bar's form.</summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            Form form = FindForm();
            if (form != null)
            {
                form.Activated -= OnFormActivated;
                form.Activated += OnFormActivated;
                form.KeyUp -= OnFormActivated;
                form.KeyUp += OnFormActivated;
            }
        }

        private void OnFormActivated(object sender, EventArgs e)
        {
            foreach (UIStatusBarPanel panel in panels)
            {
                if (panel.PanelType == StatusBarPanelType.ToggleKey)
                {
                    RefreshPanels();
                    return;
                }
            }
        }

        internal void RefreshPanels()
        {
            SuspendLayout();
            Items.Clear();
            foreach (UIStatusBarPanel panel in panels)
            {
                Items.Add(panel.CreateItem(ImageList));
            }
            ResumeLayout();
        }
    }
}
