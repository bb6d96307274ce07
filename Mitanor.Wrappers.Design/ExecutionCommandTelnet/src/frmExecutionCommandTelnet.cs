/*
 * Edits a remote-terminal command step across three pages: the connection control on Settings, a
 * one-column grid of commands, and the prompt options. Commands and Options nodes are added to the
 * navigation tree to match those pages. SetProperties first gives a never-edited step default
 * values and creates its properties from them, then loads every property back into the controls.
 * The commands live in a scenario table whose ID the "commands" property holds, and the grid
 * always edits a clone of it. UpdateProperties stores a new clone under its own ID, marks the step
 * Edited and moves it to Initialized unless it is Done.
 */
using System;
using System.Windows.Forms;

using Janus.Windows.EditControls;
using Janus.Windows.UI.Tab;

using Mitanor.Controls.CommonForms;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.Controls.ListView;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Wrappers.Runtime;

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Base form of the wrappers that run commands on a remote terminal (rlogin, SSH): the host
    /// connection (host, port, login and password when secured, timeout in seconds) on the
    /// settings page, the list of commands to type, and the options: wait for a command prompt
    /// after the login and after each command, and fail the task when it does not come in time.
    /// The subclass gives the task that runs the test.
    /// </summary>
    public class frmExecutionCommandTelnet : frmNewWrapperBase
    {
        public const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";

        /// <summary>
        /// Used as the Name of the nodes InitializeNavigationTree adds, which is the key
        /// TreeNodeCollection.Find matches on.
        /// </summary>
        public const string TREE_NODE_COMMANDS = "Commands";
        public const string TREE_NODE_OPTIONS = "Options";

        /// <summary>
        /// Stay null when the navigation tree has no Configuration node, which is why
        /// InitializeText tests them.
        /// </summary>
        protected TreeNode tnCommands;
        protected TreeNode tnOptions;

        private System.ComponentModel.IContainer components = null;
        protected PaseoTelnetConnection uctTelnetConnection;
        protected UITabPage tpCommands;
        protected PaseoParametersGrid pgCommands;
        protected UITabPage tpOptions;
        protected UICheckBox chkCommandPrompt;
        protected PaseoAdvancedEditBox txtCommandPrompt;
        protected UICheckBox chkAbortOnTimeout;

        public frmExecutionCommandTelnet()
        {
            componentID = Guid.Empty;
            MinimumSize = Size;
            InitializeComponent();
            // The grid gets an empty commands table right after the controls are built, so it
            // holds a table from construction on.
            pgCommands.CurrentTable = NewCommandsTable();
            RegisterICommandUser(uctTelnetConnection, txtCommandPrompt, pgCommands);
            InitializeNavigationTree();
            // The task writes no output rows and applies no rules.
            ShowRulesNode = false;
            ShowOutputsNode = false;
            state = TaskState.Created;
        }

        private static Table NewCommandsTable()
        {
            Table table = new Table("Commands");
            // Edited by this form only, not in the scenario's table manager.
            table.SystemTable = true;
            // A single text column under ExecutionCommandBaseTask.COMMAND_COLUMN, the key
            // CheckEntries and InitializeText also use, so each row is one command.
            table.Columns.Add(new Column(ExecutionCommandBaseTask.COMMAND_COLUMN, ColumnType.Text));
            return table;
        }

        /// <summary>
        /// Adds the Commands and Options nodes under Configuration and selects Settings.
        /// </summary>
        protected virtual void InitializeNavigationTree()
        {
            // With false, Find searches only the root nodes, so Configuration must be at the top
            // level. If it is not found, nothing is added and both node fields stay null.
            TreeNode[] configuration = tvNavigation.Nodes.Find(TREENODE_CONFIGURATION, false);
            if (configuration.Length > 0)
            {
                tnCommands = new TreeNode();
                tnCommands.Name = TREE_NODE_COMMANDS;
                configuration[0].Nodes.Add(tnCommands);

                tnOptions = new TreeNode();
                tnOptions.Name = TREE_NODE_OPTIONS;
                configuration[0].Nodes.Add(tnOptions);

                tvNavigation.SelectedNode = configuration[0].Nodes[0];
            }
        }

        /// <summary>
        /// Values of a new step: port 23 (telnet; subclasses set theirs), a secured connection,
        /// 30 s timeout, no command, the prompt "$ " awaited, and a failure on timeout.
        /// </summary>
        public virtual void InitializeDefaultValue()
        {
            uctTelnetConnection.Host = string.Empty;
            // Kept as text because the connection control takes the port and timeout as strings,
            // like the other values stored as properties.
            uctTelnetConnection.Port = "23";
            uctTelnetConnection.IsSecured = true;
            uctTelnetConnection.Login = string.Empty;
            uctTelnetConnection.Password = string.Empty;
            uctTelnetConnection.Timeout = "30";
            // A new empty table replaces the grid's table, dropping rows left from a previously
            // shown step.
            pgCommands.CurrentTable = NewCommandsTable();
            chkCommandPrompt.Checked = true;
            // QuoteValue turns the literal into quoted text for the formula box; the space after
            // the dollar sign is part of the awaited prompt.
            txtCommandPrompt.Text = FormulaConvertor.QuoteValue("$ ");
            chkAbortOnTimeout.Checked = true;
        }

        protected override void InitializeText()
        {
            base.InitializeText();
            tpCommands.Text = resMgr.GetRessource("DefaultGroup.Command");
            // Node texts copy the page titles so the tree and the tabs read alike.
            if (tnCommands != null)
                tnCommands.Text = tpCommands.Text;
            tpOptions.Text = resMgr.GetRessource("Wrappers.CommandBase.Options");
            if (tnOptions != null)
                tnOptions.Text = tpOptions.Text;
            // The header is looked up by the column key and may be absent, so its caption is set
            // only when found.
            ColumnHeader column = pgCommands.ColumnHeaders[ExecutionCommandBaseTask.COMMAND_COLUMN];
            if (column != null)
                column.Text = resMgr.GetRessource("Wrappers.PsTools.CommandToRun");
        }

        protected override bool CheckEntries(ref string msg)
        {
            bool ok = base.CheckEntries(ref msg);
            // Only the syntax: an SSH key login has a login and no password.
            if (!uctTelnetConnection.HasValidSyntax)
            {
                msg += string.Format("{0}: {1}{2}", resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), resMgr.GetRessource("Wrappers.Net.Parameters"), Environment.NewLine);
                ok = false;
            }
            // The prompt is required only while waiting for it is checked. Blank or
            // whitespace-only text fails, but unlike the commands the text is not trimmed in
            // place.
            if (chkCommandPrompt.Checked && (!txtCommandPrompt.HasValidSyntax || txtCommandPrompt.Text.Trim() == string.Empty))
            {
                msg += string.Format("{0}: {1}{2}", resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), chkCommandPrompt.Text, Environment.NewLine);
                ok = false;
            }
            // Every row is tested and each invalid one adds its own line with a 1-based number:
            // the row at index 2 is reported as 3.
            foreach (Row row in pgCommands.CurrentTable.Rows)
            {
                if (!FormulaComputor.IsValidFormula(row.GetCellValue(ExecutionCommandBaseTask.COMMAND_COLUMN), scenario))
                {
                    msg += string.Format("{0}: {1} {2}{3}", resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), tpCommands.Text, row.Index + 1, Environment.NewLine);
                    ok = false;
                }
            }
            return ok;
        }

        /// <summary>
        /// Adds the properties the step lacks, from the values shown, and the output and return
        /// properties the task writes.
        /// </summary>
        public override void CreateProperties()
        {
            base.CreateProperties();
            PropertyCollection properties = Properties;

            // Values come from the controls as they stand, so for a new step SetProperties runs
            // InitializeDefaultValue first and the defaults become the stored values.
            PublicProperties.CreateProperty(properties, "host", uctTelnetConnection.Host, PaseoCustomType.Text, false);
            PublicProperties.CreateProperty(properties, "port", uctTelnetConnection.Port, PaseoCustomType.Numeric, false);
            PublicProperties.CreateProperty(properties, "isSecured", uctTelnetConnection.IsSecured.ToString().ToLower(), PaseoCustomType.Boolean, false);
            PublicProperties.CreateProperty(properties, "login", uctTelnetConnection.Login, PaseoCustomType.Text, false);
            PublicProperties.CreateProperty(properties, "password", uctTelnetConnection.Password, PaseoCustomType.Password, false);
            PublicProperties.CreateProperty(properties, "timeout", uctTelnetConnection.Timeout, PaseoCustomType.Numeric, false);
            PublicProperties.CreateProperty(properties, "useCommandPrompt", chkCommandPrompt.Checked.ToString().ToLower(), PaseoCustomType.Boolean, false);
            PublicProperties.CreateProperty(properties, "commandPrompt", txtCommandPrompt.Text, PaseoCustomType.Text, false);
            PublicProperties.CreateProperty(properties, "abortOnTimeout", chkAbortOnTimeout.Checked.ToString().ToLower(), PaseoCustomType.Boolean, false);
            // The commands table is created only when the property is missing. A clone of the
            // grid's table is added to the scenario, and the property stores the clone's ID.
            if (!properties.ContainsKey("commands"))
            {
                Table table = (Table)pgCommands.CurrentTable.Clone();
                scenario.Tables.Add(table);
                properties.Add(new Property("commands", table.ID.ToString(), PaseoCustomType.Text, false));
            }
            // ExecutionOutput starts empty and, unlike the inputs above, is created with the last
            // flag true.
            PublicProperties.CreateProperty(properties, "ExecutionOutput", string.Empty, PaseoCustomType.Text, true);
            PublicProperties.CreateReturnProperties(properties);
        }

        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);
            PropertyCollection properties = Properties;

            // A step never saved from this form gets the default values and its properties.
            Property edited = properties["Edited"];
            // Here a missing Edited property also counts as not edited, so such a step gets
            // defaults and new properties before the load below.
            if (edited == null || edited.Value != bool.TrueString.ToLower())
            {
                InitializeDefaultValue();
                CreateProperties();
            }

            try
            {
                // Any missing property or bad value ends the load at that point. The catch blocks
                // show the exception, and controls already set keep their new values.
                uctTelnetConnection.Host = Load("host");
                uctTelnetConnection.Port = Load("port");
                // Booleans are read directly, without Load, because they are kept as plain "true"
                // or "false" text rather than formulas.
                uctTelnetConnection.IsSecured = Convert.ToBoolean(properties["isSecured"].Value);
                uctTelnetConnection.Login = Load("login");
                uctTelnetConnection.Password = Load("password");
                uctTelnetConnection.Timeout = Load("timeout");
                chkCommandPrompt.Checked = Convert.ToBoolean(properties["useCommandPrompt"].Value);
                txtCommandPrompt.Text = Load("commandPrompt");
                chkAbortOnTimeout.Checked = Convert.ToBoolean(properties["abortOnTimeout"].Value);
                // new Guid throws FormatException when the value is not a GUID. An ID with no
                // table in the scenario leaves the grid's table as it was.
                Table table = scenario.Tables[new Guid(properties["commands"].Value)];
                if (table != null)
                    pgCommands.CurrentTable = (Table)table.Clone();
                pgCommands.UpdateScenarioCommand(scenario);
            }
            catch (PaseoException ex)
            {
                ExceptionBox.Show(ex);
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(new PaseoException(ex));
            }
        }

        private string Load(string name)
        {
            // Reverses the ToGuid conversion UpdateProperties stores values with, giving formula
            // text for this scenario.
            return FormulaConvertor.ConvertTo(Properties[name].Value, scenario, ConvertMode.ToFormula);
        }

        public override void UpdateProperties()
        {
            base.UpdateProperties();
            PropertyCollection properties = Properties;

            // Text values are stored through ToGuid, the reverse of Load; the two check boxes and
            // isSecured are stored as lowercase "true" or "false".
            PublicProperties.UpdateProperty(properties, "host", FormulaConvertor.ConvertTo(uctTelnetConnection.Host, scenario, ConvertMode.ToGuid), PaseoCustomType.Text, false);
            PublicProperties.UpdateProperty(properties, "port", FormulaConvertor.ConvertTo(uctTelnetConnection.Port, scenario, ConvertMode.ToGuid), PaseoCustomType.Numeric, false);
            PublicProperties.UpdateProperty(properties, "isSecured", uctTelnetConnection.IsSecured.ToString().ToLower(), PaseoCustomType.Boolean, false);
            PublicProperties.UpdateProperty(properties, "login", FormulaConvertor.ConvertTo(uctTelnetConnection.Login, scenario, ConvertMode.ToGuid), PaseoCustomType.Text, false);
            PublicProperties.UpdateProperty(properties, "password", FormulaConvertor.ConvertTo(uctTelnetConnection.Password, scenario, ConvertMode.ToGuid), PaseoCustomType.Password, false);
            PublicProperties.UpdateProperty(properties, "timeout", FormulaConvertor.ConvertTo(uctTelnetConnection.Timeout, scenario, ConvertMode.ToGuid), PaseoCustomType.Numeric, false);
            PublicProperties.UpdateProperty(properties, "useCommandPrompt", chkCommandPrompt.Checked.ToString().ToLower(), PaseoCustomType.Boolean, false);
            PublicProperties.UpdateProperty(properties, "commandPrompt", FormulaConvertor.ConvertTo(txtCommandPrompt.Text, scenario, ConvertMode.ToGuid), PaseoCustomType.Text, false);
            PublicProperties.UpdateProperty(properties, "abortOnTimeout", chkAbortOnTimeout.Checked.ToString().ToLower(), PaseoCustomType.Boolean, false);

            // The scenario keeps a copy of the grid's table, under the ID the step names.
            Table table = (Table)pgCommands.CurrentTable.Clone();
            Property commands = properties["commands"];
            if (commands == null)
                properties.Add(new Property("commands", table.ID.ToString(), PaseoCustomType.Text, false));
            else
                commands.Value = table.ID.ToString();
            // Any table already kept under the clone's ID is removed first, so the scenario holds
            // one table with that ID.
            scenario.Tables.RemoveByID(table.ID);
            scenario.Tables.Add(table);

            // Marking Edited makes the next SetProperties load these values instead of resetting
            // to defaults.
            if (properties.ContainsKey("Edited"))
                properties["Edited"].Value = bool.TrueString.ToLower();
            PopulatePublicProperties();
            // A Done step keeps its state; any other state becomes Initialized.
            if (state != TaskState.Done)
                state = TaskState.Initialized;
        }

        private void OnCommandPromptChecked(object sender, EventArgs e)
        {
            // The prompt box is usable only while waiting for the prompt is checked, the same
            // condition under which CheckEntries requires it.
            txtCommandPrompt.Enabled = chkCommandPrompt.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the connection control to the base Settings page and the Commands and Options pages
        /// to the base tab control, and wires the prompt check box's CheckedChanged to
        /// OnCommandPromptChecked.
        /// </summary>
        private void InitializeComponent()
        {
            this.uctTelnetConnection = new Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections.PaseoTelnetConnection();
            this.tpCommands = new Janus.Windows.UI.Tab.UITabPage();
            this.pgCommands = new Mitanor.Controls.PaseoUserControls.PaseoParametersGrid();
            this.tpOptions = new Janus.Windows.UI.Tab.UITabPage();
            this.chkCommandPrompt = new Janus.Windows.EditControls.UICheckBox();
            this.txtCommandPrompt = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.chkAbortOnTimeout = new Janus.Windows.EditControls.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).BeginInit();
            this.uiTabWrapper.SuspendLayout();
            this.tpSettings.SuspendLayout();
            this.tpCommands.SuspendLayout();
            this.tpOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.uctTelnetConnection);
            // 
            // uctTelnetConnection
            // 
            this.uctTelnetConnection.BackColor = System.Drawing.Color.Transparent;
            this.uctTelnetConnection.Location = new System.Drawing.Point(5, 4);
            this.uctTelnetConnection.Name = "uctTelnetConnection";
            this.uctTelnetConnection.Size = new System.Drawing.Size(351, 243);
            this.uctTelnetConnection.TabIndex = 0;
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.Controls.Add(this.tpCommands);
            this.uiTabWrapper.Controls.Add(this.tpOptions);
            this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpCommands,
            this.tpOptions});
            // 
            // tpCommands
            // 
            this.tpCommands.Controls.Add(this.pgCommands);
            this.tpCommands.Key = "tpCommands";
            this.tpCommands.Location = new System.Drawing.Point(1, 1);
            this.tpCommands.Name = "tpCommands";
            this.tpCommands.Size = new System.Drawing.Size(522, 338);
            this.tpCommands.Text = "<Commands>";
            // 
            // pgCommands
            // 
            this.pgCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgCommands.Name = "pgCommands";
            this.pgCommands.TabIndex = 0;
            // 
            // tpOptions
            // 
            this.tpOptions.Controls.Add(this.chkAbortOnTimeout);
            this.tpOptions.Controls.Add(this.txtCommandPrompt);
            this.tpOptions.Controls.Add(this.chkCommandPrompt);
            this.tpOptions.Key = "tpOptions";
            this.tpOptions.Location = new System.Drawing.Point(1, 1);
            this.tpOptions.Name = "tpOptions";
            this.tpOptions.Size = new System.Drawing.Size(522, 338);
            this.tpOptions.Text = "<Options>";
            // 
            // chkCommandPrompt
            // 
            this.chkCommandPrompt.BackColor = System.Drawing.Color.Transparent;
            this.chkCommandPrompt.Location = new System.Drawing.Point(4, 3);
            this.chkCommandPrompt.Name = "chkCommandPrompt";
            this.chkCommandPrompt.Size = new System.Drawing.Size(511, 23);
            this.chkCommandPrompt.TabIndex = 0;
            this.chkCommandPrompt.Text = "Wait for the command prompt";
            this.chkCommandPrompt.CheckedChanged += new System.EventHandler(this.OnCommandPromptChecked);
            // 
            // txtCommandPrompt
            // 
            this.txtCommandPrompt.BackColor = System.Drawing.Color.Transparent;
            this.txtCommandPrompt.Caption = "Command prompt";
            this.txtCommandPrompt.Location = new System.Drawing.Point(27, 32);
            this.txtCommandPrompt.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtCommandPrompt.Name = "txtCommandPrompt";
            this.txtCommandPrompt.ShowEllipsisButton = false;
            this.txtCommandPrompt.Size = new System.Drawing.Size(488, 21);
            this.txtCommandPrompt.TabIndex = 1;
            // 
            // chkAbortOnTimeout
            // 
            this.chkAbortOnTimeout.BackColor = System.Drawing.Color.Transparent;
            this.chkAbortOnTimeout.Location = new System.Drawing.Point(4, 70);
            this.chkAbortOnTimeout.Name = "chkAbortOnTimeout";
            this.chkAbortOnTimeout.Size = new System.Drawing.Size(511, 23);
            this.chkAbortOnTimeout.TabIndex = 2;
            this.chkAbortOnTimeout.Text = "Fail when the prompt does not come within the timeout";
            // 
            // frmExecutionCommandTelnet
            // 
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmExecutionCommandTelnet";
            ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).EndInit();
            this.uiTabWrapper.ResumeLayout(false);
            this.tpSettings.ResumeLayout(false);
            this.tpCommands.ResumeLayout(false);
            this.tpOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
