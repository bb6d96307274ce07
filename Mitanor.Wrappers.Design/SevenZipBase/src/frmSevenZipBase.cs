/*
 * Builds a designer form that configures an archive step: an archive file name, an optional
 * password, and two grids of source directory, file mask and recurse rows, one to include files
 * and one to exclude them. Each grid is backed by a scenario table whose ID is kept as a property.
 * When "Edited" is "true", SetProperties restores saved values and converts them to display form.
 * Otherwise CreateProperties adds the table columns and default properties. SetProperties then
 * calls SetParameterGridTable to bind the grids, so the table fields must be set first.
 * UpdateProperties converts everything back to stored form, and DoExecutionTest runs the task a
 * derived form returns from GetExecutionCommand.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.ListView;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.Controls.Buttons;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.Wrappers.Runtime;


namespace Mitanor.Wrappers.Design
{
	/// <summary>
	/// Members such as scenario, resMgr, Properties, state, treatmentID, tvNavigation,
	/// executionTester and paseoTableMgr are not declared here and come from frmNewWrapperBase.
	/// Derived forms plug in through GetExecutionCommand, IsCriticalOperation and the virtual
	/// initialisers.
	/// </summary>
	public class frmSevenZipBase : frmNewWrapperBase
    {
        #region module

            #region private Fields

            #endregion

            #region constructor
            /// <summary>
            /// The order of steps matters. Controls exist only after InitializeComponent, so the
            /// tree nodes, command registration and the check box step must follow it.
            /// </summary>
            public frmSevenZipBase()
		    {
                // MinimumSize is read before InitializeComponent runs, so the minimum is the size
                // the base form set up, not the 732x666 client size applied below.
                this.componentID = Guid.Empty;
                this.MinimumSize = this.Size;
                // The three node fields are cleared first. InitializeNavigationTree then either
                // creates them or leaves them null.
                tnSevenZipOptions = null;
                tnSevenZipIncludeFiles = null;
                tnSevenZipExcludeFiles = null;
			    //
			    // Required for Windows Form Designer support
			    //
                this.InitializeComponent();
                // InitializeText later sets the Text of the nodes created here without checking
                // for null, so this call has to succeed in finding "Configuration" for the form to
                // load its captions.
                this.InitializeNavigationTree();
                // These controls take part in the base form's command handling; this form does not
                // handle their commands itself.
                this.RegisterICommandUser(new ICommandUser[] { 
                    this.txtArchiveFileName,
                    this.txtArchivePassword,
                    this.pgIncludeFiles,
                    this.pgExcludeFiles
                });

                // The outputs node is shown so the archive statistics can be mapped; there is no
                // rules node.
                this.ShowOutputsNode = true;
                this.ShowRulesNode = false;
                chkArchiveSecured.Checked = false;
                // Setting Checked to false when it is already false raises no CheckedChanged
                // event, so the password box is disabled explicitly here.
                EnableArchivePassword(chkArchiveSecured.Checked);
                // The grid columns are set up later by SetParameterGridTable, because the tables
                // they come from are only known once SetProperties has run.
                this.InitializeParameterGrid();
                // The state starts as Created. SetProperties and UpdateProperties move it to
                // Initialized, and a Done state is never overwritten by them.
                this.state = TaskState.Created;
            }

            /// <summary>
            /// Defaults for a new component: an empty name, an empty password and an unsecured
            /// archive with the password box disabled.
            /// </summary>
            protected virtual void InitializeDefaultValue()
            {
                // Only the two boxes and the check box are reset. Rows already in the include and
                // exclude tables are kept as they are.
                this.txtArchiveFileName.Text = String.Empty;
                this.txtArchivePassword.Text = String.Empty;
                // Checked may already be false here, so CheckedChanged may not fire. The explicit
                // call below keeps the password box in step with the check box.
                chkArchiveSecured.Checked = false;
                EnableArchivePassword(chkArchiveSecured.Checked);
            }

            /// <summary>
            /// Only Enabled changes. The password text stays in the box while it is disabled, so
            /// UpdateProperties still saves it.
            /// </summary>
            private void EnableArchivePassword(bool flag)
            {
                this.txtArchivePassword.Enabled = flag;
            }

            /// <summary>
            /// Returning true makes DoExecutionTest ask for confirmation before running. A derived
            /// form can return false to run without the prompt.
            /// </summary>
            protected virtual bool IsCriticalOperation()
            {
                return true;
            }

            /// <summary>
            /// Adds the options, include and exclude nodes under "Configuration" in that order. If
            /// there is no such node, all three fields are left null.
            /// </summary>
            protected virtual void InitializeNavigationTree()
            {
                // Find matches the Name key of the nodes, and the false argument limits the search
                // to top-level nodes of tvNavigation. If several top-level nodes share that name,
                // only the first one receives the children.
                TreeNode[] trn = tvNavigation.Nodes.Find("Configuration", false);
                if (trn.Length > 0)
                {
                    // Node Text is left empty here. InitializeText fills it from resources once
                    // the form's texts are set.
                    tnSevenZipOptions = new TreeNode();
                    tnSevenZipOptions.Name = TREE_NODE_SEVENZIP_OPTIONS;
                    trn[0].Nodes.Add(tnSevenZipOptions);

                    tnSevenZipIncludeFiles = new TreeNode();
                    tnSevenZipIncludeFiles.Name = TREE_NODE_SEVENZIP_INCLUDE_FILES;
                    trn[0].Nodes.Add(tnSevenZipIncludeFiles);

                    tnSevenZipExcludeFiles = new TreeNode();
                    tnSevenZipExcludeFiles.Name = TREE_NODE_SEVENZIP_EXCLUDE_FILES;
                    trn[0].Nodes.Add(tnSevenZipExcludeFiles);

                    // Selects the first child of "Configuration". That child is tnSevenZipOptions
                    // only when the node had no children before these three were added.
                    tvNavigation.SelectedNode = trn[0].Nodes[0];
                }
                else
                {
                    tnSevenZipOptions = null;
                    tnSevenZipIncludeFiles = null;
                    tnSevenZipExcludeFiles = null;
                }
            }

            protected virtual void InitializeParameterGrid()
            {
                PaseoColumnHeader pchPath = new PaseoColumnHeader();
                pchPath.Text = "<Include file mask>";
                pchPath.EditingControlType = PaseoEditingControlType.VariableBox;

                PaseoColumnHeader pchDestinationPath = new PaseoColumnHeader();
                pchDestinationPath.Text = "<Exclude file mask>";
                pchDestinationPath.EditingControlType = PaseoEditingControlType.VariableBox;
            }

            /// <summary>
            /// The include grid and the exclude grid each get their own item array, built anew on
            /// every call.
            /// </summary>
            private void SetParameterGridTable()
            {
                // Need to affect list on each call because of initialize text call
                UIComboBoxItem[] RecurseList = new UIComboBoxItem[]{
                                    new Janus.Windows.EditControls.UIComboBoxItem("True", "true"),
                                    new Janus.Windows.EditControls.UIComboBoxItem("False", "false")
								};
                UIComboBoxItem[] CreateItemList = new UIComboBoxItem[]{
										new Janus.Windows.EditControls.UIComboBoxItem("True", "true"),
										new Janus.Windows.EditControls.UIComboBoxItem("False", "false")
									};
                //params for source directory
                pgIncludeFiles.CurrentTable = this.includeFilesTable;
                // Column headers are looked up by the names CreateProperties gives the columns. If
                // a name changes in one place only, the cast yields null and the next line throws.
                PaseoColumnHeader pchSource = (PaseoColumnHeader)this.pgIncludeFiles.ColumnHeaders["SevenZipSourceDirectory"];
                pchSource.EditingControlType = PaseoEditingControlType.VariableBox;
                // The header caption is replaced by a localised text. The lookup key stays the
                // column name, so later lookups still work.
                pchSource.Text = resMgr.GetRessource("Wrappers.SevenZip.SourceDirectory");
                // EditingControlType is set on the line above and EditingControl is read after it.
                // If the control is not a PaseoAdvancedEditBox, the cast throws
                // InvalidCastException.
                PaseoAdvancedEditBox txtParameter = (PaseoAdvancedEditBox)pchSource.EditingControl;
                // The ellipsis button opens a directory picker instead of a file dialog, and the
                // cell edits a single line.
                txtParameter.CommonDialogType = CommonDialogSelection.SelectDirectory;
                txtParameter.MultiLine = false;
                txtParameter.ShowEllipsisButton = true;

                //params for file mask
                PaseoColumnHeader pchFileMask = (PaseoColumnHeader)this.pgIncludeFiles.ColumnHeaders["SevenZipFileMask"];
                pchFileMask.EditingControlType = PaseoEditingControlType.VariableBox;
                pchFileMask.Text = resMgr.GetRessource("Wrappers.SevenZip.FileMask");

                //params for Recurse
                PaseoColumnHeader pchRecurse = (PaseoColumnHeader)this.pgIncludeFiles.ColumnHeaders["SevenZipOptionRecurse"];
                // The recurse cell is edited through a combo box holding the two True and False
                // items built at the top of this method.
                pchRecurse.EditingControlType = PaseoEditingControlType.ComboBox;
                pchRecurse.ItemList = RecurseList;
                pchRecurse.Text = resMgr.GetRessource("Wrappers.SevenZip.Recurse");

                //params for source directory
                pgExcludeFiles.CurrentTable = this.excludeFilesTable;
                pchSource = (PaseoColumnHeader)this.pgExcludeFiles.ColumnHeaders["SevenZipSourceDirectory"];
                pchSource.EditingControlType = PaseoEditingControlType.VariableBox;
                pchSource.Text = resMgr.GetRessource("Wrappers.SevenZip.SourceDirectory");
                txtParameter = (PaseoAdvancedEditBox)pchSource.EditingControl;
                txtParameter.CommonDialogType = CommonDialogSelection.SelectDirectory;
                txtParameter.MultiLine = false;
                txtParameter.ShowEllipsisButton = true;

                //params for file mask
                pchFileMask = (PaseoColumnHeader)this.pgExcludeFiles.ColumnHeaders["SevenZipFileMask"];
                pchFileMask.EditingControlType = PaseoEditingControlType.VariableBox;
                pchFileMask.Text = resMgr.GetRessource("Wrappers.SevenZip.FileMask");

                //params for Recurse
                pchRecurse = (PaseoColumnHeader)this.pgExcludeFiles.ColumnHeaders["SevenZipOptionRecurse"];
                pchRecurse.EditingControlType = PaseoEditingControlType.ComboBox;
                // A separate array is used here, so the two grids never hold the same
                // UIComboBoxItem objects.
                pchRecurse.ItemList = CreateItemList;
                pchRecurse.Text = resMgr.GetRessource("Wrappers.SevenZip.Recurse");
            }
            /// <summary>
            /// Converts the three formula cells of every row in place, between the stored form and
            /// the display form. A null table or an empty table is left unchanged. Column names
            /// must match those added in CreateProperties.
            /// </summary>
            private void ConvertTableValues(Table targetTable, ConvertMode mode)
            {
                if (targetTable != null && targetTable.Rows != null && targetTable.Rows.Count > 0)
                {
                    // Each row is converted in place, cell by cell, using the scenario field
                    // rather than a parameter. Conversion only works correctly once the scenario
                    // has been set by SetProperties.
                    foreach (Row row in targetTable.Rows)
                    {
                        string formula = row.GetCellValue("SevenZipSourceDirectory");
                        row.SetCellValue("SevenZipSourceDirectory", FormulaConvertor.ConvertTo(formula, scenario, mode));
                        formula = row.GetCellValue("SevenZipFileMask");
                        row.SetCellValue("SevenZipFileMask", FormulaConvertor.ConvertTo(formula, scenario, mode));
                        // The recurse cell goes through the same formula conversion as the path
                        // and mask cells, even though the combo only offers "true" and "false".
                        formula = row.GetCellValue("SevenZipOptionRecurse");
                        row.SetCellValue("SevenZipOptionRecurse", FormulaConvertor.ConvertTo(formula, scenario, mode));
                    }
                }
            }

            /// <summary>
            /// Derived forms return the task to test. A null result disables the execution test.
            /// </summary>
            protected virtual SevenZipBaseTask GetExecutionCommand()
            {
                return null;
            }

            protected override void InitializeText()
            {
                // The base texts are set first. The captions below then overwrite the controls
                // this form added.
                base.InitializeText();
                // The three navigation nodes are used here without a null check. If
                // InitializeNavigationTree found no "Configuration" node, they stay null and this
                // throws a NullReferenceException.
                tnSevenZipOptions.Text = resMgr.GetRessource("Wrappers.SevenZip.Options");
                tnSevenZipIncludeFiles.Text = resMgr.GetRessource("Wrappers.SevenZip.IncludeFiles");
                tnSevenZipExcludeFiles.Text = resMgr.GetRessource("Wrappers.SevenZip.ExcludeFiles");
                // The group box and the archive name box both use the
                // "Wrappers.SevenZip.ArchiveName" key. The secured check box and the
                // authentication group use "Wrappers.Net" keys.
                gbxParameters.Text = resMgr.GetRessource("Wrappers.SevenZip.ArchiveName");
                txtArchiveFileName.Caption = resMgr.GetRessource("Wrappers.SevenZip.ArchiveName");
                chkArchiveSecured.Text = resMgr.GetRessource("Wrappers.Net.Secured");
                txtArchivePassword.Caption = resMgr.GetRessource("Wrappers.SevenZip.Password");
                gbxAuthentication.Text = resMgr.GetRessource("Wrappers.Net.Authentication");
                gbxIncludeFiles.Text = resMgr.GetRessource("Wrappers.SevenZip.IncludeFiles");
                gbxExcludeFiles.Text = resMgr.GetRessource("Wrappers.SevenZip.ExcludeFiles");
            }

            public override void ResetToDefault()
            {
                base.ResetToDefault();
            }

            /// <summary>
            /// Runs a real execution of the configured step, so the user is asked first when
            /// IsCriticalOperation returns true. Declining skips the run entirely.
            /// </summary>
            protected override void DoExecutionTest()
            {
                // proceed starts true, so when IsCriticalOperation returns false the task runs
                // without any prompt.
                bool proceed = true;
                if (IsCriticalOperation())
                {
                    // Only a Yes answer keeps proceed true. No, or closing the box, leaves the
                    // test without running anything.
                    if (MessageBox.Show(resMgr.GetRessource("Wrappers.Messages.ExecutionWarning"),
                        Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                        DialogResult.Yes)
                    {
                        proceed = true;
                    }
                    else
                    {
                        proceed = false;
                    }
                }
                if (proceed)
                {
                    // The base GetExecutionCommand returns null, so a test does nothing unless a
                    // derived form supplies a task.
                    localTask = this.GetExecutionCommand();
                    if (localTask != null)
                    {
                        // This form registers itself as the log collector for the task before its
                        // properties are set.
                        localTask.RegisterLogCollector(this);
                        // Properties are passed before GetState, so the state check sees this
                        // treatment and scenario.
                        localTask.SetProperties(this.treatmentID, this.scenario);
                        if (localTask.GetState() == TaskState.Initialized)
                        {
                            // A new task is taken on each test, so handlers are attached to that
                            // task only. The base handler is subscribed first, then the local one.
                            localTask.OnTaskFinished +=
                                new MelnoRen.PaseoComponents.TaskExecutionFinishedEventHandler(
                                    base.executionTester_OnTaskFinished);
                            localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(OnTaskFinished);
                            // OnTaskFinished is called when the task raises its finished event. It
                            // then resets the task status and refreshes the tables and public
                            // properties.
                            localTask.Execute();
                        }
                        else
                        {
                            // The task did not become Initialized, so nothing runs and the reason is
                            // appended to the tester output.
                            executionTester.Text += resMgr.GetRessource("Wrappers.Messages.InvalidParameters") + Environment.NewLine;
                        }
                    }
                }
            }

            /// <summary>
            /// Names of the data this component declares as handled, in a fixed order.
            /// </summary>
            protected override ArrayList GetHandledDataList()
            {
                // Seven HandledData entries are returned, always in this order, taken from the
                // shared builder that GetInstance returns.
                ArrayList alData = new ArrayList();
                HandledDataBuilder handledDataBuilder = HandledDataBuilder.GetInstance();
                HandledData handledData = handledDataBuilder.GetHandledData("SourceFile");
                alData.Add(handledData);
                handledData = handledDataBuilder.GetHandledData("DestinationDirectory");
                alData.Add(handledData);
                handledData = handledDataBuilder.GetHandledData("Date");
                alData.Add(handledData);
                handledData = handledDataBuilder.GetHandledData("Size");
                alData.Add(handledData);
                handledData = handledDataBuilder.GetHandledData("ProcessStatus");
                alData.Add(handledData);
                handledData = handledDataBuilder.GetHandledData("ProcessErrorCode");
                alData.Add(handledData);
                handledData = handledDataBuilder.GetHandledData("ProcessErrorMessage");
                alData.Add(handledData);

                return alData;
            }

            protected override bool CheckEntries(ref string msg)
            {
                // The base result is kept, and the checks below can only turn it from true to
                // false, never back to true.
                bool returnValue = base.CheckEntries(ref msg);
                // The trimmed text is written back to the box, so UpdateProperties saves the
                // trimmed value. Whitespace-only input counts as missing.
                this.txtArchiveFileName.Text = this.txtArchiveFileName.Text.Trim();
                // IsValidFormula runs before the empty test, and both failures produce the same
                // "IsMissing" line. An invalid formula is therefore reported as a missing
                // parameter.
                if (!FormulaComputor.IsValidFormula(txtArchiveFileName.Text, this.scenario) ||
                    txtArchiveFileName.Text == String.Empty)
                {
                    // Errors are appended rather than replacing msg, so both the name and the
                    // password error can be reported together with those from the base check. Each
                    // produces one line such as "<Parameter> 'ArchiveFileName' <IsMissing>"
                    // followed by a newline.
                    msg += String.Format("{0} '{1}' {2}{3}", 
                        resMgr.GetRessource("Wrappers.Messages.Parameter"), 
                        "ArchiveFileName", 
                        resMgr.GetRessource("Wrappers.Messages.IsMissing"),
                        Environment.NewLine);
                    returnValue = false;
                }
                // The password is checked only when the archive is secured. An unchecked box lets
                // an empty or invalid password pass.
                if (chkArchiveSecured.Checked)
                {
                    // Trimming happens only inside this branch. A password entered while the box
                    // is unchecked keeps its leading and trailing spaces when saved.
                    txtArchivePassword.Text = txtArchivePassword.Text.Trim();
                    if (!FormulaComputor.IsValidFormula(txtArchivePassword.Text, this.scenario) ||
                         txtArchivePassword.Text == String.Empty)
                    {
                        msg += String.Format("{0} '{1}' {2}{3}",
                            resMgr.GetRessource("Wrappers.Messages.Parameter"),
                            "ArchivePassword",
                            resMgr.GetRessource("Wrappers.Messages.IsMissing"),
                            Environment.NewLine);
                        returnValue = false;
                    }
                }
                return returnValue;
            }

            #endregion

            #region public methods
            public override void CreateProperties()
            {
                // The base properties are created first. The table columns and the archive
                // properties are then added to the same collection.
                base.CreateProperties();
                PropertyCollection localProperties = this.Properties;
                Property propertyItem = null;
                // The include table is the one the grid holds at this point, initially the table
                // the designer loaded from resources. Its ID is what gets saved.
                includeFilesTable = this.pgIncludeFiles.CurrentTable;
                includeFilesTableId = includeFilesTable.ID;
                // These three column names must match those looked up in SetParameterGridTable and
                // ConvertTableValues. A rename in one place breaks the others.
                Column columnItem = new Column("SevenZipSourceDirectory", ColumnType.Text);
                includeFilesTable.Columns.Add(columnItem);
                columnItem = new Column("SevenZipFileMask", ColumnType.Text);
                includeFilesTable.Columns.Add(columnItem);
                columnItem = new Column("SevenZipOptionRecurse", ColumnType.Text);
                // A new include row recurses by default. Boolean.TrueString is "True", and the
                // recurse combo lists "true" and "false".
                columnItem.DefaultValue = Boolean.TrueString;
                includeFilesTable.Columns.Add(columnItem);
                // Columns are added on every call and the table is registered in the scenario.
                // Only SetProperties calls this method, and only when "Edited" is not "true", so a
                // saved component never gets its columns a second time.
                this.scenario.Tables.Add(includeFilesTable);

                // Each property is added only when its key is missing, so existing values in the
                // collection are kept.
                if (!localProperties.ContainsKey("SevenZipIncludeFilesTableId"))
                {
                    // The table ID is stored as a string property. SetProperties parses it back
                    // with new Guid(...) to find the same table in the scenario.
                    propertyItem = new Property("SevenZipIncludeFilesTableId", includeFilesTableId.ToString(), PaseoCustomType.Text);
                    localProperties.Add(propertyItem);
                }

                // The exclude table goes through the same steps as the include table: its columns
                // are added, it is registered in the scenario, and its ID is stored.
                excludeFilesTable = this.pgExcludeFiles.CurrentTable;
                excludeFilesTableId = excludeFilesTable.ID;
                columnItem = new Column("SevenZipSourceDirectory", ColumnType.Text);
                excludeFilesTable.Columns.Add(columnItem);
                columnItem = new Column("SevenZipFileMask", ColumnType.Text);
                excludeFilesTable.Columns.Add(columnItem);
                columnItem = new Column("SevenZipOptionRecurse", ColumnType.Text);
                columnItem.DefaultValue = Boolean.TrueString;
                excludeFilesTable.Columns.Add(columnItem);
                this.scenario.Tables.Add(excludeFilesTable);
                if (!localProperties.ContainsKey("SevenZipExcludeFilesTableId"))
                {
                    propertyItem = new Property("SevenZipExcludeFilesTableId", excludeFilesTableId.ToString(), PaseoCustomType.Text);
                    localProperties.Add(propertyItem);
                }
                // The archive name starts empty. CheckEntries rejects an empty name, so the user
                // has to fill it before the entries are accepted.
                if (!localProperties.ContainsKey("ArchiveFileName"))
                {
                    propertyItem = new Property("ArchiveFileName", string.Empty, PaseoCustomType.Text);
                    localProperties.Add(propertyItem);
                }
                if (!localProperties.ContainsKey("ArchiveSecured"))
                {
                    // Stored in lowercase, as UpdateProperties does. Convert.ToBoolean in
                    // SetProperties accepts either case, but "Edited" is compared to "true"
                    // exactly.
                    propertyItem = new Property("ArchiveSecured", Boolean.FalseString.ToLower(), PaseoCustomType.Boolean);
                    localProperties.Add(propertyItem);
                }
                if (!localProperties.ContainsKey("ArchivePassword"))
                {
                    // The password is created as a Password-typed property with an empty value.
                    // ArchiveSecured controls whether CheckEntries requires it.
                    propertyItem = new Property("ArchivePassword", string.Empty, PaseoCustomType.Password);
                    localProperties.Add(propertyItem);
                }
                if (!localProperties.ContainsKey("ArchiveSize"))
                {
                    // The statistics properties are numeric and start at "0". They are the only
                    // properties here created with the extra true argument.
                    propertyItem = new Property("ArchiveSize", "0", PaseoCustomType.Numeric, true);
                    localProperties.Add(propertyItem);
                }
                if (!localProperties.ContainsKey("ArchiveNumberOfFolders"))
                {
                    propertyItem = new Property("ArchiveNumberOfFolders", "0", PaseoCustomType.Numeric, true);
                    localProperties.Add(propertyItem);
                }
                if (!localProperties.ContainsKey("ArchiveNumberOfFiles"))
                {
                    propertyItem = new Property("ArchiveNumberOfFiles", "0", PaseoCustomType.Numeric, true);
                    localProperties.Add(propertyItem);
                }
                if (!localProperties.ContainsKey("ArchiveSize"))
                {
                    propertyItem = new Property("ArchiveSize", "0", PaseoCustomType.Numeric, true);
                    localProperties.Add(propertyItem);
                }
                // ArchiveTotalFileSize and ArchiveFilesCountProcessed follow the same pattern:
                // numeric, "0" by default, and the extra true argument.
                if (!localProperties.ContainsKey("ArchiveTotalFileSize"))
                {
                    propertyItem = new Property("ArchiveTotalFileSize", "0", PaseoCustomType.Numeric, true);
                    localProperties.Add(propertyItem);
                }
                if (!localProperties.ContainsKey("ArchiveFilesCountProcessed"))
                {
                    propertyItem = new Property("ArchiveFilesCountProcessed", "0", PaseoCustomType.Numeric, true);
                    localProperties.Add(propertyItem);
                }
                // Return properties are created before the public list is populated, so the
                // archive statistics show up among the results.
                PublicProperties.CreateReturnProperties(localProperties);
                base.PopulatePublicProperties();
            }

            public override void SetProperties(System.Guid treatmentID, Scenario scenario)
            {
                // The base sets up first. UpdateScenarioCommand then receives the scenario passed
                // in, before any property is read.
                base.SetProperties(treatmentID, scenario);
                UpdateScenarioCommand(scenario);
                PropertyCollection localProperties = this.Properties;
                // The indexer result is checked for null, here and for every property read below.
                Property propertyItem = localProperties["Edited"];
                if (propertyItem != null)
                {
                    // "Edited" is "true" only after UpdateProperties has run, so this branch
                    // restores a saved configuration. Any other value builds fresh properties and
                    // defaults. If "Edited" is missing, neither branch runs and only the texts are
                    // set.
                    if (propertyItem.Value == "true")
                    {
                        Property tmpPropertyItem = null;
                        tmpPropertyItem = localProperties["SevenZipIncludeFilesTableId"];
                        if (tmpPropertyItem != null)
                        {
                            // A malformed GUID or a missing table is reported in a box and loading
                            // goes on with the remaining properties.
                            try
                            {
                                // new Guid throws FormatException for a malformed string. The
                                // catch below reports it, and the exclude table is still loaded
                                // afterwards.
                                includeFilesTableId = new Guid(tmpPropertyItem.Value);
                                // The table is looked up by its ID in the scenario. If it is not
                                // found, the field becomes null, and ConvertTableValues would skip
                                // a null table anyway.
                                includeFilesTable = this.scenario.Tables[includeFilesTableId];
                                if (includeFilesTable != null)
                                {
                                    // Converts the stored formulas in place to their display form.
                                    // UpdateProperties converts them back with ToGuid before
                                    // saving.
                                    ConvertTableValues(includeFilesTable, ConvertMode.ToFormula);
                                }
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }
                        tmpPropertyItem = localProperties["SevenZipExcludeFilesTableId"];
                        if (tmpPropertyItem != null)
                        {
                            try
                            {
                                excludeFilesTableId = new Guid(tmpPropertyItem.Value);
                                excludeFilesTable = this.scenario.Tables[excludeFilesTableId];
                                if (excludeFilesTable != null)
                                {
                                    ConvertTableValues(excludeFilesTable, ConvertMode.ToFormula);
                                }
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }
                        // A PaseoException is shown as it is. Any other exception is first wrapped
                        // in a PaseoException, so the box always receives that type.
                        tmpPropertyItem = localProperties["ArchiveFileName"];
                        if (tmpPropertyItem != null)
                        {
                            try
                            {
                                this.txtArchiveFileName.Text = FormulaConvertor.ConvertTo(tmpPropertyItem.Value, this.scenario, ConvertMode.ToFormula);
                            }
                            catch (PaseoException PE)
                            {
                                ExceptionBox.Show(PE);
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }
                        tmpPropertyItem = localProperties["ArchiveSecured"];
                        if (tmpPropertyItem != null)
                        {
                            try
                            {
                                // Restored before the password so the password box is enabled or
                                // disabled to match the saved value.
                                this.chkArchiveSecured.Checked = System.Convert.ToBoolean(tmpPropertyItem.Value);
                                EnableArchivePassword(this.chkArchiveSecured.Checked);
                            }
                            catch(Exception ex)
                            {
                                // Unlike the other properties, a failure here leaves the method
                                // with a new Exception carrying only the message. The password,
                                // the state, the grids and the texts below are then not set.
                                throw new Exception(ex.Message);
                            }
                        }
                        tmpPropertyItem = localProperties["ArchivePassword"];
                        if (tmpPropertyItem != null)
                        {
                            try
                            {
                                this.txtArchivePassword.Text = FormulaConvertor.ConvertTo(tmpPropertyItem.Value, this.scenario, ConvertMode.ToFormula);
                            }
                            catch (PaseoException PE)
                            {
                                ExceptionBox.Show(PE);
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }
                        // A completed task keeps its state. Any other state becomes Initialized once the
                        // saved values are loaded.
                        if (this.state != TaskState.Done)
                            this.state = TaskState.Initialized;
                    }
                    else
                    {
                        // CreateProperties sets includeFilesTable and excludeFilesTable from the
                        // grids, and SetParameterGridTable needs these fields below.
                        // InitializeDefaultValue then clears the boxes.
                        CreateProperties();
                        InitializeDefaultValue();
                    }
                    // Runs after the table fields are set in both branches, because the grids take
                    // these tables as their CurrentTable.
                    SetParameterGridTable();
                }
                // Runs whether or not "Edited" exists, so captions are always localised.
                this.InitializeText();
            }

            public override void UpdateProperties()
            {
                // The base properties are saved first. The conversions below then write into the
                // same Properties collection.
                base.UpdateProperties();
                PropertyCollection localProperties = this.Properties;
                Property propertyItem = null;

                // Converts the grid tables in place to the stored form. After this call the cells
                // hold input-mode values until SetProperties converts them back.
                ConvertTableValues(includeFilesTable, ConvertMode.ToGuid);
                ConvertTableValues(excludeFilesTable, ConvertMode.ToGuid);

                propertyItem = localProperties["ArchiveFileName"];
                if (propertyItem != null)
                {
                    // The archive name is saved in stored form, and SetProperties converts it back
                    // with ToFormula. For example, saving and then reloading shows the same
                    // formula again.
                    propertyItem.Value = FormulaConvertor.ConvertTo(this.txtArchiveFileName.Text, this.scenario, ConvertMode.ToGuid);
                }
                propertyItem = localProperties["ArchiveSecured"];
                if (propertyItem != null)
                {
                    // Saved as "true" or "false" in lowercase, the same form CreateProperties uses
                    // for the default.
                    propertyItem.Value = this.chkArchiveSecured.Checked.ToString().ToLower();
                }
                propertyItem = localProperties["ArchivePassword"];
                if (propertyItem != null)
                {
                    // Saved even when the archive is not secured, so the password survives
                    // unchecking and checking the box again.
                    propertyItem.Value = FormulaConvertor.ConvertTo(this.txtArchivePassword.Text, this.scenario, ConvertMode.ToGuid);
                }
                // Marks the component as configured, so the next SetProperties restores these
                // values instead of recreating properties.
                if (localProperties.ContainsKey("Edited"))
                    localProperties["Edited"].Value = Boolean.TrueString.ToLower();
                // The public list is rebuilt after the values change, so it reflects what was just
                // saved.
                base.PopulatePublicProperties();
                // Done is kept. Otherwise saving marks the task as Initialized, the same as a
                // reload does.
                if (this.state != TaskState.Done)
                    this.state = TaskState.Initialized;
            }

            /// <summary>
            /// Defaults are reset after the base form is shown. Here that is only the base reset,
            /// because ResetToDefault adds nothing of its own.
            /// </summary>
            public override void ShowComponent(bool topMost)
            {
                // The base form is shown first, then the reset runs.
                base.ShowComponent(topMost);
                ResetToDefault();
            }

            #endregion

            #region events
            
            private void chkArchiveSecured_CheckedChanged(object sender, System.EventArgs e)
            {
                // The event fires only when Checked actually changes. Code that sets Checked to
                // its current value also calls EnableArchivePassword directly.
                EnableArchivePassword(chkArchiveSecured.Checked);
            }

            /// <summary>
            /// sender must be a Task. After the run the task status is reset and the table manager
            /// and public properties are refreshed, so results from the test show up in the window.
            /// </summary>
            private void OnTaskFinished(object sender, EventArgs e)
            {
                // A sender that is not a Task makes this cast throw InvalidCastException inside
                // the event.
                Task task = (Task)sender;
                // The status is reset so the same task object can report a fresh status later. The
                // managers are then refreshed.
                task.ResetStatus();
                this.paseoTableMgr.RefreshManager();
                this.PopulatePublicProperties();
            }
            #endregion
        #endregion

        #region properties
        #region protected Fields

		/// <summary>
		/// These three nodes stay null until InitializeNavigationTree finds the "Configuration"
		/// node. InitializeText then sets their captions.
		/// </summary>
		protected System.Windows.Forms.TreeNode tnSevenZipOptions;
		protected System.Windows.Forms.TreeNode tnSevenZipIncludeFiles;
        protected System.Windows.Forms.TreeNode tnSevenZipExcludeFiles;

        /// <summary>
        /// The table ID is kept next to the table. CreateProperties stores it as text, and
        /// SetProperties turns it back into a Guid to find the table again.
        /// </summary>
        protected System.Guid includeFilesTableId;
        protected global::Mitanor.MelnoRen.PaseoObjects.Table includeFilesTable;

        /// <summary>
        /// Paired with excludeFilesTable the same way, through the "SevenZipExcludeFilesTableId"
        /// property.
        /// </summary>
        protected System.Guid excludeFilesTableId;
        protected global::Mitanor.MelnoRen.PaseoObjects.Table excludeFilesTable;

        #endregion

		public const string WRAPPER_ID= "00000000-0000-0000-0000-000000000000";
		private const string WRAPPER_VERSION= "1.0";

        /// <summary>
        /// These constants are the Name keys given to the three child nodes under "Configuration".
        /// </summary>
        public const string TREE_NODE_SEVENZIP_OPTIONS = "SevenZipOptions";
        public const string TREE_NODE_SEVENZIP_INCLUDE_FILES = "SevenZipIncludeFiles";
        public const string TREE_NODE_SEVENZIP_EXCLUDE_FILES = "SevenZipExcludeFiles";

        #region Component Designer generated code
        /// <summary>
        /// The designer container. Dispose disposes it when it exists.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected global::Janus.Windows.EditControls.UIGroupBox gbxParameters;
        protected global::Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtArchiveFileName;
        private global::Janus.Windows.UI.Tab.UITabPage tpSevenZipIncludeFiles;

        private global::Janus.Windows.UI.Tab.UITabPage tpSevenZipExcludeFiles;
        private global::Janus.Windows.EditControls.UIGroupBox gbxIncludeFiles;
        private global::Mitanor.Controls.PaseoUserControls.PaseoParametersGrid pgIncludeFiles;

        private global::Janus.Windows.EditControls.UIGroupBox gbxExcludeFiles;
        private global::Mitanor.Controls.PaseoUserControls.PaseoParametersGrid pgExcludeFiles;

        protected global::Janus.Windows.UI.Tab.UITabPage tpSevenZipOptions;
        protected global::Janus.Windows.EditControls.UIGroupBox gbxAuthentication;
        protected global::Janus.Windows.EditControls.UICheckBox chkArchiveSecured;
        protected global::Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtArchivePassword;

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, and only if it was created.
            // The base form's disposal always runs after it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::Mitanor.Wrappers.Design.frmSevenZipBase));
            this.gbxParameters = new Janus.Windows.EditControls.UIGroupBox();
            this.txtArchiveFileName = new global::Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.tpSevenZipIncludeFiles = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxIncludeFiles = new Janus.Windows.EditControls.UIGroupBox();
            this.pgIncludeFiles = new global::Mitanor.Controls.PaseoUserControls.PaseoParametersGrid();
            this.tpSevenZipExcludeFiles = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxExcludeFiles = new Janus.Windows.EditControls.UIGroupBox();
            this.pgExcludeFiles = new global::Mitanor.Controls.PaseoUserControls.PaseoParametersGrid();
            this.tpSevenZipOptions = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxAuthentication = new Janus.Windows.EditControls.UIGroupBox();
            this.chkArchiveSecured = new Janus.Windows.EditControls.UICheckBox();
            this.txtArchivePassword = new global::Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxParameters)).BeginInit();
            this.gbxParameters.SuspendLayout();
            this.tpSevenZipIncludeFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxIncludeFiles)).BeginInit();
            this.gbxIncludeFiles.SuspendLayout();
            this.tpSevenZipExcludeFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxExcludeFiles)).BeginInit();
            this.gbxExcludeFiles.SuspendLayout();
            this.tpSevenZipOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxAuthentication)).BeginInit();
            this.gbxAuthentication.SuspendLayout();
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
            this.uiTabWrapper.Controls.Add(this.tpSevenZipOptions);
            this.uiTabWrapper.Controls.Add(this.tpSevenZipIncludeFiles);
            this.uiTabWrapper.Controls.Add(this.tpSevenZipExcludeFiles);
            this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpSevenZipOptions,
            this.tpSevenZipIncludeFiles,
            this.tpSevenZipExcludeFiles});
            this.uiTabWrapper.Controls.SetChildIndex(this.tpSevenZipExcludeFiles, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpSevenZipIncludeFiles, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpSevenZipOptions, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpPublicProperties, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpSettings, 0);
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.gbxParameters);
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
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(726, 160), true);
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
            this.paseoOutputMapper.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.paseoOutputMapper.BackColor = System.Drawing.Color.Transparent;
            this.paseoOutputMapper.DefaultMappingType = global::Mitanor.MelnoRen.PaseoObjects.MappingType.Formula;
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
            // gbxParameters
            // 
            this.gbxParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxParameters.BackColor = System.Drawing.Color.Transparent;
            this.gbxParameters.Controls.Add(this.txtArchiveFileName);
            this.gbxParameters.Location = new System.Drawing.Point(4, 4);
            this.gbxParameters.Name = "gbxParameters";
            this.gbxParameters.Size = new System.Drawing.Size(515, 63);
            this.gbxParameters.TabIndex = 0;
            this.gbxParameters.Text = "<Parameters>";
            this.gbxParameters.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // txtArchiveFileName
            // 
            this.txtArchiveFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtArchiveFileName.BackColor = System.Drawing.Color.Transparent;
            this.txtArchiveFileName.Caption = "<Archive File Name>";
            this.txtArchiveFileName.CaptionWidth = 150;
            this.txtArchiveFileName.CommonDialogTitleRessourceKey = null;
            this.txtArchiveFileName.CommonDialogType = global::Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtArchiveFileName.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtArchiveFileName.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtArchiveFileName.InitialDirectory = null;
            this.txtArchiveFileName.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtArchiveFileName.Location = new System.Drawing.Point(10, 25);
            this.txtArchiveFileName.MaxLength = 32767;
            this.txtArchiveFileName.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtArchiveFileName.MultiLine = false;
            this.txtArchiveFileName.Name = "txtArchiveFileName";
            this.txtArchiveFileName.PasswordChar = '\0';
            this.txtArchiveFileName.SelectedText = "";
            this.txtArchiveFileName.SelectionLength = 0;
            this.txtArchiveFileName.SelectionStart = 0;
            this.txtArchiveFileName.Size = new System.Drawing.Size(503, 21);
            this.txtArchiveFileName.TabIndex = 0;
            // 
            // tpSevenZipIncludeFiles
            // 
            this.tpSevenZipIncludeFiles.Controls.Add(this.gbxIncludeFiles);
            this.tpSevenZipIncludeFiles.Key = "tpSevenZipIncludeFiles";
            this.tpSevenZipIncludeFiles.Location = new System.Drawing.Point(1, 22);
            this.tpSevenZipIncludeFiles.Name = "tpSevenZipIncludeFiles";
            this.tpSevenZipIncludeFiles.Size = new System.Drawing.Size(522, 317);
            this.tpSevenZipIncludeFiles.TabIndex = 10;
            this.tpSevenZipIncludeFiles.Text = "<SevenZip Include Files>";
            // 
            // gbxIncludeFiles
            // 
            this.gbxIncludeFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxIncludeFiles.BackColor = System.Drawing.Color.Transparent;
            this.gbxIncludeFiles.Controls.Add(this.pgIncludeFiles);
            this.gbxIncludeFiles.Location = new System.Drawing.Point(4, 3);
            this.gbxIncludeFiles.Name = "gbxIncludeFiles";
            this.gbxIncludeFiles.Size = new System.Drawing.Size(515, 309);
            this.gbxIncludeFiles.TabIndex = 0;
            this.gbxIncludeFiles.Text = "<Include Files>";
            this.gbxIncludeFiles.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // pgIncludeFiles
            // 
            this.pgIncludeFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pgIncludeFiles.CopiedTable = null;
            this.pgIncludeFiles.CurrentTable = ((Mitanor.MelnoRen.PaseoObjects.Table)(resources.GetObject("pgIncludeFiles.CurrentTable")));
            this.pgIncludeFiles.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pgIncludeFiles.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.pgIncludeFiles.Location = new System.Drawing.Point(4, 20);
            this.pgIncludeFiles.Name = "PaseoParametersGrid";
            this.pgIncludeFiles.ShowNavigationTreeview = false;
            this.pgIncludeFiles.Size = new System.Drawing.Size(507, 283);
            this.pgIncludeFiles.TabIndex = 0;
            // 
            // tpSevenZipExcludeFiles
            // 
            this.tpSevenZipExcludeFiles.Controls.Add(this.gbxExcludeFiles);
            this.tpSevenZipExcludeFiles.Key = "tpSevenZipExcludeFiles";
            this.tpSevenZipExcludeFiles.Location = new System.Drawing.Point(1, 22);
            this.tpSevenZipExcludeFiles.Name = "tpSevenZipExcludeFiles";
            this.tpSevenZipExcludeFiles.Size = new System.Drawing.Size(522, 317);
            this.tpSevenZipExcludeFiles.TabIndex = 11;
            this.tpSevenZipExcludeFiles.Text = "<SevenZip Exclude Files>";
            // 
            // gbxExcludeFiles
            // 
            this.gbxExcludeFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxExcludeFiles.BackColor = System.Drawing.Color.Transparent;
            this.gbxExcludeFiles.Controls.Add(this.pgExcludeFiles);
            this.gbxExcludeFiles.Location = new System.Drawing.Point(4, 3);
            this.gbxExcludeFiles.Name = "gbxExcludeFiles";
            this.gbxExcludeFiles.Size = new System.Drawing.Size(511, 309);
            this.gbxExcludeFiles.TabIndex = 0;
            this.gbxExcludeFiles.Text = "<Exclude Files>";
            this.gbxExcludeFiles.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // pgExcludeFiles
            // 
            this.pgExcludeFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pgExcludeFiles.CopiedTable = null;
            this.pgExcludeFiles.CurrentTable = ((Mitanor.MelnoRen.PaseoObjects.Table)(resources.GetObject("pgExcludeFiles.CurrentTable")));
            this.pgExcludeFiles.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pgExcludeFiles.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.pgExcludeFiles.Location = new System.Drawing.Point(6, 20);
            this.pgExcludeFiles.Name = "PaseoParametersGrid";
            this.pgExcludeFiles.ShowNavigationTreeview = false;
            this.pgExcludeFiles.Size = new System.Drawing.Size(499, 283);
            this.pgExcludeFiles.TabIndex = 0;
            // 
            // tpSevenZipOptions
            // 
            this.tpSevenZipOptions.Controls.Add(this.gbxAuthentication);
            this.tpSevenZipOptions.Key = "tpSevenZipOptions";
            this.tpSevenZipOptions.Location = new System.Drawing.Point(1, 22);
            this.tpSevenZipOptions.Name = "tpSevenZipOptions";
            this.tpSevenZipOptions.Size = new System.Drawing.Size(522, 317);
            this.tpSevenZipOptions.TabIndex = 9;
            this.tpSevenZipOptions.Text = "<SevenZip Options>";
            // 
            // gbxAuthentication
            // 
            this.gbxAuthentication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxAuthentication.BackColor = System.Drawing.Color.Transparent;
            this.gbxAuthentication.Controls.Add(this.chkArchiveSecured);
            this.gbxAuthentication.Controls.Add(this.txtArchivePassword);
            this.gbxAuthentication.Location = new System.Drawing.Point(3, 3);
            this.gbxAuthentication.Name = "gbxAuthentication";
            this.gbxAuthentication.Size = new System.Drawing.Size(515, 75);
            this.gbxAuthentication.TabIndex = 2;
            this.gbxAuthentication.Text = "<Authentication>";
            this.gbxAuthentication.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // chkArchiveSecured
            // 
            this.chkArchiveSecured.Location = new System.Drawing.Point(10, 16);
            this.chkArchiveSecured.Name = "chkArchiveSecured";
            this.chkArchiveSecured.Size = new System.Drawing.Size(104, 23);
            this.chkArchiveSecured.TabIndex = 3;
            this.chkArchiveSecured.Text = "<Secured>";
            this.chkArchiveSecured.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.chkArchiveSecured.CheckedChanged += new System.EventHandler(this.chkArchiveSecured_CheckedChanged);
            // 
            // txtArchivePassword
            // 
            this.txtArchivePassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtArchivePassword.BackColor = System.Drawing.Color.Transparent;
            this.txtArchivePassword.Caption = "<Archive Password>";
            this.txtArchivePassword.CaptionWidth = 150;
            this.txtArchivePassword.CommonDialogTitleRessourceKey = null;
            this.txtArchivePassword.CommonDialogType = global::Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtArchivePassword.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtArchivePassword.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtArchivePassword.InitialDirectory = null;
            this.txtArchivePassword.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtArchivePassword.Location = new System.Drawing.Point(10, 45);
            this.txtArchivePassword.MaxLength = 32767;
            this.txtArchivePassword.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtArchivePassword.Name = "txtArchivePassword";
            this.txtArchivePassword.PasswordChar = '*';
            this.txtArchivePassword.SelectedText = "";
            this.txtArchivePassword.SelectionLength = 0;
            this.txtArchivePassword.SelectionStart = 0;
            this.txtArchivePassword.ShowEllipsisButton = false;
            this.txtArchivePassword.Size = new System.Drawing.Size(484, 21);
            this.txtArchivePassword.TabIndex = 2;
            // 
            // frmSevenZipBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmSevenZipBase";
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxParameters)).EndInit();
            this.gbxParameters.ResumeLayout(false);
            this.tpSevenZipIncludeFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxIncludeFiles)).EndInit();
            this.gbxIncludeFiles.ResumeLayout(false);
            this.tpSevenZipExcludeFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxExcludeFiles)).EndInit();
            this.gbxExcludeFiles.ResumeLayout(false);
            this.tpSevenZipOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxAuthentication)).EndInit();
            this.gbxAuthentication.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
