/*
 * Designer form for a step that imports a raw text file. The user sets a file name, a character
 * encoding and which lines to read, either all or a range. SetProperties loads stored property
 * values into the controls as formulas. CheckEntries trims and validates the controls, and
 * UpdateProperties writes them back in ToGuid form, marks the settings as edited and moves the
 * state to Initialized. DoExecutionTest runs a fresh ImportRawFileTask against the current
 * treatment and scenario so its outputs can be inspected. The constructor's order matters: the
 * components are built before the navigation tree, and the tree is built before any captions are
 * set.
 */
#region using

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.Controls.Buttons;
using Mitanor.Controls.ComboBox;
using Mitanor.MelnoRen;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.SyntaxParser;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Wrappers.Runtime;

using System.IO;


#endregion

namespace Mitanor.Wrappers.Design
{
	/// <summary>
	/// Designer form of the raw file import wrapper.
	/// </summary>
	public class frmImportRawFile : frmNewWrapperBase
	{
		#region members

		/// <summary>
		/// The constructor parses this string with new Guid into componentID, so it must keep a
		/// valid GUID format or building the form throws.
		/// </summary>
		public const string WRAPPER_ID = "e2a9116b-54db-4f5b-b617-8c2e6ac49831";

		private System.Windows.Forms.TreeNode tnSelectLines;
        private System.ComponentModel.IContainer components;
        private Janus.Windows.EditControls.UIGroupBox gbxFileOptions;
        private Mitanor.Controls.ComboBox.PaseoEncodingChooser pecFileType;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox paebFileName;
        private Janus.Windows.UI.Tab.UITabPage tpSelectLines;
        private Mitanor.Controls.PaseoUserControls.PaseoRangeSelector prsSelectLines;

		/// <summary>
		/// Used as the Name of the added tree node, which lets the node be looked up by key with
		/// Nodes.Find.
		/// </summary>
		public const string TREE_NODE_SELECT_LINES = "SelectLines";




		#endregion

		#region Constructor

		/// <summary>
		/// Only InitializeDefaultValue runs here, so a new form starts with blank settings until
		/// SetProperties loads stored values.
		/// </summary>
		public frmImportRawFile()
		{
			this.componentID = new System.Guid(WRAPPER_ID);
	
			// Runs before InitializeComponent sets ClientSize to 732x666, so the minimum is
			// whatever size the base constructor left, not the designed size.
			this.MinimumSize = this.Size;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must run before InitializeText, which dereferences tnSelectLines. That node exists
			// only when the tree has a top-level "Configuration" node.
			InitializeNavigationTree();

			//The commands list
			RegisterICommandUser(new ICommandUser[] { 
														paebFileName,
														pecFileType,
														prsSelectLines
													});
			ShowOutputsNode = true;

			// Runs after the controls are registered and just before the state is set, so a new
			// form starts from blank, All-lines settings.
			InitializeDefaultValue();

			// Created is the starting state; SetProperties and UpdateProperties later raise it to
			// Initialized unless a run is InProgress.
			state = TaskState.Created;
		}
		#endregion

		#region Initialisation

		/// <summary>
		/// Resets all four inputs: a blank file name, an All selection with an empty range, and an
		/// encoding given as a quoted text, which is the same kind of text that CheckEntries passes
		/// to IsValidFormula.
		/// </summary>
		protected void InitializeDefaultValue()
		{
			pecFileType.ComboBox.Text = "\"Default\"";
			paebFileName.Text = string.Empty;
			prsSelectLines.SelectionType = RangeType.All;
			prsSelectLines.RangeText = string.Empty;
		}
		 
		/// <summary>
		/// Searches only the top-level nodes, because the second argument of Nodes.Find is false. A
		/// nested "Configuration" node is not found, and no Select Lines node is added.
		/// </summary>
		protected virtual void InitializeNavigationTree()
		{
			System.Windows.Forms.TreeNode[] nodes = tvNavigation.Nodes.Find("Configuration", false);

			if(nodes.Length > 0)
			{
				tnSelectLines = new TreeNode();
				tnSelectLines.Name = TREE_NODE_SELECT_LINES;
				nodes[0].Nodes.Add(tnSelectLines);
				// Selects the first child of "Configuration". This is the new Select Lines node
				// only if "Configuration" had no children before.
				tvNavigation.SelectedNode = nodes[0].Nodes[0];
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns true only when the base checks and all three field checks pass. An empty msg is
		/// not used as the success signal; the returned flag is.
		/// </summary>
		protected override bool CheckEntries(ref string msg)
		{
			// Base errors are kept. Each failed check below appends to msg and clears ok, so all
			// problems are reported together.
			bool ok = base.CheckEntries (ref msg);

			// The trimmed text is written back, so the saved value has no surrounding blanks and
			// whitespace-only input counts as empty.
			paebFileName.Text = paebFileName.Text.Trim();
			if(!paebFileName.HasValidSyntax || (paebFileName.Text == string.Empty))
			{
				// The message combines two resource texts around the fixed field name, for example
				// the Parameter text, then 'FileName', then the IsMissing text. The same wording
				// is used for invalid syntax and for empty input.
				msg += string.Format("{0} '{1}' {2}",resMgr.GetRessource("Wrappers.Messages.Parameter"),"FileName",resMgr.GetRessource("Wrappers.Messages.IsMissing"));
				ok = false;
			}

			pecFileType.ComboBox.Text = pecFileType.ComboBox.Text.Trim();
			// The encoding text must parse as a formula in the current scenario and must not be
			// empty after trimming, so an unquoted or blank value fails.
			if(!FormulaComputor.IsValidFormula(pecFileType.ComboBox.Text, scenario) || (pecFileType.ComboBox.Text == string.Empty))
			{
				msg += string.Format("{0} '{1}' {2}",resMgr.GetRessource("Wrappers.Messages.Parameter"),"FileType",resMgr.GetRessource("Wrappers.Messages.IsMissing"));
				ok = false;
			}

			// The range text is always trimmed but only validated for a Range selection. With All,
			// any text is kept unchecked.
			prsSelectLines.RangeText = prsSelectLines.RangeText.Trim();
			if(prsSelectLines.SelectionType == RangeType.Range)
			{
				if(!FormulaComputor.IsValidFormula(prsSelectLines.RangeText, scenario) || (prsSelectLines.RangeText == string.Empty))
				{
					msg += string.Format("{0} '{1}' {2}",resMgr.GetRessource("Wrappers.Messages.Parameter"),"RangeText",resMgr.GetRessource("Wrappers.Messages.IsMissing"));
					ok = false;
				}
			}

			return ok;
		}


		/// <summary>
		/// Each test builds a new task, so handlers from an earlier test stay on that earlier task
		/// object and are not attached twice to the new one.
		/// </summary>
		protected override void DoExecutionTest()
		{
			//Create a task
			localTask = new ImportRawFileTask();
			
			if(localTask != null)
			{
				//add important handlers
				localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(executionTester_OnTaskFinished);
				// OnTaskFinished resets the task and refreshes public properties and tables after
				// a run that actually finishes.
				localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(OnTaskFinished);

				// The form is registered as the log collector, so messages from the run reach this
				// form.
				localTask.RegisterLogCollector(this);

				//set properties to the task
				localTask.SetProperties(this.treatmentID, scenario);

				//if everything is ready, launch task!
				if(localTask.GetState() == TaskState.Initialized)
					localTask.Execute();

				//After execution, reset all parameters read from the CRC (but keep new calculated parameters from the task)
				localTask.ResetStatus();

				// ResetStatus and PopulatePublicProperties run even when Execute was skipped
				// because the task was not Initialized.
				base.PopulatePublicProperties();//update the public properties to check
			}
		}

		/// <summary>
		/// Calls the base first, so the shared properties (Edited is read by SetProperties and
		/// UpdateProperties) exist before the five import properties are added. The return
		/// properties are then built from the full collection.
		/// </summary>
		public override void CreateProperties()
		{
			//Add the base properties
			base.CreateProperties ();

			PropertyCollection propColl = this.Properties;
			Property prop = null;

            // Each property is added only when absent, so values already loaded are not
            // overwritten when this is called again from SetProperties.
            if (!propColl.ContainsKey("FileName"))
            {
				prop = new Property("FileName",string.Empty,PaseoCustomType.Text, false);
				propColl.Add(prop);
			}

			if (!propColl.ContainsKey("FileType"))
			{
				// The default encoding comes from a resource, not from the quoted literal that
				// InitializeDefaultValue puts in the combo box.
				prop = new Property("FileType", resMgr.GetRessource("Wrappers.Search.Windows-1252"), PaseoCustomType.Text, false);
				propColl.Add(prop);
			}

			if (!propColl.ContainsKey("NumberOfLines"))
			{
				// Nothing on this form reads or writes NumberOfLines.
				prop = new Property("NumberOfLines",string.Empty,PaseoCustomType.Numeric, true);
				propColl.Add(prop);
			}

			if (!propColl.ContainsKey("RangeText"))
			{
				prop = new Property("RangeText", string.Empty, PaseoCustomType.Text, false);
				propColl.Add(prop);
			}

			if (!propColl.ContainsKey("SelectionType"))
			{
				// RangeType.All.ToString() yields "All", which is the one value the switch in
				// SetProperties maps back to All.
				prop = new Property("SelectionType", RangeType.All.ToString(), PaseoCustomType.Text, false);
				propColl.Add(prop);
			}

			PublicProperties.CreateReturnProperties(propColl);
			PopulatePublicProperties();
		}

		/// <summary>
		/// The base runs first, then the resource texts replace the designer placeholders such as
		/// "&lt;File Name&gt;" and "&lt;SelectLines&gt;".
		/// </summary>
		protected override void InitializeText()
		{
			base.InitializeText();

			this.gbxFileOptions.Text     = resMgr.GetRessource("Wrappers.Search.FileOptions");
			this.paebFileName.Caption     = resMgr.GetRessource("Wrappers.Search.FileName");
			this.pecFileType.Caption  = resMgr.GetRessource("Wrappers.Search.FileType");
			
			this.tnSelectLines.Text = resMgr.GetRessource("Wrappers.Search.Selection");
			this.prsSelectLines.Caption    = resMgr.GetRessource("Wrappers.Search.SelectLines");
		}

		/// <summary>
		/// The base call and UpdateScenarioCommand run before any control is filled, and every
		/// ToFormula conversion below uses the scenario passed in.
		/// </summary>
		public override void SetProperties(Guid treatmentID, Scenario scenario)
		{
			base.SetProperties (treatmentID, scenario);
			UpdateScenarioCommand(scenario);//Specific to designer Wrapper!

			PropertyCollection propColl = this.Properties;
			Property prop = propColl["Edited"];
			if (prop != null)
			{
				// The comparison ignores case, so "True" and "true" both count as edited.
				// UpdateProperties writes the lower-case form.
				if (prop.Value.ToLower() == bool.TrueString.ToLower())
				{
					// An InProgress task keeps its state. Any other state becomes Initialized once saved
					// settings exist.
					if(state != TaskState.InProgress)
						state = TaskState.Initialized;

					prop = propColl["FileName"];
					if (prop != null)
					{
						try
						{
							// ToFormula mode here pairs with ToGuid mode in UpdateProperties.
							// Stored values are shown as formulas and converted back when saved.
							this.paebFileName.Text = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
						}
						catch(PaseoException pe)
						{
							// Callers get a plain Exception that carries only the message text.
							// The localized text is used when the error is a PaseoException.
							throw new Exception(pe.LocalizedMessage);
						}
						catch(Exception e)
						{
							// Only the message text is kept. The original exception is not passed
							// on as an inner exception, so its type and stack trace are not
							// available to callers.
							throw new Exception(e.Message);
						}    
					}

					prop = propColl["FileType"];
					if (prop != null)
					{
						try
						{
							this.pecFileType.ComboBox.Text = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
						}
						catch (PaseoException pe)
						{
							throw new Exception(pe.LocalizedMessage);
						}
						catch (Exception e)
						{
							throw new Exception(e.Message);
						}
					}


					prop = propColl["RangeText"];
					if (prop != null)
					{
						try
						{
							// The range text is loaded even when SelectionType is All, so
							// switching to Range in the UI shows the stored range.
							this.prsSelectLines.RangeText = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
						}
						catch (PaseoException pe)
						{
							throw new Exception(pe.LocalizedMessage);
						}
						catch (Exception e)
						{
							throw new Exception(e.Message);
						}    
					}

					prop = propColl["SelectionType"];
					if (prop != null)
					{
						try
						{
							// Anything other than "All", including an unknown or empty value,
							// loads as Range. UpdateProperties writes the enum name, so "All" and
							// "Range" round-trip.
							switch(prop.Value){
								case "All" :
									this.prsSelectLines.SelectionType = RangeType.All;
									break;
								case "Range" :
								default :
									this.prsSelectLines.SelectionType = RangeType.Range;
									break;


							}
						}
						catch (PaseoException pe)
						{
							throw new Exception(pe.LocalizedMessage);
						}
						catch (Exception e)
						{
							throw new Exception(e.Message);
						}    
					}
				}
				else 
				{
					// Reached only when "Edited" exists and is not true. If "Edited" is absent,
					// neither branch runs and the controls keep their current values.
					CreateProperties();
					// Called after CreateProperties, so the controls are blanked while the
					// properties keep their values or defaults.
					InitializeDefaultValue();
				}
			}

			// Runs on every path, so captions are set whether the settings were loaded or reset.
			this.InitializeText();
		}

		/// <summary>
		/// Every value except SelectionType goes through ToGuid conversion, which mirrors the
		/// ToFormula loading in SetProperties. Each property is written only if it exists in the
		/// collection.
		/// </summary>
		public override void UpdateProperties()
		{
			//Update the fields
			PropertyCollection propColl = this.Properties;
			Property prop = null;

			if (propColl != null)
			{
				prop = propColl["FileName"];
				if (prop != null)
					prop.Value = FormulaConvertor.ConvertTo(this.paebFileName.Text, scenario, ConvertMode.ToGuid);

				prop = propColl["FileType"];
				if (prop != null)
					prop.Value = FormulaConvertor.ConvertTo(this.pecFileType.ComboBox.Text, scenario, ConvertMode.ToGuid);

				prop = propColl["RangeText"];
				if (prop != null)
					prop.Value = FormulaConvertor.ConvertTo(this.prsSelectLines.RangeText, scenario, ConvertMode.ToGuid);

				prop = propColl["SelectionType"];
				if (prop != null)
					prop.Value = this.prsSelectLines.SelectionType.ToString();
			}
			// Setting Edited to "true" makes the next SetProperties load these values instead of
			// resetting to defaults.
			if (propColl.ContainsKey("Edited"))
			{
				((Property)propColl["Edited"]).Value = bool.TrueString.ToLower();
			}

			// Runs after this form's own fields are written, so the base update works with the new
			// values.
			base.UpdateProperties();

			//immédiatement pour le tableaux
			PopulatePublicProperties();
			//Change the state to Initialized
			if(state != TaskState.InProgress)
				state = TaskState.Initialized;
		}

		/// <summary>
		/// Function used to return the handled data by this wrapper for the ModelMapper
		/// </summary>
		protected override ArrayList GetHandledDataList()
		{
			// The output list comes from the task class, so the mapper and the runtime step share
			// one definition.
			return ImportRawFileTask.GetOutputList();
		}

		#endregion

		#region Private Methods
		/// <param name="sender">The task</param>
		private void OnTaskFinished(object sender, EventArgs e) 
		{
			// This handler is only attached to localTask, so sender is always that task.
			Task task = (Task) sender;
			//After execution, reset all parameters read from the CRC (but keep new calculated parameters from the task)
			task.ResetStatus();
			//immédiatement pour le tableaux
			PopulatePublicProperties();
			// The table manager is refreshed after the public properties are populated, so tables
			// filled by the run are shown.
			paseoTableMgr.RefreshManager();
		}

		/// <summary>
		/// The designer container is disposed only on explicit disposal, not during finalization.
		/// The base Dispose always runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.gbxFileOptions = new Janus.Windows.EditControls.UIGroupBox();
            this.pecFileType = new Mitanor.Controls.ComboBox.PaseoEncodingChooser();
            this.paebFileName = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.tpSelectLines = new Janus.Windows.UI.Tab.UITabPage();
            this.prsSelectLines = new Mitanor.Controls.PaseoUserControls.PaseoRangeSelector();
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
            this.tpSelectLines.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPanelVariables_Container
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
            this.uiPanelVariables.Text = "Gestionnaire de Variables";
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.Controls.Add(this.tpSelectLines);
            this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpSelectLines});
            this.uiTabWrapper.Controls.SetChildIndex(this.tpSelectLines, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpPublicProperties, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpSettings, 0);
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.gbxFileOptions);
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
            // uiPanelTables_Container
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
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Tabbed, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(726, 160), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(200, 376), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), Janus.Windows.UI.Dock.PanelDockStyle.Fill, new System.Drawing.Size(526, 376), true);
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
            this.paseoOutputMapper.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            this.gbxFileOptions.Controls.Add(this.pecFileType);
            this.gbxFileOptions.Controls.Add(this.paebFileName);
            this.gbxFileOptions.Location = new System.Drawing.Point(4, 4);
            this.gbxFileOptions.Name = "gbxFileOptions";
            this.gbxFileOptions.Size = new System.Drawing.Size(515, 95);
            this.gbxFileOptions.TabIndex = 1;
            this.gbxFileOptions.Text = "<File Options>";
            this.gbxFileOptions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // pecFileType
            // 
            this.pecFileType.BackColor = System.Drawing.Color.Transparent;
            this.pecFileType.Caption = "Encodage des caractères";
            this.pecFileType.CaptionWidth = 150;
            this.pecFileType.CommonDialogTitleRessourceKey = null;
            this.pecFileType.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SaveFile;
            this.pecFileType.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.pecFileType.InitialDirectory = null;
            this.pecFileType.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.pecFileType.Location = new System.Drawing.Point(6, 47);
            this.pecFileType.MinimumSize = new System.Drawing.Size(100, 21);
            this.pecFileType.Name = "pecFileType";
            this.pecFileType.Size = new System.Drawing.Size(482, 42);
            this.pecFileType.TabIndex = 1;
            // 
            // paebFileName
            // 
            this.paebFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paebFileName.BackColor = System.Drawing.Color.Transparent;
            this.paebFileName.Caption = "<File Name>";
            this.paebFileName.CaptionWidth = 150;
            this.paebFileName.CommonDialogTitleRessourceKey = null;
            this.paebFileName.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SaveFile;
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
            // tpSelectLines
            // 
            this.tpSelectLines.Controls.Add(this.prsSelectLines);
            this.tpSelectLines.Key = "tpSelectLines";
            this.tpSelectLines.Location = new System.Drawing.Point(1, 22);
            this.tpSelectLines.Name = "tpSelectLines";
            this.tpSelectLines.Size = new System.Drawing.Size(522, 317);
            this.tpSelectLines.TabIndex = 9;
            this.tpSelectLines.Text = "<SelectLines>";
            // 
            // prsSelectLines
            // 
            this.prsSelectLines.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prsSelectLines.BackColor = System.Drawing.Color.Transparent;
            this.prsSelectLines.Caption = "<Lines Selector>";
            this.prsSelectLines.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prsSelectLines.Location = new System.Drawing.Point(4, 3);
            this.prsSelectLines.MinimumSize = new System.Drawing.Size(0, 94);
            this.prsSelectLines.Name = "prsSelectLines";
            this.prsSelectLines.Size = new System.Drawing.Size(515, 96);
            this.prsSelectLines.TabIndex = 1;
            // 
            // frmFileReadText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmFileReadText";
            this.Text = "frmFileReadText";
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
            this.tpSelectLines.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
