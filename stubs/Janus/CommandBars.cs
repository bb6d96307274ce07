// Stand-in for the Janus WinForms library (namespace Janus.Windows.UI.CommandBars): command manager,
// commands, command bars, rebars and context menus, built on WinForms ToolStrip items. Written from
// the suite's calls, not from the vendor's code.
//
// As in the designer code of the suite, every command is declared once in the manager's Commands; the
// commands placed on bars, menus and context menus are separate instances that share its Key. A bar
// item shows the manager's command of that Key (its text, image, state and sub-commands); what the
// placed instance sets itself (Visible, Enabled, CommandStyle, Text) wins over it. A click raises the
// manager's CommandClick with the manager's command (or the placed one when the manager has none).
// A menu item fires its command's Shortcut; the shortcut of a command shown on no menu is fired by the
// manager itself when it is pressed in the manager's form.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI
{
    /// <summary>The texts a manager shows in its own menus, by key.</summary>
    public class BuiltInTextCollection<TKey>
    {
        private readonly Dictionary<TKey, string> texts = new Dictionary<TKey, string>();

        public string this[TKey key]
        {
            get { string text; return texts.TryGetValue(key, out text) ? text : string.Empty; }
            set { texts[key] = value; }
        }
    }

    /// <summary>A list that tells its owner when it changes. An item already in the list is not added
    /// again (designer code of inherited forms adds the same panels, pages and commands twice).</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        internal event EventHandler Changed;

        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }

        protected virtual void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        protected override void InsertItem(int index, T item)
        {
            if (Contains(item)) return;
            base.InsertItem(index, item);
            OnChanged();
        }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
    }
}

namespace Janus.Windows.UI.CommandBars
{
    public enum CommandType { Command, Separator, ToggleButton, CheckBox, ImageAndCheck, MdiWindowList }

    public enum CommandStyle { Default, Image, Text, TextImage, ImageAndText }

    public enum CommandBarType { ToolBar, Menu, MenuBar }

    public enum CommandsBuiltInText { Customize, ButtonConfigureDots }

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class CommandEventArgs : EventArgs
    {
        private readonly UICommand command;

        public CommandEventArgs(UICommand command)
        {
            this.command = command;
        }

        public UICommand Command { get { return command; } }
    }

    public class UICommandCollection : NotifyingCollection<UICommand>
    {
        /// <summary>The first command with this key, or null.</summary>
        public UICommand this[string key]
        {
            get
            {
                foreach (UICommand command in this)
                {
                    if (command.Key == key) return command;
                }
                return null;
            }
        }
    }

    public class UICommandBarCollection : NotifyingCollection<UICommandBar> { }

    public class UIContextMenuCollection : NotifyingCollection<UIContextMenu> { }

    public class UICommandCategoryCollection : NotifyingCollection<UICommandCategory> { }

    public class UICommandCategory : Component
    {
        public string CategoryName { get; set; }
    }

    public class UICommand : Component
    {
        private string key = string.Empty;
        private string text;
        private int imageIndex = -1;
        private Image image;
        private Icon icon;
        private InheritableBoolean enabled;
        private InheritableBoolean visible;
        private InheritableBoolean isChecked;
        private CommandType commandType;
        private CommandStyle commandStyle;
        private Shortcut shortcut;
        private string toolTipText;
        private readonly UICommandCollection commands = new UICommandCollection();
        // The bar and menu items that show this command, kept up to date when it changes.
        private readonly List<ToolStripItem> items = new List<ToolStripItem>();

        public UICommand()
        {
            commands.Changed += delegate { foreach (ToolStripItem item in items.ToArray()) UICommandManager.RebuildDropDown(item); };
        }

        public UICommand(string key) : this()
        {
            this.key = key;
        }

        public UICommand(string key, string text, CommandType commandType) : this(key)
        {
            this.text = text;
            this.commandType = commandType;
        }

        public string Key { get { return key; } set { key = value; } }

        public string Name { get; set; }

        public string Text { get { return text ?? string.Empty; } set { text = value; Changed(); } }

        internal bool HasText { get { return !string.IsNullOrEmpty(text); } }

        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Changed(); } }

        public Image Image { get { return image; } set { image = value; Changed(); } }

        public Icon Icon { get { return icon; } set { icon = value; Changed(); } }

        public InheritableBoolean Enabled { get { return enabled; } set { enabled = value; Changed(); } }

        public InheritableBoolean Visible { get { return visible; } set { visible = value; Changed(); } }

        public InheritableBoolean Checked { get { return isChecked; } set { isChecked = value; Changed(); } }

        public bool IsChecked
        {
            get { return isChecked == InheritableBoolean.True; }
            set { Checked = value ? InheritableBoolean.True : InheritableBoolean.False; }
        }

        public InheritableBoolean DefaultItem { get; set; }

        public CommandType CommandType { get { return commandType; } set { commandType = value; Changed(); } }

        public CommandStyle CommandStyle { get { return commandStyle; } set { commandStyle = value; Changed(); } }

        public Shortcut Shortcut { get { return shortcut; } set { shortcut = value; Changed(); } }

        public string ToolTipText { get { return toolTipText; } set { toolTipText = value; Changed(); } }

        public string CategoryName { get; set; }

        public int MergeOrder { get; set; }

        public object Tag { get; set; }

        /// <summary>The sub-commands shown in this command's drop-down.</summary>
        public UICommandCollection Commands { get { return commands; } }

        internal void Register(ToolStripItem item)
        {
            items.Add(item);
        }

        internal void Unregister(ToolStripItem item)
        {
            items.Remove(item);
        }

        /// <summary>True when a menu item shows this command (it then fires the Shortcut itself); a context
        /// menu that is not open fires none.</summary>
        internal bool OnMenu
        {
            get { return items.Exists(delegate(ToolStripItem item) { return item is ToolStripMenuItem && !(item.Owner is ContextMenuStrip && !item.Owner.Visible); }); }
        }

        private void Changed()
        {
            foreach (ToolStripItem item in items.ToArray())
            {
                UICommandManager.ApplyState(item);
            }
        }
    }

    /// <summary>What a generated bar or menu item stands for.</summary>
    internal class CommandItemInfo
    {
        public UICommand Placed;
        public UICommand Command;
        public UICommandManager Manager;
        public UICommandBar Bar;
        public bool OnDropDown;
    }

    public class UICommandManager : Component, ISupportInitialize, IMessageFilter
    {
        private readonly UICommandCollection commands = new UICommandCollection();
        private readonly UICommandBarCollection commandBars = new UICommandBarCollection();
        private readonly UIContextMenuCollection contextMenus = new UIContextMenuCollection();
        private readonly UICommandCategoryCollection categories = new UICommandCategoryCollection();
        private readonly BuiltInTextCollection<CommandsBuiltInText> builtInTexts = new BuiltInTextCollection<CommandsBuiltInText>();
        private bool initializing;
        private bool filtering;

        public event CommandEventHandler CommandClick;
        public event CommandEventHandler CommandPopup;

        public UICommandManager()
        {
            commandBars.Changed += delegate { foreach (UICommandBar bar in commandBars) if (bar.CommandManager == null) bar.CommandManager = this; };
            contextMenus.Changed += delegate { foreach (UIContextMenu menu in contextMenus) if (menu.CommandManager == null) menu.CommandManager = this; };
        }

        public UICommandManager(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public UICommandCollection Commands { get { return commands; } }
        public UICommandBarCollection CommandBars { get { return commandBars; } }
        public UIContextMenuCollection ContextMenus { get { return contextMenus; } }
        public UICommandCategoryCollection Categories { get { return categories; } }
        public BuiltInTextCollection<CommandsBuiltInText> BuiltInTexts { get { return builtInTexts; } }

        public UIRebar TopRebar { get; set; }
        public UIRebar BottomRebar { get; set; }
        public UIRebar LeftRebar { get; set; }
        public UIRebar RightRebar { get; set; }
        public Guid Id { get; set; }
        public Control ContainerControl { get; set; }
        public ImageList ImageList { get; set; }
        /// <summary>
        /// Stored only, and the same holds for ShowCustomizeButton and ShowQuickCustomizeMenu
        /// below: this stub has no customize button, menu or dialog, while Janus offers bar
        /// customization to the user when these are on.
        /// </summary>
        public InheritableBoolean AllowCustomize { get; set; }
        public InheritableBoolean ShowCustomizeButton { get; set; }
        public bool LockCommandBars { get; set; }
        /// <summary>
        /// Stored only: ApplyState builds each tool tip from the command's ToolTipText or its text
        /// alone, whereas Janus adds the command's shortcut to its tool tips when this is true.
        /// </summary>
        public bool ShowShortcutInToolTips { get; set; }
        public bool ShowQuickCustomizeMenu { get; set; }

        internal bool Initializing { get { return initializing; } }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            foreach (UICommandBar bar in commandBars)
            {
                bar.Rebuild();
            }
            if (ContainerControl != null && !filtering)
            {
                Application.AddMessageFilter(this);
                filtering = true;
            }
            // The rebars belong to the container control, as their designer code expects.
            if (ContainerControl != null)
            {
                foreach (UIRebar rebar in new UIRebar[] { TopRebar, BottomRebar, LeftRebar, RightRebar })
                {
                    if (rebar != null && rebar.Parent == null) ContainerControl.Controls.Add(rebar);
                }
            }
        }

        /// <summary>Fires the enabled command whose Shortcut is the key pressed in the container's form,
        /// when no menu item shows that command.</summary>
        public bool PreFilterMessage(ref Message m)
        {
            const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) return false;
            Control target = Control.FromChildHandle(m.HWnd);
            Form form = target != null ? target.FindForm() : null;
            while (form != null && form.IsMdiChild) form = form.MdiParent;
            if (form == null || form != (ContainerControl as Form ?? ContainerControl.FindForm())) return false;

            Keys keyData = ((Keys)(int)m.WParam & Keys.KeyCode) | Control.ModifierKeys;
            foreach (UICommand command in commands)
            {
                if (command.Shortcut != Shortcut.None && (Keys)command.Shortcut == keyData
                    && !command.OnMenu && Inherit.Resolve(command.Enabled, true))
                {
                    OnCommandClick(new CommandEventArgs(command));
                    return true;
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && filtering)
            {
                Application.RemoveMessageFilter(this);
                filtering = false;
            }
            base.Dispose(disposing);
        }

        /// <summary>Shows the context menu when the control is right-clicked.</summary>
        public void SetContextMenu(Control control, UIContextMenu contextMenu)
        {
            if (contextMenu == null)
            {
                control.ContextMenuStrip = null;
                return;
            }
            if (contextMenu.CommandManager == null) contextMenu.CommandManager = this;
            control.ContextMenuStrip = contextMenu.Strip;
        }

        /// <summary>The manager's command with the placed command's key, or the placed command itself.</summary>
        internal UICommand Resolve(UICommand placed)
        {
            UICommand command = string.IsNullOrEmpty(placed.Key) ? null : commands[placed.Key];
            return command ?? placed;
        }

        internal static ToolStripItem CreateItem(UICommandManager manager, UICommand placed, UICommandBar bar, bool onDropDown)
        {
            UICommand command = manager != null ? manager.Resolve(placed) : placed;
            CommandType type = placed.CommandType != CommandType.Command ? placed.CommandType : command.CommandType;
            UICommandCollection children = command.Commands.Count > 0 ? command.Commands : placed.Commands;

            ToolStripItem item;
            if (type == CommandType.Separator)
            {
                item = new ToolStripSeparator();
            }
            else if (onDropDown)
            {
                item = new ToolStripMenuItem();
            }
            else if (children.Count > 0 || type == CommandType.MdiWindowList)
            {
                ToolStripDropDownButton button = new ToolStripDropDownButton();
                button.ShowDropDownArrow = bar == null || !bar.IsMenu;
                item = button;
            }
            else
            {
                item = new ToolStripButton();
            }
            item.Tag = new CommandItemInfo { Placed = placed, Command = command, Manager = manager, Bar = bar, OnDropDown = onDropDown };
            placed.Register(item);
            if (command != placed) command.Register(item);

            ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
            if (dropDownItem != null)
            {
                RebuildDropDown(item);
                dropDownItem.DropDownOpening += OnDropDownOpening;
            }
            if (type != CommandType.Separator)
            {
                item.Click += OnItemClick;
            }
            ApplyState(item);
            return item;
        }

        /// <summary>Drops the links between the commands and these items (before the items go).</summary>
        internal static void ReleaseItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                CommandItemInfo info = item.Tag as CommandItemInfo;
                if (info != null)
                {
                    info.Placed.Unregister(item);
                    info.Command.Unregister(item);
                }
                ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
                if (dropDownItem != null && dropDownItem.HasDropDownItems)
                {
                    ReleaseItems(dropDownItem.DropDownItems);
                }
            }
            items.Clear();
        }

        /// <summary>Fills the drop-down of a command item with its sub-commands as they are now.</summary>
        internal static void RebuildDropDown(ToolStripItem item)
        {
            ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
            CommandItemInfo info = item.Tag as CommandItemInfo;
            if (dropDownItem == null || info == null) return;

            ReleaseItems(dropDownItem.DropDownItems);
            UICommandCollection children = info.Command.Commands.Count > 0 ? info.Command.Commands : info.Placed.Commands;
            foreach (UICommand child in children)
            {
                UICommand command = info.Manager != null ? info.Manager.Resolve(child) : child;
                CommandType type = child.CommandType != CommandType.Command ? child.CommandType : command.CommandType;
                if (type == CommandType.MdiWindowList && info.Manager != null)
                {
                    info.Manager.AddWindowList(dropDownItem.DropDownItems);
                }
                else
                {
                    dropDownItem.DropDownItems.Add(CreateItem(info.Manager, child, info.Bar, true));
                }
            }
            CommandType ownType = info.Placed.CommandType != CommandType.Command ? info.Placed.CommandType : info.Command.CommandType;
            if (ownType == CommandType.MdiWindowList && info.Manager != null)
            {
                info.Manager.AddWindowList(dropDownItem.DropDownItems);
            }
        }

        /// <summary>One item per MDI child of the manager's form; a click activates the child.</summary>
        private void AddWindowList(ToolStripItemCollection target)
        {
            Form form = ContainerControl as Form ?? (ContainerControl != null ? ContainerControl.FindForm() : null);
            if (form == null || !form.IsMdiContainer) return;
            foreach (Form child in form.MdiChildren)
            {
                Form mdiChild = child;
                ToolStripMenuItem item = new ToolStripMenuItem(mdiChild.Text);
                item.Checked = mdiChild == form.ActiveMdiChild;
                item.Click += delegate { mdiChild.Activate(); };
                target.Add(item);
            }
        }

        private static void OnDropDownOpening(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            CommandItemInfo info = (CommandItemInfo)item.Tag;
            if (info.Manager != null)
            {
                info.Manager.OnCommandPopup(new CommandEventArgs(info.Command));
            }
            RebuildDropDown(item);
        }

        private static void OnItemClick(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            CommandItemInfo info = (CommandItemInfo)item.Tag;
            ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
            if (dropDownItem != null && dropDownItem.HasDropDownItems) return;

            UICommand command = info.Command;
            CommandType type = info.Placed.CommandType != CommandType.Command ? info.Placed.CommandType : command.CommandType;
            if (type == CommandType.CheckBox || type == CommandType.ToggleButton || type == CommandType.ImageAndCheck)
            {
                command.IsChecked = !command.IsChecked;
            }
            if (info.Manager != null)
            {
                info.Manager.OnCommandClick(new CommandEventArgs(command));
            }
        }

        protected virtual void OnCommandClick(CommandEventArgs e)
        {
            if (CommandClick != null) CommandClick(this, e);
        }

        protected virtual void OnCommandPopup(CommandEventArgs e)
        {
            if (CommandPopup != null) CommandPopup(this, e);
        }

        /// <summary>Shows the command's current text, image and state on the item.</summary>
        internal static void ApplyState(ToolStripItem item)
        {
            CommandItemInfo info = item.Tag as CommandItemInfo;
            if (info == null) return;
            UICommand placed = info.Placed;
            UICommand command = info.Command;

            item.Available = Inherit.Resolve(placed.Visible, Inherit.Resolve(command.Visible, true));
            item.Enabled = Inherit.Resolve(placed.Enabled, Inherit.Resolve(command.Enabled, true));
            if (item is ToolStripSeparator) return;

            string text = placed.HasText ? placed.Text : command.Text;
            item.Text = text;
            item.ToolTipText = !string.IsNullOrEmpty(command.ToolTipText) ? command.ToolTipText : text.Replace("&", string.Empty);

            ImageList imageList = info.Bar != null && info.Bar.ImageList != null ? info.Bar.ImageList : (info.Manager != null ? info.Manager.ImageList : null);
            item.Image = ImageOf(placed, imageList) ?? ImageOf(command, imageList);

            bool isChecked = Inherit.Resolve(placed.Checked, Inherit.Resolve(command.Checked, false));
            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.Checked = isChecked;
                try
                {
                    menuItem.ShortcutKeys = (Keys)command.Shortcut;
                }
                catch (InvalidEnumArgumentException)
                {
                    menuItem.ShortcutKeyDisplayString = command.Shortcut.ToString();
                }
            }
            ToolStripButton button = item as ToolStripButton;
            if (button != null)
            {
                button.Checked = isChecked;
            }

            if (!info.OnDropDown)
            {
                CommandStyle style = placed.CommandStyle != CommandStyle.Default ? placed.CommandStyle
                    : command.CommandStyle != CommandStyle.Default ? command.CommandStyle
                    : info.Bar != null ? info.Bar.CommandsStyle : CommandStyle.Default;
                if (info.Bar != null && info.Bar.IsMenu && style == CommandStyle.Default)
                {
                    style = CommandStyle.Text;
                }
                if (style == CommandStyle.Text || item.Image == null)
                {
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                }
                else if (style == CommandStyle.Image)
                {
                    item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                }
                else
                {
                    item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                }
            }
        }

        private static Image ImageOf(UICommand command, ImageList imageList)
        {
            if (command.Image != null) return command.Image;
            if (command.Icon != null) return command.Icon.ToBitmap();
            if (imageList != null && command.ImageIndex >= 0 && command.ImageIndex < imageList.Images.Count)
            {
                return imageList.Images[command.ImageIndex];
            }
            return null;
        }
    }

    /// <summary>A tool bar or menu bar showing a row of commands, placed in a rebar.</summary>
    public class UICommandBar : ToolStrip, ISupportInitialize
    {
        private readonly UICommandCollection commands = new UICommandCollection();
        private UICommandManager commandManager;
        private CommandBarType commandBarType;
        private CommandStyle commandsStyle;
        private bool initializing;

        public UICommandBar()
        {
            Dock = DockStyle.None;
            GripStyle = ToolStripGripStyle.Hidden;
            commands.Changed += delegate { if (!initializing) Rebuild(); };
        }

        public UICommandCollection Commands { get { return commands; } }

        public string Key { get; set; }

        public int RowIndex { get; set; }

        public UICommandManager CommandManager
        {
            get { return commandManager; }
            set { commandManager = value; if (!initializing) Rebuild(); }
        }

        public CommandBarType CommandBarType
        {
            get { return commandBarType; }
            set { commandBarType = value; Stretch = IsMenu; if (!initializing) Rebuild(); }
        }

        public CommandStyle CommandsStyle
        {
            get { return commandsStyle; }
            set { commandsStyle = value; if (!initializing) Rebuild(); }
        }

        /// <summary>
        /// Stored only: the grip of every bar is hidden and a bar cannot be dragged at all here, so
        /// locking changes nothing, while in Janus a locked bar cannot be moved by the user.
        /// </summary>
        public InheritableBoolean LockCommandBar { get; set; }
        public InheritableBoolean AllowMerge { get; set; }
        public InheritableBoolean ShowCustomizeButton { get; set; }

        internal bool IsMenu { get { return commandBarType != CommandBarType.ToolBar; } }

        /// <summary>Visible as set on the bar, whether or not its form is shown yet.</summary>
        internal bool VisibleSetting { get; private set; } = true;

        protected override void SetVisibleCore(bool value)
        {
            VisibleSetting = value;
            base.SetVisibleCore(value);
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Rebuild();
        }

        /// <summary>Recreates the bar's items from its commands.</summary>
        internal void Rebuild()
        {
            if (commandManager != null && commandManager.Initializing) return;
            SuspendLayout();
            UICommandManager.ReleaseItems(Items);
            foreach (UICommand command in commands)
            {
                Items.Add(UICommandManager.CreateItem(commandManager, command, this, false));
            }
            ResumeLayout();
            if (Parent != null) Parent.PerformLayout();
        }
    }

    /// <summary>The strip along one side of the form that holds command bars, row by row.</summary>
    public class UIRebar : Panel, ISupportInitialize
    {
        private readonly UICommandBarCollection commandBars = new UICommandBarCollection();

        public UICommandBarCollection CommandBars { get { return commandBars; } }

        public UICommandManager CommandManager { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.VisibleChanged += OnBarVisibleChanged;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            e.Control.VisibleChanged -= OnBarVisibleChanged;
        }

        private void OnBarVisibleChanged(object sender, EventArgs e)
        {
            PerformLayout();
        }

        /// <summary>Places the visible bars in rows (RowIndex), left to right, and fits the rebar to them.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            SortedDictionary<int, List<Control>> rows = new SortedDictionary<int, List<Control>>();
            foreach (Control control in Controls)
            {
                // Visible reads false while the form is not shown yet, so the bar's own setting is asked.
                UICommandBar bar = control as UICommandBar;
                if (bar != null ? !bar.VisibleSetting : !control.Visible) continue;
                int row = bar != null ? bar.RowIndex : 0;
                if (!rows.ContainsKey(row)) rows[row] = new List<Control>();
                rows[row].Add(control);
            }
            int offset = 0;
            foreach (List<Control> row in rows.Values)
            {
                row.Sort(delegate (Control a, Control b) { return vertical ? a.Top.CompareTo(b.Top) : a.Left.CompareTo(b.Left); });
                int position = 0;
                int thickness = 0;
                foreach (Control control in row)
                {
                    UICommandBar bar = control as UICommandBar;
                    Size size = control.PreferredSize;
                    if (bar != null && bar.IsMenu && !vertical)
                    {
                        bar.AutoSize = false;
                        bar.Bounds = new Rectangle(0, offset, ClientSize.Width, size.Height);
                        size = bar.Size;
                    }
                    else if (vertical)
                    {
                        control.Location = new Point(offset, position);
                        size = control.Size;
                        position += size.Height;
                    }
                    else
                    {
                        control.Location = new Point(position, offset);
                        size = control.Size;
                        position += size.Width;
                    }
                    thickness = Math.Max(thickness, vertical ? size.Width : size.Height);
                }
                offset += thickness;
            }
            if (vertical)
            {
                if (Width != offset) Width = offset;
            }
            else if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
            {
                if (Height != offset) Height = offset;
            }
        }
    }

    /// <summary>A context menu of commands, shown on demand or on right click of its controls.</summary>
    public class UIContextMenu : Component, ISupportInitialize
    {
        private readonly UICommandCollection commands = new UICommandCollection();
        private readonly ContextMenuStrip strip = new ContextMenuStrip();
        private Control sourceControl;

        public event EventHandler Popup;

        public UIContextMenu()
        {
            strip.Opening += OnOpening;
        }

        public UICommandCollection Commands { get { return commands; } }

        public UICommandManager CommandManager { get; set; }

        public string Key { get; set; }

        /// <summary>The control the menu was last opened on.</summary>
        public Control SourceControl { get { return strip.SourceControl ?? sourceControl; } }

        internal ContextMenuStrip Strip { get { return strip; } }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Opens the menu at the mouse pointer, on the given control.</summary>
        public void Show(Control control)
        {
            sourceControl = control;
            strip.Show(control, control.PointToClient(Cursor.Position));
        }

        public void Close()
        {
            strip.Close();
        }

        private void OnOpening(object sender, CancelEventArgs e)
        {
            strip.SuspendLayout();
            UICommandManager.ReleaseItems(strip.Items);
            foreach (UICommand command in commands)
            {
                strip.Items.Add(UICommandManager.CreateItem(CommandManager, command, null, true));
            }
            strip.ResumeLayout();
            if (Popup != null) Popup(this, EventArgs.Empty);
            e.Cancel = strip.Items.Count == 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) strip.Dispose();
            base.Dispose(disposing);
        }
    }
}
