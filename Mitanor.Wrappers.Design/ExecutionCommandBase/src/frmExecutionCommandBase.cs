/*
 * Edits the settings of a command-execution step: whether it runs under the current account or
 * under a supplied login and password, whether a window is shown, and whether the step waits for
 * completion. SetProperties fills the controls from the step's property collection, and
 * UpdateProperties writes them back; CreateProperties adds any missing entries with default
 * values. Login and password are shown in formula form and stored in the form produced by
 * ConvertMode.ToGuid. The state field moves from Created to Initialized once values are loaded or
 * saved, but a Done state is kept. TestCommand runs, after confirmation, whatever task a subclass
 * returns from GetTestCommand.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using SD = System.Drawing;

using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;

using Mitanor.Controls;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections;
using Mitanor.Wrappers.Runtime;
using Mitanor.Wrappers;
using System.Resources;
using Janus.Windows.EditControls;
using Janus.Windows.UI.Dock;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.ComponentModel.Design;


namespace Mitanor.Wrappers.Design
{
	/// <summary>
	/// Holds the authority and option controls, their mapping to named step properties, and the
	/// test path; a subclass overrides GetTestCommand to supply a task to run.
	/// </summary>
	public class frmExecutionCommandBase : frmNewWrapperBase
	{
		public const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";

		public frmExecutionCommandBase()
		{
			componentID = Guid.Empty;

			// Captures the size left by the base constructor before InitializeComponent sets this
			// form's client size, so the form cannot shrink below the base layout.
			MinimumSize = Size;

			InitializeComponent();

			// Must follow InitializeComponent, because uctUserAuthority is only created there.
			RegisterICommandUser(uctUserAuthority);

			// A new form starts in Created; SetProperties and UpdateProperties move it to
			// Initialized unless it is already Done.
			state = TaskState.Created;
		}

		/// <summary>
		/// Owns components created by the designer, such as the image list; Dispose releases them.
		/// </summary>
		private IContainer components;
		#region .NET windows controls

		Janus.Windows.EditControls.UIGroupBox gbxUserAuthority;
		protected Janus.Windows.EditControls.UIRadioButton btnCurrentExecutionAuthority;
		protected Janus.Windows.EditControls.UIRadioButton btnUserExecutionAuthority;
		protected System.Windows.Forms.ImageList imageList;
		private Label lblUserAuthorityMessage;
		private PictureBox picUserAuthorityMessage;
		/// <summary>
		/// Holds the login and password fields; it is enabled only while other credentials are
		/// chosen, and CheckEntries trims and validates its values.
		/// </summary>
		private PaseoUserConnection uctUserAuthority;
		private Janus.Windows.EditControls.UIGroupBox gbxOptions;
		private Janus.Windows.EditControls.UICheckBox chkShowWindow;
		private Janus.Windows.EditControls.UICheckBox chkWaitEndExecution;
		/// <summary>
		/// A red note in the options group; its text is loaded from resources in InitializeText.
		/// </summary>
		private Label lblShowWindowCapable;
		#endregion

		/// <summary>
		/// Sets both radio buttons explicitly so they always agree, whether called from a click,
		/// the defaults or loaded properties. The warning icon and label show only while other
		/// credentials are chosen.
		/// </summary>
		private void EnableUserAuthority(bool enable)
		{
			// Example: enable true leaves the user radio checked, the current radio unchecked, the
			// credential control editable and the warning visible; false reverses all five.
			if (enable)
			{
				uctUserAuthority.Enabled = true;
				btnCurrentExecutionAuthority.Checked = false;
				btnUserExecutionAuthority.Checked = true;
				picUserAuthorityMessage.Show();
				lblUserAuthorityMessage.Show();
			}
			else
			{
				uctUserAuthority.Enabled = false;
				btnCurrentExecutionAuthority.Checked = true;
				btnUserExecutionAuthority.Checked = false;
				picUserAuthorityMessage.Hide();
				lblUserAuthorityMessage.Hide();
			}
		}

		/// <summary>
		/// The base form has no command to test; with null, TestCommand does nothing after the
		/// confirmation.
		/// </summary>
		protected virtual ExecutionCommandBaseTask GetTestCommand()
		{
			return null;
		}

		/// <summary>
		/// If the user answers No, nothing changes, not even the cursor.
		/// </summary>
		protected void TestCommand()
		{
			// The test runs a real command, so it needs the user's explicit Yes first.
			if (System.Windows.Forms.MessageBox.Show(resMgr.GetRessource("Wrappers.Messages.ExecutionWarning"), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
			{
				this.Cursor = Cursors.WaitCursor;

				// The returned task is kept in localTask; with the base null it is skipped, and
				// only the cursor is reset.
				localTask = GetTestCommand();
				if (localTask != null)
				{
					// Both handlers are attached before SetProperties and Execute, so they are in
					// place whenever the task reports its end.
					localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(executionTester_OnTaskFinished);
					localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(OnTaskFinished);
					// Registers this form to collect the task's log output.
					localTask.RegisterLogCollector(this);
					// Properties must be set before the state check, since the task's state
					// depends on them.
					localTask.SetProperties(treatmentID, scenario);

					// Only a task in the Initialized state runs; any other state only adds a message
					// to the execution tester.
					if (localTask.GetState() == TaskState.Initialized)
						localTask.Execute();
					else
						executionTester.Text += string.Format("{0}{1}", resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), Environment.NewLine);
				}

				// OnTaskFinished also restores the cursor when the task reports its end.
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Hides the command settings from the public property list. Each lookup is null-checked
		/// because a step may lack some of these properties.
		/// </summary>
		public override void CorrectProperties()
		{
			// Runs first so the base class can adjust its own properties before this form hides
			// the command settings.
			base.CorrectProperties();

			PropertyCollection properties = Properties;

			//CommandToExecute
			Property property = properties["CommandToExecute"];
			if (property != null)
				property.IsPublic = false;

			//ExecutionOutput
			property = properties["ExecutionOutput"];
			if (property != null)
				property.IsPublic = false;

			//Login
			property = properties["Login"];
			if (property != null)
				property.IsPublic = false;

			//Password
			property = properties["Password"];
			if (property != null)
				property.IsPublic = false;

			//ShowWindow
			property = properties["ShowWindow"];
			if (property != null)
				property.IsPublic = false;

			//useAuthority
			property = properties["useAuthority"];
			if (property != null)
				property.IsPublic = false;

			//WaitEndExecution
			property = properties["WaitEndExecution"];
			if (property != null)
				property.IsPublic = false;
		}

		/// <summary>
		/// Starts from the base result, so a failure found by the base stays false here; messages
		/// are appended to msg, not replacing it.
		/// </summary>
		protected override bool CheckEntries(ref string msg)
		{
			bool ok = base.CheckEntries(ref msg);

			// Credentials are checked only when other credentials are chosen; otherwise they may
			// stay empty.
			if (btnUserExecutionAuthority.Checked)
			{
				// The trimmed value is written back to the control, so it is also what gets saved.
				uctUserAuthority.Login = uctUserAuthority.Login.Trim();
				// An invalid formula and an empty value both give the same "is missing" message.
				if (!FormulaComputor.IsValidFormula(uctUserAuthority.Login, scenario) ||
					uctUserAuthority.Login == string.Empty)
				{
					// Example: with the user radio checked and both fields blank, one line is
					// appended for Login and one for Password, each ending in a newline, and the
					// result is false.
					msg += string.Format("{0} '{1}' {2}\n", resMgr.GetRessource("Wrappers.Messages.Parameter"), "Login", resMgr.GetRessource("Wrappers.Messages.IsMissing"));
					ok = false;
				}

				uctUserAuthority.Password = uctUserAuthority.Password.Trim();
				if (!FormulaComputor.IsValidFormula(uctUserAuthority.Password, scenario) ||
					uctUserAuthority.Password == string.Empty)
				{
					msg += string.Format("{0} '{1}' {2}\n", resMgr.GetRessource("Wrappers.Messages.Parameter"), "Password", resMgr.GetRessource("Wrappers.Messages.IsMissing"));
					ok = false;
				}
			}

			// Returns true only if the base check passed and, when other credentials are chosen,
			// both fields are non-empty valid formulas.
			return ok;
		}

		/// <summary>
		/// The base form calls this for an execution test, which goes through the confirmation in
		/// TestCommand.
		/// </summary>
		protected override void DoExecutionTest()
		{
			TestCommand();
		}

		/// <summary>
		/// Calls the base first, then sets this form's localized captions; SetProperties calls it
		/// last, after the values are loaded.
		/// </summary>
		protected override void InitializeText()
		{
			base.InitializeText();

			//Settings
			tpSettings.Text = resMgr.GetRessource("Wrappers.CommandBase.Settings");

			//UserAuthority
			gbxUserAuthority.Text = resMgr.GetRessource("Wrappers.CommandBase.UserAuthorityOptions");
			btnCurrentExecutionAuthority.Text = resMgr.GetRessource("Wrappers.CommandBase.CurrentAuthority");
			btnUserExecutionAuthority.Text = resMgr.GetRessource("Wrappers.CommandBase.UserAuthority");
			// The warning image comes from the icon gallery, not from the form's image list.
			picUserAuthorityMessage.Image = IconsToolbox.LoadImageFromGallery("NoteType.Warning");
			lblUserAuthorityMessage.Text = resMgr.GetRessource("Wrappers.CommandBase.UserAuthorityMessage");

			//Options
			gbxOptions.Text = resMgr.GetRessource("Wrappers.CommandBase.Options");
			chkShowWindow.Text = resMgr.GetRessource("Wrappers.CommandBase.ShowWindow");
			lblShowWindowCapable.Text = resMgr.GetRessource("Wrappers.CommandBase.ShowWindowCapable");
			chkWaitEndExecution.Text = resMgr.GetRessource("Wrappers.CommandBase.WaitEndExecution");
		}

		/// <summary>
		/// Adds only the properties that are absent, so values already stored are kept. Booleans
		/// are stored as lowercase "true" or "false".
		/// </summary>
		public override void CreateProperties()
		{
			// Only useAuthority depends on the form: it copies the user radio's state at the time
			// of the call. The other four get fixed defaults: empty login and password, ShowWindow
			// and WaitEndExecution "true".
			base.CreateProperties();

			PropertyCollection properties = Properties;

			//useAuthority
			if (!properties.ContainsKey("useAuthority"))
			{
				//Valeur de la propriete
				string theValue;
				if (btnUserExecutionAuthority.Checked)
					theValue = "true";
				else
					theValue = "false";

				Property property = new Property("useAuthority", theValue, PaseoCustomType.Boolean);
				properties.Add(property);
			}

			//Login
			if (!properties.ContainsKey("Login"))
			{
				Property property = new Property("Login", string.Empty, PaseoCustomType.Text, false);
				properties.Add(property);
			}

			//Password
			if (!properties.ContainsKey("Password"))
			{
				Property property = new Property("Password", string.Empty, PaseoCustomType.Password, false);
				properties.Add(property);
			}

			//ShowWindow
			if (!properties.ContainsKey("ShowWindow"))
			{
				// true.ToString() gives "True"; ToLower makes it "true", the form SetProperties
				// compares against.
				Property property = new Property("ShowWindow", true.ToString().ToLower(), PaseoCustomType.Boolean, false);
				properties.Add(property);
			}

			//WaitEndExecution
			if (!properties.ContainsKey("WaitEndExecution"))
			{
				Property property = new Property("WaitEndExecution", true.ToString().ToLower(), PaseoCustomType.Boolean, false);
				properties.Add(property);
			}

			// Runs after all step properties exist.
			PublicProperties.CreateReturnProperties(properties);
		}

		/// <summary>
		/// Virtual so subclasses can reset their own controls too; the values match the fixed
		/// defaults written by CreateProperties.
		/// </summary>
		protected virtual void InitializeDefaultValue()
		{
			//UserAuthority
			btnCurrentExecutionAuthority.Checked = true;
			btnUserExecutionAuthority.Checked = false;
			// Runs with false here, which also hides the credential warning.
			EnableUserAuthority(btnUserExecutionAuthority.Checked);
			uctUserAuthority.Login = string.Empty;
			uctUserAuthority.Password = string.Empty;

			//Options
			chkShowWindow.Checked = true;
			chkWaitEndExecution.Checked = true;
		}
		
		/// <summary>
		/// The order is base, CorrectProperties, UpdateScenarioCommand, then loading or defaults,
		/// then InitializeText. If the step has no Edited property, neither branch runs: the
		/// controls keep their values and state is unchanged, but the text is still set.
		/// </summary>
		public override void SetProperties(Guid treatmentID, Scenario scenario)
		{
			base.SetProperties(treatmentID, scenario);

			// Hides the properties before the controls are filled from them.
			CorrectProperties();

			UpdateScenarioCommand(scenario);

			PropertyCollection properties = Properties;

			//edited
			Property property = properties["Edited"];
			// Example: Edited "true" loads stored values; Edited "false" or "True" goes to the
			// defaults branch, because the comparison is case-sensitive.
			if (property != null)
			{
				// Only a step saved through UpdateProperties has Edited set to "true"; any other
				// value is treated as a new step and gets defaults.
				if (property.Value == bool.TrueString.ToLower())
				{
					//useAuthority
					property = properties["useAuthority"];
					if (property != null)
					{
						try
						{
							// Convert.ToBoolean accepts "true" or "false" in any case, as written
							// by UpdateProperties.
							btnUserExecutionAuthority.Checked = Convert.ToBoolean(property.Value);
							// EnableUserAuthority then sets both radios, the credential control
							// and the warning to agree with the loaded value.
							if (btnUserExecutionAuthority.Checked)
								EnableUserAuthority(true);
							else
								EnableUserAuthority(false);
						}
						catch (PaseoException ex)
						{
							// The error is shown and loading continues with the next property.
							ExceptionBox.Show(ex);
						}
					}

					//Login
					property = properties["Login"];
					if (property != null)
					{
						try
						{
							// ToFormula mode is used for display; UpdateProperties converts back with
							// ToGuid mode.
							uctUserAuthority.Login = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
					}

					//Password
					property = properties["Password"];
					if (property != null)
					{
						try
						{
							// The password goes through the same conversion as the login, so both
							// fields can hold formulas.
							uctUserAuthority.Password = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
					}

					//ShowWindow
					property = properties["ShowWindow"];
					if (property != null)
					{
						try
						{
							chkShowWindow.Checked = Convert.ToBoolean(property.Value);
						}
						catch (PaseoException ex)
						{
							// Unlike the credential errors, a ShowWindow failure is rethrown as a
							// plain Exception with only the message text, which stops the load.
							throw new Exception(ex.LocalizedMessage);
						}
						catch (Exception ex)
						{
							throw new Exception(ex.Message);
						}
					}
					else
					{
						// An edited step without ShowWindow gets false, while a new step gets true
						// from CreateProperties.
						property = new Property("ShowWindow", false.ToString().ToLower(), PaseoCustomType.Boolean, false);
						// The added entry keeps the collection consistent with the checkbox, so
						// UpdateProperties finds it later.
						properties.Add(property);
						chkShowWindow.Checked = false;
					}

					//WaitEndExecution
					property = properties["WaitEndExecution"];
					if (property != null)
					{
						try
						{
							chkWaitEndExecution.Checked = Convert.ToBoolean(property.Value);
						}
						catch (PaseoException ex)
						{
							// Handled the same way as ShowWindow: rethrown as a plain Exception,
							// which ends SetProperties.
							throw new Exception(ex.LocalizedMessage);
						}
						catch (Exception ex)
						{
							throw new Exception(ex.Message);
						}
					}
					else
					{
						// An edited step without WaitEndExecution gets true, the same as a new
						// step.
						property = new Property("WaitEndExecution", true.ToString().ToLower(), PaseoCustomType.Boolean, false);
						properties.Add(property);
						chkWaitEndExecution.Checked = true;
					}

					// A Done state is kept; any other state becomes Initialized once the values
					// are loaded.
					if (state != TaskState.Done)
						state = TaskState.Initialized;
				}
				else
				{
					// CreateProperties only adds missing entries, and InitializeDefaultValue then
					// resets the controls; stored values already present are not overwritten until
					// UpdateProperties runs.
					CreateProperties();
					InitializeDefaultValue();
				}
			}

			InitializeText();
		}
		
		/// <summary>
		/// The useAuthority, Login and Password entries are used without null checks, so they must
		/// exist, from CreateProperties or a loaded step, before this is called. ShowWindow and
		/// WaitEndExecution are written only if present.
		/// </summary>
		public override void UpdateProperties()
		{
			base.UpdateProperties();

			PropertyCollection properties = Properties;

			//UserAuthority
			properties["useAuthority"].Value = btnUserExecutionAuthority.Checked.ToString().ToLower();

			//Login
			Property property = properties["Login"];
			// ToGuid mode is the reverse of the ToFormula mode used when loading.
			property.Value = FormulaConvertor.ConvertTo(uctUserAuthority.Login, scenario, ConvertMode.ToGuid);

			//Password
			property = properties["Password"];
			// A blank password is converted like any other value, so current-account steps still
			// store whatever the field holds.
			property.Value = FormulaConvertor.ConvertTo(uctUserAuthority.Password, scenario, ConvertMode.ToGuid);

			//ShowWindow
			property = properties["ShowWindow"];
			if (property != null)
				property.Value = chkShowWindow.Checked.ToString().ToLower();

			//WaitEndExecution
			property = properties["WaitEndExecution"];
			// Booleans are written lowercase, for example "false", matching CreateProperties and
			// the Edited comparison in SetProperties.
			if (property != null)
				property.Value = chkWaitEndExecution.Checked.ToString().ToLower();

			//edited
			if (properties.ContainsKey("Edited"))
				properties["Edited"].Value = true.ToString().ToLower();

			// Runs after every value is written, so the public properties reflect the saved state.
			PopulatePublicProperties();

			// Saving makes the step runnable unless it has already finished.
			if (state != TaskState.Done)
				state = TaskState.Initialized;
		}

		public override void ShowComponent(bool topMost)
		{
			base.ShowComponent(topMost);
			// Runs after the base has shown the component.
			ResetToDefault();
		}

		/// <summary>
		/// Attached to the radio's MouseClick in InitializeComponent; EnableUserAuthority sets both
		/// radios itself, so their states never diverge.
		/// </summary>
		private void OnCurrentExecutionAuthority(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			EnableUserAuthority(false);
		}

		/// <summary>
		/// The user radio's MouseClick handler; it makes the credential control editable and shows
		/// the warning.
		/// </summary>
		private void OnUserExecutionAuthority(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			EnableUserAuthority(true);
		}

		/// <summary>
		/// Attached only in TestCommand, so it runs when a test task finishes.
		/// </summary>
		private void OnTaskFinished(object sender, EventArgs e)
		{
			// The sender must be a Task; this handler is attached only to the test task.
			Task task = (Task)sender;
			// Resets the task's status after the run.
			task.ResetStatus();
			// Refreshes the public properties after the run.
			PopulatePublicProperties();
			this.Cursor = Cursors.Default;
		}
		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing is true; the base Dispose runs
			// in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Méthode nécessaire pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode dans l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExecutionCommandBase));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.gbxUserAuthority = new Janus.Windows.EditControls.UIGroupBox();
			this.picUserAuthorityMessage = new System.Windows.Forms.PictureBox();
			this.lblUserAuthorityMessage = new System.Windows.Forms.Label();
			this.uctUserAuthority = new Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections.PaseoUserConnection();
			this.btnUserExecutionAuthority = new Janus.Windows.EditControls.UIRadioButton();
			this.btnCurrentExecutionAuthority = new Janus.Windows.EditControls.UIRadioButton();
			gbxOptions = new Janus.Windows.EditControls.UIGroupBox();
			this.lblShowWindowCapable = new System.Windows.Forms.Label();
			this.chkWaitEndExecution = new Janus.Windows.EditControls.UICheckBox();
			this.chkShowWindow = new Janus.Windows.EditControls.UICheckBox();
			this.uiPanelMenuContainer.SuspendLayout();
			this.uiPanelParametersContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).BeginInit();
			this.uiTabWrapper.SuspendLayout();
			this.tpSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelTables)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelMenu)).BeginInit();
			this.uiPanelMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelParameters)).BeginInit();
			this.uiPanelParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelHeadband)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupManagers)).BeginInit();
			this.uiPanelGroupManagers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
			this.uiBackground.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxUserAuthority)).BeginInit();
			this.gbxUserAuthority.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picUserAuthorityMessage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(gbxOptions)).BeginInit();
			gbxOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiPanelVariables
			// 
			this.uiPanelVariables.AutoHideExpandButton = true;
			this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
			this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
			this.uiPanelVariables.Text = "Gestionnaire de Variables";
			// 
			// uiTabWrapper
			// 
			this.uiTabWrapper.ShowTabs = false;
			// 
			// tpSettings
			// 
			this.tpSettings.Controls.Add(gbxOptions);
			this.tpSettings.Controls.Add(this.gbxUserAuthority);
			this.tpSettings.Location = new System.Drawing.Point(1, 1);
			this.tpSettings.Size = new System.Drawing.Size(522, 338);
			// 
			// paseoVarMgr
			// 
			this.paseoVarMgr.ChangedVariableColor = System.Drawing.Color.Blue;
			this.paseoVarMgr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paseoVarMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.paseoVarMgr.ListViewBackColor = System.Drawing.SystemColors.Window;
			this.paseoVarMgr.Location = new System.Drawing.Point(0, 0);
			this.paseoVarMgr.Name = "paseoVarMgr";
			this.paseoVarMgr.ShowMenuCommandBar = false;
			this.paseoVarMgr.ShowNavigationTreeview = false;
			this.paseoVarMgr.ShowStatusBar = false;
			this.paseoVarMgr.Size = new System.Drawing.Size(724, 134);
			this.paseoVarMgr.TabIndex = 0;
			// 
			// uiPanelTables
			// 
			this.uiPanelTables.AutoHideExpandButton = true;
			this.uiPanelTables.Location = new System.Drawing.Point(0, 4);
			this.uiPanelTables.Size = new System.Drawing.Size(726, 135);
			this.uiPanelTables.Text = "Gestionnaire de tables";
			// 
			// paseoTableMgr
			// 
			this.paseoTableMgr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paseoTableMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.paseoTableMgr.ListViewBackColor = System.Drawing.SystemColors.Window;
			this.paseoTableMgr.Location = new System.Drawing.Point(0, 0);
			this.paseoTableMgr.Name = "paseoTableMgr";
			this.paseoTableMgr.ShowMenuCommandBar = false;
			// 
			this.paseoTableMgr.Size = new System.Drawing.Size(724, 134);
			this.paseoTableMgr.TabIndex = 0;
			// 
			// chPropertyName
			// 
			this.chPropertyName.Text = "Nom de la propriété";
			// 
			// chPropertyType
			// 
			this.chPropertyType.Text = "Type de la propriété";
			// 
			// uiPanelMgr
			// 
			this.uiPanelMgr.DefaultPanelSettings.CaptionVisible = false;
			this.uiPanelMgr.DefaultPanelSettings.CloseButtonVisible = false;
			this.uiPanelHeadband.Id = new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079");
			this.uiPanelMgr.Panels.Add(this.uiPanelHeadband);
			this.uiPanelGroupManagers.Id = new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c");
			this.uiPanelVariables.Id = new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b");
			this.uiPanelGroupManagers.Panels.Add(this.uiPanelVariables);
			this.uiPanelTables.Id = new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce");
			this.uiPanelGroupManagers.Panels.Add(this.uiPanelTables);
			this.uiPanelMgr.Panels.Add(this.uiPanelGroupManagers);
			this.uiPanelMenu.Id = new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff");
			this.uiPanelMgr.Panels.Add(this.uiPanelMenu);
			this.uiPanelParameters.Id = new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a");
			this.uiPanelMgr.Panels.Add(this.uiPanelParameters);
			this.uiPanelMgr.BeginPanelInfo();
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), Janus.Windows.UI.Dock.PanelDockStyle.Top, new System.Drawing.Size(726, 85), true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, Janus.Windows.UI.Dock.PanelDockStyle.Fill, false, new System.Drawing.Size(726, 160), true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(200, 376), true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(526, 376), true);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.EndPanelInfo();
			// 
			// chkIncludeTreatmentResultsInLog
			// 
			this.chkIncludeTreatmentResultsInLog.Text = "Ajouter au log Paseo";
			// 
			// chkAppendFile
			// 
			this.chkAppendFile.Text = "Ajouter à la fin du fichier log existant";
			// 
			// txtSaveLogInFilePath
			// 
			this.txtSaveLogInFilePath.Caption = "Nom du fichier de log";
			this.txtSaveLogInFilePath.Size = new System.Drawing.Size(473, 40);
			// 
			// executionTester
			// 
			this.executionTester.Lines = new string[0];
			this.executionTester.Title = "Execution test";
			// 
			// paseoOutputMapper
			// 
			this.paseoOutputMapper.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.paseoOutputMapper.BackColor = System.Drawing.Color.Transparent;
			this.paseoOutputMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.Ignore;
			this.paseoOutputMapper.IsActive = false;
			this.paseoOutputMapper.Location = new System.Drawing.Point(5, 10);
			this.paseoOutputMapper.Name = "paseoOutputMapper";
			this.paseoOutputMapper.Size = new System.Drawing.Size(512, 300);
			this.paseoOutputMapper.TabIndex = 0;
			// 
			// txtMaxItemsToProcess
			// 
			this.txtMaxItemsToProcess.Caption = "Nombre maximum d\'éléments à traiter";
			// 
			// uiBackground
			// 
			this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "options.png");
			this.imageList.Images.SetKeyName(1, "organigramme hiérarchique.png");
			this.imageList.Images.SetKeyName(2, "view.png");
			this.imageList.Images.SetKeyName(3, "erase.png");
			this.imageList.Images.SetKeyName(4, "eclipse_play.png");
			// 
			// gbxUserAuthority
			// 
			this.gbxUserAuthority.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbxUserAuthority.BackColor = System.Drawing.Color.Transparent;
			this.gbxUserAuthority.Controls.Add(this.picUserAuthorityMessage);
			this.gbxUserAuthority.Controls.Add(this.lblUserAuthorityMessage);
			this.gbxUserAuthority.Controls.Add(this.uctUserAuthority);
			this.gbxUserAuthority.Controls.Add(this.btnUserExecutionAuthority);
			this.gbxUserAuthority.Controls.Add(this.btnCurrentExecutionAuthority);
			this.gbxUserAuthority.ImageIndex = 0;
			this.gbxUserAuthority.ImageList = this.imageList;
			this.gbxUserAuthority.Location = new System.Drawing.Point(5, 4);
			this.gbxUserAuthority.Name = "gbxUserAuthority";
			this.gbxUserAuthority.Size = new System.Drawing.Size(510, 221);
			this.gbxUserAuthority.TabIndex = 20;
			this.gbxUserAuthority.Text = "<UserAuthority>";
			this.gbxUserAuthority.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// picUserAuthorityMessage
			// 
			this.picUserAuthorityMessage.Location = new System.Drawing.Point(14, 151);
			this.picUserAuthorityMessage.Name = "picUserAuthorityMessage";
			this.picUserAuthorityMessage.Size = new System.Drawing.Size(39, 42);
			this.picUserAuthorityMessage.TabIndex = 4;
			this.picUserAuthorityMessage.TabStop = false;
			// 
			// lblUserAuthorityMessage
			// 
			this.lblUserAuthorityMessage.AutoSize = true;
			this.lblUserAuthorityMessage.Location = new System.Drawing.Point(58, 166);
			this.lblUserAuthorityMessage.Name = "lblUserAuthorityMessage";
			this.lblUserAuthorityMessage.Size = new System.Drawing.Size(152, 13);
			this.lblUserAuthorityMessage.TabIndex = 3;
			this.lblUserAuthorityMessage.Text = "<UserAuthorityMessage>";
			// 
			// uctUserAuthority
			// 
			this.uctUserAuthority.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uctUserAuthority.BackColor = System.Drawing.Color.Transparent;
			this.uctUserAuthority.CaptionWidth = 90;
			this.uctUserAuthority.Location = new System.Drawing.Point(20, 81);
			this.uctUserAuthority.Login = "";
			this.uctUserAuthority.Name = "uctUserAuthority";
			this.uctUserAuthority.Password = "";
			this.uctUserAuthority.Size = new System.Drawing.Size(484, 52);
			this.uctUserAuthority.TabIndex = 2;
			// 
			// btnUserExecutionAuthority
			// 
			this.btnUserExecutionAuthority.Location = new System.Drawing.Point(20, 49);
			this.btnUserExecutionAuthority.Name = "btnUserExecutionAuthority";
			this.btnUserExecutionAuthority.Size = new System.Drawing.Size(211, 15);
			this.btnUserExecutionAuthority.TabIndex = 1;
			this.btnUserExecutionAuthority.Text = "<UserExecutionAuthority>";
			this.btnUserExecutionAuthority.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnUserExecutionAuthority.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnUserExecutionAuthority);
			// 
			// btnCurrentExecutionAuthority
			// 
			this.btnCurrentExecutionAuthority.Location = new System.Drawing.Point(20, 23);
			this.btnCurrentExecutionAuthority.Name = "btnCurrentExecutionAuthority";
			this.btnCurrentExecutionAuthority.Size = new System.Drawing.Size(211, 15);
			this.btnCurrentExecutionAuthority.TabIndex = 0;
			this.btnCurrentExecutionAuthority.Text = "<CurrentExecutionAuthority>";
			this.btnCurrentExecutionAuthority.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnCurrentExecutionAuthority.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnCurrentExecutionAuthority);
			// 
			// gbxOptions
			// 
			gbxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			gbxOptions.BackColor = System.Drawing.Color.Transparent;
			gbxOptions.Controls.Add(this.lblShowWindowCapable);
			gbxOptions.Controls.Add(this.chkWaitEndExecution);
			gbxOptions.Controls.Add(this.chkShowWindow);
			gbxOptions.Location = new System.Drawing.Point(5, 231);
			gbxOptions.Name = "gbxOptions";
			gbxOptions.Size = new System.Drawing.Size(510, 102);
			gbxOptions.TabIndex = 21;
			gbxOptions.Text = "<Options>";
			gbxOptions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// lblShowWindowCapable
			// 
			this.lblShowWindowCapable.AutoSize = true;
			this.lblShowWindowCapable.ForeColor = System.Drawing.Color.Red;
			this.lblShowWindowCapable.Location = new System.Drawing.Point(20, 40);
			this.lblShowWindowCapable.Name = "lblShowWindowCapable";
			this.lblShowWindowCapable.Size = new System.Drawing.Size(218, 13);
			this.lblShowWindowCapable.TabIndex = 2;
			this.lblShowWindowCapable.Text = "<Enable when command is capable>";
			// 
			// chkWaitEndExecution
			// 
			this.chkWaitEndExecution.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.chkWaitEndExecution.Location = new System.Drawing.Point(21, 62);
			this.chkWaitEndExecution.Name = "chkWaitEndExecution";
			this.chkWaitEndExecution.Size = new System.Drawing.Size(483, 16);
			this.chkWaitEndExecution.TabIndex = 1;
			this.chkWaitEndExecution.Text = "<Wait for completion>";
			this.chkWaitEndExecution.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// chkShowWindow
			// 
			this.chkShowWindow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.chkShowWindow.Location = new System.Drawing.Point(21, 20);
			this.chkShowWindow.Name = "chkShowWindow";
			this.chkShowWindow.Size = new System.Drawing.Size(484, 14);
			this.chkShowWindow.TabIndex = 0;
			this.chkShowWindow.Text = "<Show Window>";
			this.chkShowWindow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// frmExecutionCommandBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(732, 666);
			this.Name = "frmExecutionCommandBase";
			this.Text = "Form1";
			this.uiPanelMenuContainer.ResumeLayout(false);
			this.uiPanelParametersContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).EndInit();
			this.uiTabWrapper.ResumeLayout(false);
			this.tpSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelTables)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelMenu)).EndInit();
			this.uiPanelMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelParameters)).EndInit();
			this.uiPanelParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelHeadband)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupManagers)).EndInit();
			this.uiPanelGroupManagers.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
			this.uiBackground.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbxUserAuthority)).EndInit();
			this.gbxUserAuthority.ResumeLayout(false);
			this.gbxUserAuthority.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picUserAuthorityMessage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(gbxOptions)).EndInit();
			gbxOptions.ResumeLayout(false);
			gbxOptions.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
