/*
 * Provides the designer form for a remote execution step, built on frmPsToolsBase, with an
 * Execution tab and an Advanced Parameters tab plus matching child nodes under the navigation
 * tree's Configuration node. SetProperties copies the saved treatment properties into the
 * controls, and UpdateProperties writes the controls back into the same property collection under
 * the same keys. Free-text fields pass through FormulaConvertor in both directions, check boxes
 * are stored as bool.ToString() text, and the radio groups and priority list are stored as enum
 * names that Enum.Parse reads back. Two CheckedChanged handlers keep the copy options group and
 * the session box enabled only while their controlling check box is ticked. The constructor must
 * call InitializeComponent before InitializeTreeview, RegisterICommandUser and the default
 * settings, because all of them use controls that InitializeComponent creates.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Wrappers.Runtime;

namespace Mitanor.Wrappers.Design
{
	/// <summary>
	/// Summary description for frmPsToolsRemoteExecution.
	/// </summary>
	public class frmPsToolsRemoteExecution : frmPsToolsBase
	{
		#region FIELD(S)

		/// <summary>
		/// The constructor parses this string into componentID, so it is read once for each new
		/// form.
		/// </summary>
		public const string WRAPPER_ID = "9997663e-7fb3-4e63-bc14-b614a0a11c97";

		private System.ComponentModel.IContainer components;
		private Janus.Windows.UI.Tab.UITabPage tpExecution;
		/// <summary>
		/// txtCommand and the other five PaseoAdvancedEditBox fields are the controls the
		/// constructor passes to RegisterICommandUser. Each one is also loaded with
		/// ConvertMode.ToFormula and saved with ConvertMode.ToGuid.
		/// </summary>
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtCommand;
		private Janus.Windows.UI.Tab.UITabPage tpAdvancedParameters;
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtRemoteWorkingDirectory;
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtArguments;
		private Janus.Windows.EditControls.UIGroupBox gbxCopyOptions;
		private Janus.Windows.EditControls.UICheckBox chkCopyProgram;
		/// <summary>
		/// Unlike the other edit boxes, this value is saved with PaseoCustomType.Numeric, but
		/// nothing in this form checks that the text is a number.
		/// </summary>
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtTimeout;
		private Janus.Windows.EditControls.UIRadioButton rdbForceCopy;
		private Janus.Windows.EditControls.UIRadioButton rdbCopyIfNewer;
		private Janus.Windows.EditControls.UIGroupBox gbxAccountOptions;
		private Janus.Windows.EditControls.UIRadioButton rdbSpecifiedAccount;
		private Janus.Windows.EditControls.UIRadioButton rdbSystemAccount;
		private Janus.Windows.EditControls.UIGroupBox gbxOptions;
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtSession;
		private Janus.Windows.EditControls.UICheckBox chkInteractWithDesktop;
		private Janus.Windows.EditControls.UICheckBox chkRunAsLimitedUser;
		private System.Windows.Forms.Label lblPriority;
		private Janus.Windows.EditControls.UICheckBox chkShowUI;
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtProcessors;
		private Janus.Windows.EditControls.UIComboBox cbxPriority;
		private Janus.Windows.EditControls.UICheckBox chkWaitEndOfExecution;

		#endregion

		#region CONSTRUCTOR(S)

		/// <summary>
		/// Constructor par défaut
		/// </summary>
		public frmPsToolsRemoteExecution() 
			: base()
		{
			// WRAPPER_ID must stay a valid GUID string, or this constructor throws a
			// FormatException.
			componentID = new Guid(WRAPPER_ID);

			// This runs before InitializeComponent, so the minimum is the size left by the base
			// constructor, not the size set from the designer's 732 by 673 client size. Moving it
			// below InitializeComponent would stop the form from shrinking below the designer
			// size.
			this.MinimumSize = this.Size;
		
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// TreeView navigation
			InitializeTreeview();

			// Gestion des liens 
			base.RegisterICommandUser(new Mitanor.MelnoRen.Interfaces.ICommandUser[] {txtCommand,
				txtArguments,txtProcessors,txtRemoteWorkingDirectory,txtSession,txtTimeout});

			// Setting Checked to its current value need not raise CheckedChanged, so the group is
			// disabled directly. SetProperties re-enables it through the handler when the saved
			// value is true.
			chkCopyProgram.Checked = false;
			gbxCopyOptions.Enabled = false;

			// chkInteractWithDesktop starts unchecked and its handler runs only on a change, so
			// the session box is disabled here to match.
			txtSession.Enabled = false;

			// This is the default for a new step. A saved ConnectionTimeOut replaces it in
			// SetProperties, and UpdateProperties stores it as Numeric.
			txtTimeout.Text = "0";

			base.ShowRulesNode = false;
			base.ShowOutputsNode = false;

			// State is set last, after the controls, tree nodes and defaults have been prepared.
			state = MelnoRen.PaseoComponents.TaskState.Created;
		}

		#endregion

		#region METHOD(S)
		/// <summary>
		/// Construit l'arbre de navigation
		/// </summary>
		private void InitializeTreeview()
		{
			// The string indexer of TreeNodeCollection matches a node's Name key, not its
			// displayed text, so a localized caption does not affect this lookup.
			TreeNode tnConfiguration = tvNavigation.Nodes["Configuration"];

			// Without a Configuration node, the two child nodes are not added and no error is
			// raised.
			if (tnConfiguration != null)
			{
				TreeNode execution = new TreeNode(resMgr.GetRessource("ScenarioDesigner.Info.Execution"));
				// Name gives each node a fixed key that does not depend on the localized text
				// passed to the constructor above.
				execution.Name = "Execution";

				// This uses the same resource key as the Advanced Parameters tab page caption in
				// InitializeText, so the node and the tab show the same text.
				TreeNode advancedParameters = new TreeNode(resMgr.GetRessource("Wrappers.AdvancedParameters"));
				advancedParameters.Name = "AdvancedParameters";

				// Nodes are appended in this order, so Execution appears above AdvancedParameters
				// under Configuration.
				tnConfiguration.Nodes.Add(execution);
				tnConfiguration.Nodes.Add(advancedParameters);
			}
		}

		/// <summary>
		/// Retourne une nouvelle occurence du traitement.
		/// </summary>
		protected override PsToolsBaseTask GetSpecificPsToolsTask()
		{
			// Each call creates a separate task instance. The form keeps no reference to it here.
			return new PsToolsRemoteExecutionTask();
		}

		/// <summary>
		/// Initialise les textes des controles utilisés dans le Form
		/// </summary>
		protected override void InitializeText()
		{
			// The base texts are set first, and then this form overwrites the captions of its own
			// controls, which the designer filled with placeholders in angle brackets.
			base.InitializeText();

			this.tpExecution.Text = resMgr.GetRessource("ScenarioDesigner.Info.Execution");
			this.tpAdvancedParameters.Text = resMgr.GetRessource("Wrappers.AdvancedParameters");

			txtCommand.Caption = resMgr.GetRessource("Wrappers.PsTools.CommandToRun");
			txtArguments.Caption = resMgr.GetRessource("Wrappers.PsTools.Arguments");
			txtRemoteWorkingDirectory.Caption = resMgr.GetRessource("Wrappers.PsTools.RemoteWorkingDirectory");
			// The two resources are joined with no separator, so any spacing or punctuation
			// between them must come from the resource text.
			txtTimeout.Caption = string.Format("{0}{1}", 
				resMgr.GetRessource("Wrappers.Database.ConnectionTimeout"), 
				resMgr.GetRessource("Wrappers.Database.ConnectionTimeoutDetails"));

			chkWaitEndOfExecution.Text = resMgr.GetRessource("Wrappers.CommandBase.WaitEndExecution");				
			chkCopyProgram.Text = resMgr.GetRessource("Wrappers.PsTools.CopyProgram");
			rdbCopyIfNewer.Text = resMgr.GetRessource("Wrappers.PsTools.IfNewer");
			rdbForceCopy.Text = resMgr.GetRessource("Wrappers.PsTools.ForceCopy");					
			rdbSystemAccount.Text = resMgr.GetRessource("Wrappers.PsTools.RunInSystemAccount");
			rdbSpecifiedAccount.Text = resMgr.GetRessource("Wrappers.PsTools.LoadSpecifiedProfile");					
			chkRunAsLimitedUser.Text = resMgr.GetRessource("Wrappers.PsTools.RunAsLimitedUser");					
			chkInteractWithDesktop.Text = resMgr.GetRessource("Wrappers.PsTools.InteractWithDesktop");	
			txtSession.Caption = resMgr.GetRessource("Output.HandledData.ProcessSessionID");	
			chkShowUI.Text = resMgr.GetRessource("Wrappers.PsTools.DisplayUIOnDesktop");	
			lblPriority.Text = resMgr.GetRessource("Wrappers.PsTools.Priority");	
			
			txtProcessors.Caption = resMgr.GetRessource("Wrappers.PsTools.Processors");

			gbxAccountOptions.Text = resMgr.GetRessource("Wrappers.PsTools.AccountOptions");						
			gbxOptions.Text = resMgr.GetRessource("Wrappers.PsTools.OtherOptions");

			// The list is cleared first so a second call to InitializeText does not add every
			// priority twice.
			this.cbxPriority.Items.Clear();
			// Enum.GetValues returns the members ordered by their underlying numeric value, so the
			// drop-down list follows that order and not the declaration order.
			PsToolsExecutionPriority[] Priorities = (PsToolsExecutionPriority[])Enum.GetValues(typeof(PsToolsExecutionPriority));

			foreach (PsToolsExecutionPriority p in Priorities)
			{
				// The item text is the enum name. UpdateProperties saves cbxPriority.Text and
				// SetProperties reads it back with Enum.Parse, so localizing or reformatting this
				// text would break that round trip.
				cbxPriority.Items.Add(p.ToString(), p);
			}

			// default(PsToolsExecutionPriority) is the member whose numeric value is zero.
			cbxPriority.SelectedValue = default(PsToolsExecutionPriority);

		}

        /// <summary>
        /// On récupère les tâches critiques ou non
        /// </summary>
        /// <returns></returns>
        protected override bool IsCriticalOperation()
        {
            // The result is a constant and does not depend on any option chosen in the form.
            return true;
        }

		/// <summary>
		/// Affecte les propriétés du scénario au formulaire courant
		/// </summary>
		/// <param name="treatmentID"></param>
		/// <param name="scenario"></param>
		public override void SetProperties(Guid treatmentID, MelnoRen.PaseoObjects.Scenario scenario) 
		{
			// The base call runs first, and only afterwards does this method read Properties and
			// this.scenario.
			base.SetProperties(treatmentID, scenario);

			Mitanor.MelnoRen.PaseoObjects.PropertyCollection TreatmentProperties = Properties;
			// Property is reused for every key below, and each block reassigns it before testing
			// it for null.
			Mitanor.MelnoRen.PaseoObjects.Property Property = null;

			//Command
			Property = TreatmentProperties["Command"];
			// A missing key leaves the control at its constructor or designer default.
			if (Property != null) 
			{
				try 
				{
					// Loading uses ConvertMode.ToFormula and UpdateProperties saves with
					// ConvertMode.ToGuid. The two modes are a pair, so changing one side without
					// the other breaks the stored text of every field handled this way.
					this.txtCommand.Text = FormulaConvertor.ConvertTo(Property.Value, this.scenario, ConvertMode.ToFormula);
				} 
				catch (Exception ex) 
				{
					// Each property has its own try block. One bad value is reported and leaves
					// its control unchanged, while the remaining properties still load.
					ExceptionBox.Show(new PaseoException(ex));
				}
			}

			//Arguments
			Property = TreatmentProperties["Arguments"];
			if (Property != null) 
			{
				try 
				{
					this.txtArguments.Text = FormulaConvertor.ConvertTo(Property.Value, this.scenario, ConvertMode.ToFormula);
				} 
				catch (Exception ex)
				{
					ExceptionBox.Show(new PaseoException(ex));
				}
			}

			//Remote Working Directory
			Property = TreatmentProperties["RemoteWorkingDirectory"];
			if (Property != null) 
			{
				try 
				{
					this.txtRemoteWorkingDirectory.Text = FormulaConvertor.ConvertTo(Property.Value, this.scenario, ConvertMode.ToFormula);
				} 
				catch (Exception ex)
				{
					ExceptionBox.Show(new PaseoException(ex));
				}
			}

			//Connection TimeOut
			Property = TreatmentProperties["ConnectionTimeOut"];
			if (Property != null) 
			{
				try 
				{
					// The timeout also goes through formula conversion, so a formula or variable
					// reference can be loaded here as well as a plain number.
					this.txtTimeout.Text = FormulaConvertor.ConvertTo(Property.Value, this.scenario, ConvertMode.ToFormula);
				} 
				catch (Exception ex)
				{
					ExceptionBox.Show(new PaseoException(ex));
				}
			}

			//Wait End of Execution
			Property = TreatmentProperties["WaitEndOfExecution"];
			if (Property != null) 
			{
				try 
				{
					// The match on "true" ignores case. Any other text, including an empty one,
					// leaves the box unchecked. A null value throws and is reported by the catch
					// below.
					this.chkWaitEndOfExecution.Checked = Property.Value.ToLower().Equals(bool.TrueString.ToLower());
				} 
				catch (Exception ex)
				{
					ExceptionBox.Show(new PaseoException(ex));
				}
			}

			//Copy Program
			Property = TreatmentProperties["CopyProgram"];
			if (Property != null) 
			{
				try 
				{
					// When the saved value is true, checking the box raises
					// chkCopyProgram_CheckedChanged, which enables gbxCopyOptions.
					this.chkCopyProgram.Checked = Property.Value.ToLower().Equals(bool.TrueString.ToLower());					
				} 
				catch (Exception ex)
				{
					ExceptionBox.Show(new PaseoException(ex));
				}
			}

			//Copy Mode
			Property = TreatmentProperties["CopyMode"];
			if (Property != null) 
			{
				try 
				{
					// An unknown name throws and is reported, keeping the designer default of If
					// newer. Enum.Parse also accepts numeric strings, and any result other than
					// ForceCopy selects If newer.
					PsToolsExecutionCopyMode mode = (PsToolsExecutionCopyMode)Enum.Parse(typeof(PsToolsExecutionCopyMode), Property.Value, true);
					// Example: a saved value of "forcecopy" parses to ForceCopy because case is
					// ignored, so rdbForceCopy is checked. A saved value of "CopyIfNewer" falls to
					// the default branch.
					switch (mode)
					{
						case PsToolsExecutionCopyMode.ForceCopy:
							this.rdbForceCopy.Checked = true;
							break;

						default:
							// Because the two buttons are in the same group box, checking one of
							// them clears the other.
							this.rdbCopyIfNewer.Checked = true;
							break;
					}
				} 
				catch (Exception ex)
				{
					ExceptionBox.Show(new PaseoException(ex));
				}
			}		
			
			//Run Mode
			Property = TreatmentProperties["RunMode"];
			if (Property != null) 
			{
				try 
				{
					// As with copy mode, anything but AccountSpecified selects the system account,
					// which is also the designer default.
					PsToolsExecutionRunMode mode = (PsToolsExecutionRunMode)Enum.Parse(typeof(PsToolsExecutionRunMode), Property.Value, true);
					switch (mode)
					{
						case PsToolsExecutionRunMode.AccountSpecified:
							// The account radio buttons share gbxAccountOptions, so checking this
							// one clears rdbSystemAccount.
							this.rdbSpecifiedAccount.Checked = true;
							break;

						default:
							this.rdbSystemAccount.Checked = true;
							break;
					}
				} 
				catch (Exception ex)
				{
					ExceptionBox.Show(new PaseoException(ex));
				}
			}			

			//Run As Limited User
			Property = TreatmentProperties["RunAsLimitedUser"];
			if (Property != null) 
			{
				try 
				{
					this.chkRunAsLimitedUser.Checked = Property.Value.ToLower().Equals(bool.TrueString.ToLower());
				} 
				catch (Exception ex)
				{
					ExceptionBox.Show(new PaseoException(ex));
				}
			}

			//Interact with the desktop
			Property = TreatmentProperties["InteractWithDesktop"];
			if (Property != null) 
			{
				try 
				{
					// Checking this box raises chkInteractWithDesktop_CheckedChanged, which
					// enables txtSession. The session text is loaded afterwards whether or not the
					// box is enabled.
					this.chkInteractWithDesktop.Checked = Property.Value.ToLower().Equals(bool.TrueString.ToLower());
				} 
				catch (Exception ex)
				{
					ExceptionBox.Show(new PaseoException(ex));
				}
			}

			//Session ID
			Property = TreatmentProperties["Session"];
			if (Property != null) 
			{
				try 
				{
					this.txtSession.Text = FormulaConvertor.ConvertTo(Property.Value, this.scenario, ConvertMode.ToFormula);
				} 
				catch (Exception ex)
				{
					ExceptionBox.Show(new PaseoException(ex));
				}
			}

			//Display UI
			Property = TreatmentProperties["DisplayUI"];
			if (Property != null) 
			{
				try 
				{
					this.chkShowUI.Checked = Property.Value.ToLower().Equals(bool.TrueString.ToLower());
				} 
				catch (Exception ex)
				{
					ExceptionBox.Show(new PaseoException(ex));
				}
			}

			//Priority
			Property = TreatmentProperties["Priority"];
			if (Property != null) 
			{
				try 
				{
					// The parse ignores case, so a stored name in any letter case selects the
					// matching enum member. A text that names no member throws, and the catch
					// below reports it.
					PsToolsExecutionPriority priority = (PsToolsExecutionPriority)Enum.Parse(typeof(PsToolsExecutionPriority), Property.Value, true);
					cbxPriority.SelectedValue = priority;
				} 
				catch (Exception ex)
				{
					ExceptionBox.Show(new PaseoException(ex));
				}
			}

			//Processors
			Property = TreatmentProperties["Processors"];
			if (Property != null) 
			{
				try 
				{
					this.txtProcessors.Text = FormulaConvertor.ConvertTo(Property.Value, this.scenario, ConvertMode.ToFormula);
				} 
				catch (Exception ex)
				{
					ExceptionBox.Show(new PaseoException(ex));
				}
			}
		}		

		/// <summary>
		/// Actualise les proprietés publiques utilisées sur le serveur
		/// </summary>
		public override void UpdateProperties()
		{
			// The base call runs first, and then this form's keys are written into the same
			// collection that SetProperties reads.
			base.UpdateProperties();

			MelnoRen.PaseoObjects.PropertyCollection TreatmentProperties = Properties;

			// ToGuid is the inverse of the ToFormula mode used on load, and the result is what
			// gets stored.
			string strCommand = FormulaConvertor.ConvertTo(txtCommand.Text, scenario, ConvertMode.ToGuid);
			Mitanor.MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(TreatmentProperties, 
				"Command", 
				strCommand, 
				MelnoRen.PaseoObjects.PaseoCustomType.Text, 
				false);

			string strArguments = FormulaConvertor.ConvertTo(txtArguments.Text, scenario, ConvertMode.ToGuid);
			Mitanor.MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(TreatmentProperties, 
				"Arguments", 
				strArguments, 
				MelnoRen.PaseoObjects.PaseoCustomType.Text, 
				false);

			string strRemoteWorkingDirectory = FormulaConvertor.ConvertTo(txtRemoteWorkingDirectory.Text, scenario, ConvertMode.ToGuid);
			Mitanor.MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(TreatmentProperties, 
				"RemoteWorkingDirectory", 
				strRemoteWorkingDirectory, 
				MelnoRen.PaseoObjects.PaseoCustomType.Text, 
				false);

			// The converted text is stored with type Numeric, which differs from the Text type
			// used for the other edit boxes.
			string strConnectionTimeOut = FormulaConvertor.ConvertTo(txtTimeout.Text, scenario, ConvertMode.ToGuid);
			Mitanor.MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(TreatmentProperties, 
				"ConnectionTimeOut", 
				strConnectionTimeOut, 
				MelnoRen.PaseoObjects.PaseoCustomType.Numeric, 
				false);

			// bool.ToString() produces "True" or "False". SetProperties lower-cases both sides
			// before comparing, so either spelling reads back correctly.
			Mitanor.MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(TreatmentProperties, 
				"WaitEndOfExecution", 
				chkWaitEndOfExecution.Checked.ToString(), 
				MelnoRen.PaseoObjects.PaseoCustomType.Boolean, 
				false);

			// CopyProgram and CopyMode are stored as independent keys, so turning the copy option
			// off keeps the last chosen copy mode.
			Mitanor.MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(TreatmentProperties, 
				"CopyProgram", 
				chkCopyProgram.Checked.ToString(), 
				MelnoRen.PaseoObjects.PaseoCustomType.Boolean, 
				false);

			// If neither button is checked, CopyMode is not written and keeps whatever the
			// collection already held. It is saved even while the copy options are disabled.
			if (rdbCopyIfNewer.Checked)
			{
				// Enum.ToString() returns the member name, which is what Enum.Parse in
				// SetProperties expects.
				Mitanor.MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(TreatmentProperties, 
					"CopyMode", 
					PsToolsExecutionCopyMode.CopyIfNewer.ToString(), 
					MelnoRen.PaseoObjects.PaseoCustomType.Text, 
					false);
			} 
			else if (rdbForceCopy.Checked) 
			{
				Mitanor.MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(TreatmentProperties, 
					"CopyMode", 
					PsToolsExecutionCopyMode.ForceCopy.ToString(), 
					MelnoRen.PaseoObjects.PaseoCustomType.Text, 
					false);
			}

			// The same rule applies to RunMode. The designer checks the system account, so one
			// button is normally set.
			if (rdbSystemAccount.Checked)
			{
				// The stored name SystemAccount is the member that the RunMode switch in
				// SetProperties reaches through its default branch.
				Mitanor.MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(TreatmentProperties, 
					"RunMode", 
					PsToolsExecutionRunMode.SystemAccount.ToString(), 
					MelnoRen.PaseoObjects.PaseoCustomType.Text, 
					false);
			} 
			else if (rdbSpecifiedAccount.Checked) 
			{
				Mitanor.MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(TreatmentProperties, 
					"RunMode", 
					PsToolsExecutionRunMode.AccountSpecified.ToString(), 
					MelnoRen.PaseoObjects.PaseoCustomType.Text, 
					false);
			}

			// This uses the same True or False text format as the other Boolean keys, and the
			// matching block in SetProperties reads it back.
			Mitanor.MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(TreatmentProperties, 
				"RunAsLimitedUser", 
				chkRunAsLimitedUser.Checked.ToString(), 
				MelnoRen.PaseoObjects.PaseoCustomType.Boolean, 
				false);

			Mitanor.MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(TreatmentProperties, 
				"InteractWithDesktop", 
				chkInteractWithDesktop.Checked.ToString(), 
				MelnoRen.PaseoObjects.PaseoCustomType.Boolean, 
				false);

			// Session is saved even while the box is disabled because the desktop option is off.
			string strSession = FormulaConvertor.ConvertTo(txtSession.Text, scenario, ConvertMode.ToGuid);
			Mitanor.MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(TreatmentProperties, 
				"Session", 
				strSession, 
				MelnoRen.PaseoObjects.PaseoCustomType.Text, 
				false);

			// DisplayUI is saved from chkShowUI. The key name differs from the control name, so
			// both sides must keep using "DisplayUI".
			Mitanor.MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(TreatmentProperties, 
				"DisplayUI", 
				chkShowUI.Checked.ToString(), 
				MelnoRen.PaseoObjects.PaseoCustomType.Boolean, 
				false);

			// Text is stored rather than SelectedValue, so the saved value is the enum name shown
			// in the list.
			Mitanor.MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(TreatmentProperties, 
				"Priority", 
				this.cbxPriority.Text, 
				Mitanor.MelnoRen.PaseoObjects.PaseoCustomType.Text, 
				false);

			// Processors is stored as Text, so this form applies no numeric or range check to it.
			string strProcessors = FormulaConvertor.ConvertTo(txtProcessors.Text, scenario, ConvertMode.ToGuid);
			Mitanor.MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(TreatmentProperties, 
				"Processors", 
				strProcessors, 
				MelnoRen.PaseoObjects.PaseoCustomType.Text, 
				false);

		}
		#endregion

		#region EVENTS

		/// <summary>
		/// InitializeComponent wires this handler to CheckedChanged. It runs on user clicks as well
		/// as on programmatic changes to Checked.
		/// </summary>
		private void chkCopyProgram_CheckedChanged(object sender, EventArgs e)
		{
			// This also runs when SetProperties checks the box, keeping the group's enabled state
			// in step with the loaded value.
			this.gbxCopyOptions.Enabled = this.chkCopyProgram.Checked;
		}

		/// <summary>
		/// This handler is also wired in InitializeComponent. Because SetProperties sets the check
		/// box before loading Session, the box's enabled state matches the saved flag.
		/// </summary>
		private void chkInteractWithDesktop_CheckedChanged(object sender, EventArgs e)
		{
			this.txtSession.Enabled = chkInteractWithDesktop.Checked;
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is not assigned anywhere in this class, so the null check keeps Dispose
			// from failing.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base Dispose is called in both the disposing and the finalizer paths, so the
			// controls owned by the base are released as well.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tpExecution = new Janus.Windows.UI.Tab.UITabPage();
			this.chkWaitEndOfExecution = new Janus.Windows.EditControls.UICheckBox();
			this.gbxCopyOptions = new Janus.Windows.EditControls.UIGroupBox();
			this.rdbForceCopy = new Janus.Windows.EditControls.UIRadioButton();
			this.rdbCopyIfNewer = new Janus.Windows.EditControls.UIRadioButton();
			this.chkCopyProgram = new Janus.Windows.EditControls.UICheckBox();
			this.txtTimeout = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
			this.txtRemoteWorkingDirectory = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
			this.txtArguments = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
			this.txtCommand = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
			this.tpAdvancedParameters = new Janus.Windows.UI.Tab.UITabPage();
			this.gbxOptions = new Janus.Windows.EditControls.UIGroupBox();
			this.cbxPriority = new Janus.Windows.EditControls.UIComboBox();
			this.lblPriority = new System.Windows.Forms.Label();
			this.chkShowUI = new Janus.Windows.EditControls.UICheckBox();
			this.txtProcessors = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
			this.txtSession = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
			this.chkInteractWithDesktop = new Janus.Windows.EditControls.UICheckBox();
			this.chkRunAsLimitedUser = new Janus.Windows.EditControls.UICheckBox();
			this.gbxAccountOptions = new Janus.Windows.EditControls.UIGroupBox();
			this.rdbSpecifiedAccount = new Janus.Windows.EditControls.UIRadioButton();
			this.rdbSystemAccount = new Janus.Windows.EditControls.UIRadioButton();
			this.uiPanelMenuContainer.SuspendLayout();
			this.uiPanelParametersContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).BeginInit();
			this.uiTabWrapper.SuspendLayout();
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
			this.tpExecution.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxCopyOptions)).BeginInit();
			this.gbxCopyOptions.SuspendLayout();
			this.tpAdvancedParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).BeginInit();
			this.gbxOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxAccountOptions)).BeginInit();
			this.gbxAccountOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiPanelVariables
			// 
			this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
			this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
			// 
			// uiTabWrapper
			// 
			this.uiTabWrapper.Controls.Add(this.tpExecution);
			this.uiTabWrapper.Controls.Add(this.tpAdvancedParameters);
			this.uiTabWrapper.ShowTabs = true;
			this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
				this.tpExecution,
				this.tpAdvancedParameters});
			this.uiTabWrapper.Controls.SetChildIndex(this.tpAdvancedParameters, 0);
			this.uiTabWrapper.Controls.SetChildIndex(this.tpExecution, 0);
			this.uiTabWrapper.Controls.SetChildIndex(this.tpPublicProperties, 0);
			this.uiTabWrapper.Controls.SetChildIndex(this.tpSettings, 0);
			// 
			// tpSettings
			// 
			this.tpSettings.Location = new System.Drawing.Point(1, 22);
			this.tpSettings.Size = new System.Drawing.Size(522, 324);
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
			this.uiPanelTables.Location = new System.Drawing.Point(0, 4);
			this.uiPanelTables.Size = new System.Drawing.Size(726, 135);
			// 
			// paseoTableMgr
			// 
			this.paseoTableMgr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paseoTableMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.paseoTableMgr.ListViewBackColor = System.Drawing.SystemColors.Window;
			this.paseoTableMgr.Location = new System.Drawing.Point(0, 0);
			this.paseoTableMgr.Name = "paseoTableMgr";
			this.paseoTableMgr.ShowMenuCommandBar = false;
			this.paseoTableMgr.Size = new System.Drawing.Size(724, 134);
			this.paseoTableMgr.TabIndex = 0;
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
			// 
			// Design Time Panel Info:
			// 
			this.uiPanelMgr.BeginPanelInfo();
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), Janus.Windows.UI.Dock.PanelDockStyle.Top, new System.Drawing.Size(726, 85), true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(726, 160), true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(200, 383), true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), Janus.Windows.UI.Dock.PanelDockStyle.Fill, new System.Drawing.Size(526, 383), true);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.EndPanelInfo();
			// 
			// executionTester
			// 
			this.executionTester.Lines = new string[0];
			// 
			// tpPublicProperties
			// 
			this.tpPublicProperties.Size = new System.Drawing.Size(522, 324);
			// 
			// paseoOutputMapper
			// 
			this.paseoOutputMapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.paseoOutputMapper.BackColor = System.Drawing.Color.Transparent;
			this.paseoOutputMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.Formula;
			this.paseoOutputMapper.IsActive = false;
			this.paseoOutputMapper.Location = new System.Drawing.Point(5, 10);
			this.paseoOutputMapper.Name = "paseoOutputMapper";
			this.paseoOutputMapper.Size = new System.Drawing.Size(512, 328);
			this.paseoOutputMapper.TabIndex = 0;
			// 
			// uiBackground
			// 
			this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
			// 
			// tpExecution
			// 
			this.tpExecution.Controls.Add(this.chkWaitEndOfExecution);
			this.tpExecution.Controls.Add(this.gbxCopyOptions);
			this.tpExecution.Controls.Add(this.chkCopyProgram);
			this.tpExecution.Controls.Add(this.txtTimeout);
			this.tpExecution.Controls.Add(this.txtRemoteWorkingDirectory);
			this.tpExecution.Controls.Add(this.txtArguments);
			this.tpExecution.Controls.Add(this.txtCommand);
			this.tpExecution.Key = "tpExecution";
			this.tpExecution.Location = new System.Drawing.Point(1, 22);
			this.tpExecution.Name = "tpExecution";
			this.tpExecution.Size = new System.Drawing.Size(522, 324);
			this.tpExecution.TabIndex = 9;
			this.tpExecution.Text = "<Execution>";
			// 
			// chkWaitEndOfExecution
			// 
			this.chkWaitEndOfExecution.BackColor = System.Drawing.Color.Transparent;
			this.chkWaitEndOfExecution.Location = new System.Drawing.Point(4, 179);
			this.chkWaitEndOfExecution.Name = "chkWaitEndOfExecution";
			this.chkWaitEndOfExecution.Size = new System.Drawing.Size(387, 18);
			this.chkWaitEndOfExecution.TabIndex = 4;
			this.chkWaitEndOfExecution.Text = "<Wait end of execution>";
			this.chkWaitEndOfExecution.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// gbxCopyOptions
			// 
			this.gbxCopyOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxCopyOptions.BackColor = System.Drawing.Color.Transparent;
			this.gbxCopyOptions.Controls.Add(this.rdbForceCopy);
			this.gbxCopyOptions.Controls.Add(this.rdbCopyIfNewer);
			this.gbxCopyOptions.Location = new System.Drawing.Point(23, 230);
			this.gbxCopyOptions.Name = "gbxCopyOptions";
			this.gbxCopyOptions.Size = new System.Drawing.Size(492, 86);
			this.gbxCopyOptions.TabIndex = 6;
			// 
			// rdbForceCopy
			// 
			this.rdbForceCopy.Location = new System.Drawing.Point(29, 53);
			this.rdbForceCopy.Name = "rdbForceCopy";
			this.rdbForceCopy.Size = new System.Drawing.Size(216, 14);
			this.rdbForceCopy.TabIndex = 1;
			this.rdbForceCopy.Text = "<Force copy>";
			this.rdbForceCopy.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// rdbCopyIfNewer
			// 
			this.rdbCopyIfNewer.Checked = true;
			this.rdbCopyIfNewer.Location = new System.Drawing.Point(29, 24);
			this.rdbCopyIfNewer.Name = "rdbCopyIfNewer";
			this.rdbCopyIfNewer.Size = new System.Drawing.Size(216, 14);
			this.rdbCopyIfNewer.TabIndex = 0;
			this.rdbCopyIfNewer.TabStop = true;
			this.rdbCopyIfNewer.Text = "<If newer>";
			this.rdbCopyIfNewer.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// chkCopyProgram
			// 
			this.chkCopyProgram.BackColor = System.Drawing.Color.Transparent;
			this.chkCopyProgram.Location = new System.Drawing.Point(4, 209);
			this.chkCopyProgram.Name = "chkCopyProgram";
			this.chkCopyProgram.Size = new System.Drawing.Size(387, 18);
			this.chkCopyProgram.TabIndex = 5;
			this.chkCopyProgram.Text = "<Copy program>";
			this.chkCopyProgram.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.chkCopyProgram.CheckedChanged += new System.EventHandler(this.chkCopyProgram_CheckedChanged);
			// 
			// txtTimeout
			// 
			this.txtTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtTimeout.BackColor = System.Drawing.Color.Transparent;
			this.txtTimeout.Caption = "<Timeout>";
			this.txtTimeout.CommonDialogTitleRessourceKey = null;
			this.txtTimeout.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.txtTimeout.DialogFilters = new string[] {
				"ScenarioDesigner.Filter.All"};
			this.txtTimeout.EditBoxForeColor = System.Drawing.Color.Green;
			this.txtTimeout.InitialDirectory = null;
			this.txtTimeout.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.txtTimeout.Location = new System.Drawing.Point(4, 132);
			this.txtTimeout.MaxLength = 32767;
			this.txtTimeout.MinimumSize = new System.Drawing.Size(100, 21);
			this.txtTimeout.MultiLine = false;
			this.txtTimeout.Name = "txtTimeout";
			this.txtTimeout.PasswordChar = '\0';
			this.txtTimeout.SelectedText = "";
			this.txtTimeout.SelectionLength = 0;
			this.txtTimeout.SelectionStart = 0;
			this.txtTimeout.ShowEllipsisButton = false;
			this.txtTimeout.Size = new System.Drawing.Size(511, 38);
			this.txtTimeout.TabIndex = 3;
			// 
			// txtRemoteWorkingDirectory
			// 
			this.txtRemoteWorkingDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtRemoteWorkingDirectory.BackColor = System.Drawing.Color.Transparent;
			this.txtRemoteWorkingDirectory.Caption = "<Remote Working Directory>";
			this.txtRemoteWorkingDirectory.CommonDialogTitleRessourceKey = null;
			this.txtRemoteWorkingDirectory.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.txtRemoteWorkingDirectory.DialogFilters = new string[] {
				"ScenarioDesigner.Filter.All"};
			this.txtRemoteWorkingDirectory.EditBoxForeColor = System.Drawing.Color.Green;
			this.txtRemoteWorkingDirectory.InitialDirectory = null;
			this.txtRemoteWorkingDirectory.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.txtRemoteWorkingDirectory.Location = new System.Drawing.Point(4, 90);
			this.txtRemoteWorkingDirectory.MaxLength = 32767;
			this.txtRemoteWorkingDirectory.MinimumSize = new System.Drawing.Size(100, 21);
			this.txtRemoteWorkingDirectory.MultiLine = false;
			this.txtRemoteWorkingDirectory.Name = "txtRemoteWorkingDirectory";
			this.txtRemoteWorkingDirectory.PasswordChar = '\0';
			this.txtRemoteWorkingDirectory.SelectedText = "";
			this.txtRemoteWorkingDirectory.SelectionLength = 0;
			this.txtRemoteWorkingDirectory.SelectionStart = 0;
			this.txtRemoteWorkingDirectory.ShowEllipsisButton = false;
			this.txtRemoteWorkingDirectory.Size = new System.Drawing.Size(511, 37);
			this.txtRemoteWorkingDirectory.TabIndex = 2;
			// 
			// txtArguments
			// 
			this.txtArguments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtArguments.BackColor = System.Drawing.Color.Transparent;
			this.txtArguments.Caption = "<Arguments>";
			this.txtArguments.CommonDialogTitleRessourceKey = null;
			this.txtArguments.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.txtArguments.DialogFilters = new string[] {
				"ScenarioDesigner.Filter.All"};
			this.txtArguments.EditBoxForeColor = System.Drawing.Color.Green;
			this.txtArguments.InitialDirectory = null;
			this.txtArguments.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.txtArguments.Location = new System.Drawing.Point(4, 53);
			this.txtArguments.MaxLength = 32767;
			this.txtArguments.MinimumSize = new System.Drawing.Size(100, 21);
			this.txtArguments.Name = "txtArguments";
			this.txtArguments.PasswordChar = '\0';
			this.txtArguments.SelectedText = "";
			this.txtArguments.SelectionLength = 0;
			this.txtArguments.SelectionStart = 0;
			this.txtArguments.ShowEllipsisButton = false;
			this.txtArguments.Size = new System.Drawing.Size(511, 21);
			this.txtArguments.TabIndex = 1;
			// 
			// txtCommand
			// 
			this.txtCommand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtCommand.BackColor = System.Drawing.Color.Transparent;
			this.txtCommand.Caption = "<Command>";
			this.txtCommand.CommonDialogTitleRessourceKey = null;
			this.txtCommand.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.txtCommand.DialogFilters = new string[] {
				"ScenarioDesigner.Filter.All"};
			this.txtCommand.EditBoxForeColor = System.Drawing.Color.Green;
			this.txtCommand.InitialDirectory = null;
			this.txtCommand.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.txtCommand.Location = new System.Drawing.Point(4, 13);
			this.txtCommand.MaxLength = 32767;
			this.txtCommand.MinimumSize = new System.Drawing.Size(100, 21);
			this.txtCommand.MultiLine = false;
			this.txtCommand.Name = "txtCommand";
			this.txtCommand.PasswordChar = '\0';
			this.txtCommand.SelectedText = "";
			this.txtCommand.SelectionLength = 0;
			this.txtCommand.SelectionStart = 0;
			this.txtCommand.ShowEllipsisButton = false;
			this.txtCommand.Size = new System.Drawing.Size(511, 35);
			this.txtCommand.TabIndex = 0;
			// 
			// tpAdvancedParameters
			// 
			this.tpAdvancedParameters.Controls.Add(this.gbxOptions);
			this.tpAdvancedParameters.Controls.Add(this.gbxAccountOptions);
			this.tpAdvancedParameters.Key = "tpAdvancedParameters";
			this.tpAdvancedParameters.Location = new System.Drawing.Point(1, 22);
			this.tpAdvancedParameters.Name = "tpAdvancedParameters";
			this.tpAdvancedParameters.Size = new System.Drawing.Size(522, 324);
			this.tpAdvancedParameters.TabIndex = 10;
			this.tpAdvancedParameters.Text = "<Advanced Parameters>";
			// 
			// gbxOptions
			// 
			this.gbxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxOptions.BackColor = System.Drawing.Color.Transparent;
			this.gbxOptions.Controls.Add(this.cbxPriority);
			this.gbxOptions.Controls.Add(this.lblPriority);
			this.gbxOptions.Controls.Add(this.chkShowUI);
			this.gbxOptions.Controls.Add(this.txtProcessors);
			this.gbxOptions.Controls.Add(this.txtSession);
			this.gbxOptions.Controls.Add(this.chkInteractWithDesktop);
			this.gbxOptions.Controls.Add(this.chkRunAsLimitedUser);
			this.gbxOptions.Location = new System.Drawing.Point(4, 90);
			this.gbxOptions.Name = "gbxOptions";
			this.gbxOptions.Size = new System.Drawing.Size(511, 230);
			this.gbxOptions.TabIndex = 1;
			this.gbxOptions.Text = "<Other options>";
			this.gbxOptions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// cbxPriority
			// 
			this.cbxPriority.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cbxPriority.Location = new System.Drawing.Point(200, 140);
			this.cbxPriority.Name = "cbxPriority";
			this.cbxPriority.Size = new System.Drawing.Size(261, 21);
			this.cbxPriority.TabIndex = 5;
			this.cbxPriority.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// lblPriority
			// 
			this.lblPriority.AutoSize = true;
			this.lblPriority.Location = new System.Drawing.Point(26, 144);
			this.lblPriority.Name = "lblPriority";
			this.lblPriority.Size = new System.Drawing.Size(66, 13);
			this.lblPriority.TabIndex = 4;
			this.lblPriority.Text = "<Priority>";
			// 
			// chkShowUI
			// 
			this.chkShowUI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.chkShowUI.Location = new System.Drawing.Point(29, 115);
			this.chkShowUI.Name = "chkShowUI";
			this.chkShowUI.Size = new System.Drawing.Size(476, 14);
			this.chkShowUI.TabIndex = 3;
			this.chkShowUI.Text = "<Show the UI on the Winlogon desktop>";
			this.chkShowUI.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// txtProcessors
			// 
			this.txtProcessors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtProcessors.BackColor = System.Drawing.Color.Transparent;
			this.txtProcessors.Caption = "<Processors>";
			this.txtProcessors.CaptionWidth = 170;
			this.txtProcessors.CommonDialogTitleRessourceKey = null;
			this.txtProcessors.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.txtProcessors.DialogFilters = new string[] {
				"ScenarioDesigner.Filter.All"};
			this.txtProcessors.EditBoxForeColor = System.Drawing.Color.Green;
			this.txtProcessors.InitialDirectory = null;
			this.txtProcessors.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.txtProcessors.Location = new System.Drawing.Point(26, 169);
			this.txtProcessors.MaxLength = 32767;
			this.txtProcessors.MinimumSize = new System.Drawing.Size(100, 21);
			this.txtProcessors.MultiLine = false;
			this.txtProcessors.Name = "txtProcessors";
			this.txtProcessors.PasswordChar = '\0';
			this.txtProcessors.SelectedText = "";
			this.txtProcessors.SelectionLength = 0;
			this.txtProcessors.SelectionStart = 0;
			this.txtProcessors.ShowEllipsisButton = false;
			this.txtProcessors.Size = new System.Drawing.Size(476, 60);
			this.txtProcessors.TabIndex = 6;
			// 
			// txtSession
			// 
			this.txtSession.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSession.BackColor = System.Drawing.Color.Transparent;
			this.txtSession.Caption = "<Session>";
			this.txtSession.CaptionWidth = 170;
			this.txtSession.CommonDialogTitleRessourceKey = null;
			this.txtSession.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.txtSession.DialogFilters = new string[] {
				"ScenarioDesigner.Filter.All"};
			this.txtSession.EditBoxForeColor = System.Drawing.Color.Green;
			this.txtSession.InitialDirectory = null;
			this.txtSession.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.txtSession.Location = new System.Drawing.Point(26, 78);
			this.txtSession.MaxLength = 32767;
			this.txtSession.MinimumSize = new System.Drawing.Size(100, 21);
			this.txtSession.MultiLine = false;
			this.txtSession.Name = "txtSession";
			this.txtSession.PasswordChar = '\0';
			this.txtSession.SelectedText = "";
			this.txtSession.SelectionLength = 0;
			this.txtSession.SelectionStart = 0;
			this.txtSession.ShowEllipsisButton = false;
			this.txtSession.Size = new System.Drawing.Size(476, 21);
			this.txtSession.TabIndex = 2;
			// 
			// chkInteractWithDesktop
			// 
			this.chkInteractWithDesktop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.chkInteractWithDesktop.Location = new System.Drawing.Point(29, 53);
			this.chkInteractWithDesktop.Name = "chkInteractWithDesktop";
			this.chkInteractWithDesktop.Size = new System.Drawing.Size(476, 14);
			this.chkInteractWithDesktop.TabIndex = 1;
			this.chkInteractWithDesktop.Text = "<Interact with the desktop of the specified session>";
			this.chkInteractWithDesktop.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.chkInteractWithDesktop.CheckedChanged += new System.EventHandler(this.chkInteractWithDesktop_CheckedChanged);
			// 
			// chkRunAsLimitedUser
			// 
			this.chkRunAsLimitedUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.chkRunAsLimitedUser.Location = new System.Drawing.Point(29, 24);
			this.chkRunAsLimitedUser.Name = "chkRunAsLimitedUser";
			this.chkRunAsLimitedUser.Size = new System.Drawing.Size(476, 14);
			this.chkRunAsLimitedUser.TabIndex = 0;
			this.chkRunAsLimitedUser.Text = "<Run as limited user>";
			this.chkRunAsLimitedUser.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// gbxAccountOptions
			// 
			this.gbxAccountOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxAccountOptions.BackColor = System.Drawing.Color.Transparent;
			this.gbxAccountOptions.Controls.Add(this.rdbSpecifiedAccount);
			this.gbxAccountOptions.Controls.Add(this.rdbSystemAccount);
			this.gbxAccountOptions.Location = new System.Drawing.Point(4, 5);
			this.gbxAccountOptions.Name = "gbxAccountOptions";
			this.gbxAccountOptions.Size = new System.Drawing.Size(511, 80);
			this.gbxAccountOptions.TabIndex = 0;
			this.gbxAccountOptions.Text = "<Account options>";
			this.gbxAccountOptions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			this.gbxCopyOptions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// rdbSpecifiedAccount
			// 
			this.rdbSpecifiedAccount.Location = new System.Drawing.Point(29, 53);
			this.rdbSpecifiedAccount.Name = "rdbSpecifiedAccount";
			this.rdbSpecifiedAccount.Size = new System.Drawing.Size(216, 14);
			this.rdbSpecifiedAccount.TabIndex = 1;
			this.rdbSpecifiedAccount.Text = "<Specified account>";
			this.rdbSpecifiedAccount.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// rdbSystemAccount
			// 
			this.rdbSystemAccount.Checked = true;
			this.rdbSystemAccount.Location = new System.Drawing.Point(29, 24);
			this.rdbSystemAccount.Name = "rdbSystemAccount";
			this.rdbSystemAccount.Size = new System.Drawing.Size(216, 14);
			this.rdbSystemAccount.TabIndex = 0;
			this.rdbSystemAccount.TabStop = true;
			this.rdbSystemAccount.Text = "<System Account>";
			this.rdbSystemAccount.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// frmPsToolsRemoteExecution
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(732, 673);
			this.Name = "frmPsToolsRemoteExecution";
			this.Text = "frmPsToolsRemoteExecution";
			this.uiPanelMenuContainer.ResumeLayout(false);
			this.uiPanelParametersContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).EndInit();
			this.uiTabWrapper.ResumeLayout(false);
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
			this.tpExecution.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxCopyOptions)).EndInit();
			this.gbxCopyOptions.ResumeLayout(false);
			this.tpAdvancedParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).EndInit();
			this.gbxOptions.ResumeLayout(false);
			this.gbxOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxAccountOptions)).EndInit();
			this.gbxAccountOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
