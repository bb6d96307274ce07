/*
 * A base form that adds four docking rebars, a command manager and a panel manager, and saves and
 * restores its window geometry and docking-panel arrangement. The data goes to two XML files in
 * the preferences folder, both named after the form's Name. LoadLayout reads both files, applies
 * them, and then syncs each toggle command's checked state with its panel. SaveLayout writes both
 * files back. ShowCommandClicked toggles the panel or command bar stored in a command's Tag. The
 * currentFormLayout field is shared by load and save, so saving while maximized keeps the last
 * normal bounds.
 */
namespace Mitanor.Controls.CommonForms
{
    using System;
    using Janus.Windows.UI.CommandBars;
    using Janus.Windows.UI.Dock;
    using Mitanor.MelnoRen.PaseoObjects;
    using Mitanor.MelnoRen.SettingsObjects;
    using Mitanor.MelnoRen.ToolBox;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for frmLayoutBase.
    /// </summary>
    public class frmLayoutBase : frmLocalizedBase
    {
        protected UIRebar uiTopRebar;
        protected UIRebar uiBottomRebar;
        protected UIRebar uiLeftRebar;
        protected UIRebar uiRightRebar;
        public UICommandManager uiCommandMgr;
        public UIPanelManager uiPanelMgr;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Key of the layout that SaveLayout writes and that ApplyDefaultPanelLayout replaces.
        /// </summary>
        public virtual string CurrentLayoutKey
        {
            get { return "currentLayout"; }
        }

        public virtual string DefaultLayoutKey
        {
            get { return "defaultLayout"; }
        }

        public virtual FormWindowState DefaultWindowsState
        {
            get { return FormWindowState.Normal; }
        }

        public virtual string LayoutFilePrefix
        {
            get { return Name; }
        }
        // restore sel point ...
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new Control ActiveControl
        {
            get {
                // Looks one level into a nested container: if the form's active control is itself
                // a ContainerControl, that container's active control is returned instead; deeper
                // nesting is not followed.
                Control control = base.ActiveControl;
                if (control is ContainerControl) {
                    control = ((ContainerControl)control).ActiveControl;
                }
                return control; 
            }
            set { base.ActiveControl = value; }
        }

        public frmLayoutBase()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Snapshots the manager's current panel arrangement, stores it under DefaultLayoutKey and
        /// makes it current. ApplyDefaultPanelLayout does nothing unless a layout with that key
        /// exists, so this must run first.
        /// </summary>
        public virtual void CreateDefaultLayout()
        {
            // get current layout
            UIPanelLayout defaultLayout = uiPanelMgr.GetLayout();
            defaultLayout.Key = DefaultLayoutKey;
            uiPanelMgr.Layouts.Add(defaultLayout);
            uiPanelMgr.CurrentLayout = defaultLayout;
        }

        public virtual void ApplyDefaultPanelLayout()
        {
            // Copies the default layout instead of switching to it, so the stored default stays
            // untouched and can be applied again later.
            UIPanelLayout oldDefaultLayout = uiPanelMgr.Layouts[DefaultLayoutKey];
            if(oldDefaultLayout != null)
            {
                // clone it
                UIPanelLayout newDefaultLayout = oldDefaultLayout.CloneLayout(false);
                // A temporary unique key lets the clone join the collection without clashing with
                // the existing CurrentLayoutKey entry; it is renamed once that entry is gone.
                newDefaultLayout.Key = Guid.NewGuid().ToString();
                uiPanelMgr.Layouts.Add(newDefaultLayout);

                // remove ole current layout
                UIPanelLayout oldCurrentLayout = uiPanelMgr.Layouts[CurrentLayoutKey];

                //! already created !
                uiPanelMgr.CurrentLayout = newDefaultLayout;
                // The clone is made current before the old current layout is removed, so the
                // layout being removed is no longer the active one.
                uiPanelMgr.Layouts.Remove(oldCurrentLayout);
                newDefaultLayout.Key = CurrentLayoutKey;
            }
        }

        public void LoadLayout()
        {
            string filenameBase = this.Name;
            // For a form named "frmMain" these become frmMain.FormLayout.xml and
            // frmMain.PanelLayout.xml in the preferences folder.
            string formLayoutFilename = string.Format("{0}.FormLayout.xml", filenameBase);
            string panelLayoutFilename = string.Format("{0}.PanelLayout.xml", filenameBase);
            
            string fileLocationPanelLayout = Path.Combine(Preferences.GetPreferencesFolderPath(), panelLayoutFilename);
            string fileLocationFormLayout = Path.Combine(Preferences.GetPreferencesFolderPath(), formLayoutFilename);

            // form layout
            currentFormLayout = (FormLayout)SerializationTools.Deserialize(fileLocationFormLayout, PaseoObjectType.FormLayout);
            // When deserialization gives null, only DefaultWindowsState is applied and the
            // designer's size and location stay.
            if (currentFormLayout != null)
            {
                // These are normal-state bounds, since SaveLayout records Size and Location only
                // while the window is in the Normal state.
                Size = new Size(currentFormLayout.Size.Width, currentFormLayout.Size.Height);
                Location = new Point(currentFormLayout.Location.X, currentFormLayout.Location.Y);
                WindowState = currentFormLayout.WindowState;
            }
            else
            {
                WindowState = DefaultWindowsState;
            }
            
            // panel layout
            if (System.IO.File.Exists(fileLocationPanelLayout) == true)
            {
                FileStream fileStream = null;
                try
                {
                    // Paired with ResumeLayout in the finally block, so layout resumes even when
                    // reading the file fails.
                    SuspendLayout();
                    fileStream = new FileStream(fileLocationPanelLayout, FileMode.Open);
                    UIPanelLayout panelLayout = UIPanelLayout.FromStream(fileStream);
                    // The loaded layout keeps the key it was saved with, which SaveLayout sets to
                    // CurrentLayoutKey.
                    uiPanelMgr.Layouts.Add(panelLayout);
                    uiPanelMgr.CurrentLayout = panelLayout;
                    fileStream.Close();
                }
                catch (Exception ex)
                {
                    // The error is only written to the console and the stream closed; the
                    // exception is not rethrown.
                    Console.WriteLine(ex.Message);
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }
                }
                finally{
                    ResumeLayout();
                }
            }
            // Runs whether or not a panel file existed, so toggle commands match the panels
            // actually open.
            UpdateAllToggleCommands();
        }

        public void SaveLayout()
        {
            string filenameBase = this.Name;
            string formLayoutFilename = string.Format("{0}.FormLayout.xml", filenameBase);
            string panelLayoutFilename = string.Format("{0}.PanelLayout.xml", filenameBase);
            
            string fileLocationPanelLayout = Path.Combine(Preferences.GetPreferencesFolderPath(), panelLayoutFilename);
            string fileLocationFormLayout = Path.Combine(Preferences.GetPreferencesFolderPath(), formLayoutFilename);

            // form layout
            if(WindowState != FormWindowState.Minimized)
            {
                if(currentFormLayout==null)
                {
                    currentFormLayout = new FormLayout();
                }
                
                currentFormLayout.Name = Name;
                currentFormLayout.WindowState = WindowState;
                // uniaquement dans l'état normal
                if(WindowState == FormWindowState.Normal)
                {
                    // When maximized, Location and Size keep the values from the last load or
                    // normal-state save, so a restore returns to those bounds.
                    currentFormLayout.Location = Location;
                    currentFormLayout.Size = Size;
                }
                SerializationTools.Serialize(currentFormLayout, fileLocationFormLayout);
            }

            // panel layout
            FileStream fileStream = null;
            try
            {
                // FileMode.Create replaces any existing file.
                fileStream = new FileStream(fileLocationPanelLayout, FileMode.Create);
                UIPanelLayout currentLayout = uiPanelMgr.GetLayout();
                // Setting this key lets ApplyDefaultPanelLayout find the layout by
                // CurrentLayoutKey after it is loaded again.
                currentLayout.Key = CurrentLayoutKey;
                currentLayout.Save(fileStream);
                fileStream.Flush();
                fileStream.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                if(fileStream != null)
                {
                    fileStream.Close();
                }
            }
            finally
            {
                // Runs after the panel save whether it succeeded or failed.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The command's Tag decides the target. For a panel, the command's checked state drives
        /// the change: checked closes the panel and unchecks the command. For a command bar,
        /// Visible is flipped and mirrored into IsChecked. A null Tag or any other type does
        /// nothing.
        /// </summary>
        protected void ShowCommandClicked(UICommand commandClicked)
        {
            if(commandClicked.Tag != null)
            {
                if(commandClicked.Tag is UIPanelBase)
                {
                    if(commandClicked.IsChecked == true)
                    {
                        ((UIPanelBase)commandClicked.Tag).Closed = true;
                        commandClicked.IsChecked = false;
                    }
                    else
                    {
                        ((UIPanelBase)commandClicked.Tag).Closed = false;
                        commandClicked.IsChecked = true;
                    }
                }
                else if(commandClicked.Tag is UICommandBar)
                {
                    UICommandBar jcb = (UICommandBar)commandClicked.Tag;
                    jcb.Visible = !jcb.Visible;
                    commandClicked.IsChecked = jcb.Visible;
                }
            }
        }

        public void UpdateAllToggleCommands()
        {
            UpdateToggleCommands(uiCommandMgr.Commands, null);
        }

        /// <summary>
        /// Same as the parameterless overload, but only walks the commands of the given bar.
        /// </summary>
        public void UpdateAllToggleCommands(UICommandBar jcb)
        {
            UpdateToggleCommands(jcb.Commands, null);
        }

        /// <summary>
        /// Each command is looked up by Key in uiCommandMgr.Commands, and the command found there
        /// is updated, not the entry in the passed collection. Only commands whose Tag is a
        /// UIPanelBase are touched; IsChecked becomes true when the panel is open. With
        /// currentPanel null every such command is updated, otherwise only the one bound to that
        /// panel.
        /// </summary>
        protected void UpdateToggleCommands(UICommandCollection commands, UIPanelBase currentPanel)
        {
            UICommand sharedCommand = null;
            UIPanelBase panel = null;
            foreach (UICommand barCommand in commands)
            {
                try
                {
                    sharedCommand = uiCommandMgr.Commands[barCommand.Key];
                    if (sharedCommand != null && sharedCommand.Tag != null && sharedCommand.Tag is UIPanelBase)
                    {
                        panel = (UIPanelBase)sharedCommand.Tag;
                        // lie pas a un panel ou lie au panel en cours ?
                        if (currentPanel == null || (currentPanel != null && currentPanel.Equals(panel)))
                        {
                            sharedCommand.IsChecked = !panel.Closed;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one command is logged and the loop continues with the next.
                    Console.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    // The command and panel managers were created with this container, so
                    // disposing it disposes them too.
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Both managers get this form as their container control, and each rebar is cross-linked
        /// with the command manager. The BeginInit and EndInit pairs bracket the setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uiCommandMgr = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.uiTopRebar = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiBottomRebar = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiLeftRebar = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiRightRebar = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiPanelMgr = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTopRebar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiBottomRebar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiLeftRebar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiRightRebar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).BeginInit();
            this.SuspendLayout();
            // 
            // uiCommandMgr
            // 
            this.uiCommandMgr.BottomRebar = this.uiBottomRebar;
            this.uiCommandMgr.ContainerControl = this;
            this.uiCommandMgr.Id = new System.Guid("2ca4d863-4648-4115-a845-697f8159436a");
            this.uiCommandMgr.LeftRebar = this.uiLeftRebar;
            this.uiCommandMgr.RightRebar = this.uiRightRebar;
            this.uiCommandMgr.TopRebar = this.uiTopRebar;
            // 
            // uiTopRebar
            // 
            this.uiTopRebar.CommandManager = this.uiCommandMgr;
            this.uiTopRebar.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiTopRebar.Location = new System.Drawing.Point(0, 0);
            this.uiTopRebar.Name = "uiTopRebar";
            this.uiTopRebar.Size = new System.Drawing.Size(0, 0);
            this.uiTopRebar.TabIndex = 0;
            // 
            // uiBottomRebar
            // 
            this.uiBottomRebar.CommandManager = this.uiCommandMgr;
            this.uiBottomRebar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiBottomRebar.Location = new System.Drawing.Point(0, 0);
            this.uiBottomRebar.Name = "uiBottomRebar";
            this.uiBottomRebar.Size = new System.Drawing.Size(0, 0);
            this.uiBottomRebar.TabIndex = 0;
            // 
            // uiLeftRebar
            // 
            this.uiLeftRebar.CommandManager = this.uiCommandMgr;
            this.uiLeftRebar.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiLeftRebar.Location = new System.Drawing.Point(0, 0);
            this.uiLeftRebar.Name = "uiLeftRebar";
            this.uiLeftRebar.Size = new System.Drawing.Size(0, 0);
            this.uiLeftRebar.TabIndex = 0;
            // 
            // uiRightRebar
            // 
            this.uiRightRebar.CommandManager = this.uiCommandMgr;
            this.uiRightRebar.Dock = System.Windows.Forms.DockStyle.Right;
            this.uiRightRebar.Location = new System.Drawing.Point(0, 0);
            this.uiRightRebar.Name = "uiRightRebar";
            this.uiRightRebar.Size = new System.Drawing.Size(0, 0);
            this.uiRightRebar.TabIndex = 0;
            // 
            // uiPanelMgr
            // 
            this.uiPanelMgr.ContainerControl = this;
            // 
            // frmLayoutBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(146, 55);
            this.Name = "frmLayoutBase";
            this.Text = "frmLayoutBase";
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTopRebar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiBottomRebar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiLeftRebar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiRightRebar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).EndInit();
            this.ResumeLayout(false);

        }
        #region Form layout
        /// <summary>
        /// Kept between LoadLayout and SaveLayout so that a save made while maximized keeps the
        /// bounds from the last load.
        /// </summary>
        private FormLayout currentFormLayout;
        #endregion
    }
}
