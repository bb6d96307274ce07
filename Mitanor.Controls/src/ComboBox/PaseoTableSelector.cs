/*
 * Drop-down-list combo box that lists the tables of a Scenario. Each item carries its Table as
 * value and an icon that tells system tables apart from ordinary ones. LoadScenarioTables rebuilds
 * the list whenever UpdateScenarioCommand supplies a scenario or ShowSystemTables changes, and
 * decides which item stays selected. The rename, delete and element-search members of ICommandUser
 * do nothing here.
 */
using System;
using System.Windows.Forms;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using System.ComponentModel;
using Janus.Windows.EditControls;
using Mitanor.MelnoRen.ToolBox;
using System.Drawing;

namespace Mitanor.Controls.ComboBox
{
    [ToolboxBitmap(typeof(UIComboBox))]
    [Designer(typeof(PaseoComboBoxDesigner))]
    public class PaseoTableSelector : UIComboBox, ICommandUser
    {
        #region Membres
        /// <summary>
        /// Starts true in InitializeControls to match the DefaultValue attribute; while it is true,
        /// every reload selects the first item and discards the previous choice.
        /// </summary>
        private bool selectFirstItem;
        private bool showSystemTables;
        private Scenario scenario;
        private Image systemTableImage;
        private Image tableImage;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTipMgr;
        #endregion
        #region Propriétés
        [Category("Behavior")]
        [Description("Indique si le premier élément de la liste est sélectionné après le chargement.")]
        [DefaultValue(true)]
        public bool SelectFirstItem
        {
            get
            {
                return this.selectFirstItem;
            }
            set
            {
                this.selectFirstItem = value;
            }
        }
        [Category("Behavior")]
        [Description("Indique si les tables systèmes sont affichées ou pas.")]
        [DefaultValue(false)]
        public bool ShowSystemTables
        {
            get
            {
                return showSystemTables;
            }
            set
            {
                showSystemTables = value;
                // Rebuilds at once; before a scenario is supplied the reload does nothing, so the
                // new flag only takes effect at the next UpdateScenarioCommand.
                this.LoadScenarioTables();
            }
        }
        #endregion
        #region Constructeur
        public PaseoTableSelector()
        {
            this.InitializeComponent();
            InitializeControls();
        }
        public PaseoTableSelector(System.ComponentModel.IContainer container)
            : this()
        {
            container.Add(this);
        }

        private void InitializeControls()
        {
            // If either image fails to load, the message goes to the console and the remaining
            // steps, including setting the visual style, are skipped; the flag and the list style
            // set before that still hold.
            try
            {
                this.selectFirstItem = true;
                this.ComboStyle = ComboStyle.DropDownList;
                this.tableImage = IconsToolbox.LoadImageFromGallery("PaseoObjects.Table");
                this.systemTableImage = IconsToolbox.LoadImageFromGallery("PaseoObjects.SystemTable");
                this.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }
        #endregion
        #region Méthodes

        public bool Contains(Guid tableID)
        {
            // Items built by LoadScenarioTables hold Table values; an item whose value is not a
            // Table would make this cast throw.
            foreach (UIComboBoxItem item in this.Items)
            {
                if (((Table)item.Value).ID.Equals(tableID))
                {
                    return true;
                }
            }
            return false;
        }

        private void LoadScenarioTables()
        {
            if (this.scenario != null)
            {
                Table selectedTable = null;

                try
                {
                    // The current table is captured before the list is cleared, because clearing
                    // removes the selected item.
                    if (this.SelectedValue != null && this.SelectedValue is Table)
                    {
                        selectedTable = (Table)this.SelectedValue;
                    }

                    this.Items.Clear();
                    foreach (Table table in this.scenario.Tables)
                    {
                        if (!table.SystemTable || this.showSystemTables)
                        {
                            UIComboBoxItem item = new UIComboBoxItem(table.Name, table);
                            item.Image =(Image)(table.SystemTable ? this.systemTableImage : this.tableImage);
                            this.Items.Add(item);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure partway through leaves a partial list, and the selection update
                    // below still runs on it.
                    System.Console.WriteLine(ex.Message);
                }

                #region Mise à jour de l'élément sélectionné
                // Selection priority: the first item when SelectFirstItem is set and the list is
                // not empty; otherwise the previously selected table, if the lookup by that table
                // finds an item; otherwise no selection.
                if (this.selectFirstItem && this.Items.Count > 0)
                {
                    this.SelectedItem = this.Items[0];
                }
                else if (selectedTable != null && this.Items[selectedTable]!=null)
                {
                    this.SelectedValue = selectedTable;
                }
                else
                {
                    this.SelectedItem = null;
                }
                #endregion
            }
        }
        #endregion
        #region Events

        private void PaseoTableSelector_MouseEnter(object sender, EventArgs e)
        {
            if (this.scenario == null)
            {
                // The error balloon is shown only while no scenario is set; once one is set,
                // hovering clears every tooltip of this manager.
                this.toolTipMgr.SetToolTip(this,"PaseoCommand is not defined.");
            }
            else
            {
                this.toolTipMgr.RemoveAll();
            }
        }
        #endregion
        #region PaseoCommandUser methods
        /// <summary>
        /// ApplyRename, ApplyDelete and HookHasChangedEvent are empty and Contains always returns
        /// false, so this control takes no part in renames, deletions or change notification.
        /// </summary>
        public void ApplyRename(PaseoElement element, string oldName, string newName)
        {
        }

        public void ApplyDelete(PaseoElement element, string elementToDelete)
        {
        }

        public bool Contains(PaseoElement element, string elementToFind)
        {
            return false;
        }

        /// <summary>
        /// Stores the scenario and rebuilds the list; passing null stores it but leaves the current
        /// items as they are, since the reload does nothing without a scenario.
        /// </summary>
        public void UpdateScenarioCommand(Scenario scenario)
        {
            this.scenario = scenario;
            this.LoadScenarioTables();
        }

        public Scenario GetScenarioCommand()
        {
            return this.scenario;
        }

        public void HookHasChangedEvent(EventHandler e)
        {
        }
        #endregion
        #region Designer generated method
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipMgr = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // toolTipMgr
            // 
            this.toolTipMgr.IsBalloon = true;
            this.toolTipMgr.ShowAlways = true;
            this.toolTipMgr.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            this.toolTipMgr.ToolTipTitle = "Error";
            // 
            // PaseoTableSelector
            // 
            this.MouseEnter += new System.EventHandler(this.PaseoTableSelector_MouseEnter);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
