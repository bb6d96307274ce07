/*
 * Edits the settings of an FTP transfer step by copying the FTP site, transfer options, proxy and
 * remote directory between the form's controls and the step's named property collection.
 * SetProperties fills the controls from the saved properties when "Edited" is "true", and
 * otherwise creates the properties and default values. UpdateProperties writes the controls back,
 * marks the step as edited and moves its state to Initialized. Text values pass through
 * FormulaConvertor, to formula form on load and to Guid form on save, while booleans are stored as
 * lower-case "true" or "false". The execution test asks the subclass for a task, attaches the
 * completion handlers and runs the task only when it reports Initialized.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.ListView;
using Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections;
using Mitanor.Controls.PaseoUserControls.Rules;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Wrappers.Runtime;

namespace Mitanor.Wrappers.Design
{
	/// <summary>
	/// Base form of the FTP wrappers. The settings page holds the FTP site (host, port, login,
	/// passive and binary transfer, SSL), the proxy page the optional proxy, and the file page the
	/// remote directory (gbxRemoteSite, tpFileInfos), beside which a subclass places its local files
	/// and options. The base creates the properties of the files to handle (LocalDirectory,
	/// LocalFileMask, IncludeSubDirectory, CaseSensitive, RemoteFileMask) and the file counters; the
	/// subclass edits them. Outputs, rules and the size cap describe one row per file, as for the
	/// file operations. The execution test runs the task the subclass returns from
	/// GetExecutionCommand.
	/// </summary>
	public class frmFTPBase : frmNewWrapperBase
	{
		public const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";
		/// <summary>
		/// Names given to the navigation nodes that InitializeNavigationTree inserts, so they can
		/// be found by key in the tree.
		/// </summary>
		public const string TREE_NODE_FILE_INFOS = "FileInfos";
		public const string TREE_NODE_PROXY = "Proxy";
		/// <summary>
		/// Each port is written both to the controls by InitializeDefaultValue and to the
		/// properties by CreateProperties, so a new step shows the same value it stores.
		/// </summary>
		private const int DEFAULT_PORT = 21;
		private const int DEFAULT_PROXY_PORT = 8080;

		/// <summary>
		/// Both nodes stay null when the tree has no Configuration node, and InitializeText checks
		/// tnProxy for that case.
		/// </summary>
		protected TreeNode tnFileInfos;
		protected TreeNode tnProxy;

		private System.ComponentModel.IContainer components;
		private Janus.Windows.EditControls.UIGroupBox gbxServer;
		private PaseoServerConnection uctFtpServer;
		private Janus.Windows.EditControls.UICheckBox chkFtpSecured;
		private PaseoUserConnection uctFtpLogin;
		private Janus.Windows.EditControls.UIGroupBox gbxTransfer;
		private Janus.Windows.EditControls.UICheckBox chkPassiveMode;
		private Janus.Windows.EditControls.UICheckBox chkBinaryMode;
		private Janus.Windows.EditControls.UICheckBox chkUseSSL;
		private Janus.Windows.UI.Tab.UITabPage tpProxy;
		private Janus.Windows.EditControls.UIGroupBox gbxProxyNetworkParameters;
		private PaseoServerConnection uctProxyServer;
		private Janus.Windows.EditControls.UIGroupBox gbxProxyAuthentication;
		private Janus.Windows.EditControls.UICheckBox chkProxySecured;
		private PaseoUserConnection uctProxyLogin;
		/// <summary>
		/// Protected so that a subclass can add its local-file controls to this page, beside
		/// gbxRemoteSite.
		/// </summary>
		protected Janus.Windows.UI.Tab.UITabPage tpFileInfos;
		protected Janus.Windows.EditControls.UIGroupBox gbxRemoteSite;
		protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtRemoteDirectory;

		public frmFTPBase()
		{
			this.componentID = Guid.Empty;
			// This takes the size the form has before InitializeComponent sets ClientSize to 732
			// by 666, so the minimum is the size inherited from the base form.
			this.MinimumSize = this.Size;
			this.InitializeComponent();
			// This virtual call runs a subclass override before the subclass constructor body, so
			// an override must not depend on fields that body sets.
			this.InitializeNavigationTree();
			// The four connection controls and the remote-directory box are registered with the
			// base form; the checkboxes are not.
			this.RegisterICommandUser(new ICommandUser[] { this.uctFtpServer, this.uctFtpLogin, this.uctProxyServer, this.uctProxyLogin, this.txtRemoteDirectory });
			this.ShowOutputsNode = true;
			this.ShowRulesNode = true;
			this.ShowMaxSizeToProcess = true;
			// The state stays Created until SetProperties loads an edited step or UpdateProperties
			// saves one.
			this.state = TaskState.Created;
		}

		/// <summary>
		/// Adds the file and proxy pages to the Configuration node, after Settings.
		/// </summary>
		protected virtual void InitializeNavigationTree()
		{
			// With false, only the top-level nodes are searched, so the Configuration node must be
			// a root.
			TreeNode[] nodes = this.tvNavigation.Nodes.Find(TREENODE_CONFIGURATION, false);
			if (nodes.Length > 0)
			{
				this.tnFileInfos = new TreeNode();
				this.tnFileInfos.Name = TREE_NODE_FILE_INFOS;
				this.tnFileInfos.Text = "Files";
				// tnProxy gets its text from resources in InitializeText, unlike tnFileInfos,
				// whose text is fixed just above.
				this.tnProxy = new TreeNode();
				this.tnProxy.Name = TREE_NODE_PROXY;
				// Inserting at 1 and then at 2 puts Files directly after the first child
				// (Settings) and Proxy after Files.
				nodes[0].Nodes.Insert(1, this.tnFileInfos);
				nodes[0].Nodes.Insert(2, this.tnProxy);
			}
		}

		/// <summary>
		/// The task the execution test runs; the base has none.
		/// </summary>
		protected virtual FTPBaseTask GetExecutionCommand()
		{
			// With null, DoExecutionTest does nothing.
			return null;
		}

		/// <summary>
		/// The defaults here match those in CreateProperties: port 21, secured, passive and binary
		/// on, SSL off, proxy port 8080, proxy not secured.
		/// </summary>
		protected virtual void InitializeDefaultValue()
		{
			this.uctFtpServer.Hostname = string.Empty;
			this.uctFtpServer.Port = DEFAULT_PORT.ToString();
			this.chkFtpSecured.Checked = true;
			this.uctFtpLogin.Login = string.Empty;
			this.uctFtpLogin.Password = string.Empty;
			// The login box is enabled from the checkbox here, so its state is right whether or
			// not the assignment above raises CheckedChanged.
			this.uctFtpLogin.Enabled = this.chkFtpSecured.Checked;
			this.chkPassiveMode.Checked = true;
			this.chkBinaryMode.Checked = true;
			this.chkUseSSL.Checked = false;
			this.uctProxyServer.Hostname = string.Empty;
			this.uctProxyServer.Port = DEFAULT_PROXY_PORT.ToString();
			this.chkProxySecured.Checked = false;
			this.uctProxyLogin.Login = string.Empty;
			this.uctProxyLogin.Password = string.Empty;
			this.uctProxyLogin.Enabled = this.chkProxySecured.Checked;
			this.txtRemoteDirectory.Text = string.Empty;
		}

		public override void ResetToDefault()
		{
			// The base resets first, then the FTP controls return to their defaults.
			base.ResetToDefault();
			this.InitializeDefaultValue();
		}

		/// <summary>
		/// One row per file: where it came from, where it went, its size and dates, and how it
		/// went.
		/// </summary>
		protected override ArrayList GetHandledDataList()
		{
			HandledDataBuilder builder = HandledDataBuilder.GetInstance();
			ArrayList handledData = new ArrayList();
			// Eleven outputs are added in this order: source and destination paths, size, the
			// three dates, attributes, then the process status and error message.
			foreach (string key in new string[] { HandledDataBuilder.OUTPUT_SOURCE_DIR, HandledDataBuilder.OUTPUT_SOURCE_FILE,
				HandledDataBuilder.OUTPUT_DEST_DIR, HandledDataBuilder.OUTPUT_DEST_FILE, HandledDataBuilder.OUTPUT_SIZE,
				HandledDataBuilder.OUTPUT_DATE_CREATE, HandledDataBuilder.OUTPUT_DATE_MODIF, HandledDataBuilder.OUTPUT_DATE_ACCESS,
				HandledDataBuilder.OUTPUT_ATTRIBUTES, HandledDataBuilder.OUTPUT_PROCESS_STATUS, HandledDataBuilder.OUTPUT_PROCESS_ERROR_MESSAGE })
				handledData.Add(builder.GetHandledData(key));
			return handledData;
		}

		/// <summary>
		/// The local files can be filtered by size, dates and name.
		/// </summary>
		protected override ArrayList GetRulesAttributeList()
		{
			HandledDataBuilder builder = HandledDataBuilder.GetInstance();
			ArrayList attributeList = new ArrayList();
			// Size is compared as a number, and the two dates below are compared with date
			// pickers.
			attributeList.Add(new PaseoRuleAttribute(builder.GetHandledData(HandledDataBuilder.OUTPUT_SIZE), PaseoEditingControlType.NumericUpDown, RuleAttributeBehavior.Comparison));
			attributeList.Add(new PaseoRuleAttribute(builder.GetHandledData(HandledDataBuilder.OUTPUT_DATE_CREATE), PaseoEditingControlType.DateTimePicker, RuleAttributeBehavior.Comparison));
			attributeList.Add(new PaseoRuleAttribute(builder.GetHandledData(HandledDataBuilder.OUTPUT_DATE_MODIF), PaseoEditingControlType.DateTimePicker, RuleAttributeBehavior.Comparison));
			// The file name is not among the outputs; it is created here as a Text item and
			// matched by pattern.
			HandledData fileName = builder.CreateHandledDataObject(FileOperationsHandledDataType.FileName.ToString(), PaseoCustomType.Text);
			attributeList.Add(new PaseoRuleAttribute(fileName, PaseoEditingControlType.TextBox, RuleAttributeBehavior.Pattern));
			return attributeList;
		}

		/// <summary>
		/// The connection settings stay out of the public list; the counters and the return
		/// properties are public.
		/// </summary>
		public override void CorrectProperties()
		{
			base.CorrectProperties();
			PropertyCollection properties = this.Properties;
			// The local-file properties that the base creates for the subclass are hidden as well.
			// The counters are not in this list, so they keep the flag they were created with.
			foreach (string name in new string[] { "FtpServerHost", "FtpServerPort", "FtpSecured", "FtpLogin", "FtpPassword",
				"FtpPassiveMode", "FtpBinaryMode", "FtpUseSSL", "RemoteDirectory", "ProxyServerHost", "ProxyServerPort",
				"ProxySecured", "ProxyLogin", "ProxyPassword", "LocalDirectory", "LocalFileMask", "IncludeSubDirectory",
				"CaseSensitive", "RemoteFileMask" })
			{
				Property property = properties[name];
				// A name missing from the collection is skipped rather than raising an error.
				if (property != null)
					property.IsPublic = false;
			}
		}

		protected override bool CheckEntries(ref string msg)
		{
			// Messages from the base and from this method build up in msg, and one failure
			// anywhere makes the whole result false.
			bool flag = base.CheckEntries(ref msg);
			// The trimmed host is written back to the control, so UpdateProperties saves it
			// trimmed; a host of "  " becomes "" and is reported as missing.
			this.uctFtpServer.Hostname = this.uctFtpServer.Hostname.Trim();
			if (!FormulaComputor.IsValidFormula(this.uctFtpServer.Hostname, this.scenario) || this.uctFtpServer.Hostname == string.Empty)
			{
				// The message reads "{Parameter} 'FtpServerHost' {IsMissing}" with localized
				// parts, and nothing separates it from earlier text in msg.
				msg += string.Format("{0} '{1}' {2}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "FtpServerHost", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
				flag = false;
			}
			// The login is checked only when Secured is ticked, and the password is never checked.
			if (this.chkFtpSecured.Checked)
			{
				this.uctFtpLogin.Login = this.uctFtpLogin.Login.Trim();
				if (!FormulaComputor.IsValidFormula(this.uctFtpLogin.Login, this.scenario) || this.uctFtpLogin.Login == string.Empty)
				{
					msg += string.Format("{0} '{1}' {2}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "FtpLogin", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
					flag = false;
				}
			}
			return flag;
		}

		/// <summary>
		/// The task reads the saved step, not the controls; it runs only when it is Initialized.
		/// </summary>
		protected override void DoExecutionTest()
		{
			// The task is kept in localTask, so it stays reachable while it runs.
			this.localTask = this.GetExecutionCommand();
			if (this.localTask != null)
			{
				// The tester's handler ends the test display, and this form's OnTaskFinished
				// resets the task and refreshes the public properties.
				this.localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(this.executionTester_OnTaskFinished);
				this.localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(this.OnTaskFinished);
				this.localTask.RegisterLogCollector(this);
				// Here the task reads the saved step by treatmentID, so settings not yet saved
				// through UpdateProperties are not tested.
				this.localTask.SetProperties(this.treatmentID, this.scenario);
				if (this.localTask.GetState() == TaskState.Initialized)
				{
					this.localTask.Execute();
					return;
				}
				// When the parameters are not valid, the message is shown and both handlers are
				// called by hand, so the test ends the same way as after a real run.
				this.executionTester.Text += string.Format("{0}{1}", this.resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), Environment.NewLine);
				this.executionTester_OnTaskFinished(this, new EventArgs());
				// localTask is passed as the sender because OnTaskFinished casts its sender to
				// Task.
				this.OnTaskFinished(this.localTask, new EventArgs());
			}
		}

		private void OnTaskFinished(object sender, EventArgs e)
		{
			// The cast throws if the sender is not a Task.
			Task currentTask = (Task)sender;
			currentTask.ResetStatus();
			// This runs after every test, so the file counters and return properties show the last
			// run.
			this.PopulatePublicProperties();
		}

		/// <summary>
		/// Each property is added only when absent, so stored values are kept.
		/// </summary>
		public override void CreateProperties()
		{
			base.CreateProperties();
			PropertyCollection properties = this.Properties;
			// Each setting is created with false as its last argument and each counter with true;
			// CorrectProperties then hides the settings.
			PublicProperties.CreateProperty(properties, "FtpServerHost", string.Empty, PaseoCustomType.Text, false);
			PublicProperties.CreateProperty(properties, "FtpServerPort", DEFAULT_PORT.ToString(), PaseoCustomType.Numeric, false);
			// Booleans are stored as lower-case text, the same form that Save writes and
			// SetProperties reads back with Convert.ToBoolean.
			PublicProperties.CreateProperty(properties, "FtpSecured", bool.TrueString.ToLower(), PaseoCustomType.Boolean, false);
			PublicProperties.CreateProperty(properties, "FtpLogin", string.Empty, PaseoCustomType.Text, false);
			PublicProperties.CreateProperty(properties, "FtpPassword", string.Empty, PaseoCustomType.Text, false);
			PublicProperties.CreateProperty(properties, "FtpPassiveMode", bool.TrueString.ToLower(), PaseoCustomType.Boolean, false);
			PublicProperties.CreateProperty(properties, "FtpBinaryMode", bool.TrueString.ToLower(), PaseoCustomType.Boolean, false);
			PublicProperties.CreateProperty(properties, "FtpUseSSL", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
			PublicProperties.CreateProperty(properties, "RemoteDirectory", string.Empty, PaseoCustomType.Text, false);
			PublicProperties.CreateProperty(properties, "ProxyServerHost", string.Empty, PaseoCustomType.Text, false);
			PublicProperties.CreateProperty(properties, "ProxyServerPort", DEFAULT_PROXY_PORT.ToString(), PaseoCustomType.Numeric, false);
			PublicProperties.CreateProperty(properties, "ProxySecured", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
			PublicProperties.CreateProperty(properties, "ProxyLogin", string.Empty, PaseoCustomType.Text, false);
			PublicProperties.CreateProperty(properties, "ProxyPassword", string.Empty, PaseoCustomType.Text, false);

			// The files to handle, edited by the subclass.
			PublicProperties.CreateProperty(properties, "LocalDirectory", string.Empty, PaseoCustomType.Text, false);
			PublicProperties.CreateProperty(properties, "LocalFileMask", string.Empty, PaseoCustomType.Text, false);
			PublicProperties.CreateProperty(properties, "IncludeSubDirectory", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
			PublicProperties.CreateProperty(properties, "CaseSensitive", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
			PublicProperties.CreateProperty(properties, "RemoteFileMask", string.Empty, PaseoCustomType.Text, false);

			// The five counters start as empty text and are filled from the task when it finishes.
			foreach (string counter in new string[] { "TotalFilesCount", "FilesCountMatched", "FilesCountUnMatched", "FilesCountProcessed", "FilesCountUnProcessed" })
				PublicProperties.CreateProperty(properties, counter, string.Empty, PaseoCustomType.Numeric, true);
			PublicProperties.CreateReturnProperties(properties);
			// This refreshes the public values right after the properties have been created.
			this.PopulatePublicProperties();
		}

		protected override void InitializeText()
		{
			base.InitializeText();
			this.tpSettings.Text = this.resMgr.GetRessource("Wrappers.Net.Parameters");
			this.gbxServer.Text = this.resMgr.GetRessource("Wrappers.Net.Parameters");
			this.chkFtpSecured.Text = this.resMgr.GetRessource("Wrappers.Net.Secured");
			this.gbxTransfer.Text = this.resMgr.GetRessource("Wrappers.IO.Options");
			this.chkUseSSL.Text = this.resMgr.GetRessource("Wrappers.Net.UseSSL");
			this.tpProxy.Text = this.resMgr.GetRessource("Wrappers.Net.Proxy");
			// tnProxy is null when InitializeNavigationTree found no Configuration node.
			if (this.tnProxy != null)
				this.tnProxy.Text = this.resMgr.GetRessource("Wrappers.Net.Proxy");
			this.gbxProxyNetworkParameters.Text = this.resMgr.GetRessource("Wrappers.Net.Parameters");
			this.gbxProxyAuthentication.Text = this.resMgr.GetRessource("Wrappers.Net.Authentication");
			this.chkProxySecured.Text = this.resMgr.GetRessource("Wrappers.Net.Secured");
		}

		private string Load(Property property, Scenario scenario)
		{
			// This turns the stored value into formula form for display, the reverse of the ToGuid
			// conversion in Save.
			return FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
		}

		/// <summary>
		/// A step saved before ("Edited" is "true") is loaded into the controls; a new step gets its
		/// properties and the default values.
		/// </summary>
		public override void SetProperties(Guid treatmentID, Scenario scenario)
		{
			base.SetProperties(treatmentID, scenario);
			// CorrectProperties runs on every load, so the settings are hidden again whatever the
			// saved flags say.
			this.CorrectProperties();
			this.UpdateScenarioCommand(scenario);
			PropertyCollection properties = this.Properties;
			// With no "Edited" property, neither branch runs: the controls keep their values and
			// only the texts are set.
			Property edited = properties["Edited"];
			if (edited != null)
			{
				// The test is exact, so "True" would take the else branch; UpdateProperties always
				// writes "true" in lower case.
				if (edited.Value == "true")
				{
					try
					{
						Property p;
						if ((p = properties["FtpServerHost"]) != null) this.uctFtpServer.Hostname = this.Load(p, scenario);
						if ((p = properties["FtpServerPort"]) != null) this.uctFtpServer.Port = this.Load(p, scenario);
						// Convert.ToBoolean accepts "true" or "false" in any case and throws on
						// other text; the first exception stops the remaining loads in this block.
						if ((p = properties["FtpSecured"]) != null) this.chkFtpSecured.Checked = Convert.ToBoolean(p.Value);
						if ((p = properties["FtpLogin"]) != null) this.uctFtpLogin.Login = this.Load(p, scenario);
						if ((p = properties["FtpPassword"]) != null) this.uctFtpLogin.Password = this.Load(p, scenario);
						if ((p = properties["FtpPassiveMode"]) != null) this.chkPassiveMode.Checked = Convert.ToBoolean(p.Value);
						if ((p = properties["FtpBinaryMode"]) != null) this.chkBinaryMode.Checked = Convert.ToBoolean(p.Value);
						if ((p = properties["FtpUseSSL"]) != null) this.chkUseSSL.Checked = Convert.ToBoolean(p.Value);
						if ((p = properties["RemoteDirectory"]) != null) this.txtRemoteDirectory.Text = this.Load(p, scenario);
						if ((p = properties["ProxyServerHost"]) != null) this.uctProxyServer.Hostname = this.Load(p, scenario);
						if ((p = properties["ProxyServerPort"]) != null) this.uctProxyServer.Port = this.Load(p, scenario);
						if ((p = properties["ProxySecured"]) != null) this.chkProxySecured.Checked = Convert.ToBoolean(p.Value);
						if ((p = properties["ProxyLogin"]) != null) this.uctProxyLogin.Login = this.Load(p, scenario);
						if ((p = properties["ProxyPassword"]) != null) this.uctProxyLogin.Password = this.Load(p, scenario);
					}
					catch (PaseoException pEx)
					{
						ExceptionBox.Show(pEx);
					}
					catch (Exception ex)
					{
						ExceptionBox.Show(new PaseoException(ex));
					}
					// This runs after the try block, so the login boxes match the checkboxes even
					// when a load failed.
					this.uctFtpLogin.Enabled = this.chkFtpSecured.Checked;
					this.uctProxyLogin.Enabled = this.chkProxySecured.Checked;
					// A task in progress keeps its state, and any other state becomes Initialized
					// once the edited step is loaded.
					if (this.state != TaskState.InProgress)
						this.state = TaskState.Initialized;
				}
				else
				{
					// CreateProperties adds only absent properties, so existing values stay stored
					// while the controls show the defaults.
					this.CreateProperties();
					this.InitializeDefaultValue();
				}
			}
			// This is reached on every path, so the texts are always localized after a load.
			this.InitializeText();
		}

		private void Save(PropertyCollection properties, string name, string text)
		{
			// A name missing from the collection is skipped, so nothing is stored for it.
			Property property = properties[name];
			if (property != null)
				property.Value = FormulaConvertor.ConvertTo(text, this.scenario, ConvertMode.ToGuid);
		}

		/// <summary>
		/// The value is saved as "true" or "false", the exact form SetProperties compares "Edited"
		/// against.
		/// </summary>
		private void Save(PropertyCollection properties, string name, bool value)
		{
			Property property = properties[name];
			if (property != null)
				property.Value = value.ToString().ToLower();
		}

		public override void UpdateProperties()
		{
			PropertyCollection properties = this.Properties;
			// Only this form's fields are saved here; the local-file properties are left for the
			// subclass to save.
			this.Save(properties, "FtpServerHost", this.uctFtpServer.Hostname);
			this.Save(properties, "FtpServerPort", this.uctFtpServer.Port);
			this.Save(properties, "FtpSecured", this.chkFtpSecured.Checked);
			this.Save(properties, "FtpLogin", this.uctFtpLogin.Login);
			this.Save(properties, "FtpPassword", this.uctFtpLogin.Password);
			this.Save(properties, "FtpPassiveMode", this.chkPassiveMode.Checked);
			this.Save(properties, "FtpBinaryMode", this.chkBinaryMode.Checked);
			this.Save(properties, "FtpUseSSL", this.chkUseSSL.Checked);
			this.Save(properties, "RemoteDirectory", this.txtRemoteDirectory.Text);
			this.Save(properties, "ProxyServerHost", this.uctProxyServer.Hostname);
			this.Save(properties, "ProxyServerPort", this.uctProxyServer.Port);
			this.Save(properties, "ProxySecured", this.chkProxySecured.Checked);
			this.Save(properties, "ProxyLogin", this.uctProxyLogin.Login);
			this.Save(properties, "ProxyPassword", this.uctProxyLogin.Password);
			// Once "Edited" is "true", the next SetProperties loads the controls from these values
			// instead of resetting them.
			if (properties.ContainsKey("Edited"))
				properties["Edited"].Value = bool.TrueString.ToLower();
			// The base saves its own part after these values are in place, then the public values
			// are refreshed.
			base.UpdateProperties();
			this.PopulatePublicProperties();
			// As in SetProperties, a task in progress keeps its state.
			if (this.state != TaskState.InProgress)
				this.state = TaskState.Initialized;
		}

		/// <summary>
		/// The login box can be used only while Secured is ticked.
		/// </summary>
		private void chkFtpSecured_CheckedChanged(object sender, EventArgs e)
		{
			this.uctFtpLogin.Enabled = this.chkFtpSecured.Checked;
		}

		private void chkProxySecured_CheckedChanged(object sender, EventArgs e)
		{
			this.uctProxyLogin.Enabled = this.chkProxySecured.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls and adds the file and proxy pages to the base tab control. Captions
		/// in angle brackets, such as gbxServer's, are replaced from resources in InitializeText.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbxServer = new Janus.Windows.EditControls.UIGroupBox();
			this.uctFtpServer = new PaseoServerConnection();
			this.chkFtpSecured = new Janus.Windows.EditControls.UICheckBox();
			this.uctFtpLogin = new PaseoUserConnection();
			this.gbxTransfer = new Janus.Windows.EditControls.UIGroupBox();
			this.chkPassiveMode = new Janus.Windows.EditControls.UICheckBox();
			this.chkBinaryMode = new Janus.Windows.EditControls.UICheckBox();
			this.chkUseSSL = new Janus.Windows.EditControls.UICheckBox();
			this.tpFileInfos = new Janus.Windows.UI.Tab.UITabPage();
			this.gbxRemoteSite = new Janus.Windows.EditControls.UIGroupBox();
			this.txtRemoteDirectory = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
			this.tpProxy = new Janus.Windows.UI.Tab.UITabPage();
			this.gbxProxyNetworkParameters = new Janus.Windows.EditControls.UIGroupBox();
			this.uctProxyServer = new PaseoServerConnection();
			this.gbxProxyAuthentication = new Janus.Windows.EditControls.UIGroupBox();
			this.chkProxySecured = new Janus.Windows.EditControls.UICheckBox();
			this.uctProxyLogin = new PaseoUserConnection();
			((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).BeginInit();
			this.uiTabWrapper.SuspendLayout();
			this.tpSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxServer)).BeginInit();
			this.gbxServer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxTransfer)).BeginInit();
			this.gbxTransfer.SuspendLayout();
			this.tpFileInfos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxRemoteSite)).BeginInit();
			this.gbxRemoteSite.SuspendLayout();
			this.tpProxy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxProxyNetworkParameters)).BeginInit();
			this.gbxProxyNetworkParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxProxyAuthentication)).BeginInit();
			this.gbxProxyAuthentication.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiTabWrapper
			// 
			this.uiTabWrapper.Controls.Add(this.tpFileInfos);
			this.uiTabWrapper.Controls.Add(this.tpProxy);
			this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
				this.tpFileInfos,
				this.tpProxy});
			// 
			// tpSettings
			// 
			this.tpSettings.Controls.Add(this.gbxTransfer);
			this.tpSettings.Controls.Add(this.gbxServer);
			// 
			// gbxServer
			// 
			this.gbxServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxServer.BackColor = System.Drawing.Color.Transparent;
			this.gbxServer.Controls.Add(this.uctFtpLogin);
			this.gbxServer.Controls.Add(this.chkFtpSecured);
			this.gbxServer.Controls.Add(this.uctFtpServer);
			this.gbxServer.Location = new System.Drawing.Point(4, 4);
			this.gbxServer.Name = "gbxServer";
			this.gbxServer.Size = new System.Drawing.Size(515, 150);
			this.gbxServer.TabIndex = 0;
			this.gbxServer.Text = "<FTP Site>";
			this.gbxServer.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// uctFtpServer
			// 
			this.uctFtpServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uctFtpServer.BackColor = System.Drawing.Color.Transparent;
			this.uctFtpServer.Hostname = "";
			this.uctFtpServer.Location = new System.Drawing.Point(6, 18);
			this.uctFtpServer.Name = "uctFtpServer";
			this.uctFtpServer.Port = "";
			this.uctFtpServer.Size = new System.Drawing.Size(503, 51);
			this.uctFtpServer.TabIndex = 0;
			// 
			// chkFtpSecured
			// 
			this.chkFtpSecured.Location = new System.Drawing.Point(10, 74);
			this.chkFtpSecured.Name = "chkFtpSecured";
			this.chkFtpSecured.Size = new System.Drawing.Size(250, 15);
			this.chkFtpSecured.TabIndex = 1;
			this.chkFtpSecured.Text = "<Secured>";
			this.chkFtpSecured.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.chkFtpSecured.CheckedChanged += new System.EventHandler(this.chkFtpSecured_CheckedChanged);
			// 
			// uctFtpLogin
			// 
			this.uctFtpLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uctFtpLogin.BackColor = System.Drawing.Color.Transparent;
			this.uctFtpLogin.Location = new System.Drawing.Point(6, 94);
			this.uctFtpLogin.Login = "";
			this.uctFtpLogin.Name = "uctFtpLogin";
			this.uctFtpLogin.Password = "";
			this.uctFtpLogin.Size = new System.Drawing.Size(503, 52);
			this.uctFtpLogin.TabIndex = 2;
			// 
			// gbxTransfer
			// 
			this.gbxTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxTransfer.BackColor = System.Drawing.Color.Transparent;
			this.gbxTransfer.Controls.Add(this.chkUseSSL);
			this.gbxTransfer.Controls.Add(this.chkBinaryMode);
			this.gbxTransfer.Controls.Add(this.chkPassiveMode);
			this.gbxTransfer.Location = new System.Drawing.Point(4, 158);
			this.gbxTransfer.Name = "gbxTransfer";
			this.gbxTransfer.Size = new System.Drawing.Size(515, 86);
			this.gbxTransfer.TabIndex = 1;
			this.gbxTransfer.Text = "<Options>";
			this.gbxTransfer.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// chkPassiveMode
			// 
			this.chkPassiveMode.Location = new System.Drawing.Point(10, 20);
			this.chkPassiveMode.Name = "chkPassiveMode";
			this.chkPassiveMode.Size = new System.Drawing.Size(250, 15);
			this.chkPassiveMode.TabIndex = 0;
			this.chkPassiveMode.Text = "Passive mode";
			this.chkPassiveMode.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// chkBinaryMode
			// 
			this.chkBinaryMode.Location = new System.Drawing.Point(10, 41);
			this.chkBinaryMode.Name = "chkBinaryMode";
			this.chkBinaryMode.Size = new System.Drawing.Size(250, 15);
			this.chkBinaryMode.TabIndex = 1;
			this.chkBinaryMode.Text = "Binary transfer";
			this.chkBinaryMode.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// chkUseSSL
			// 
			this.chkUseSSL.Location = new System.Drawing.Point(10, 62);
			this.chkUseSSL.Name = "chkUseSSL";
			this.chkUseSSL.Size = new System.Drawing.Size(250, 15);
			this.chkUseSSL.TabIndex = 2;
			this.chkUseSSL.Text = "<Use SSL>";
			this.chkUseSSL.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// tpFileInfos
			// 
			this.tpFileInfos.Controls.Add(this.gbxRemoteSite);
			this.tpFileInfos.Key = "tpFileInfos";
			this.tpFileInfos.Location = new System.Drawing.Point(1, 22);
			this.tpFileInfos.Name = "tpFileInfos";
			this.tpFileInfos.Size = new System.Drawing.Size(522, 317);
			this.tpFileInfos.TabIndex = 7;
			this.tpFileInfos.Text = "Files";
			// 
			// gbxRemoteSite
			// 
			this.gbxRemoteSite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxRemoteSite.BackColor = System.Drawing.Color.Transparent;
			this.gbxRemoteSite.Controls.Add(this.txtRemoteDirectory);
			this.gbxRemoteSite.Location = new System.Drawing.Point(4, 4);
			this.gbxRemoteSite.Name = "gbxRemoteSite";
			this.gbxRemoteSite.Size = new System.Drawing.Size(515, 60);
			this.gbxRemoteSite.TabIndex = 0;
			this.gbxRemoteSite.Text = "<Remote Site>";
			this.gbxRemoteSite.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// txtRemoteDirectory
			// 
			this.txtRemoteDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtRemoteDirectory.BackColor = System.Drawing.Color.Transparent;
			this.txtRemoteDirectory.Caption = "<Remote Directory>";
			this.txtRemoteDirectory.CommonDialogTitleRessourceKey = null;
			this.txtRemoteDirectory.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SelectDirectory;
			this.txtRemoteDirectory.DialogFilters = new string[] {
				"ScenarioDesigner.Filter.All"};
			this.txtRemoteDirectory.EditBoxForeColor = System.Drawing.Color.Green;
			this.txtRemoteDirectory.InitialDirectory = null;
			this.txtRemoteDirectory.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.txtRemoteDirectory.Location = new System.Drawing.Point(6, 16);
			this.txtRemoteDirectory.MaxLength = 32767;
			this.txtRemoteDirectory.MinimumSize = new System.Drawing.Size(25, 21);
			this.txtRemoteDirectory.MultiLine = false;
			this.txtRemoteDirectory.Name = "txtRemoteDirectory";
			this.txtRemoteDirectory.PasswordChar = '\0';
			this.txtRemoteDirectory.SelectedText = "";
			this.txtRemoteDirectory.SelectionLength = 0;
			this.txtRemoteDirectory.SelectionStart = 0;
			this.txtRemoteDirectory.ShowEllipsisButton = false;
			this.txtRemoteDirectory.Size = new System.Drawing.Size(503, 39);
			this.txtRemoteDirectory.TabIndex = 0;
			// 
			// tpProxy
			// 
			this.tpProxy.Controls.Add(this.gbxProxyAuthentication);
			this.tpProxy.Controls.Add(this.gbxProxyNetworkParameters);
			this.tpProxy.Key = "tpProxy";
			this.tpProxy.Location = new System.Drawing.Point(1, 22);
			this.tpProxy.Name = "tpProxy";
			this.tpProxy.Size = new System.Drawing.Size(522, 317);
			this.tpProxy.TabIndex = 8;
			this.tpProxy.Text = "<Proxy>";
			// 
			// gbxProxyNetworkParameters
			// 
			this.gbxProxyNetworkParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxProxyNetworkParameters.BackColor = System.Drawing.Color.Transparent;
			this.gbxProxyNetworkParameters.Controls.Add(this.uctProxyServer);
			this.gbxProxyNetworkParameters.Location = new System.Drawing.Point(4, 4);
			this.gbxProxyNetworkParameters.Name = "gbxProxyNetworkParameters";
			this.gbxProxyNetworkParameters.Size = new System.Drawing.Size(515, 80);
			this.gbxProxyNetworkParameters.TabIndex = 0;
			this.gbxProxyNetworkParameters.Text = "<Proxy Network Parameters>";
			this.gbxProxyNetworkParameters.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// uctProxyServer
			// 
			this.uctProxyServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uctProxyServer.BackColor = System.Drawing.Color.Transparent;
			this.uctProxyServer.Hostname = "";
			this.uctProxyServer.Location = new System.Drawing.Point(6, 20);
			this.uctProxyServer.Name = "uctProxyServer";
			this.uctProxyServer.Port = "";
			this.uctProxyServer.Size = new System.Drawing.Size(503, 51);
			this.uctProxyServer.TabIndex = 0;
			// 
			// gbxProxyAuthentication
			// 
			this.gbxProxyAuthentication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxProxyAuthentication.BackColor = System.Drawing.Color.Transparent;
			this.gbxProxyAuthentication.Controls.Add(this.uctProxyLogin);
			this.gbxProxyAuthentication.Controls.Add(this.chkProxySecured);
			this.gbxProxyAuthentication.Location = new System.Drawing.Point(4, 90);
			this.gbxProxyAuthentication.Name = "gbxProxyAuthentication";
			this.gbxProxyAuthentication.Size = new System.Drawing.Size(515, 100);
			this.gbxProxyAuthentication.TabIndex = 1;
			this.gbxProxyAuthentication.Text = "<Proxy Authentication>";
			this.gbxProxyAuthentication.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// chkProxySecured
			// 
			this.chkProxySecured.Location = new System.Drawing.Point(10, 22);
			this.chkProxySecured.Name = "chkProxySecured";
			this.chkProxySecured.Size = new System.Drawing.Size(250, 15);
			this.chkProxySecured.TabIndex = 0;
			this.chkProxySecured.Text = "<Proxy Secured>";
			this.chkProxySecured.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.chkProxySecured.CheckedChanged += new System.EventHandler(this.chkProxySecured_CheckedChanged);
			// 
			// uctProxyLogin
			// 
			this.uctProxyLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uctProxyLogin.BackColor = System.Drawing.Color.Transparent;
			this.uctProxyLogin.Location = new System.Drawing.Point(6, 42);
			this.uctProxyLogin.Login = "";
			this.uctProxyLogin.Name = "uctProxyLogin";
			this.uctProxyLogin.Password = "";
			this.uctProxyLogin.Size = new System.Drawing.Size(503, 52);
			this.uctProxyLogin.TabIndex = 1;
			// 
			// frmFTPBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(732, 666);
			this.Name = "frmFTPBase";
			this.Text = "frmFTPBase";
			((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).EndInit();
			this.uiTabWrapper.ResumeLayout(false);
			this.tpSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxServer)).EndInit();
			this.gbxServer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxTransfer)).EndInit();
			this.gbxTransfer.ResumeLayout(false);
			this.tpFileInfos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxRemoteSite)).EndInit();
			this.gbxRemoteSite.ResumeLayout(false);
			this.tpProxy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxProxyNetworkParameters)).EndInit();
			this.gbxProxyNetworkParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxProxyAuthentication)).EndInit();
			this.gbxProxyAuthentication.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
