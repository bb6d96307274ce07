/*
 * A form edits the settings of a scenario step that counts the lines and/or characters of a file.
 * The constructor builds the controls, registers the file-name and encoding boxes as command
 * users, applies defaults and marks the step Created. SetProperties fills the controls from the
 * shared Properties collection, or resets them when "Edited" is not "true". UpdateProperties
 * writes the controls back, converting formulas to Guid form, and sets "Edited". CheckEntries
 * validates the entries, and DoExecutionTest runs a FileCountLinesAndCharactersTask against the
 * saved definition, so UpdateProperties must come before a test run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;
using Janus.Windows.GridEX;
using Mitanor.MelnoRen;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.Wrappers.Runtime;
using Mitanor.Controls;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.Controls.EditBox;
using Mitanor.Controls.ComboBox;
using Mitanor.Controls.Buttons;
using Mitanor.Controls.Interfaces;

namespace Mitanor.Wrappers.Design
{
	/// <summary>
	/// Summary description for frmFileCountLinesAndCharacters.
	/// </summary>
	public class frmFileCountLinesAndCharacters : Mitanor.Controls.CommonForms.frmNewWrapperBase
	{
		#region Fields
		/// <summary>
		/// Parsed with new Guid in the constructor, so it must stay a well-formed GUID string or
		/// construction throws.
		/// </summary>
		public const string WRAPPER_ID = "4ad89a28-df91-4e90-8662-428ff2ccafb5";
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Janus.Windows.EditControls.UIGroupBox gbxFileOptions;
		/// <summary>
		/// Holds the file name formula, stored as the FileName property.
		/// </summary>
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox paebFileName;
		private Janus.Windows.EditControls.UICheckBox chkCountLineBreak;
		/// <summary>
		/// Its combo text holds the encoding formula stored as FileType.
		/// </summary>
		private Mitanor.Controls.ComboBox.PaseoEncodingChooser pecFileType;
		private Janus.Windows.EditControls.UICheckBox chkCountCharacters;
		private Janus.Windows.EditControls.UICheckBox chkCountLines;
		/// <summary>
		/// Contains pecFileType and chkCountLineBreak, and is enabled only while chkCountCharacters
		/// is checked.
		/// </summary>
		private Janus.Windows.EditControls.UIGroupBox gbxCountCharactersOptions;
		#endregion

		#region Constructors
		public frmFileCountLinesAndCharacters():base()
		{
			//
			// Required for Windows Form Designer support
			//
			this.componentID = new Guid(WRAPPER_ID);
			// Taken before InitializeComponent, so the minimum is the size the base constructor
			// left, not the 732x666 client size set below.
			this.MinimumSize = this.Size;
			// Creates the controls; every line below that touches a control depends on this call
			// having run.
			InitializeComponent();
			// Registered only after InitializeComponent, because both boxes are null before it.
			this.RegisterICommandUser(new ICommandUser[]{this.paebFileName,this.pecFileType});
			this.InitializeDefaultValue();
			// Set last; SetProperties and UpdateProperties later move it to Initialized unless it
			// is InProgress.
			this.state = TaskState.Created;
		}
		#endregion

		#region Life Cycle Management Methods
		/// <summary>
		/// Resets only the controls, not the stored properties. It is called at construction and by
		/// SetProperties when the definition was never saved.
		/// </summary>
		protected void InitializeDefaultValue()
		{
			// Initialize default values
			this.chkCountLines.Checked = true;
			this.chkCountCharacters.Checked = false;
			// Setting Checked to false may not raise CheckedChanged when it is already false, so
			// the options group is synced here directly.
			this.EnableCountCharactersOptions(this.chkCountCharacters.Checked);
			// An empty name fails CheckEntries, so a fresh step can't pass validation until a file
			// is given.
			this.paebFileName.Text = String.Empty;
			this.chkCountLineBreak.Checked = false;
			// The quotes stay in the text; CheckEntries passes this text to
			// FormulaComputor.IsValidFormula.
			this.pecFileType.ComboBox.Text = "\"Default\"";
		}

		/// <summary>
		/// Disabling the group leaves its controls' values untouched. UpdateProperties still saves
		/// them and CheckEntries still checks FileType.
		/// </summary>
		protected void EnableCountCharactersOptions(bool flag)
		{
			this.gbxCountCharactersOptions.Enabled = flag;
		}
		/// <summary>
		/// The DESIGN class can correct properties
		/// </summary>
		public override void CorrectProperties()
		{
			// The base corrections run first, then the two helper properties are forced hidden.
			base.CorrectProperties ();
			PropertyCollection properties = this.Properties;
			// CreateProperties only adds missing keys, so existing definitions keep whatever
			// IsPublic they were saved with; this forces both helpers hidden.
			Property property = properties["NewLineLength"];
			// Either helper may be absent, for example before CreateProperties has run, so each
			// lookup is null-checked.
			if(property!=null)
			{
				property.IsPublic = false;
			}
			property = properties["NewLineText"];
			if(property!=null)
			{
				property.IsPublic = false;
			}
		}

		/// <summary>
		/// Once the attributes are set, you need to verify them before exection.
		/// </summary>
		protected override bool CheckEntries(ref string msg)
		{
			// The result starts from the base checks, so a base failure already makes it false
			// even when every check below passes.
			bool result=base.CheckEntries (ref msg);
			// The trimmed text is written back, so the saved value is trimmed too and a name of
			// only spaces fails as empty.
			this.paebFileName.Text = this.paebFileName.Text.Trim();
			// Example: a name of "   " is trimmed to "" and reported as missing, even if its
			// syntax is valid.
			if(!this.paebFileName.HasValidSyntax || this.paebFileName.Text==String.Empty)
			{
				// Messages are appended to those from the base check, and every check runs, so all
				// problems are reported together.
				msg += String.Format("{0} '{1}' {2}", resMgr.GetRessource("Wrappers.Messages.Parameter"), "FileName", resMgr.GetRessource("Wrappers.Messages.IsMissing"));
				result=false;
			}
			// Trimmed and written back like the file name. This check runs even when character
			// counting is off and the group is disabled.
			this.pecFileType.ComboBox.Text = this.pecFileType.ComboBox.Text.Trim();
			// The default text, the quoted "Default", must pass IsValidFormula or a new step fails
			// here.
			if(!FormulaComputor.IsValidFormula(this.pecFileType.ComboBox.Text, scenario) || this.pecFileType.ComboBox.Text==String.Empty)
			{
				msg += String.Format("{0} '{1}' {2}", resMgr.GetRessource("Wrappers.Messages.Parameter"), "FileType", resMgr.GetRessource("Wrappers.Messages.IsMissing"));
				result=false;
			}
			// At least one count option is required; with both off the step would produce nothing.
			if(!this.chkCountLines.Checked && !this.chkCountCharacters.Checked)
			{
				msg += resMgr.GetRessource("Wrappers.Search.NoCountOptionSelected");
				result=false;
			}
			// False if any check failed; msg then holds every message concatenated in check order.
			return result;
		}

		/// <summary>
		/// Each call builds a fresh task, so no handlers or state carry over from an earlier test
		/// run.
		/// </summary>
		protected override void DoExecutionTest()
		{
			this.localTask = new FileCountLinesAndCharactersTask();
			if (this.localTask != null)
			{
				// Two handlers are attached: the execution tester's and this form's
				// OnTaskFinished, which resets the task and refreshes the public list.
				this.localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(this.executionTester_OnTaskFinished);
				this.localTask.OnTaskFinished +=new TaskExecutionFinishedEventHandler(this.OnTaskFinished);
				// The form collects the task's log output.
				this.localTask.RegisterLogCollector(this);
				// The test task reads the current definition, so UpdateProperties must have saved
				// the form values first.
				this.localTask.SetProperties(this.treatmentID, this.scenario);
				// When the task is not Initialized it is not executed, but its status is still reset and
				// the public properties refreshed.
				if(this.localTask.GetState()==TaskState.Initialized)
				{
					this.localTask.Execute();
				}
				// Runs after Execute returns, whether or not the task was executed.
				this.localTask.ResetStatus();
				this.PopulatePublicProperties();
			}
		}
		/// <summary>
		/// Adds the step's properties with their default values. CountLines defaults to true and
		/// CountCharacters to false, matching the control defaults.
		/// </summary>
		public override void CreateProperties()
		{
			// Create default properties
			base.CreateProperties ();
			PropertyCollection properties = this.Properties;
			Property p = null;
			// Each property is added only when missing, so saved values survive and repeated calls
			// add nothing.
			if (!properties.ContainsKey("CountLines"))
			{
				// Booleans are stored as lowercase "true"/"false"; Convert.ToBoolean in
				// SetProperties reads them case-insensitively.
				p = new	Property("CountLines", Boolean.TrueString.ToLower(), PaseoCustomType.Boolean, false);
                    properties.Add (p);
			}
			if (!properties.ContainsKey("CountCharacters"))
			{
				p = new	Property("CountCharacters",Boolean.FalseString.ToLower(), PaseoCustomType.Boolean, false);
                    properties.Add (p);
			}
			if (!properties.ContainsKey("NumberOfLines"))
			{
				// NumberOfLines and NumberOfCharacters start at "0" and are the only properties
				// created with the final argument true. This form never writes them.
				p = new	Property("NumberOfLines", "0", PaseoCustomType.Numeric, true);
                    properties.Add(p);
			}
			if (!properties.ContainsKey("NumberOfCharacters"))
			{
				p = new	Property("NumberOfCharacters", "0", PaseoCustomType.Numeric, true);
				properties.Add(p);
			}
			if (!properties.ContainsKey("NewLineText"))
			{
				// NewLineText and NewLineLength are never read or written by this form;
				// CorrectProperties hides them.
				p = new	Property("NewLineText", String.Empty, PaseoCustomType.Text, false);
				properties.Add(p);
			}
			if (!properties.ContainsKey("NewLineLength"))
			{
				p = new	Property("NewLineLength", "0", PaseoCustomType.Numeric, false);
				properties.Add(p);
			}
			if (!properties.ContainsKey("FileName"))
			{
				p = new	Property("FileName", String.Empty, PaseoCustomType.Text, false);
				properties.Add(p);
			}
			if (!properties.ContainsKey("FileType"))
			{
				// The stored default comes from a resource string, while InitializeDefaultValue
				// puts the quoted literal "Default" in the control.
				p = new	Property("FileType", resMgr.GetRessource("Wrappers.Search.Windows-1252"), PaseoCustomType.Text, false);
				properties.Add(p);
			}
			if (!properties.ContainsKey("CountLineBreak"))
			{
				p = new	Property("CountLineBreak", Boolean.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				properties.Add(p);
			}
			// Return properties must exist before the public list is populated.
			PublicProperties.CreateReturnProperties(properties);
			// Refreshes the public list now that every property, including the return ones,
			// exists.
			this.PopulatePublicProperties();
		}
		/// <summary>
		/// Replaces the designer's placeholder texts, such as "&lt;Count Lines&gt;", with resource
		/// strings. Base texts are set first.
		/// </summary>
		protected override void InitializeText()
		{
			base.InitializeText();
			this.gbxCountCharactersOptions.Text = resMgr.GetRessource("Wrappers.Search.CountCharactersOptions");
			this.chkCountLines.Text = resMgr.GetRessource("Wrappers.Search.CountLines");
			this.chkCountCharacters.Text = resMgr.GetRessource("Wrappers.Search.CountCharacters");
			this.gbxFileOptions.Text = resMgr.GetRessource("Wrappers.Search.FileOptions");
			this.paebFileName.Caption = resMgr.GetRessource("Wrappers.Search.FileName");
			this.pecFileType.Caption = resMgr.GetRessource("Wrappers.Search.FileType");
			this.chkCountLineBreak.Text = resMgr.GetRessource("Wrappers.Search.CountLineBreakCharacters");
		}

		/// <summary>
		/// Populate the user interface form with attributes.
		/// This method is called each time the component's settings are updated,
		/// This is how you get the attribute information from the caller (Paseo Scenario Designer)
		/// </summary>
		public override void SetProperties(Guid treatmentID, Scenario scenario)
		{
			// The base loads this.Properties for the given treatment and scenario; everything
			// below reads that collection.
			base.SetProperties (treatmentID, scenario);
			// Runs after base.SetProperties so the hidden flags also apply to properties loaded
			// from a saved definition.
			this.CorrectProperties();
			this.UpdateScenarioCommand(scenario);
			PropertyCollection properties = this.Properties;
			// Without an "Edited" property the controls keep their current values and only the
			// captions are set.
			Property p = properties["Edited"];
			if (p != null)
			{
			// "true" means the definition was saved by UpdateProperties, so its values are loaded;
			// any other value resets to defaults.
			if (p.Value.ToLower() == "true")
			{
				// A running task keeps its InProgress state while the settings are reloaded.
				if (this.state!=TaskState.InProgress)
				{
					this.state = TaskState.Initialized;
				}
				// Convert.ToBoolean accepts "true" or "false" in any case. Other text throws, and
				// the rethrow stops the load, so the controls for later properties keep their
				// earlier values.
				p = properties["CountLines"];
				if(p!= null)
				{
					try
					{
						// PaseoException is caught first so its localized message is kept; any
						// other error keeps only its message.
						this.chkCountLines.Checked = Convert.ToBoolean(p.Value);
                        }
                        catch (PaseoException exp)
                        {
                            throw new Exception (exp.LocalizedMessage);
                        }
                        catch (Exception exp)
                        {
                            throw new Exception (exp.Message);
                        }
                    }
				p = properties["CountCharacters"];
				if(p!= null)
				{
					try
					{
						// Changing Checked raises CheckedChanged, which enables or disables the
						// character options group.
						this.chkCountCharacters.Checked = Convert.ToBoolean(p.Value);
                        }
                        catch (PaseoException exp)
                        {
                            throw new Exception (exp.LocalizedMessage);
                        }
                        catch (Exception exp)
                        {
                            throw new Exception (exp.Message);
                        }
                    }
				p = properties["FileName"];
				if(p!= null)
				{
					try
					{
						// Stored definitions hold formulas in definition form; UpdateProperties
						// converts back with ToGuid.
						this.paebFileName.Text = FormulaConvertor.ConvertTo(p.Value, scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException exp)
                        {
                            throw new Exception (exp.LocalizedMessage);
                        }
                        catch (Exception exp)
                        {
                            throw new Exception (exp.Message);
                        }
                    }
				p = properties["FileType"];
				if(p!= null)
				{
					try
					{
						// Converted back to formula form in the same way as FileName.
						this.pecFileType.ComboBox.Text = FormulaConvertor.ConvertTo(p.Value, scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException exp)
                        {
                            throw new Exception (exp.LocalizedMessage);
                        }
                        catch (Exception exp)
                        {
                            throw new Exception (exp.Message);
                        }
                    }
				p = properties["CountLineBreak"];
				if(p!= null)
				{
					try
					{
						// Read case-insensitively, like CountLines.
						this.chkCountLineBreak.Checked = Convert.ToBoolean(p.Value);
                        }
                        catch (PaseoException exp)
                        {
                            throw new Exception (exp.LocalizedMessage);
                        }
                        catch (Exception exp)
                        {
                            throw new Exception (exp.Message);
                        }
                    }
				}
			else
            	{
				// CreateProperties only adds missing keys, so stored values stay; only the
				// controls are reset until UpdateProperties writes them back.
				this.CreateProperties();
				// The state is left as it was on this path.
				this.InitializeDefaultValue();
			}
			}
			// Runs on every path, after the values are loaded or reset.
			this.InitializeText();
		}

		/// <summary>
		/// The inverse of SetProperties: control values go back into the same property keys.
		/// </summary>
		public override void UpdateProperties()
		{
			PropertyCollection properties = this.Properties;
			Property p = null;
			if (properties != null)
			{
				p = properties["CountLines"];
				if(p!=null) 
				{
					// Written in the same lowercase form CreateProperties uses.
					p.Value = this.chkCountLines.Checked.ToString().ToLower();
				}
				p = properties["CountCharacters"];
				if(p!=null) 
				{
					p.Value = this.chkCountCharacters.Checked.ToString().ToLower();
				}
				p = properties["FileName"];
				if(p!=null) 
				{
					// ToGuid is the inverse of the ToFormula conversion in SetProperties, so the
					// definition is stored in Guid form.
					p.Value = FormulaConvertor.ConvertTo(this.paebFileName.Text, scenario, ConvertMode.ToGuid);
				}
				p = properties["FileType"];
				if(p!=null) 
				{
					// Saved even when character counting is off, because a disabled group still
					// keeps its text.
					p.Value = FormulaConvertor.ConvertTo(this.pecFileType.ComboBox.Text, scenario, ConvertMode.ToGuid);
				}
				p = properties["CountLineBreak"];
				if(p!=null) 
				{
					// Saved as lowercase text, like the other flags.
					p.Value = this.chkCountLineBreak.Checked.ToString().ToLower();
				}
			}
			// Marks the definition as edited so the next SetProperties loads these values instead
			// of resetting to defaults.
			if(properties.ContainsKey("Edited"))
            {
				properties["Edited"].Value = Boolean.TrueString.ToLower();
			}
			// Called after this form's values are written so the base sees the final set.
			base.UpdateProperties();
			// Refreshes the public list after the base update so it reflects the saved values.
			this.PopulatePublicProperties();
			// A running task keeps its InProgress state; otherwise the step is marked Initialized once
			// saved.
			if(this.state!=TaskState.InProgress)
			{
				this.state = TaskState.Initialized;
			}
		}
		#endregion

		#region Event Handling Methods
		/// <summary>
		/// Attached only to the test task in DoExecutionTest, so sender is expected to be a Task;
		/// any other sender makes the cast throw.
		/// </summary>
		private void OnTaskFinished(object sender,System.EventArgs e)
		{
			Task task= (Task)sender;
			// Each finished test run resets the task status so it can be run again.
			task.ResetStatus();
			// Refreshes the public list after each test run.
			this.PopulatePublicProperties();
		}
		#endregion

		#region User interface events
			/// <summary>
			/// Wired up in InitializeComponent, so it fires for user clicks and for programmatic
			/// changes made in SetProperties.
			/// </summary>
			private void chkCountCharacters_CheckedChanged(object sender, System.EventArgs e)
			{
				// Encoding and line-break options only apply while characters are counted.
				this.EnableCountCharactersOptions(this.chkCountCharacters.Checked);
			}

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a true disposing call releases the designer components; the base handles the
			// rest in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbxFileOptions = new Janus.Windows.EditControls.UIGroupBox();
			this.gbxCountCharactersOptions = new Janus.Windows.EditControls.UIGroupBox();
			this.pecFileType = new Mitanor.Controls.ComboBox.PaseoEncodingChooser();
			this.chkCountLineBreak = new Janus.Windows.EditControls.UICheckBox();
			this.chkCountCharacters = new Janus.Windows.EditControls.UICheckBox();
			this.chkCountLines = new Janus.Windows.EditControls.UICheckBox();
			this.paebFileName = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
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
			((System.ComponentModel.ISupportInitialize)(this.gbxFileOptions)).BeginInit();
			this.gbxFileOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxCountCharactersOptions)).BeginInit();
			this.gbxCountCharactersOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiPanelVariables
			// 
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
			this.tpSettings.Controls.Add(this.gbxFileOptions);
			this.tpSettings.Location = new System.Drawing.Point(1, 1);
			this.tpSettings.Size = new System.Drawing.Size(522, 338);
			// 
			// paseoVarMgr
			// 
			this.paseoVarMgr.ChangedVariableColor = System.Drawing.Color.Blue;
			this.paseoVarMgr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paseoVarMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.uiPanelTables.Text = "Gestionnaire de tables";
			// 
			// paseoTableMgr
			// 
			this.paseoTableMgr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paseoTableMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.paseoTableMgr.ListViewBackColor = System.Drawing.SystemColors.Window;
			this.paseoTableMgr.Location = new System.Drawing.Point(0, 0);
			this.paseoTableMgr.Name = "paseoTableMgr";
			this.paseoTableMgr.ShowMenuCommandBar = false;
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
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.StackedTabs, Janus.Windows.UI.Dock.PanelDockStyle.Fill, false, new System.Drawing.Size(726, 160), true);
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
			// 
			// executionTester
			// 
			this.executionTester.Lines = new string[0];
			this.executionTester.Title = "Test d\'exécution";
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
			// gbxFileOptions
			// 
			this.gbxFileOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxFileOptions.BackColor = System.Drawing.Color.Transparent;
			this.gbxFileOptions.Controls.Add(this.gbxCountCharactersOptions);
			this.gbxFileOptions.Controls.Add(this.chkCountCharacters);
			this.gbxFileOptions.Controls.Add(this.chkCountLines);
			this.gbxFileOptions.Controls.Add(this.paebFileName);
			this.gbxFileOptions.Location = new System.Drawing.Point(3, 4);
			this.gbxFileOptions.Name = "gbxFileOptions";
			this.gbxFileOptions.Size = new System.Drawing.Size(515, 193);
			this.gbxFileOptions.TabIndex = 0;
			this.gbxFileOptions.Text = "<File Options>";
			this.gbxFileOptions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// gbxCountCharactersOptions
			// 
			this.gbxCountCharactersOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxCountCharactersOptions.Controls.Add(this.pecFileType);
			this.gbxCountCharactersOptions.Controls.Add(this.chkCountLineBreak);
			this.gbxCountCharactersOptions.Location = new System.Drawing.Point(18, 89);
			this.gbxCountCharactersOptions.Name = "gbxCountCharactersOptions";
			this.gbxCountCharactersOptions.Size = new System.Drawing.Size(491, 93);
			this.gbxCountCharactersOptions.TabIndex = 3;
			this.gbxCountCharactersOptions.Text = "<Count Characters Options>";
			this.gbxCountCharactersOptions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// pecFileType
			// 
			this.pecFileType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pecFileType.BackColor = System.Drawing.Color.Transparent;
			this.pecFileType.Caption = "Encodage des caractères";
			this.pecFileType.CaptionWidth = 150;
			this.pecFileType.CommonDialogTitleRessourceKey = null;
			this.pecFileType.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.pecFileType.DialogFilters = new string[] {
																				 "ScenarioDesigner.Filter.All"};
			this.pecFileType.InitialDirectory = null;
			this.pecFileType.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.pecFileType.Location = new System.Drawing.Point(6, 20);
			this.pecFileType.MinimumSize = new System.Drawing.Size(100, 21);
			this.pecFileType.Name = "pecFileType";
			this.pecFileType.Size = new System.Drawing.Size(479, 42);
			this.pecFileType.TabIndex = 0;
			// 
			// chkCountLineBreak
			// 
			this.chkCountLineBreak.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.chkCountLineBreak.Location = new System.Drawing.Point(6, 68);
			this.chkCountLineBreak.Name = "chkCountLineBreak";
			this.chkCountLineBreak.Size = new System.Drawing.Size(473, 15);
			this.chkCountLineBreak.TabIndex = 1;
			this.chkCountLineBreak.Text = "<Include line break as characters>";
			this.chkCountLineBreak.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// chkCountCharacters
			// 
			this.chkCountCharacters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.chkCountCharacters.Location = new System.Drawing.Point(6, 68);
			this.chkCountCharacters.Name = "chkCountCharacters";
			this.chkCountCharacters.Size = new System.Drawing.Size(503, 15);
			this.chkCountCharacters.TabIndex = 2;
			this.chkCountCharacters.Text = "<Count characters>";
			this.chkCountCharacters.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.chkCountCharacters.CheckedChanged += new System.EventHandler(this.chkCountCharacters_CheckedChanged);
			// 
			// chkCountLines
			// 
			this.chkCountLines.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.chkCountLines.Location = new System.Drawing.Point(6, 47);
			this.chkCountLines.Name = "chkCountLines";
			this.chkCountLines.Size = new System.Drawing.Size(503, 15);
			this.chkCountLines.TabIndex = 1;
			this.chkCountLines.Text = "<Count Lines>";
			this.chkCountLines.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// paebFileName
			// 
			this.paebFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.paebFileName.BackColor = System.Drawing.Color.Transparent;
			this.paebFileName.Caption = "<File Name>";
			this.paebFileName.CaptionWidth = 150;
			this.paebFileName.CommonDialogTitleRessourceKey = null;
			this.paebFileName.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.paebFileName.DialogFilters = new string[] {
															   "ScenarioDesigner.Filter.All"};
			this.paebFileName.EditBoxForeColor = System.Drawing.Color.Green;
			this.paebFileName.InitialDirectory = null;
			this.paebFileName.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.paebFileName.Location = new System.Drawing.Point(6, 20);
			this.paebFileName.MaxLength = 32767;
			this.paebFileName.MinimumSize = new System.Drawing.Size(100, 21);
			this.paebFileName.MultiLine = false;
			this.paebFileName.Name = "paebFileName";
			this.paebFileName.PasswordChar = '\0';
			this.paebFileName.SelectedText = "";
			this.paebFileName.SelectionLength = 0;
			this.paebFileName.SelectionStart = 0;
			this.paebFileName.Size = new System.Drawing.Size(503, 21);
			this.paebFileName.TabIndex = 0;
			// 
			// frmFileCountLinesAndCharacters
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(732, 666);
			this.Name = "frmFileCountLinesAndCharacters";
			this.Text = "frmFileCountLinesAndCharacters";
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
			((System.ComponentModel.ISupportInitialize)(this.gbxFileOptions)).EndInit();
			this.gbxFileOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxCountCharactersOptions)).EndInit();
			this.gbxCountCharactersOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
