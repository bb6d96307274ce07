/*
 * Base designer form for file-operation wrappers: it edits a source directory, a file mask and two
 * options, and keeps them in the component's property collection. SetProperties loads stored
 * values into the controls when the "Edited" property is "true", converting them to formula form,
 * and otherwise creates the default property set. UpdateProperties writes the controls back in
 * guid form, marks the component edited and moves it to Initialized unless it is running.
 * Subclasses supply the task run by DoExecutionTest through GetTestCommand and may turn off its
 * confirmation prompt through IsCriticalOperation.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.ListView;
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
public partial class frmFileOperationsBase : frmNewWrapperBase, IDataHandler {
	public const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";
	public const string TREE_NODE_FILE_OPERATIONS_RULES = "FileOperationsRules";
	public const string TREE_NODE_FILE_OPERATIONS_OUTPUT = "FileOperationsOutput";

	/// <summary>
	/// Replaced by a new list on each GenerateHandledDataCollection call; holds the rule attributes
	/// (size, dates, file attribute, file name) offered by the rules selector.
	/// </summary>
	protected ArrayList attributeList;

	/// <summary>
	/// Registers both edit boxes as command users of the base form; the state stays Created until
	/// SetProperties or UpdateProperties moves it to Initialized.
	/// </summary>
	public frmFileOperationsBase() {
		componentID = Guid.Empty;
		this.MinimumSize = this.Size;
		InitializeComponent();
		InitializeNavigationTree();
		base.RegisterICommandUser(new ICommandUser[] { txtSourceDirectory, txtSourceFileMask });
		new PaseoRuleAttribute();
		paseoRulesSelector.SetAttributeList(attributeList);
		state = TaskState.Created;
	}

	private void InitializeNavigationTree() {
		base.ShowOutputsNode = true;
		base.ShowRulesNode = true;
		base.ShowMaxSizeToProcess = true;
	}

	/// <summary>
	/// Stores the enum member's name as text in FileOperationsCommand; does nothing when the
	/// collection is null or has no such property.
	/// </summary>
	protected void SetFileOperations(PropertyCollection pColl, FileOperations fileOperationsCommand) {
		if (pColl != null) {
			Property property = pColl["FileOperationsCommand"];
			if (property != null) {
				property.Value = fileOperationsCommand.ToString();
			}
		}
	}

	/// <summary>
	/// Returning null makes DoExecutionTest do nothing after the confirmation, so a derived form
	/// must override this to get a test run.
	/// </summary>
	protected virtual FileOperationsTask GetTestCommand() {
		return null;
	}

	/// <summary>
	/// Used both by ResetToDefault and by SetProperties for a component that was never edited.
	/// </summary>
	protected virtual void InitializeDefaultValue() {
		txtSourceDirectory.Text = string.Empty;
		txtSourceFileMask.Text = string.Empty;
		chkIncludeSubDirectories.Checked = false;
		chkCaseSensitive.Checked = false;
	}

	/// <summary>
	/// True by default, so DoExecutionTest asks for Yes/No confirmation before running the test
	/// task.
	/// </summary>
	protected virtual bool IsCriticalOperation() {
		return true;
	}

	/// <summary>
	/// Hides the ten configuration properties from the public list; names absent from the
	/// collection are skipped, and the file counters are not in the list, so their visibility is
	/// left as created.
	/// </summary>
	public override void CorrectProperties() {
		base.CorrectProperties();
		PropertyCollection properties = base.Properties;
		string[] hiddenProperties = new string[] {
			"CaseSensitive", "CreateSubDirectory", "DeleteEmptyDirectory", "DestinationDirectory", "DestinationFileMask",
			"FileOperationsCommand", "IncludeSubDirectory", "Overwrite", "SourceDirectory", "SourceFileMask" };
		foreach (string propertyName in hiddenProperties) {
			Property property = properties[propertyName];
			if (property != null) {
				property.IsPublic = false;
			}
		}
	}

	/// <summary>
	/// Trims the source directory text in place, so the control keeps the trimmed value; a text of
	/// only spaces becomes empty and fails. The error line is appended to msg, and a false result
	/// from the base check stays false.
	/// </summary>
	protected override bool CheckEntries(ref string msg) {
		bool result = base.CheckEntries(ref msg);
		txtSourceDirectory.Text = txtSourceDirectory.Text.Trim();
		if (!txtSourceDirectory.HasValidSyntax || txtSourceDirectory.Text == string.Empty) {
			msg = msg + string.Format("{0} '{1}' {2}\n", resMgr.GetRessource("Wrappers.Messages.Parameter"), "SourceDirectory", resMgr.GetRessource("Wrappers.Messages.IsMissing"));
			result = false;
		}
		return result;
	}

	/// <summary>
	/// If the user answers No, nothing runs. The task runs only if SetProperties left it
	/// Initialized; otherwise the invalid-parameters message is written and both finish handlers
	/// are called directly, so the tester and public properties are refreshed as if the task had
	/// ended.
	/// </summary>
	protected override void DoExecutionTest() {
		bool execute = true;
		if (IsCriticalOperation()) {
			execute = MessageBox.Show(resMgr.GetRessource("Wrappers.Messages.ExecutionWarning"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
		}
		if (execute) {
			localTask = GetTestCommand();
			if (localTask != null) {
				localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(base.executionTester_OnTaskFinished);
				localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(OnTaskFinished);
				localTask.RegisterLogCollector(this);
				localTask.SetProperties(treatmentID, scenario);
				if (localTask.GetState() == TaskState.Initialized) {
					localTask.Execute();
					return;
				}
				executionTester.Text += string.Format("{0}{1}", resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), Environment.NewLine);
				base.executionTester_OnTaskFinished(this, new EventArgs());
				OnTaskFinished(localTask, new EventArgs());
			}
		}
	}

	/// <summary>
	/// Replaces the designer placeholder captions such as "&lt;gbxSource&gt;" with resource
	/// strings.
	/// </summary>
	protected override void InitializeText() {
		base.InitializeText();
		gbxFileInfosOptions.Text = resMgr.GetRessource("Wrappers.IO.Options");
		tpSettings.Text = resMgr.GetRessource("Wrappers.FileOperations.Settings");
		gbxSource.Text = resMgr.GetRessource("Wrappers.FileOperations.Source");
		txtSourceDirectory.Caption = resMgr.GetRessource("Wrappers.FileOperations.SourceDirectory");
		txtSourceFileMask.Caption = resMgr.GetRessource("Wrappers.FileOperations.SourceFileMask");
		chkIncludeSubDirectories.Text = resMgr.GetRessource("Wrappers.FileOperations.IncludeSubDirectory");
		chkCaseSensitive.Text = resMgr.GetRessource("Wrappers.FileOperations.CaseSensitive");
	}

	public override void ResetToDefault() {
		base.ResetToDefault();
		InitializeDefaultValue();
	}

	/// <summary>
	/// Each call rebuilds attributeList as a side effect of GenerateHandledDataCollection.
	/// </summary>
	protected override ArrayList GetHandledDataList() {
		return GenerateHandledDataCollection();
	}

	/// <summary>
	/// Each property is added only when its key is missing, so values already stored survive.
	/// Booleans are stored as lowercase "true"/"false", the same form UpdateProperties writes and
	/// Convert.ToBoolean reads in SetProperties.
	/// </summary>
	public override void CreateProperties() {
		base.CreateProperties();
		PropertyCollection properties = base.Properties;
		if (!properties.ContainsKey("FileOperationsCommand")) {
			properties.Add(new Property("FileOperationsCommand", string.Empty, PaseoCustomType.Text, false));
		}
		if (!properties.ContainsKey("CaseSensitive")) {
			properties.Add(new Property("CaseSensitive", chkCaseSensitive.Checked.ToString().ToLower(), PaseoCustomType.Boolean));
		}
		if (!properties.ContainsKey("IncludeSubDirectory")) {
			properties.Add(new Property("IncludeSubDirectory", chkIncludeSubDirectories.Checked.ToString().ToLower(), PaseoCustomType.Boolean));
		}
		if (!properties.ContainsKey("CreateSubDirectory")) {
			properties.Add(new Property("CreateSubDirectory", false.ToString().ToLower(), PaseoCustomType.Boolean));
		}
		if (!properties.ContainsKey("DeleteEmptyDirectory")) {
			properties.Add(new Property("DeleteEmptyDirectory", false.ToString().ToLower(), PaseoCustomType.Boolean));
		}
		if (!properties.ContainsKey("SourceDirectory")) {
			properties.Add(new Property("SourceDirectory", string.Empty, PaseoCustomType.Text, false));
		}
		if (!properties.ContainsKey("SourceFileMask")) {
			properties.Add(new Property("SourceFileMask", string.Empty, PaseoCustomType.Text, false));
		}
		if (!properties.ContainsKey("DestinationDirectory")) {
			properties.Add(new Property("DestinationDirectory", string.Empty, PaseoCustomType.Text, false));
		}
		if (!properties.ContainsKey("DestinationFileMask")) {
			properties.Add(new Property("DestinationFileMask", string.Empty, PaseoCustomType.Text, false));
		}
		if (!properties.ContainsKey("TotalFilesCount")) {
			properties.Add(new Property("TotalFilesCount", string.Empty, PaseoCustomType.Numeric, true));
		}
		if (!properties.ContainsKey("FilesCountMatched")) {
			properties.Add(new Property("FilesCountMatched", string.Empty, PaseoCustomType.Numeric, true));
		}
		if (!properties.ContainsKey("FilesCountUnMatched")) {
			properties.Add(new Property("FilesCountUnMatched", string.Empty, PaseoCustomType.Numeric, true));
		}
		if (!properties.ContainsKey("FilesCountProcessed")) {
			properties.Add(new Property("FilesCountProcessed", string.Empty, PaseoCustomType.Numeric, true));
		}
		if (!properties.ContainsKey("FilesCountUnProcessed")) {
			properties.Add(new Property("FilesCountUnProcessed", string.Empty, PaseoCustomType.Numeric, true));
		}
		// Runs after all file properties exist so the return properties are built on the complete
		// collection.
		PublicProperties.CreateReturnProperties(properties);
	}

	/// <summary>
	/// The base call comes first so base.Properties is populated before CorrectProperties hides
	/// entries. When there is no "Edited" property neither branch runs and only the captions are
	/// refreshed. A conversion error in one field is shown and the remaining fields are still
	/// loaded.
	/// </summary>
	public override void SetProperties(Guid treatmentID, Scenario scenario) {
		base.SetProperties(treatmentID, scenario);
		CorrectProperties();
		UpdateScenarioCommand(scenario);
		PropertyCollection properties = base.Properties;
		Property edited = properties["Edited"];
		if (edited != null) {
			if (edited.Value == "true") {
				Property property = properties["IncludeSubDirectory"];
				if (property != null) {
					try {
						chkIncludeSubDirectories.Checked = Convert.ToBoolean(property.Value);
					} catch (PaseoException ex) {
						ExceptionBox.Show(ex);
					} catch (Exception ex) {
						ExceptionBox.Show(new PaseoException(ex));
					}
				}
				property = properties["CaseSensitive"];
				if (property != null) {
					try {
						chkCaseSensitive.Checked = Convert.ToBoolean(property.Value);
					} catch (PaseoException ex) {
						ExceptionBox.Show(ex);
					} catch (Exception ex) {
						ExceptionBox.Show(new PaseoException(ex));
					}
				}
				property = properties["SourceDirectory"];
				if (property != null) {
					try {
						// Stored values are in internal form and are converted for display here;
						// UpdateProperties converts them back with ToGuid.
						txtSourceDirectory.Text = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
					} catch (PaseoException ex) {
						ExceptionBox.Show(ex);
					} catch (Exception ex) {
						ExceptionBox.Show(new PaseoException(ex));
					}
				}
				property = properties["SourceFileMask"];
				if (property != null) {
					try {
						txtSourceFileMask.Text = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
					} catch (PaseoException ex) {
						ExceptionBox.Show(ex);
					} catch (Exception ex) {
						ExceptionBox.Show(new PaseoException(ex));
					}
					// The state becomes Initialized only when a SourceFileMask property exists, and a
					// running task is never moved back to Initialized.
					if (state != TaskState.InProgress) {
						state = TaskState.Initialized;
					}
				}
			} else {
				// A component that was never edited gets the full property set and cleared
				// controls; its state is left unchanged.
				CreateProperties();
				InitializeDefaultValue();
			}
		}
		InitializeText();
	}

	/// <summary>
	/// Indexes the four properties without null checks, so it expects CreateProperties to have
	/// added them. Setting Edited to "true" makes the next SetProperties load these values back
	/// into the controls instead of resetting them.
	/// </summary>
	public override void UpdateProperties() {
		base.UpdateProperties();
		PropertyCollection properties = base.Properties;
		properties["SourceDirectory"].Value = FormulaConvertor.ConvertTo(txtSourceDirectory.Text, scenario, ConvertMode.ToGuid);
		properties["SourceFileMask"].Value = FormulaConvertor.ConvertTo(txtSourceFileMask.Text, scenario, ConvertMode.ToGuid);
		properties["IncludeSubDirectory"].Value = chkIncludeSubDirectories.Checked.ToString().ToLower();
		properties["CaseSensitive"].Value = chkCaseSensitive.Checked.ToString().ToLower();
		if (properties.ContainsKey("Edited")) {
			properties["Edited"].Value = bool.TrueString.ToLower();
		}
		base.PopulatePublicProperties();
		if (state != TaskState.InProgress) {
			state = TaskState.Initialized;
		}
	}

	/// <summary>
	/// After the base shows the form, the controls are cleared through ResetToDefault, which ends
	/// in InitializeDefaultValue.
	/// </summary>
	public override void ShowComponent(bool topMost) {
		base.ShowComponent(topMost);
		ResetToDefault();
	}

	/// <summary>
	/// Builds two lists: handledData gets eleven items (four path items, Size, three dates,
	/// Attributes, ProcessStatus, ProcessErrorMessage), while attributeList gets five rule
	/// attributes. Size, CreateDate and ModificationDate appear in both; AccessDate and Attributes
	/// only in handledData; FileAttribute and FileName are created here and go only into
	/// attributeList.
	/// </summary>
	public ArrayList GenerateHandledDataCollection() {
		ArrayList handledData = new ArrayList();
		attributeList = new ArrayList();
		HandledDataBuilder builder = HandledDataBuilder.GetInstance();
		HandledData sourceDirectory = builder.GetHandledData("SourceDirectory");
		HandledData sourceFile = builder.GetHandledData("SourceFile");
		HandledData destinationDirectory = builder.GetHandledData("DestinationDirectory");
		HandledData destinationFile = builder.GetHandledData("DestinationFile");
		handledData.AddRange(new HandledData[] { sourceDirectory, sourceFile, destinationDirectory, destinationFile });

		HandledData size = builder.GetHandledData("Size");
		handledData.Add(size);
		attributeList.Add(new PaseoRuleAttribute(size, PaseoEditingControlType.NumericUpDown, RuleAttributeBehavior.Comparison));

		HandledData createDate = builder.GetHandledData("CreateDate");
		handledData.Add(createDate);
		attributeList.Add(new PaseoRuleAttribute(createDate, PaseoEditingControlType.DateTimePicker, RuleAttributeBehavior.Comparison));

		HandledData modificationDate = builder.GetHandledData("ModificationDate");
		handledData.Add(modificationDate);
		attributeList.Add(new PaseoRuleAttribute(modificationDate, PaseoEditingControlType.DateTimePicker, RuleAttributeBehavior.Comparison));

		HandledData accessDate = builder.GetHandledData("AccessDate");
		handledData.Add(accessDate);

		HandledData attributes = builder.GetHandledData("Attributes");
		handledData.Add(attributes);

		// The file attribute rule is compared by equality and chosen from a combo box limited to
		// the five attribute names added below.
		HandledData fileAttribute = builder.CreateHandledDataObject(FileOperationsHandledDataType.FileAttribute.ToString(), PaseoCustomType.Boolean);
		PaseoRuleAttribute fileAttributeRule = new PaseoRuleAttribute(fileAttribute, PaseoEditingControlType.ComboBox, RuleAttributeBehavior.Equality);
		fileAttributeRule.AddValue("Normal");
		fileAttributeRule.AddValue("Archive");
		fileAttributeRule.AddValue("Hidden");
		fileAttributeRule.AddValue("ReadOnly");
		fileAttributeRule.AddValue("System");
		attributeList.Add(fileAttributeRule);

		// File names are matched by pattern and typed into a text box.
		HandledData fileName = builder.CreateHandledDataObject(FileOperationsHandledDataType.FileName.ToString(), PaseoCustomType.Text);
		attributeList.Add(new PaseoRuleAttribute(fileName, PaseoEditingControlType.TextBox, RuleAttributeBehavior.Pattern));

		HandledData processStatus = builder.GetHandledData("ProcessStatus");
		handledData.Add(processStatus);
		HandledData processErrorMessage = builder.GetHandledData("ProcessErrorMessage");
		handledData.Add(processErrorMessage);
		return handledData;
	}

	/// <summary>
	/// Adds the provided table to the scenario and reloads the table manager so the new table is
	/// listed.
	/// </summary>
	private void ptmOutput_OnTableRequest(Table providedTable) {
		scenario.Tables.Add(providedTable);
		paseoTableMgr.LoadObjects(scenario.Tables);
	}

	/// <summary>
	/// The sender must be a Task; the fallback path in DoExecutionTest passes localTask for this
	/// reason. Resetting the status and refreshing public properties and the table manager shows
	/// the results of the finished run.
	/// </summary>
	private void OnTaskFinished(object sender, EventArgs e) {
		Task task = (Task)sender;
		task.ResetStatus();
		base.PopulatePublicProperties();
		paseoTableMgr.RefreshManager();
	}
}
}
