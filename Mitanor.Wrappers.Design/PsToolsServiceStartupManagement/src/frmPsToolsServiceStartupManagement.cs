/*
 * Adds a service name and an action list to the PsTools form, so a step can target one service on
 * the chosen computers. The name box is a formula stored like the base boxes. The action is stored
 * as the plain text of the selected item's value, without FormulaConvertor. The list is filled in
 * InitializeText, and the stored action waits in serviceAction until the list has items. For this
 * reason SetProperties and OnLoad both call SelectServiceAction, whichever of them runs first.
 * ServiceStatus is declared as the output.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Wrappers.Runtime;

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Base of the PsTools wrappers that act on one service (046): the service (ServiceName) and
    /// the action chosen in the action list (ServiceAction, the name of the item's value). Here
    /// the list offers the startup types (psservice setconfig); a subclass fills it with its own
    /// actions in InitializeText. The state the service is left in goes to ServiceStatus.
    /// </summary>
    public class frmPsToolsServiceStartupManagement : frmPsToolsBase
    {
        /// <summary>
        /// new hides the base constant, so each class keeps its own WRAPPER_ID.
        /// </summary>
        public new const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";

        private Janus.Windows.EditControls.UIGroupBox gbxService;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtServiceName;
        /// <summary>
        /// These are protected so a subclass can relabel the list and refill it with its own
        /// actions.
        /// </summary>
        protected System.Windows.Forms.Label lblServiceAction;
        protected Janus.Windows.EditControls.UIComboBox cbxServiceAction;

        /// <summary>
        /// The stored action, selected once the list has its items.
        /// </summary>
        private string serviceAction = string.Empty;

        public frmPsToolsServiceStartupManagement()
        {
            componentID = Guid.Empty;
            this.MinimumSize = this.Size;
            // This runs after the base constructor has built the connection and authentication
            // boxes, so the service box joins them on tpSettings.
            InitializeServiceComponent();
            // Only the name box is registered; the action list is a plain combo box.
            RegisterICommandUser(txtServiceName);
            state = TaskState.Created;
        }

        protected override void InitializeText()
        {
            base.InitializeText();
            gbxService.Text = resMgr.GetRessource("Output.HandledData.ServiceName");
            txtServiceName.Caption = resMgr.GetRessource("Output.HandledData.ServiceName");
            lblServiceAction.Text = resMgr.GetRessource("Output.HandledData.ServiceStartupType");
            // Clearing first means each call rebuilds the list instead of appending to it.
            cbxServiceAction.Items.Clear();
            foreach (PsToolsServiceStartupType type in Enum.GetValues(typeof(PsToolsServiceStartupType)))
                cbxServiceAction.Items.Add(resMgr.GetRessource(String.Format("Wrappers.PsTools.StartupTypes.{0}", type)), type);
            // Sorting by text orders the list by localized name. The first item, used when nothing
            // is stored, therefore depends on the language.
            cbxServiceAction.Items.Sort();
        }

        /// <summary>
        /// The list gets its items in InitializeText, when the form loads: the stored action is
        /// selected after that (the first item when none is stored).
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SelectServiceAction();
        }

        private void SelectServiceAction()
        {
            // Items are matched by the text of their value against serviceAction, and the first
            // match wins. An item with a null value is skipped.
            foreach (UIComboBoxItem item in cbxServiceAction.Items)
            {
                if (item.Value != null && item.Value.ToString() == serviceAction)
                {
                    cbxServiceAction.SelectedItem = item;
                    return;
                }
            }
            // When nothing matches, an existing selection is left alone. Only an empty selection
            // falls back to item 0, and an empty list selects nothing.
            if (cbxServiceAction.SelectedIndex < 0 && cbxServiceAction.Items.Count > 0)
                cbxServiceAction.SelectedIndex = 0;
        }

        public override void CreateProperties()
        {
            base.CreateProperties();
            PropertyCollection properties = Properties;
            // ServiceStatus alone passes true, the value the step reports. The two inputs start
            // empty.
            PublicProperties.CreateProperty(properties, "ServiceName", string.Empty, PaseoCustomType.Text, false);
            PublicProperties.CreateProperty(properties, "ServiceAction", string.Empty, PaseoCustomType.Text, false);
            PublicProperties.CreateProperty(properties, "ServiceStatus", string.Empty, PaseoCustomType.Text, true);
            // This is called again because these entries were added after the base call populated.
            PopulatePublicProperties();
        }

        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);
            // The base SetProperties has already run CreateProperties, this override included. The
            // null checks cover a collection without the entry.
            Property property = Properties["ServiceName"];
            if (property != null)
            {
                try
                {
                    txtServiceName.Text = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
                }
                catch (Exception ex)
                {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
            property = Properties["ServiceAction"];
            // The action is read as stored, without conversion, to match what UpdateProperties
            // writes.
            serviceAction = property != null ? property.Value : string.Empty;
            // Selecting here covers a list that is already filled; OnLoad repeats the selection
            // for a list that is filled later.
            SelectServiceAction();
        }

        public override void UpdateProperties()
        {
            base.UpdateProperties();
            PropertyCollection properties = Properties;
            PublicProperties.UpdateProperty(properties, "ServiceName",
                FormulaConvertor.ConvertTo(txtServiceName.Text.Trim(), scenario, ConvertMode.ToGuid), PaseoCustomType.Text, false);
            // With no selection, the last loaded action is written back unchanged, so an empty
            // list does not clear it.
            if (cbxServiceAction.SelectedValue != null)
                serviceAction = cbxServiceAction.SelectedValue.ToString();
            PublicProperties.UpdateProperty(properties, "ServiceAction", serviceAction, PaseoCustomType.Text, false);
        }

        /// <summary>
        /// The service must be given.
        /// </summary>
        protected override bool CheckEntries(ref string msg)
        {
            bool result = base.CheckEntries(ref msg);
            // The trimmed text is put back into the box, so spaces alone count as empty.
            txtServiceName.Text = txtServiceName.Text.Trim();
            if (!txtServiceName.HasValidSyntax || txtServiceName.Text == string.Empty)
            {
                // The message names the property "ServiceName" rather than the box caption the
                // base check uses.
                msg += string.Format("{0} '{1}' {2}{3}", resMgr.GetRessource("Wrappers.Messages.Parameter"), "ServiceName",
                    resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
                result = false;
            }
            return result;
        }

        private void InitializeServiceComponent()
        {
            this.gbxService = new Janus.Windows.EditControls.UIGroupBox();
            this.txtServiceName = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.lblServiceAction = new System.Windows.Forms.Label();
            this.cbxServiceAction = new Janus.Windows.EditControls.UIComboBox();
            this.tpSettings.SuspendLayout();
            this.gbxService.SuspendLayout();
            //
            // gbxService
            //
            this.gbxService.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbxService.BackColor = System.Drawing.Color.Transparent;
            this.gbxService.Controls.Add(this.txtServiceName);
            this.gbxService.Controls.Add(this.lblServiceAction);
            this.gbxService.Controls.Add(this.cbxServiceAction);
            // The box sits at y 164, below the base's two boxes at y 4 and y 84.
            this.gbxService.Location = new System.Drawing.Point(4, 164);
            this.gbxService.Name = "gbxService";
            this.gbxService.Size = new System.Drawing.Size(503, 76);
            this.gbxService.TabIndex = 2;
            this.gbxService.Text = "<Service>";
            this.gbxService.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            //
            // txtServiceName
            //
            this.txtServiceName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtServiceName.BackColor = System.Drawing.Color.Transparent;
            this.txtServiceName.Caption = "<Service name>";
            this.txtServiceName.Location = new System.Drawing.Point(6, 18);
            this.txtServiceName.MultiLine = false;
            this.txtServiceName.Name = "txtServiceName";
            this.txtServiceName.ShowEllipsisButton = false;
            this.txtServiceName.Size = new System.Drawing.Size(490, 21);
            this.txtServiceName.TabIndex = 0;
            //
            // lblServiceAction
            //
            this.lblServiceAction.AutoSize = true;
            this.lblServiceAction.Location = new System.Drawing.Point(8, 50);
            this.lblServiceAction.Name = "lblServiceAction";
            this.lblServiceAction.TabIndex = 1;
            this.lblServiceAction.Text = "<Action>";
            //
            // cbxServiceAction
            //
            this.cbxServiceAction.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbxServiceAction.Location = new System.Drawing.Point(200, 46);
            this.cbxServiceAction.Name = "cbxServiceAction";
            this.cbxServiceAction.Size = new System.Drawing.Size(261, 21);
            this.cbxServiceAction.TabIndex = 2;
            this.cbxServiceAction.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            //
            // tpSettings
            //
            this.tpSettings.Controls.Add(this.gbxService);
            this.gbxService.ResumeLayout(false);
            // PerformLayout lets the auto-sized label take its size before tpSettings resumes.
            this.gbxService.PerformLayout();
            this.tpSettings.ResumeLayout(false);
        }
    }
}
