// Stand-in for the Janus WinForms library (namespace Janus.Windows.UI.Tab): a tab control whose tab
// strip can be hidden (ShowTabs) and whose pages can be taken off the strip (TabVisible). Written from
// the suite's calls, not from the vendor's code.
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.UI.Tab
{
    public enum TabVisualStyle { Default, Office2003 }

    public delegate void TabEventHandler(object sender, TabEventArgs e);

    public class TabEventArgs : EventArgs
    {
        private readonly UITabPage page;

        public TabEventArgs(UITabPage page)
        {
            this.page = page;
        }

        public UITabPage Page { get { return page; } }
    }

    public class UITabPageCollection : NotifyingCollection<UITabPage>
    {
        /// <summary>The page with this key, or null.</summary>
        public UITabPage this[string key]
        {
            get
            {
                foreach (UITabPage page in this)
                {
                    if (page.Key == key) return page;
                }
                return null;
            }
        }

        public bool Contains(string key)
        {
            return this[key] != null;
        }
    }

    public class UITabPage : Panel
    {
        private bool tabVisible = true;

        public string Key { get; set; }

        public Image Image { get; set; }

        /// <summary>False takes the page's tab off the strip.</summary>
        public bool TabVisible
        {
            get { return tabVisible; }
            set { tabVisible = value; if (Owner != null) { Owner.RefreshTabs(); Owner.ShowSelected(); } }
        }

        /// <summary>True when the page is the one shown; setting it shows the page.</summary>
        public bool Selected
        {
            get { return Owner != null && Owner.SelectedTab == this; }
            set { if (value && Owner != null) Owner.SelectedTab = this; }
        }

        internal UITab Owner { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Owner != null) Owner.RefreshTabs();
        }
    }

    /// <summary>Pages shown one at a time, chosen on a strip of tabs.</summary>
    public class UITab : Panel, ISupportInitialize
    {
        private readonly UITabPageCollection tabPages = new UITabPageCollection();
        private readonly ToolStrip strip = new ToolStrip();
        private UITabPage selectedTab;
        private bool showTabs = true;

        public event TabEventHandler SelectedTabChanged;

        public UITab()
        {
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Dock = DockStyle.Top;
            strip.CanOverflow = true;
            Controls.Add(strip);
            tabPages.Changed += delegate { AdoptPages(); };
        }

        /// <summary>Every page, on the strip or not.</summary>
        public UITabPageCollection TabPages { get { return tabPages; } }

        public UITabPage SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (selectedTab == value) return;
                selectedTab = value;
                ShowSelected();
                if (SelectedTabChanged != null) SelectedTabChanged(this, new TabEventArgs(value));
            }
        }

        public bool ShowTabs
        {
            get { return showTabs; }
            set { showTabs = value; strip.Visible = value; }
        }

        /// <summary>
        /// VisualStyle is only stored, and nothing here reads it, so the tab strip looks the same
        /// for every value; in Janus it selects how the tabs are drawn.
        /// </summary>
        public TabVisualStyle VisualStyle { get; set; }

        public bool ShowFocusRectangle { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            ShowSelected();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            UITabPage page = e.Control as UITabPage;
            if (page != null && !tabPages.Contains(page)) tabPages.Add(page);
        }

        private void AdoptPages()
        {
            foreach (UITabPage page in tabPages)
            {
                page.Owner = this;
                page.Dock = DockStyle.Fill;
                if (page.Parent != this) Controls.Add(page);
                page.BringToFront();
            }
            if (selectedTab != null && !tabPages.Contains(selectedTab)) selectedTab = null;
            RefreshTabs();
            ShowSelected();
        }

        /// <summary>Shows the selected page (the first one on the strip when none is) and marks its tab.</summary>
        internal void ShowSelected()
        {
            if (selectedTab == null || !selectedTab.TabVisible)
            {
                foreach (UITabPage page in tabPages)
                {
                    if (page.TabVisible) { selectedTab = page; break; }
                }
            }
            foreach (UITabPage page in tabPages)
            {
                page.Visible = page == selectedTab;
            }
            foreach (ToolStripItem tab in strip.Items)
            {
                ((ToolStripButton)tab).Checked = tab.Tag == selectedTab;
            }
        }

        internal void RefreshTabs()
        {
            strip.SuspendLayout();
            strip.Items.Clear();
            foreach (UITabPage page in tabPages)
            {
                if (!page.TabVisible) continue;
                UITabPage tabPage = page;
                ToolStripButton tab = new ToolStripButton(page.Text, page.Image);
                tab.Tag = page;
                tab.Checked = page == selectedTab;
                tab.Click += delegate { SelectedTab = tabPage; };
                strip.Items.Add(tab);
            }
            strip.ResumeLayout();
        }
    }
}
