/*
 * Extends the database step designer with a Query tab and a Query node under the navigation tree's
 * Configuration node, where the user chooses between a query file name and inline query text. Four
 * step properties hold that choice and its text. CreateProperties adds them with defaults when
 * they are absent, SetProperties copies them into the controls once the Edited property reads
 * "true", and UpdateProperties writes the controls back and sets Edited. Values pass through
 * FormulaConvertor in ToFormula mode when loaded and in ToGuid mode when saved. Loading and saving
 * both leave the task state at Initialized unless it is already Done.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.EditControls;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;

using Mitanor.Controls.CommonForms;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.Wrappers.Runtime;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Design
{
	/// <summary>
	/// Designer form for a database query step. It adds a Query page and saves the file-or-text
	/// query choice and its contents as step properties.
	/// </summary>
	public class frmDatabaseQueryBase : Mitanor.Wrappers.Design.frmDatabaseBase
	{
        /// <summary>
        /// The constructor parses this into componentID.
        /// </summary>
        public const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";
        private const string WRAPPER_VERSION = "1.0";

        /// <summary>
        /// Used as the Name of the Query tree node, so Nodes.Find with this key can locate it under
        /// Configuration.
        /// </summary>
        public const string TREE_NODE_QUERY = "Query";

        #region Variables
        /// <summary>
        /// Query node that InitializeNavigationTree adds under Configuration; InitializeText sets
        /// its caption.
        /// </summary>
        protected TreeNode tnQuery;
        #endregion

        #region Components
        private System.ComponentModel.IContainer components;
        private Janus.Windows.UI.Tab.UITabPage tpQuery;
        private Janus.Windows.EditControls.UIGroupBox gbxQuery;
        /// <summary>
        /// Multi-line query box with both scroll bars, limited to 32767 characters; its contents
        /// are stored in SqlTextQuery.
        /// </summary>
        private PaseoAdvancedEditBox txtTextQuery;
        /// <summary>
        /// Single-line box whose contents are stored in SqlFileNameQuery.
        /// </summary>
        private PaseoAdvancedEditBox txtFilenameQuery;
        /// <summary>
        /// The Checked states of these two radio buttons are stored as lowercase "true" or "false"
        /// in SqlUseTextQuery and SqlUseFileNameQuery.
        /// </summary>
        private Janus.Windows.EditControls.UIRadioButton btnTextQuery;
        private Janus.Windows.EditControls.UIRadioButton btnFileQuery;
        #endregion

        #region Constructor
        public frmDatabaseQueryBase()
		{
            this.componentID = new Guid(WRAPPER_ID);
            // This runs before InitializeComponent, so the floor is the size the base form leaves,
            // not the 732x666 client size set later.
            this.MinimumSize = this.Size;
            this.tnQuery = null;

			// Initialization des composants
			InitializeComponent();

            // Runs after InitializeComponent, because both edit boxes are null until it has
            // created them.
            this.RegisterICommandUser(new ICommandUser[] { txtFilenameQuery, txtTextQuery});

            // The tree is built only after the controls exist, and the Query node is added beneath
            // Configuration there.
            InitializeNavigationTree();

            // The Rules and Outputs nodes are hidden for this step. The state starts at Created
            // until a load or a save moves it to Initialized.
            this.ShowRulesNode = false;
            this.ShowOutputsNode = false;
            this.state = TaskState.Created;
		}
        #endregion

        #region Methods
        protected override void InitializeNavigationTree()
        {
            base.InitializeNavigationTree();

            // The false argument limits the search to top-level nodes, so a Configuration node
            // nested deeper is not found and no Query node is added.
            TreeNode[] configurationNodes = this.tvNavigation.Nodes.Find("Configuration", false);

            // tnQuery stays null unless the tree has a Configuration node. InitializeText
            // dereferences it afterwards.
            if (configurationNodes.Length > 0)
            {
                this.tnQuery = new TreeNode();
                this.tnQuery.Name = TREE_NODE_QUERY;
                configurationNodes[0].Nodes.Add(this.tnQuery);

                // Nodes[0] is the first child of Configuration. It is the Query node only when
                // Configuration had no children before the Add.
                this.tvNavigation.SelectedNode = configurationNodes[0].Nodes[0];
            }
        }

        /// <summary>
        /// Supplies the task type for this form, and each call returns a new DatabaseQueryBaseTask.
        /// </summary>
        protected override DatabaseBaseTask GetTask()
        {
            return new DatabaseQueryBaseTask();
        }

        protected override void InitializeText()
        {
            base.InitializeText();

            // The group box and the tree node use one resource key, so both show the same caption
            // text.
            this.gbxQuery.Text = this.resMgr.GetRessource("Wrappers.SQL.Query");
            this.tnQuery.Text = this.resMgr.GetRessource("Wrappers.SQL.Query");
            this.btnFileQuery.Text = this.resMgr.GetRessource("Wrappers.SQL.UseFileQuery");

            this.txtFilenameQuery.Caption = this.resMgr.GetRessource("Wrappers.SQL.FileQuery");
            this.btnTextQuery.Text = this.resMgr.GetRessource("Wrappers.SQL.UseTextQuery");
            this.txtTextQuery.Caption = this.resMgr.GetRessource("Wrappers.SQL.TextQuery");
        }

        public override void ResetToDefault()
        {
            base.ResetToDefault();
        }

        public override void CreateProperties()
        {
            base.CreateProperties();

            PropertyCollection localProperties = base.Properties;
            Property property = null;

            // Each property is added only when missing, so values already loaded for the step are
            // kept across repeated calls. Booleans are stored as lowercase text.
            if (!localProperties.ContainsKey("SqlUseFileNameQuery"))
            {
                property = new Property("SqlUseFileNameQuery", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
                localProperties.Add(property);
            }

            if (!localProperties.ContainsKey("SqlFileNameQuery"))
            {
                property = new Property("SqlFileNameQuery", string.Empty, PaseoCustomType.Text, false);
                localProperties.Add(property);
            }

            if (!localProperties.ContainsKey("SqlUseTextQuery"))
            {
                property = new Property("SqlUseTextQuery", bool.TrueString.ToLower(), PaseoCustomType.Boolean, false);
                localProperties.Add(property);
            }

            if (!localProperties.ContainsKey("SqlTextQuery"))
            {
                property = new Property("SqlTextQuery", string.Empty, PaseoCustomType.Text, false);
                localProperties.Add(property);
            }

            // Called after the four adds, so any property created above already exists when public
            // properties are populated.
            base.PopulatePublicProperties();
        }

		public override void SetProperties(Guid treatmentID, Scenario scenario)
		{
			base.SetProperties(treatmentID, scenario);

            // Gestion des variables
            this.UpdateScenarioCommand(scenario);

            // On écrit directement dans properties car si le user edit ca se fait de toute facon
            PropertyCollection properties = base.Properties;
            // When the Edited lookup gives null, neither the stored values nor the defaults are
            // applied, and only the captions are refreshed at the end.
            Property property = properties["Edited"];

            if (property != null)
            {
                // Case-sensitive match against the lowercase "true" that UpdateProperties writes.
                // Any other value, such as "True", falls to the else branch and the form shows
                // defaults instead.
                if (property.Value == bool.TrueString.ToLower())
                {
                    Property subProperty = null;

                    // Each of the four properties is read in its own try block, so a
                    // PaseoException on one shows an error box and the later properties still
                    // load.
                    subProperty = properties["SqlUseFileNameQuery"];
                    if (subProperty != null)
                    {
                        try
                        {
                            // If the converted text is "true", Convert.ToBoolean gives true and
                            // the file radio button is checked. Convert.ToBoolean ignores case, so
                            // "True" works here too, even though the Edited check above does not
                            // accept it.
                            string value = FormulaConvertor.ConvertTo(subProperty.Value, scenario, ConvertMode.ToFormula);
                            // Convert.ToBoolean throws FormatException on text other than true or
                            // false. The general catch below wraps that so the remaining
                            // properties still load.
                            this.btnFileQuery.Checked = Convert.ToBoolean(value);
                        }
                        catch (PaseoException pex) { ExceptionBox.Show(pex); }
                        catch (Exception ex) { ExceptionBox.Show(new PaseoException(ex)); }
                    }

                    subProperty = properties["SqlFileNameQuery"];
                    if (subProperty != null)
                    {
                        try
                        {
                            // Only PaseoException is caught here. Other failures from the
                            // conversion propagate to the caller.
                            this.txtFilenameQuery.Text = FormulaConvertor.ConvertTo(subProperty.Value, scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException pex) { ExceptionBox.Show(pex); }
                    }

                    subProperty = properties["SqlUseTextQuery"];
                    if (subProperty != null)
                    {
                        try
                        {
                            string value = FormulaConvertor.ConvertTo(subProperty.Value, scenario, ConvertMode.ToFormula);
                            // This is applied after btnFileQuery, so when both stored flags are
                            // true the text button is the last one set.
                            this.btnTextQuery.Checked = Convert.ToBoolean(value);
                        }
                        catch (PaseoException pex) { ExceptionBox.Show(pex); }
                        catch (Exception ex) { ExceptionBox.Show(new PaseoException(ex)); }
                    }

                    subProperty = properties["SqlTextQuery"];
                    if (subProperty != null)
                    {
                        try
                        {
                            this.txtTextQuery.Text = FormulaConvertor.ConvertTo(subProperty.Value, scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException pex) { ExceptionBox.Show(pex); }
                    }

                    // The controls now mirror the stored settings, so the step counts as saved. A
                    // Done state is kept.
                    if (this.state != TaskState.Done) this.state = TaskState.Initialized;
                }
                else
                {
                    // If the step was never edited, make sure the properties exist and show the
                    // defaults in the controls.
                    this.CreateProperties();
                    this.InitializeDefaultValue();
                }
            }

            // Captions are applied last, after the values have been loaded or defaulted.
            this.InitializeText();
		}

        public override void UpdateProperties()
        {
            // Saves the controls into the four query properties and marks the step as edited. When
            // the collection has no Edited entry, none is added here, so a later SetProperties
            // neither loads nor defaults the query fields.
            PropertyCollection properties = base.Properties;
            Property property = null;

            // A property missing from the collection is skipped without error, so nothing is saved
            // for a key that CreateProperties has not added. For example, a checked button gives
            // "True", which is lowered to "true" before conversion.
            property = properties["SqlUseFileNameQuery"];
            if (property != null)
            {
                // bool.ToString() gives "True" or "False". Lowering it keeps the stored value in
                // the same form as the defaults and the Edited check.
                property.Value = FormulaConvertor.ConvertTo(this.btnFileQuery.Checked.ToString().ToLower(), scenario, ConvertMode.ToGuid);
            }

            property = properties["SqlFileNameQuery"];
            if (property != null)
            {
                // Text fields are converted exactly as typed. The conversion uses the form's
                // scenario field, not a parameter as SetProperties does.
                property.Value = FormulaConvertor.ConvertTo(this.txtFilenameQuery.Text, scenario, ConvertMode.ToGuid);
            }

            property = properties["SqlUseTextQuery"];
            if (property != null)
            {
                property.Value = FormulaConvertor.ConvertTo(this.btnTextQuery.Checked.ToString().ToLower(), scenario, ConvertMode.ToGuid);
            }

            property = properties["SqlTextQuery"];
            if (property != null)
            {
                property.Value = FormulaConvertor.ConvertTo(this.txtTextQuery.Text, scenario, ConvertMode.ToGuid);
            }

            // Marks the step as edited, so the next SetProperties loads these values instead of
            // resetting the form to defaults.
            if (properties.ContainsKey("Edited")) properties["Edited"].Value = "true";

            // Values are written before the base update. Public properties are then refreshed from
            // them.
            base.UpdateProperties();
            base.PopulatePublicProperties();

            // This is the same state rule as in SetProperties: any state other than Done becomes
            // Initialized, and Done stays Done.
            if (this.state != TaskState.Done) this.state = TaskState.Initialized;
        }

		public override void ShowComponent(bool topMost)
		{
            base.ShowComponent(topMost);
			// ResetToDefault runs after the base form is shown, and here it only forwards to the
			// base reset.
			this.ResetToDefault();
		}

        protected override void InitializeDefaultValue()
        {
            base.InitializeDefaultValue();

            // These match the defaults in CreateProperties: text query selected, file query off,
            // both fields empty.
            this.btnFileQuery.Checked = false;
            this.btnTextQuery.Checked = true;
            this.txtFilenameQuery.Text = string.Empty;
            this.txtTextQuery.Text = string.Empty;
        }
        #endregion

        #region Initialisation
		/// <summary>
		/// Libérer les ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose call and only when it has been
			// created.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Called whatever the value of disposing, so the base form still releases its own
			// resources.
			base.Dispose( disposing );
		}

        /// <summary>
        /// Requis pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.tpQuery = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxQuery = new Janus.Windows.EditControls.UIGroupBox();
            this.txtTextQuery = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtFilenameQuery = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.btnTextQuery = new Janus.Windows.EditControls.UIRadioButton();
            this.btnFileQuery = new Janus.Windows.EditControls.UIRadioButton();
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
            this.tpQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxQuery)).BeginInit();
            this.gbxQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDatabaseServerPort
            // 
            this.txtDatabaseServerPort.Caption = "Port";
            // 
            // cbxDatabaseServerName
            // 
            this.cbxDatabaseServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDatabaseServerName.BackColor = System.Drawing.Color.Transparent;
            this.cbxDatabaseServerName.Caption = "Serveur";
            this.cbxDatabaseServerName.CommonDialogTitleRessourceKey = null;
            this.cbxDatabaseServerName.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.cbxDatabaseServerName.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.cbxDatabaseServerName.InitialDirectory = null;
            this.cbxDatabaseServerName.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxDatabaseServerName.Location = new System.Drawing.Point(6, 104);
            this.cbxDatabaseServerName.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxDatabaseServerName.Name = "cbxDatabaseServerName";
            this.cbxDatabaseServerName.ShowEllipsisButton = false;
            this.cbxDatabaseServerName.Size = new System.Drawing.Size(429, 21);
            this.cbxDatabaseServerName.TabIndex = 0;
            // 
            // txtDefaultDatabaseName
            // 
            this.txtDefaultDatabaseName.Caption = "Nom de la Base de données";
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.Controls.Add(this.tpQuery);
            this.uiTabWrapper.ShowTabs = true;
            this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpQuery});
            this.uiTabWrapper.Controls.SetChildIndex(this.tpQuery, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpPublicProperties, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpSettings, 0);
            // 
            // tpSettings
            // 
            this.tpSettings.Location = new System.Drawing.Point(1, 22);
            this.tpSettings.Size = new System.Drawing.Size(522, 317);
            // 
            // paseoVarMgr
            // 
            paseoVarMgr.ChangedVariableColor = System.Drawing.Color.Blue;
            this.paseoVarMgr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paseoVarMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            paseoVarMgr.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.paseoVarMgr.Location = new System.Drawing.Point(0, 0);
            this.paseoVarMgr.Name = "paseoVarMgr";
            paseoVarMgr.ShowMenuCommandBar = false;
            paseoVarMgr.ShowNavigationTreeview = false;
            paseoVarMgr.ShowStatusBar = false;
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
            paseoTableMgr.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.paseoTableMgr.Location = new System.Drawing.Point(0, 0);
            this.paseoTableMgr.Name = "paseoTableMgr";
            paseoTableMgr.ShowMenuCommandBar = false;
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
            this.uiPanelMgr.BeginPanelInfo();
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), Janus.Windows.UI.Dock.PanelDockStyle.Top, new System.Drawing.Size(726, 85), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Tabbed, Janus.Windows.UI.Dock.PanelDockStyle.Fill, false, new System.Drawing.Size(726, 160), true);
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
            // executionTester
            // 
            executionTester.Lines = new string[0];
            // 
            // paseoRulesSelector
            // 
            this.paseoRulesSelector.Size = new System.Drawing.Size(522, 251);
            // 
            // paseoOutputMapper
            // 
            this.paseoOutputMapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paseoOutputMapper.BackColor = System.Drawing.Color.Transparent;
            this.paseoOutputMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.HandledData;
            this.paseoOutputMapper.IsActive = false;
            this.paseoOutputMapper.Location = new System.Drawing.Point(5, 10);
            this.paseoOutputMapper.Name = "paseoOutputMapper";
            this.paseoOutputMapper.Size = new System.Drawing.Size(512, 300);
            this.paseoOutputMapper.TabIndex = 0;
            // 
            // txtMaxItemsToProcess
            // 
            this.txtMaxItemsToProcess.Location = new System.Drawing.Point(0, 251);
            // 
            // uiBackground
            // 
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
            // 
            // tpQuery
            // 
            this.tpQuery.Controls.Add(this.gbxQuery);
            this.tpQuery.Key = "tpQuery";
            this.tpQuery.Location = new System.Drawing.Point(1, 22);
            this.tpQuery.Name = "tpQuery";
            this.tpQuery.Size = new System.Drawing.Size(522, 317);
            this.tpQuery.TabIndex = 9;
            this.tpQuery.Text = "<Query>";
            // 
            // gbxQuery
            // 
            this.gbxQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxQuery.BackColor = System.Drawing.Color.Transparent;
            this.gbxQuery.Controls.Add(this.txtTextQuery);
            this.gbxQuery.Controls.Add(this.txtFilenameQuery);
            this.gbxQuery.Controls.Add(this.btnTextQuery);
            this.gbxQuery.Controls.Add(this.btnFileQuery);
            this.gbxQuery.Location = new System.Drawing.Point(4, 3);
            this.gbxQuery.Name = "gbxQuery";
            this.gbxQuery.Size = new System.Drawing.Size(515, 330);
            this.gbxQuery.TabIndex = 0;
            this.gbxQuery.Text = "<Query>";
            this.gbxQuery.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // txtTextQuery
            // 
            this.txtTextQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTextQuery.BackColor = System.Drawing.Color.Transparent;
            this.txtTextQuery.Caption = "<Text Query>";
            this.txtTextQuery.CommonDialogTitleRessourceKey = null;
            this.txtTextQuery.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtTextQuery.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtTextQuery.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtTextQuery.InitialDirectory = null;
            this.txtTextQuery.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtTextQuery.Location = new System.Drawing.Point(21, 105);
            this.txtTextQuery.MaxLength = 32767;
            this.txtTextQuery.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtTextQuery.Name = "txtTextQuery";
            this.txtTextQuery.PasswordChar = '\0';
            this.txtTextQuery.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTextQuery.SelectedText = "";
            this.txtTextQuery.SelectionLength = 0;
            this.txtTextQuery.SelectionStart = 0;
            this.txtTextQuery.ShowEllipsisButton = false;
            this.txtTextQuery.Size = new System.Drawing.Size(467, 204);
            this.txtTextQuery.TabIndex = 3;
            // 
            // txtFilenameQuery
            // 
            this.txtFilenameQuery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilenameQuery.BackColor = System.Drawing.Color.Transparent;
            this.txtFilenameQuery.Caption = "<File Query>";
            this.txtFilenameQuery.CommonDialogTitleRessourceKey = null;
            this.txtFilenameQuery.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtFilenameQuery.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtFilenameQuery.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtFilenameQuery.InitialDirectory = null;
            this.txtFilenameQuery.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtFilenameQuery.Location = new System.Drawing.Point(21, 49);
            this.txtFilenameQuery.MaxLength = 32767;
            this.txtFilenameQuery.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtFilenameQuery.MultiLine = false;
            this.txtFilenameQuery.Name = "txtFilenameQuery";
            this.txtFilenameQuery.PasswordChar = '\0';
            this.txtFilenameQuery.SelectedText = "";
            this.txtFilenameQuery.SelectionLength = 0;
            this.txtFilenameQuery.SelectionStart = 0;
            this.txtFilenameQuery.Size = new System.Drawing.Size(488, 21);
            this.txtFilenameQuery.TabIndex = 2;
            // 
            // btnTextQuery
            // 
            this.btnTextQuery.Location = new System.Drawing.Point(6, 76);
            this.btnTextQuery.Name = "btnTextQuery";
            this.btnTextQuery.Size = new System.Drawing.Size(104, 23);
            this.btnTextQuery.TabIndex = 1;
            this.btnTextQuery.Text = "<Text Query>";
            // 
            // btnFileQuery
            // 
            this.btnFileQuery.Location = new System.Drawing.Point(6, 20);
            this.btnFileQuery.Name = "btnFileQuery";
            this.btnFileQuery.Size = new System.Drawing.Size(179, 23);
            this.btnFileQuery.TabIndex = 0;
            this.btnFileQuery.Text = "<File Query>";
            // 
            // frmDatabaseQueryBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmDatabaseQueryBase";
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
            this.tpQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxQuery)).EndInit();
            this.gbxQuery.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
