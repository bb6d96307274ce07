/*
 * Provides the shared design form for mail wrappers, which derived forms extend. It sets up
 * server, authentication and mail-saving controls and moves their values to and from the wrapper's
 * property collection. SetProperties copies stored properties into the controls when the "Edited"
 * property is "true"; otherwise it creates default properties. UpdateProperties writes the
 * controls back and sets "Edited" to "true", so the next load reads those values. CheckEntries
 * validates the connection fields, and GetHandledDataList declares the mail fields used by rules
 * and later components. The showSaveMail flag switches on the saving node, its texts and the
 * directory check.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;
using Janus.Windows.GridEX;

using Mitanor.Controls.CommonForms;
using Mitanor.Controls.ListView;
using Mitanor.Controls.TreeView;
using Mitanor.Controls.PaseoUserControls.Rules;
using Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections;
using Mitanor.MelnoRen;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.ToolBox;

using Mitanor.Wrappers.Runtime;

namespace Mitanor.Wrappers.Design
{
	#region frmMailBase

	/// <summary>
	/// Classe de base des interfaces graphiques des wrappers communs que les modules spécifiques doivent heriter
	/// </summary>
	public partial class frmMailBase : frmNewWrapperBase
	{
		#region Constantes

		public const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";

		private const string WRAPPER_VERSION = "1.0";

		/// <summary>
		/// Valeur de la propriété Mail Reception
		/// </summary>
		public const string TREE_NODE_SAVE_MAIL = "SaveMail";

		#endregion

		#region Variables membres

		/// <summary>
		/// Liste des attributs
		/// </summary>
		protected ArrayList attributeList;

		/// <summary>
		/// Liste des données gérées par le wrapper. Ces données pourront être utilisées dans les autres composants du scénario.
		/// </summary>
		protected ArrayList handleDataList;

		/// <summary>
		/// AdminSettings Mail Reception
		/// </summary>
		private TreeNode tnSaveMail;

		/// <summary>
		/// False after construction; when true, InitializeNavigationTree adds the saving node,
		/// InitializeText names it and CheckEntries requires a root directory.
		/// </summary>
		protected bool showSaveMail;

		#endregion

		#region Constructeurs

		/// <summary>
		/// Nouvelle instance de frmMailBase
		/// </summary>
		public frmMailBase()
		{
			componentID = Guid.Empty;

			// Takes the size the form has at this point, before InitializeComponent sets the
			// client size, as the lower bound for resizing.
			this.MinimumSize = this.Size;

			tnSaveMail = new TreeNode();
			tnSaveMail.Name = TREE_NODE_SAVE_MAIL;
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Built after InitializeComponent, because these controls only exist once it has run.
			ICommandUser[] commandUsers = new ICommandUser[]
                {
					this.uctHost,
					this.uctAuthentication,
					this.txtTimeout,
					this.txtRootDirectoryDestination
                };
			RegisterICommandUser(commandUsers);

			// attributeList is only filled by GetHandledDataList, so this passes whatever that
			// field holds at this point.
			this.paseoRulesSelector.SetAttributeList(attributeList);

			base.ShowOutputsNode = true;
			base.ShowRulesNode = true;
			base.ShowMaxSizeToProcess = true;

			// Discards the node made above, so InitializeNavigationTree must run before
			// InitializeText uses tnSaveMail while showSaveMail is true.
			tnSaveMail = null;
			showSaveMail = false;

			cbxUseSSL.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem("None"));
			cbxUseSSL.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem("SSL"));
			// Selects "None" by text; UpdateProperties later stores this text quoted under
			// MailUseSSL.
			cbxUseSSL.Text = "None";
			
			cbxSaveMethod.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(MailSaveMethod.File.ToString()));
			cbxSaveMethod.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(MailSaveMethod.Mail.ToString()));
			cbxSaveMethod.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(MailSaveMethod.Both.ToString()));
			cbxSaveMethod.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(MailSaveMethod.Database.ToString()));
			cbxSaveMethod.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(MailSaveMethod.All.ToString()));
			// Mail is the initial choice, so ChangeState below enables both content checkboxes.
			cbxSaveMethod.Text = MailSaveMethod.Mail.ToString();
			
			chkGetBody.Checked = true;
			chkGetAttachment.Checked = true;

			// Applies the enable rule to the starting method here because the SelectedIndexChanged
			// handler only covers later changes.
			this.ChangeState();
			// Set after ChangeState so the form starts in the Created state; SetProperties moves
			// it to Initialized.
			this.state = TaskState.Created;
		}

		#endregion

		#region Méthodes

		/// <summary>
		/// Adds the saving node only when showSaveMail is true and a top-level "Configuration" node
		/// exists, since the search skips nested nodes. It then selects the first child of that
		/// node, which is the new node only if the node had no children before. If no node is
		/// found, tnSaveMail stays null.
		/// </summary>
		protected virtual void InitializeNavigationTree()
		{
			if (this.showSaveMail)
			{
				TreeNode[] nodes = this.tvNavigation.Nodes.Find("Configuration", false);
				if (nodes.Length > 0)
				{
					this.tnSaveMail = new TreeNode();
					this.tnSaveMail.Name = TREE_NODE_SAVE_MAIL;
					nodes[0].Nodes.Add(this.tnSaveMail);
					this.tvNavigation.SelectedNode = nodes[0].Nodes[0];
				}
			}
		}

		/// <summary>
		/// Returns no task, so DoExecutionTest does nothing until a derived form overrides this to
		/// supply one.
		/// </summary>
		protected virtual MailBaseTask GetExecutionCommand()
		{
			return null;
		}

		/// <summary>
		/// Called by SetProperties right after CreateProperties when the properties are not marked
		/// as edited. Derived forms can put control defaults here.
		/// </summary>
		protected virtual void InitializeDefaultValue()
		{

		}

		/// <summary>
		/// Enables the body and attachment checkboxes only for the Mail and File methods, and
		/// disables them for Both, Database and All. The text is unquoted and lowercased first. For
		/// example, "Mail" becomes "mail" and matches.
		/// </summary>
		private void ChangeState()
		{
			String saveMethod = FormulaConvertor.UnQuoteValue(cbxSaveMethod.Text.ToLower());
			if (saveMethod == MailSaveMethod.Mail.ToString().ToLower()
				|| saveMethod == MailSaveMethod.File.ToString().ToLower())
			{
				chkGetBody.Enabled = true;
				chkGetAttachment.Enabled = true;
			}
			else
			{
				chkGetBody.Enabled = false;
				chkGetAttachment.Enabled = false;
			}
		}

		#endregion

		/// <summary>
		/// Replaces the designer's placeholder texts with resource strings. The settings tab and
		/// the server group use the same key.
		/// </summary>
		protected override void InitializeText()
		{
			base.InitializeText();

			this.tpSettings.Text = this.resMgr.GetRessource("Wrappers.Net.Parameters");
			this.gbxServerParameters.Text = this.resMgr.GetRessource("Wrappers.Net.Parameters");
			this.lblUseSSL.Text = this.resMgr.GetRessource("Wrappers.Net.UseSSL");
			this.gbxAuthentication.Text = this.resMgr.GetRessource("Wrappers.Net.Authentication");
			this.txtTimeout.Caption = this.resMgr.GetRessource("Wrappers.Net.Timeout");

			this.gbxSaveMailParameters.Text = this.resMgr.GetRessource("Wrappers.Mail.Management");
			
			// The saving tab and node are only named when showSaveMail is true, and tnSaveMail
			// must already exist by then.
			if (this.showSaveMail)
			{
				this.tpSaveMail.Text = this.resMgr.GetRessource("Wrappers.Mail.Management");
				this.tnSaveMail.Text = this.resMgr.GetRessource("Wrappers.Mail.Management");
			}

			this.chkGetBody.Text = this.resMgr.GetRessource("Wrappers.Mail.GetBody");
			this.chkGetAttachment.Text = this.resMgr.GetRessource("Wrappers.Mail.GetAttachments");
			this.lblRootDestinationDirectory.Text = this.resMgr.GetRessource("Wrappers.Mail.SavingDirectory");
			this.lblSaveMethod.Text = this.resMgr.GetRessource("Wrappers.Mail.SavingMethod");
			
			this.chkDeleteFromServer.Text = this.resMgr.GetRessource("Wrappers.Mail.DeleteFromServer");
		}

		/// <summary>
		/// Adds each property only if its key is missing, so values already loaded are kept and the
		/// call can be repeated. The defaults do not always match the form's starting state. For
		/// example, MailGetBody defaults to "false" while the constructor ticks its checkbox, and
		/// MailSaveMethod defaults to "all" while the combo starts on Mail.
		/// </summary>
		public override void CreateProperties()
		{
			base.CreateProperties ();

			PropertyCollection p = this.Properties;
			Property property = null;

			//Table Properties
			if (!p.ContainsKey("MailServerHost"))
			{
				property = new Property("MailServerHost", string.Empty, PaseoCustomType.Text, false);
				p.Add(property);
			}
			if (!p.ContainsKey("MailServerPort"))
			{
				property = new Property("MailServerPort", string.Empty, PaseoCustomType.Numeric, false);
				p.Add(property);
			}
			if (!p.ContainsKey("MailTimeout"))
			{
				// The default is stored as the text "60000".
				property = new Property("MailTimeout", Convert.ToString(60000), PaseoCustomType.Numeric, false);
				p.Add(property);
			}
			if (!p.ContainsKey("MailUseSPA"))
			{
				property = new Property("MailUseSPA", Boolean.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				p.Add(property);
			}
			if (!p.ContainsKey("MailUseSSL"))
			{
				property = new Property("MailUseSSL", "none", PaseoCustomType.Text, false);
				p.Add(property);
			}
			if (!p.ContainsKey("MailLogin"))
			{
				property = new Property("MailLogin", string.Empty, PaseoCustomType.Text, false);
				p.Add(property);
			}
			if (!p.ContainsKey("MailPassword"))
			{
				property = new Property("MailPassword", string.Empty, PaseoCustomType.Text, false);
				p.Add(property);
			}
			if (!p.ContainsKey("MailGetBody"))
			{
				property = new Property("MailGetBody", Boolean.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				p.Add(property);
			}
			if (!p.ContainsKey("MailGetAttachment"))
			{
				property = new Property("MailGetAttachment", Boolean.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				p.Add(property);
			}
			if (!p.ContainsKey("MailSaveMethod"))
			{
				property = new Property("MailSaveMethod", MailSaveMethod.All.ToString().ToLower(),
					PaseoCustomType.Text, false);
				p.Add(property);
			}
			if (!p.ContainsKey("RootDirectoryDestination"))
			{
				property = new Property("RootDirectoryDestination", string.Empty, PaseoCustomType.Text, false);
				p.Add(property);
			}
			
			if (!p.ContainsKey("MailDeleteFromServer"))
			{
				property = new Property("MailDeleteFromServer", Boolean.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				p.Add(property);
			}

			// The five count properties start empty. Unlike the settings above, they are created
			// with true as the last argument.
			if (!p.ContainsKey("TotalCount"))
			{
				property = new Property("TotalCount", string.Empty, PaseoCustomType.Numeric, true);
				p.Add(property);
			}
			if (!p.ContainsKey("MatchedCount"))
			{
				property = new Property("MatchedCount", string.Empty, PaseoCustomType.Numeric, true);
				p.Add(property);
			}
			if (!p.ContainsKey("UnmatchedCount"))
			{
				property = new Property("UnmatchedCount", string.Empty, PaseoCustomType.Numeric, true);
				p.Add(property);
			}
			if (!p.ContainsKey("ProcessedCount"))
			{
				property = new Property("ProcessedCount", string.Empty, PaseoCustomType.Numeric, true);
				p.Add(property);
			}
			if (!p.ContainsKey("UnprocessedCount"))
			{
				property = new Property("UnprocessedCount", string.Empty, PaseoCustomType.Numeric, true);
				p.Add(property);
			}
			
			// Runs after every property has been ensured, so the return and public property lists
			// see the complete set.
			PublicProperties.CreateReturnProperties(p);
			
			base.PopulatePublicProperties();
		}

		public override void CorrectProperties()
		{
			base.CorrectProperties();
		}

		/// <summary>
		/// Starts from the base result and appends one line to msg for each field that fails, so
		/// every problem is reported at once. Each field is trimmed and written back into its
		/// control before the check, so the trimmed text is what later gets saved. For example, a
		/// host of "  " becomes "", fails, and adds the MailServerHost "is missing" line. An
		/// invalid formula produces the same message as an empty one.
		/// </summary>
		protected override bool CheckEntries(ref string msg)
		{
			Boolean check = base.CheckEntries(ref msg);
			this.uctHost.Hostname = this.uctHost.Hostname.Trim();
			if ((!FormulaComputor.IsValidFormula(this.uctHost.Hostname, this.scenario))
				|| (this.uctHost.Hostname == string.Empty))
			{
				msg += this.resMgr.GetRessource("Wrappers.Messages.Parameter") + " '" + "MailServerHost" + "' " + this.resMgr.GetRessource("Wrappers.Messages.IsMissing") + Environment.NewLine;
				check = false;
			}

			this.uctHost.Port = this.uctHost.Port.Trim();
			if ((!FormulaComputor.IsValidFormula(this.uctHost.Port, this.scenario))
				|| (this.uctHost.Port == string.Empty))
			{
				msg += this.resMgr.GetRessource("Wrappers.Messages.Parameter") + " '" + "MailServerPort" + "' " + this.resMgr.GetRessource("Wrappers.Messages.IsMissing") + Environment.NewLine;
				check = false;
			}

			this.uctAuthentication.Login = this.uctAuthentication.Login.Trim();
			if ((!FormulaComputor.IsValidFormula(this.uctAuthentication.Login, this.scenario))
				|| (this.uctAuthentication.Login == string.Empty))
			{
				msg += this.resMgr.GetRessource("Wrappers.Messages.Parameter") + " '" + "MailLogin" + "' " + this.resMgr.GetRessource("Wrappers.Messages.IsMissing") + Environment.NewLine;
				check = false;
			}

			this.uctAuthentication.Password = this.uctAuthentication.Password.Trim();
			if ((!FormulaComputor.IsValidFormula(this.uctAuthentication.Password, this.scenario))
				|| (this.uctAuthentication.Password == string.Empty))
			{
				msg += this.resMgr.GetRessource("Wrappers.Messages.Parameter") + " '" + "MailPassword" + "' " + this.resMgr.GetRessource("Wrappers.Messages.IsMissing") + Environment.NewLine;
				check = false;
			}

			// The root directory is only required when the saving section is enabled.
			if (this.showSaveMail)
			{
				this.txtRootDirectoryDestination.Text = this.txtRootDirectoryDestination.Text.Trim();
				if (!this.txtRootDirectoryDestination.HasValidSyntax || this.txtRootDirectoryDestination.Text == string.Empty)
				{
					msg += this.resMgr.GetRessource("Wrappers.Messages.Parameter") + " '" + "RootDirectoryDestination" + "' " + this.resMgr.GetRessource("Wrappers.Messages.IsMissing") + Environment.NewLine;
					check = false;
				}
			}

			return check;
		}

		/// <summary>
		/// Runs the base load first, then CorrectProperties and the scenario command update, before
		/// reading any values. If there is no "Edited" property, no control is changed.
		/// </summary>
		public override void SetProperties(Guid treatmentID, Scenario scenario)
		{
			base.SetProperties (treatmentID, scenario);

			this.CorrectProperties ();
			UpdateScenarioCommand(scenario);

			PropertyCollection p = this.Properties;
			Property property = p["Edited"];

			if (property != null)
			{
				// Case-insensitive check: "True" and "true" both mean the stored values are loaded
				// into the controls.
				if (property.Value.ToLower() == bool.TrueString.ToLower())
				{
					property = p["MailServerHost"];
					if (property != null)
					{
						// Each property has its own try block, so one bad value leaves that
						// control unchanged and is shown in an exception box while loading
						// continues. PaseoException is shown as is, and any other exception is
						// wrapped first.
						try
						{
							this.uctHost.Hostname = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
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
					property = p["MailServerPort"];
					if (property != null)
					{
						try
						{
							this.uctHost.Port = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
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
					property = p["MailTimeout"];
					if (property != null)
					{
						try
						{
							this.txtTimeout.Text = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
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
					property = p["MailUseSPA"];
					if (property != null)
					{
						try
						{
							// Convert.ToBoolean accepts "true" or "false" in any case. A value
							// such as "yes" throws FormatException, which the second catch wraps
							// and shows.
							this.chkUseSPA.Checked = Convert.ToBoolean(property.Value);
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
					property = p["MailUseSSL"];
					if (property != null)
					{
						try
						{
							// The SSL choice is only unquoted, not converted to a formula, because
							// UpdateProperties stores it with QuoteValue instead of the Guid
							// conversion.
							this.cbxUseSSL.Text = FormulaConvertor.UnQuoteValue(property.Value);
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
					property = p["MailLogin"];
					if (property != null)
					{
						try
						{
							this.uctAuthentication.Login = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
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
					property = p["MailPassword"];
					if (property != null)
					{
						try
						{
							this.uctAuthentication.Password = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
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
					property = p["MailGetBody"];
					if (property != null)
					{
						try
						{
							this.chkGetBody.Checked = Convert.ToBoolean(property.Value);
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
					property = p["MailGetAttachment"];
					if (property != null)
					{
						try
						{
							this.chkGetAttachment.Checked = Convert.ToBoolean(property.Value);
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
					property = p["MailSaveMethod"];
					if (property != null)
					{
						try
						{
							this.cbxSaveMethod.Text = FormulaConvertor.UnQuoteValue(property.Value);
							// Applies the enable rule for the loaded method directly, so the
							// content checkboxes follow it without relying on a selection event.
							this.ChangeState();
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
					property = p["RootDirectoryDestination"];
					if (property != null)
					{
						try
						{
							this.txtRootDirectoryDestination.Text = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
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
					
					property = p["MailDeleteFromServer"];
					if (property != null)
					{
						try
						{
							this.chkDeleteFromServer.Checked = Convert.ToBoolean(property.Value);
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
				}
				else
				{
					// If the properties were never edited, the defaults are created and then
					// InitializeDefaultValue lets derived forms set up controls.
					this.CreateProperties();
					this.InitializeDefaultValue();
				}
			}

			// A form in the None state stays there; any other state becomes Initialized.
			if (this.state != TaskState.None)
			{
				this.state = TaskState.Initialized;
			}

			// Runs last, so the texts are applied after all values are loaded.
			this.InitializeText();
		}

		/// <summary>
		/// Mirrors SetProperties. Values go through ConvertMode.ToGuid here and back through
		/// ConvertMode.ToFormula on load, so both methods must convert each property the same way.
		/// </summary>
		public override void UpdateProperties()
		{
			PropertyCollection p = this.Properties;
			Property property = null;

			if (p != null)
			{
				property = p["MailServerHost"];
				if (property != null)
				{
					property.Value = FormulaConvertor.ConvertTo(this.uctHost.Hostname, this.scenario, ConvertMode.ToGuid);
				}
				property = p["MailServerPort"];
				if (property != null)
				{
					property.Value = FormulaConvertor.ConvertTo(this.uctHost.Port, this.scenario, ConvertMode.ToGuid);
				}
				property = p["MailTimeout"];
				if (property != null)
				{
					property.Value = FormulaConvertor.ConvertTo((this.txtTimeout.Text), this.scenario, ConvertMode.ToGuid);
				}
				property = p["MailLogin"];
				if (property != null)
				{
					property.Value = FormulaConvertor.ConvertTo(this.uctAuthentication.Login, this.scenario, ConvertMode.ToGuid);
				}
				property = p["MailUseSPA"];
				if (property != null)
				{
					// Booleans are stored as lowercase "true" or "false", which is the text
					// Convert.ToBoolean reads back in SetProperties.
					property.Value = this.chkUseSPA.Checked.ToString().ToLower();
				}
				property = p["MailUseSSL"];
				if (property != null)
				{
					property.Value = FormulaConvertor.QuoteValue(this.cbxUseSSL.Text, false);
				}
				property = p["MailPassword"];
				if (property != null)
				{
					property.Value = FormulaConvertor.ConvertTo(this.uctAuthentication.Password, this.scenario, ConvertMode.ToGuid);
				}
				property = p["MailGetBody"];
				if (property != null)
				{
					property.Value = this.chkGetBody.Checked.ToString().ToLower();
				}
				property = p["MailGetAttachment"];
				if (property != null)
				{
					property.Value = this.chkGetAttachment.Checked.ToString().ToLower();
				}
				property = p["MailSaveMethod"];
				if (property != null)
				{
					property.Value = FormulaConvertor.QuoteValue(this.cbxSaveMethod.Text, false);
				}
				property = p["RootDirectoryDestination"];
				if (property != null)
				{
					property.Value = FormulaConvertor.ConvertTo(this.txtRootDirectoryDestination.Text, this.scenario, ConvertMode.ToGuid);
				}
				
				property = p["MailDeleteFromServer"];
				if (property != null)
				{
					property.Value = this.chkDeleteFromServer.Checked.ToString().ToLower();
				}
			}

			// Marking the set as edited makes the next SetProperties load these values instead of
			// recreating the defaults.
			if (p.ContainsKey("Edited"))
			{
				p["Edited"].Value = bool.TrueString.ToLower();
			}

			// The base update runs after the mail values are written, and the public properties
			// are rebuilt from the updated set.
			base.UpdateProperties ();
			this.PopulatePublicProperties();
			if (this.state != TaskState.None)
			{
				this.state = TaskState.Initialized;
			}
		}

		/// <summary>
		/// Rebuilds attributeList on every call, so the rule selector always gets a fresh list.
		/// Sender, sender address and subject are matched as patterns. Date and size are compared
		/// by order. The attachment flag is offered as a true/false choice.
		/// </summary>
		protected override ArrayList GetHandledDataList()
		{
			ArrayList handledDataList = new ArrayList();
			this.attributeList = new ArrayList();
			HandledDataBuilder handledDataBuilder = HandledDataBuilder.GetInstance();

			HandledData hdMailFrom = new HandledData("MailFrom", "sender", PaseoCustomType.Text);
			attributeList.Add(new PaseoRuleAttribute(hdMailFrom,
				PaseoEditingControlType.TextBox,
				RuleAttributeBehavior.Pattern));
			handledDataList.Add(hdMailFrom);

			HandledData hdMailFromAddress = new HandledData("MailFromAddress", "sender(address)", PaseoCustomType.Text);
			attributeList.Add(new PaseoRuleAttribute(hdMailFromAddress,
				PaseoEditingControlType.TextBox,
				RuleAttributeBehavior.Pattern));
			handledDataList.Add(hdMailFromAddress);

			HandledData hdSubject = new HandledData("MailSubject", "subject", PaseoCustomType.Text);
			attributeList.Add(new PaseoRuleAttribute(hdSubject,
				PaseoEditingControlType.TextBox,
				RuleAttributeBehavior.Pattern));
			handledDataList.Add(hdSubject);

			HandledData hdDATE = new HandledData("Date", "date", PaseoCustomType.Date);
			attributeList.Add(new PaseoRuleAttribute(hdDATE,
				PaseoEditingControlType.DateTimePicker,
				RuleAttributeBehavior.Comparison));
			handledDataList.Add(hdDATE);

			HandledData hdSIZE = new HandledData("Size", "size", PaseoCustomType.Numeric);
			attributeList.Add(new PaseoRuleAttribute(hdSIZE,
				PaseoEditingControlType.TextBox,
				RuleAttributeBehavior.Comparison));
			handledDataList.Add(hdSIZE);

			HandledData hdAttachments = new HandledData("MailAttachments", "hasattachment", PaseoCustomType.Boolean);
			PaseoRuleAttribute hdAttachmentsPRA = new PaseoRuleAttribute(hdAttachments,
				PaseoEditingControlType.ComboBox,
				RuleAttributeBehavior.Equality);
			hdAttachmentsPRA.AddValue(Boolean.TrueString.ToLower());
			hdAttachmentsPRA.AddValue(Boolean.FalseString.ToLower());
			attributeList.Add(hdAttachmentsPRA);
			handledDataList.Add(hdAttachments);

			// MailID and the three directory fields below are only added to the handled list and
			// not to attributeList, so they can be used by later components but not in rules.
			HandledData hdMailID = new HandledData("MailID", "mailid", PaseoCustomType.Text);
			handledDataList.Add(hdMailID);

			HandledData hdRootDirectory = new HandledData("MailRootDirectory", "rootdirectory", PaseoCustomType.Text);
			handledDataList.Add(hdRootDirectory);

			HandledData hdBodyDirectory = new HandledData("MailBodyDirectory", "bodydirectory", PaseoCustomType.Text);
			handledDataList.Add(hdBodyDirectory);

			HandledData hdAttachmentDirectory = new HandledData("MailAttachmentDirectory", "attachmentdirectory", PaseoCustomType.Text);
			handledDataList.Add(hdAttachmentDirectory);

			// The status and error-message entries come from the shared builder, not from a new
			// HandledData.
			HandledData hdStatus = handledDataBuilder.GetHandledData("ProcessStatus");
			handledDataList.Add(hdStatus);

			HandledData hdErrorMessage = handledDataBuilder.GetHandledData("ProcessErrorMessage");
			handledDataList.Add(hdErrorMessage);

			return handledDataList;

		}

		/// <summary>
		/// Gets a new task from GetExecutionCommand on each run. The tester's handler is subscribed
		/// before OnTaskFinished, so it runs first when the task ends.
		/// </summary>
		protected override void DoExecutionTest()
		{
			localTask = GetExecutionCommand();

			if (localTask != null)
			{
				this.localTask.OnTaskFinished += new Mitanor.MelnoRen.PaseoComponents.TaskExecutionFinishedEventHandler(this.executionTester_OnTaskFinished);
				this.localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(this.OnTaskFinished);
				this.localTask.RegisterLogCollector(this);
				// The task loads this form's treatment properties itself. It is only executed if
				// that load leaves it Initialized; otherwise an invalid-parameters line is added
				// to the tester output.
				this.localTask.SetProperties(this.treatmentID, this.scenario);

				if (this.localTask.GetState() == TaskState.Initialized)
				{
					this.localTask.Execute();
				}
				else
				{
					this.executionTester.Text += this.resMgr.GetRessource("Wrappers.Messages.InvalidParameters") + Environment.NewLine;
				}
			}


		}

		#region Gestion des événements

		/// <summary>
		/// Re-evaluates whether the body and attachment checkboxes are enabled each time the user
		/// picks a save method.
		/// </summary>
		private void cbxSaveMethod_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ChangeState();
		}

		/// <summary>
		/// After a test run, resets the task's status, refreshes the table manager and rebuilds the
		/// public properties so they show the run's results.
		/// </summary>
		private void OnTaskFinished(object sender, EventArgs e)
		{
			Task task = (Task)sender;

			task.ResetStatus();
			this.paseoTableMgr.RefreshManager();
			this.PopulatePublicProperties();
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				// components is only disposed when it was created; then the base class releases
				// its own resources.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}
	}

	#endregion

}
