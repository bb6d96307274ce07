/*
 * Hosts the settings dialog that subclasses extend to configure one treatment inside a scenario.
 * SetProperties binds the form to a scenario and treatment ID, rebinds the shared properties
 * collection through UpdateScenarioCommand, and fills the controls from named properties; Apply
 * and Accept write them back through UpdateProperties and SaveAdvancedProperties. A navigation
 * tree picks which tab page shows, since the tab strip itself is hidden. Optional Inputs, Rules,
 * Outputs and Execution Test nodes are added or removed from flags read when the form loads.
 * Controls that implement ICommandUser sit in commandUsers so renames, deletions, in-use checks
 * and scenario changes reach all of them, and edits in hooked controls re-enable the Apply button.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.UI.Tab;
using Janus.Windows.EditControls;
using Janus.Windows.CalendarCombo;
using Mitanor.MelnoRen.Catalog;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Exceptions;

using Mitanor.Controls;
using Mitanor.Controls.Buttons;
using Mitanor.Controls.Picture;
using Mitanor.Controls.EditBox;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.Controls.EditBox.Timeout;
using Mitanor.Controls.ListView;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.Controls.PaseoUserControls.Rules;

namespace Mitanor.Controls.CommonForms
{
    /// <summary>
    /// Classe de base à partir de laquelle sont définis tous les composants Wrapper.
    /// </summary>
    public class frmNewWrapperBase : frmSmoothBase, IDesignComponent, ICommonComponent, ICommandUser, ILogCollector
    {

        /// <summary>
        /// Form size, width 740 by height 700, that InitializeControls applies on load in place of
        /// the size set by the designer.
        /// </summary>
        private const int DEFAULT_FORM_HEIGHT = 700;
        private const int DEFAULT_FORM_WIDTH = 740;

        private const int DEFAULT_GROUP_HEIGHT = 160;

        private const int MAX_PREVIEW_LINES = 256;
        private const string PREVIEW_ELLIPSIS_TEXT = "[...]";

        /// <summary>
        /// Identifiant du traitement associé.
        /// </summary>
        protected Guid treatmentID;

        /// <summary>
        /// Scenario en cours de paramétrage.
        /// </summary>
        protected Scenario scenario;

        /// <summary>
        /// Identifiant unique du composant.
        /// </summary>
        protected Guid componentID;

        /// <summary>
        /// RegistryManager.
        /// </summary>
        protected RegistryManager registryMgr;

        /// <summary>
        /// Indique si un paramètre a été modifié.
        /// </summary>
        protected bool isEdited;

        /// <summary>
        /// Etat de la tâche.
        /// </summary>
        protected TaskState state;

        /// <summary>
        /// Noeud du menu de navigation du paramétrage de configuration.
        /// </summary>
        protected const string TREENODE_CONFIGURATION = "Configuration";

        /// <summary>
        /// Noeud du menu de navigation du paramétrage des paramètres.
        /// </summary>
        protected const string TREENODE_PARAMETERS = "Settings";

        /// <summary>
        /// Noeud du menu de navigation du paramétrage des entrées.
        /// </summary>
        protected const string TREENODE_INPUTS = "Inputs";

        /// <summary>
        /// Noeud du menu de navigation du paramétrage des sorties.
        /// </summary>
        protected const string TREENODE_OUTPUTS = "Outputs";

        /// <summary>
        /// Noeud du menu de navigation du paramétrage des règles.
        /// </summary>
        protected const string TREENODE_RULES = "RulesOptions";

        /// <summary>
        /// Noeud du menu de navigation du test d'exécution.
        /// </summary>
        protected const string TREENODE_EXECUTION_TEST = "ExecutionTest";

        /// <summary>
        /// Noeud du menu de navigation du paramétrage de la description.
        /// </summary>
        protected const string TREENODE_DESCRIPTION = "Description";

        /// <summary>
        /// Noeud du menu de navigation du paramétrage des propriétés avancées.
        /// </summary>
        protected const string TREENODE_ADVANCED = "Advanced";

        /// <summary>
        /// Noeud du menu de navigation de la documentation.
        /// </summary>
        protected const string TREENODE_DOCUMENTATION = "Documentation";

        /// <summary>
        /// Noeud du menu de navigation tutorial.
        /// </summary>
        protected const string TREENODE_TUTORIAL = "Tutorial";

        /// <summary>
        /// Noeud du menu de navigation Use Cases.
        /// </summary>
        protected const string TREENODE_USECASES = "UseCases";

        /// <summary>
        /// Noeud du menu de navigation Scripts.
        /// </summary>
        protected const string TREENODE_SCRIPTS = "Scripts";

        /// <summary>
        /// Noeud du menu de navigation du paramétrage des propriétés publiques.
        /// </summary>
        protected const string TREENODE_PUBLIC_PROPERTIES = "PublicProperties";

        /// <summary>
        /// Noeud de navigation au niveau de la configuration.
        /// </summary>
        private TreeNode configurationNode;

        /// <summary>
        /// Noeud de navigation au niveau des paramètres.
        /// </summary>
        private TreeNode parametersNode;

        /// <summary>
        /// Noeud de navigation au niveau des entrées.
        /// </summary>
        private TreeNode inputsNode;

        /// <summary>
        /// Noeud de navigation au niveau des sorties.
        /// </summary>
        private TreeNode outputsNode;

        /// <summary>
        /// Noeud de navigation au niveau des règles.
        /// </summary>
        private TreeNode rulesNode;

        /// <summary>
        /// Noeud de navigation au niveau du test d'exécution.
        /// </summary>
        private TreeNode executionTestNode;

        /// <summary>
        /// Noeud de navigation au niveau de la documentation.
        /// </summary>
        private TreeNode documentationNode;

        /// <summary>
        /// Permet d'autoriser la gestion des entrées.
        /// </summary>
        private bool showInputsNode;

        /// <summary>
        /// Permet d'autoriser la gestion des sorties.
        /// </summary>
        private bool showOutputsNode;

        /// <summary>
        /// Permet d'autoriser la gestion des règles.
        /// </summary>
        private bool showRulesNode;

        /// <summary>
        /// Permet d'afficher le paramétrage MaxItemsToProcess.
        /// </summary>
        private bool showMaxItemsToProcess;

        /// <summary>
        /// Mirrors the visibility of txtMaxSizeToProcess and decides whether UpdateBaseProperties
        /// writes RulesMaxSizeToProcess.
        /// </summary>
        private bool showMaxSizeToProcess;

        /// <summary>
        /// Read by ToggleConfigurationNodesVisibility when the form loads; the constructor sets it
        /// to true.
        /// </summary>
        private bool showExecutionTestNode;

        /// <summary>
        /// Collection des éléments pouvant utiliser des commandes.
        /// </summary>
        protected List<ICommandUser> commandUsers;

        /// <summary>
        /// Collection des propriétés du traitement wrappé.
        /// </summary>
        private PropertyCollection properties;

        /// <summary>
        /// Tâche permettant de lancer l'exécution de la commande.
        /// </summary>
        protected Task localTask;

        /// <summary>
        /// Eventhandler referencé 
        /// </summary>
        protected ControlEventHandler handler;

        /// <summary>
        /// Container for designer components such as the image lists, the tooltip and the panel
        /// manager; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Getter et Setter

        /// <summary>
        /// Scenario encours d'utilisation.
        /// </summary>
        [Browsable(false)]
        public Scenario Scenario
        {
            // Replaced whenever SetProperties or UpdateScenarioCommand runs; the constructor
            // starts with a new empty Scenario.
            get { return scenario; }
        }

        /// <summary>
        /// Indique si un paramètre a été modifié.
        /// </summary>
        protected bool IsEdited
        {
            get { return isEdited; }
            set { isEdited = value; }
        }

        /// <summary>
        /// Collection de toutes les properties du traitement.
        /// </summary>
        [Browsable(false)]
        public PropertyCollection Properties
        {
            // Points at the treatment's own property collection, set by UpdateScenarioCommand; it
            // stays null until that runs and becomes null again when the scenario has no item with
            // treatmentID, so SetBaseProperties and UpdateBaseProperties must run after it.
            get { return properties; }
        }

        /// <summary>
        /// Permet d'autoriser la gestion des entrées.
        /// </summary>
        [Category("Wrapper Base")]
        [Description("Indique si le noeud des Inputs est affiché.")]
        [Browsable(false)]
        [DefaultValue(false)]
        public bool ShowInputsNode
        {
            get { return showInputsNode; }
            // Only stores the flag: the Inputs node is added or removed by
            // ToggleConfigurationNodesVisibility when the form loads, so the value must be set
            // before the form is shown to change the tree.
            set { showInputsNode = value; }
        }

        /// <summary>
        /// Permet d'autoriser la gestion des sorties.
        /// </summary>
        [Category("Wrapper Base")]
        [Description("Indique si le noeud des Outputs est affiché.")]
        [Browsable(false)]
        [DefaultValue(false)]
        public bool ShowOutputsNode
        {
            get { return showOutputsNode; }
            // Besides the Outputs node at load, this flag gates reading and writing
            // OutputActivated and OutputTableId, creating the mapping table in CreateProperties,
            // and the mapping check in CheckEntries.
            set { showOutputsNode = value; }
        }

        /// <summary>
        /// Permet d'autoriser la gestion des règles.
        /// </summary>
        [Category("Wrapper Base")]
        [Description("Indique si le noeud des règles est affiché.")]
        [Browsable(false)]
        [DefaultValue(false)]
        public bool ShowRulesNode
        {
            get { return showRulesNode; }
            // Besides the Rules node at load, this flag gates the RulesTableId,
            // RulesMaxItemsToProcess and RulesMaxSizeToProcess properties in SetBaseProperties,
            // UpdateBaseProperties and CreateProperties.
            set { showRulesNode = value; }
        }

        [Category("Wrapper Base")]
        [Description("Indique si le noeud de test d'exécution est affiché.")]
        [Browsable(false)]
        [DefaultValue(true)]
        public bool ShowExecutionTestNode
        {
            // Read only by ToggleConfigurationNodesVisibility during load, so a change after the
            // form has loaded does not alter the tree.
            get { return showExecutionTestNode; }
            set { showExecutionTestNode = value; }
        }

        /// <summary>
        /// Permet de ne pas afficher le paramétrage MaxItemsToProcess.
        /// </summary>
        [Category("Wrapper Base")]
        [Description("Indique si champ \"Nombre d'éléments maximum à traiter\" par les règles est visbile ou pas.")]
        [Browsable(false)]
        [DefaultValue(true)]
        public bool ShowMaxItemsToProcess
        {
            get { return showMaxItemsToProcess; }
            set
            {
                showMaxItemsToProcess = value;
                // Unlike the node flags, this setter acts at once by showing or hiding the edit
                // box; the flag also decides whether UpdateBaseProperties writes
                // RulesMaxItemsToProcess.
                txtMaxItemsToProcess.Visible = value;
            }
        }

        /// <summary>
        /// Permet de ne pas afficher le paramétrage MaxSizeToProcess.
        /// </summary>
        [Category("Wrapper Base")]
        [Description("Indique si champ \"Taille totale maximale des éléments à traiter\" par les règles est visible ou pas.")]
        [Browsable(false)]
        [DefaultValue(true)]
        public bool ShowMaxSizeToProcess
        {
            get { return showMaxSizeToProcess; }
            set
            {
                showMaxSizeToProcess = value;
                // Acts at once on the edit box; while false, UpdateBaseProperties leaves
                // RulesMaxSizeToProcess as it was.
                txtMaxSizeToProcess.Visible = value;
            }
        }

        #endregion




        /// <summary>
        /// Initialisation de l'objet.
        /// </summary>
        public frmNewWrapperBase()
        {
            // Initialisation graphique.
            this.uiTabWrapper = new Janus.Windows.UI.Tab.UITab();
            // The tab control is built here because InitializeComponent only configures it, and
            // the handler is hooked first so every page the designer adds fires
            // uiTabWrapper_ControlAdded and gets wired for change tracking.
            this.handler = new System.Windows.Forms.ControlEventHandler(this.uiTabWrapper_ControlAdded);
            this.uiTabWrapper.ControlAdded += this.handler;

            //Methode d'initialisation
            this.InitializeComponent();

            // Récupération des noeuds de configuration
            configurationNode = tvNavigation.Nodes[TREENODE_CONFIGURATION];
            // The designer names this child node Settings, matching TREENODE_PARAMETERS;
            // ToggleConfigurationNodesVisibility inserts the Inputs node right after it.
            parametersNode = configurationNode.Nodes[TREENODE_PARAMETERS];
            documentationNode = tvNavigation.Nodes[TREENODE_DOCUMENTATION];

            // Initialisation graphique
            ShowMaxItemsToProcess = true;
            // Assigning through the properties also sets the edit boxes' Visible, so the max-items
            // box starts shown and the max-size box hidden.
            ShowMaxSizeToProcess = false;
            // Assigned to the field, not the property; nothing on screen changes until
            // ToggleConfigurationNodesVisibility reads it on load.
            showExecutionTestNode = true;
            chkActivateInputs.Checked = false;
            chkActivateCondition.Checked = false;
            // Disabled directly so the dependent controls match the unchecked boxes from the
            // start; afterwards the CheckedChanged handlers keep them in step.
            this.gbxInputs.Enabled = false;
            txtInputCondition.Enabled = false;

            // Initialisation de l'objet Registre
            this.registryMgr = new RegistryManager();

            // Création du scenario encours.
            this.scenario = new Scenario();

            // Must exist before RegisterICommandUser below and before any rename, delete or
            // scenario notification is fanned out.
            this.commandUsers = new List<ICommandUser>();

            // Overrides the designer's choice of the Tables panel so the Variables tab of the
            // bottom manager group shows first.
            this.uiPanelGroupManagers.SelectedPanel = this.uiPanelVariables;

            // These edit boxes and the mapper and rules controls are registered so variable, table
            // and column renames or deletions, in-use checks and scenario updates are forwarded to
            // each of them.
            this.RegisterICommandUser(this.ptbTreatmentTimeout as ICommandUser, this.txtSaveLogInFilePath as ICommandUser, this.txtInputRangeIndex as ICommandUser, this.txtInputCondition as ICommandUser, this.paseoOutputMapper as ICommandUser, this.paseoRulesSelector as ICommandUser, this.txtMaxItemsToProcess as ICommandUser, this.txtMaxSizeToProcess as ICommandUser);
            // GetHandledDataList and GetRulesAttributeList are virtual and called from the base
            // constructor, so a subclass override runs before the subclass constructor body and
            // must not rely on fields that body sets.
            paseoOutputMapper.SetHandledDataList(this.GetHandledDataList());
            paseoRulesSelector.SetAttributeList(this.GetRulesAttributeList());
        }

        private void ControlExecutionTesterLength()
        {
            try
            {
                int maxLines = this.GetMaxPreviewLines();
                if (executionTester.Lines.Length > maxLines)
                {
                    ArrayList list = new ArrayList(executionTester.Lines);
                    list.RemoveRange(0, executionTester.Lines.Length - maxLines);
                    executionTester.Lines = (string[])list.ToArray(typeof(string));
                }
            }
            catch (Exception exc)
            {
                executionTester.Text += exc.Message;
            }
        }

        /// <summary>
        /// Créer un noeud de configuration.
        /// </summary>
        /// <param name="key">Clé du noeud</param>
        /// <returns>Le noeud créé</returns>
        private TreeNode CreateConfigurationNode(string key)
        {
            TreeNode node = new TreeNode();
            node.Name = key;
            // Text comes from a resource key built from the node key, e.g. Inputs gives
            // Wrappers.Tabs.Inputs; the image key reuses the same key, which matches the Inputs,
            // Outputs, RulesOptions and ExecutionTest entries of ilNavigation.
            node.Text = this.resMgr.GetRessource(string.Format("Wrappers.Tabs.{0}", key));
            node.ImageKey = key;
            node.SelectedImageKey = node.ImageKey;
            return node;
        }


        /// <summary>
        /// Initialise le panneau d'aide simple.
        /// </summary>
        private void InitializeDocumentationPath()
        {
            // Récupération du chemin vers le document d'aide.
            string helpRootPath = this.registryMgr.GetStringValue("", "HelpFolder", PaseoKeys.Configuration);

            // Création du chemin de recherche d'aide.
            string filePath = Path.Combine(helpRootPath, @"paHelpUS.chm");
            string helpPath = string.Format("{0}::/HTML/Wrapper_{1:000}.us.htm", filePath, this.componentID);

            // Redirection du panneau d'aide fils sur ce chemin.
            if (System.IO.File.Exists(filePath))
                this.documentationBrowser.Navigate("mk:@MSITStore:" + helpPath);
        }

        /// <summary>
        /// Fonction d'initialisation des contrôles.
        /// </summary>
        private void InitializeControls()
        {
            try
            {
                // Every tab page is made visible but the tab strip is hidden, so pages are
                // switched only through the navigation tree and the previous/next buttons bound to
                // it.
                documentationBrowser.AllowNavigation = true;
                foreach (UITabPage tabPage in this.uiTabWrapper.TabPages)
                    tabPage.TabVisible = true;
                this.uiTabWrapper.ShowTabs = false;
                this.btnTabsNavigation.TargetTreeView = this.tvNavigation;
                this.ShowApplyButton();
                // Selects the first child of the first root node, which is Settings; the
                // AfterSelect handler turns its name into the key tpSettings and brings that page
                // forward.
                tvNavigation.SelectedNode = this.tvNavigation.Nodes[0].Nodes[0];
                tvNavigation.ExpandAll();

                // The combo items carry Values true for High and false for Low, so this preselects
                // Low; LoadAdvancedProperties then replaces it with the treatment's own
                // criticality when one matches.
                cbxCriticality.SelectedValue = false;
                Size = new Size(DEFAULT_FORM_WIDTH, DEFAULT_FORM_HEIGHT);

                // Both web links stay disabled until the browser raises Navigated.
                lnkNavigate.Enabled = false;
                lnkOnline.Enabled = false;

                // Activation ou désactivation des noeuds de configuration.
                ToggleConfigurationNodesVisibility();

                // Chargement des propriétés avancées de l'instance du traitement.
                LoadAdvancedProperties();

                //Empeche de valider ou d'appliquer si aucun paramètre n'a été changé
                ApplyButtonEnabled = false;
            }
            catch (Exception exc)
            {
                // A failure during setup is only reported in a message box; the form still opens
                // with whatever was set before the failing step.
                MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Permet de charger les propriétés avancées de l'instance du traitement dans les contrôles.
        /// </summary>
        private void LoadAdvancedProperties()
        {
            // Returns without touching the controls when the scenario has no Treatment with
            // treatmentID, leaving the designer and constructor defaults in place.
            Treatment treatment = this.scenario.GetChildren(this.treatmentID) as Treatment;
            if (treatment == null)
                return;

            this.txtDescription.Text = treatment.Description;
            foreach (UIComboBoxItem item in this.cbxCriticality.Items)
            {
                // Picks the combo item whose text equals the criticality enum name; when none
                // matches, the Low preselection from InitializeControls stays.
                if (item.Text == treatment.Critical.ToString())
                    this.cbxCriticality.SelectedItem = item;
            }
            // The timeout box is filled with the treatment's delay value and unit as strings;
            // SaveAdvancedProperties parses them back.
            this.ptbTreatmentTimeout.StringValue = treatment.TimeOut.DelayValue.ToString();
            this.ptbTreatmentTimeout.Unit = treatment.TimeOut.DelayUnit.ToString();
            this.chkAppendFile.Checked = treatment.AppendToExternalFile;
            this.chkIncludeTreatmentResultsInLog.Checked = treatment.IncludeToPaseoLog;
            this.txtSaveLogInFilePath.Text = FormulaConvertor.ConvertTo(treatment.ExternalFilePath, scenario, ConvertMode.ToFormula);
        }

        /// <summary>
        /// Permet de sauvegarder les propriétés avancées de l'intance du traitement.
        /// </summary>
        private void SaveAdvancedProperties()
        {
            // Unlike LoadAdvancedProperties, a found item is cast directly to Treatment below, so
            // an item of another type raises inside the try and is reported.
            ScenarioItem currentTreatment = this.scenario.GetChildren(this.treatmentID);

            if (currentTreatment != null)
            {
                try
                {
                    Treatment treatment = (Treatment)currentTreatment;
                    treatment.Description = this.txtDescription.Text;

                    if(this.cbxCriticality.SelectedItem != null)
                        treatment.Critical = (PaseoCriticality)Enum.Parse(typeof(PaseoCriticality), this.cbxCriticality.SelectedItem.Text);

                    // The timeout value is converted to double and the unit parsed as a TimeUnit
                    // name; either conversion failing throws into the catch below.
                    treatment.TimeOut.DelayValue = Convert.ToDouble(this.ptbTreatmentTimeout.Value);
                    treatment.TimeOut.DelayUnit = (TimeUnit)Enum.Parse(typeof(TimeUnit), this.ptbTreatmentTimeout.Unit);

                    treatment.AppendToExternalFile = chkAppendFile.Checked;
                    treatment.IncludeToPaseoLog = chkIncludeTreatmentResultsInLog.Checked;
                    // ToGuid converts the path formula from its view form into the stored form.
                    // SetBaseProperties does the opposite with ToFormula.
                    treatment.ExternalFilePath = FormulaConvertor.ConvertTo(txtSaveLogInFilePath.Text, scenario, ConvertMode.ToGuid);
                }
                catch (Exception exc)
                {
                    // Any failure here is shown to the user, as a partial save can leave some
                    // treatment fields updated and others not.
                    ExceptionBox.Show(new PaseoException(exc));

                }
            }
        }

        /// <summary>
        /// Copies the stored properties into the controls, each in its own try block so one
        /// malformed value is reported and the rest still load; properties must already be bound,
        /// which SetProperties does first through UpdateScenarioCommand.
        /// </summary>
        private void SetBaseProperties()
        {
            Property prop = null;

            prop = this.Properties["InputActivated"];
            if (prop != null)
            {
                try
                {
                    // Text that is not a boolean word makes Convert.ToBoolean throw, and the
                    // second catch wraps it for ExceptionBox. Setting Checked also fires
                    // chkActivateInputs_CheckedChanged, which enables the input group and adds or
                    // removes InputIndex.
                    this.chkActivateInputs.Checked = Convert.ToBoolean(prop.Value.ToLower());
                }
                catch (PaseoException exc)
                {
                    ExceptionBox.Show(exc);
                }
                catch (Exception exc)
                {
                    ExceptionBox.Show(new PaseoException(exc));
                }
            }

            prop = this.Properties["InputRangeIndex"];
            if (prop != null)
            {
                try
                {
                    // Stored formulas are converted to ToFormula for display, and saved back as the
                    // raw box text in UpdateBaseProperties.
                    this.txtInputRangeIndex.Text = FormulaConvertor.ConvertTo(prop.Value, this.scenario, ConvertMode.ToFormula);
                }
                catch (PaseoException exc)
                {
                    ExceptionBox.Show(exc);
                }
                catch (Exception exc)
                {
                    ExceptionBox.Show(new PaseoException(exc));
                }
            }

            prop = this.Properties["InputConditionActivated"];
            if (prop != null)
            {
                try
                {
                    // Setting Checked enables or disables txtInputCondition through
                    // chkActivateCondition_CheckedChanged.
                    this.chkActivateCondition.Checked = Convert.ToBoolean(prop.Value.ToLower());
                }
                catch (PaseoException exc)
                {
                    ExceptionBox.Show(exc);
                }
                catch (Exception exc)
                {
                    ExceptionBox.Show(new PaseoException(exc));
                }
            }

            prop = this.Properties["InputCondition"];
            if (prop != null)
            {
                try
                {
                    this.txtInputCondition.Text = FormulaConvertor.ConvertTo(prop.Value, this.scenario, ConvertMode.ToFormula);
                }
                catch (PaseoException exc)
                {
                    ExceptionBox.Show(exc);
                }
                catch (Exception exc)
                {
                    ExceptionBox.Show(new PaseoException(exc));
                }
            }

            // Output settings are read only while the Outputs node is enabled.
            if (this.showOutputsNode)
            {
                prop = this.Properties["OutputActivated"];
                if (prop != null)
                {
                    try
                    {
                        this.paseoOutputMapper.IsActive = Convert.ToBoolean(prop.Value.ToLower());
                    }
                    catch (PaseoException exc)
                    {
                        ExceptionBox.Show(exc);
                    }
                    catch (Exception exc)
                    {
                        ExceptionBox.Show(new PaseoException(exc));
                    }
                }
                else
                {
                    try
                    {
                        // A missing OutputActivated property leaves the mapper inactive.
                        this.paseoOutputMapper.IsActive = false;
                    }
                    catch (PaseoException exc)
                    {
                        ExceptionBox.Show(exc);
                    }
                    catch (Exception exc)
                    {
                        ExceptionBox.Show(new PaseoException(exc));
                    }
                }

                prop = this.Properties["OutputTableId"];
                if (prop != null)
                {
                    try
                    {
                        // new Guid throws on text that is not a Guid; the catch reports it and the
                        // mapper keeps its previous table.
                        Table tbl = scenario.Tables[new Guid(prop.Value)];
                        // When the scenario no longer holds the table, a new mapping table is
                        // built and given the stored ID, so the mapper's table and OutputTableId
                        // keep the same ID.
                        if (tbl == null)
                        {
                            tbl = PublicTableStructure.CreateMappingTable();
                            tbl.ID = new Guid(prop.Value);
                        }
                        // The mapper receives tbl.Clone(); the scenario's entry is only replaced
                        // when UpdateBaseProperties removes it by ID and adds a clone of the
                        // mapper's table.
                        this.paseoOutputMapper.SetMappingTable((Table)tbl.Clone());
                        this.paseoOutputMapper.UpdateScenarioCommand(this.scenario);
                    }
                    catch (PaseoException exc)
                    {
                        ExceptionBox.Show(exc);
                    }
                    catch (Exception exc)
                    {
                        ExceptionBox.Show(new PaseoException(exc));
                    }
                }
            }


            // Rules settings are read only while the Rules node is enabled; a RulesTableId naming
            // a table absent from the scenario gets a new rules table under that ID, as for the
            // output mapping.
            if (this.showRulesNode)
            {
                prop = this.Properties["RulesTableId"];
                if (prop != null)
                {
                    try
                    {
                        Table tbl = scenario.Tables[new Guid(prop.Value)];
                        if (tbl == null)
                        {
                            tbl = PublicTableStructure.CreateRulesTable();
                            tbl.ID = new Guid(prop.Value);
                        }
                        this.paseoRulesSelector.SetRulesTable((Table)tbl.Clone());
                        this.paseoRulesSelector.UpdateScenarioCommand(this.scenario);
                    }
                    catch (PaseoException exc)
                    {
                        ExceptionBox.Show(exc);
                    }
                    catch (Exception exc)
                    {
                        ExceptionBox.Show(new PaseoException(exc));
                    }
                }

                prop = this.Properties["RulesMaxItemsToProcess"];
                if (prop != null)
                {
                    try
                    {
                        // The limits are stored as formulas and shown in ToFormula form, the same
                        // as the input range index.
                        this.txtMaxItemsToProcess.Text = FormulaConvertor.ConvertTo(prop.Value, this.scenario, ConvertMode.ToFormula);
                    }
                    catch (PaseoException exc)
                    {
                        ExceptionBox.Show(exc);
                    }
                    catch (Exception exc)
                    {
                        ExceptionBox.Show(new PaseoException(exc));
                    }
                }

                prop = this.Properties["RulesMaxSizeToProcess"];
                if (prop != null)
                {
                    try
                    {
                        this.txtMaxSizeToProcess.Text = FormulaConvertor.ConvertTo(prop.Value, this.scenario, ConvertMode.ToFormula);
                    }
                    catch (PaseoException exc)
                    {
                        ExceptionBox.Show(exc);
                    }
                    catch (Exception exc)
                    {
                        ExceptionBox.Show(new PaseoException(exc));
                    }
                }
            }
        }
        /// <summary>
        /// Fonction permettant de modifier la visibilité des noeuds de configuration.
        /// </summary>
        private void ToggleConfigurationNodesVisibility()
        {
            // Gestion des entrées
            if (this.showInputsNode)
            {
                // The node object is created once and reused; the ContainsKey test keeps it from
                // being inserted twice when this runs again.
                if (this.inputsNode == null)
                    this.inputsNode = this.CreateConfigurationNode(TREENODE_INPUTS);
                // Inputs goes directly after Settings while the others are appended, so a first
                // run on the designer tree gives Settings, Inputs, RulesOptions, Outputs,
                // ExecutionTest.
                if (!this.configurationNode.Nodes.ContainsKey(this.inputsNode.Name))
                    this.configurationNode.Nodes.Insert(this.parametersNode.Index + 1, this.inputsNode);
            }
            else
            {
                if (this.inputsNode != null)
                {
                    // Removal is by key and the field is cleared, so showing the node again
                    // creates a new one with fresh resource text.
                    this.configurationNode.Nodes.RemoveByKey(this.inputsNode.Name);
                    this.inputsNode = null;
                }
            }

            // Gestion des règles
            if (this.showRulesNode)
            {
                if (this.rulesNode == null)
                    this.rulesNode = this.CreateConfigurationNode(TREENODE_RULES);
                if (!this.configurationNode.Nodes.ContainsKey(this.rulesNode.Name))
                    this.configurationNode.Nodes.Add(this.rulesNode);
            }
            else
            {
                if (this.rulesNode != null)
                {
                    this.configurationNode.Nodes.RemoveByKey(this.rulesNode.Name);
                    this.rulesNode = null;
                }
            }

            // Gestion des sorties.
            if (this.showOutputsNode)
            {
                if (this.outputsNode == null)
                    this.outputsNode = this.CreateConfigurationNode(TREENODE_OUTPUTS);
                if (!this.configurationNode.Nodes.ContainsKey(this.outputsNode.Name))
                    this.configurationNode.Nodes.Add(this.outputsNode);
            }
            else
            {
                if (this.outputsNode != null)
                {
                    this.configurationNode.Nodes.RemoveByKey(this.outputsNode.Name);
                    this.outputsNode = null;
                }
            }

            if (this.showExecutionTestNode)
            {
                if (this.executionTestNode == null)
                    this.executionTestNode = this.CreateConfigurationNode(TREENODE_EXECUTION_TEST);
                if (!this.configurationNode.Nodes.ContainsKey(this.executionTestNode.Name))
                    this.configurationNode.Nodes.Add(this.executionTestNode);
            }
            else
            {
                if (this.executionTestNode != null)
                {
                    this.configurationNode.Nodes.RemoveByKey(this.executionTestNode.Name);
                    this.executionTestNode = null;
                }
            }

            // The previous/next buttons are refreshed because adding or removing nodes changes
            // what lies before and after the selection.
            this.btnTabsNavigation.ControlButtonsState();
        }

        /// <summary>
        /// Permet de mettre à jour les propriétés de l'instance du traitement en cours de paramétrage.
        /// </summary>
        private void UpdateBaseProperties()
        {            
            // Writes the form's input, output and rules settings back into the treatment's
            // properties; UpdateProperties refreshes the scenario first so properties is current.
            Property prop = null;

            // Booleans are stored lower-case, e.g. true, the same form SetBaseProperties lowers
            // before parsing.
            PublicProperties.UpdateProperty(this.properties, "InputActivated", this.chkActivateInputs.Checked.ToString().ToLower(), PaseoCustomType.Boolean, false);
            PublicProperties.UpdateProperty(this.properties, "InputRangeIndex", this.txtInputRangeIndex.Text, PaseoCustomType.Text, false);
            PublicProperties.UpdateProperty(this.properties, "InputConditionActivated", this.chkActivateCondition.Checked.ToString().ToLower(), PaseoCustomType.Boolean, false);
            PublicProperties.UpdateProperty(this.properties, "InputCondition", this.txtInputCondition.Text, PaseoCustomType.Text, false);
            // InputIndex exists only while inputs are active; it starts at 0 and is the only
            // property here written with the final flag set to true.
            if (chkActivateInputs.Checked)
            {
                PublicProperties.UpdateProperty(this.properties, "InputIndex", "0", PaseoCustomType.Numeric, true);
            }
            else
            {
                // Same add-or-remove rule as chkActivateInputs_CheckedChanged, applied again when
                // saving.
                this.properties.Remove(this.properties["InputIndex"]);
            }
                
            if (this.showOutputsNode)
            {
                PublicProperties.UpdateProperty(this.properties, "OutputActivated", this.paseoOutputMapper.IsActive.ToString().ToLower(), PaseoCustomType.Boolean, false);
                // The table named by the old OutputTableId is removed from the scenario and the ID
                // cleared before the mapper's table is stored; a failure here is only written to
                // the console.
                prop = this.Properties["OutputTableId"];
                if (prop != null)
                {
                    try
                    {
                        this.scenario.Tables.RemoveByID(new Guid(prop.Value));
                        prop.Value = string.Empty;
                    }
                    catch (Exception exc)
                    {
                        Console.WriteLine(exc.Message);
                    }
                }
                // Trace: stored ID X and mapper table X, so table X is removed, OutputTableId is
                // set to X again, and ContainsKey now fails, so a clone of the mapper's table is
                // added under X.
                Table tbl = this.paseoOutputMapper.GetMappingTable();
                if (tbl != null)
                {
                    PublicProperties.UpdateProperty(this.properties, "OutputTableId", tbl.ID.ToString(), PaseoCustomType.Text, false);
                    if (!this.scenario.Tables.ContainsKey(tbl.ID))
                    {
                        Table tableCle = (Table)tbl.Clone();
                        this.scenario.Tables.Add(tableCle);
                    }
                }
            }

            // The rules table is written back only when a RulesTableId already exists, as
            // CreateProperties makes it; the scenario table with the selector's ID is then
            // replaced by a clone of the selector's table.
            if (this.showRulesNode)
            {
                prop = this.Properties["RulesTableId"];
                if (prop != null)
                {
                    try
                    {
                        PublicProperties.UpdateProperty(this.properties, "RulesTableId", this.paseoRulesSelector.RulesTable.ID.ToString(), PaseoCustomType.Text, false);
                        this.scenario.Tables.RemoveByID(this.paseoRulesSelector.RulesTable.ID);
                        this.scenario.Tables.Add((Table)this.paseoRulesSelector.RulesTable.Clone());
                    }
                    catch (Exception exc)
                    {
                        Console.WriteLine(exc.Message);
                    }
                }
                // Each limit is stored only while its edit box is shown; a hidden box leaves the
                // previously stored value untouched.
                if (this.showMaxItemsToProcess)
                    PublicProperties.UpdateProperty(this.properties, "RulesMaxItemsToProcess", this.txtMaxItemsToProcess.Text, PaseoCustomType.Text, false);

                if (this.showMaxSizeToProcess)
                    PublicProperties.UpdateProperty(this.properties, "RulesMaxSizeToProcess", this.txtMaxSizeToProcess.Text, PaseoCustomType.Text, false);
            }
        }

        /// <summary>
        /// Permet de vérifier que les entrées sont correctes pour lancer l'exécution du traitement.
        /// </summary>
        /// <returns>Vrai si la vérification est ok sinon false</returns>
        private bool ValidateEntries()
        {
            // Effacement de l'ancien contrôle
            executionTester.Clear();

            // Vérification des paramètres
            string msg = string.Empty;
            // CheckEntries may append error lines to msg, separated by Environment.NewLine.
            bool result = this.CheckEntries(ref msg);

            // Change le style du result du test d'execution en fonction du résultat de la vérification
            if (result)
            {
                executionTester.ForeColor = SystemColors.WindowText;
                // The task state records the validation result: Initialized when the entries are valid,
                // ParametersErrors when they are not.
                state = TaskState.Initialized;
            }
            else
            {
                executionTester.ForeColor = Color.Red;
                // The error text is split into lines with empty ones dropped, so A, a blank line
                // and B become two lines shown in red.
                executionTester.Lines = msg.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                state = TaskState.ParametersErrors;
            }

            return result;
        }

        /// <summary>
        /// Récupère l'identifiant du traitement wrapper encours de paramétrage.
        /// </summary>
        /// <returns>Id du traitement wrapper</returns>
        public Guid GetInstanceID()
        {
            return this.treatmentID;
        }

        /// <summary>
        /// Récupère le nom du traitement wrapper encours de paramétrage.
        /// </summary>
        /// <returns>Nom du traitement wrapper</returns>        
        public string GetTreatmentName()
        { 
            // Looks the treatment up in the scenario by treatmentID, so SetProperties must have
            // set both first.
            return this.scenario.GetChildren(this.treatmentID).Name; 
        }

        /// <summary>
        /// Permet de récupérer l'état de la tâche.
        /// </summary>
        /// <returns>Etat de la tâche</returns>
        public TaskState GetState()
        {
            return this.state;
        }

        /// <summary>
        /// Peuple le contrôler des propriétés publiques.
        /// </summary>
        protected void PopulatePublicProperties()
        {
            // Nothing is listed before SetProperties has supplied a scenario and a non-empty
            // treatment ID.
            if (this.scenario != null && this.treatmentID != Guid.Empty)
            {
                this.lvPublicProperties.Items.Clear();
                // Child nodes under Public Properties are cleared along with the list rows, though
                // the designer creates none there.
                this.tvNavigation.Nodes[frmNewWrapperBase.TREENODE_PUBLIC_PROPERTIES].Nodes.Clear();
                PropertyCollection props = this.scenario.GetChildren(this.treatmentID).Properties;
                // The collection is sorted before listing, so rows follow its sort order; only
                // properties flagged public get a row with name, type and value.
                props.Sort();
                foreach (Property prop in props)
                {
                    if (prop.IsPublic)
                    {
                        ListViewItem item = new ListViewItem(prop.Name, "Properties");
                        // Item keys are property followed by the name, e.g. a property Status
                        // gives propertyStatus.
                        item.Name = string.Format("property{0}", prop.Name);
                        item.SubItems.Add(prop.Type.ToString());
                        // Values are shown in ToFormula form, the same as in the edit boxes.
                        string temp = FormulaConvertor.ConvertTo(prop.Value, this.scenario, ConvertMode.ToFormula);
                        item.SubItems.Add(temp);
                        this.lvPublicProperties.Items.Add(item);
                    }
                }
                this.tvNavigation.Nodes[frmNewWrapperBase.TREENODE_PUBLIC_PROPERTIES].Expand();
            }
        }

        /// <summary>
        /// Permet de vider de se base les propriétés du contrôler des propriétés publiques.
        /// </summary>
        protected void EmptyPublicProperties()
        {
            // Same listing as PopulatePublicProperties, except that each public property's value
            // is first reset in the treatment's own collection according to its type, and the
            // reset value is shown without conversion.
            if (this.scenario != null && this.treatmentID != Guid.Empty)
            {
                this.lvPublicProperties.Items.Clear();
                this.tvNavigation.Nodes[frmNewWrapperBase.TREENODE_PUBLIC_PROPERTIES].Nodes.Clear();
                PropertyCollection props = this.scenario.GetChildren(this.treatmentID).Properties;
                props.Sort();
                foreach (Property prop in props)
                {
                    if (prop.IsPublic)
                    {
                        ListViewItem item = new ListViewItem(prop.Name, "Properties");
                        item.Name = string.Format("property{0}", prop.Name);
                        item.SubItems.Add(prop.Type.ToString());
                        switch (prop.Type)
                        {
                            // Numeric resets to 0, Boolean to false, Status to StandBy, and any
                            // other type to an empty value.
                            case PaseoCustomType.Numeric:
                                prop.Value = "0";
                                break;
                            case PaseoCustomType.Boolean:
                                prop.Value = bool.FalseString.ToLower();
                                break;
                            case PaseoCustomType.Status:
                                prop.Value = "StandBy";
                                break;
                            default:
                                prop.Value = string.Empty;
                                break;
                        }
                        item.SubItems.Add(prop.Value);
                        this.lvPublicProperties.Items.Add(item);
                    }
                }
                this.tvNavigation.Nodes[frmNewWrapperBase.TREENODE_PUBLIC_PROPERTIES].Expand();
            }
        }

        #region Events

        /// <summary>
        /// Ferme le formulaire avec le résultat DialogResult.OK.
        /// </summary>
        public override void Accept()
        {
            // A running execution test is stopped before the settings are saved and the dialog
            // closes.
            if(this.localTask != null)
                this.localTask.Stop();

            this.Apply();
            // Apply runs first, so the treatment is updated before base.Accept closes the dialog.
            base.Accept();
        }

        /// <summary>
        /// Valide les entrées du formulaires.
        /// </summary>
        public override void Apply()
        {
            // Order: validation refreshes the tester and the task state, UpdateProperties syncs
            // the scenario and stores the settings, SaveAdvancedProperties stores description,
            // timeout and log options, and only then are public values reset. The validation
            // result does not stop the save.
            this.ValidateEntries();
            this.UpdateProperties();
            this.SaveAdvancedProperties();
            this.EmptyPublicProperties();
            // Apply stays disabled until ControlChanged or a variable or table change turns it
            // back on.
            ApplyButtonEnabled = false;
            base.Apply();
        }

        /// <summary>
        /// Ferme le formulaire avec le résultat DialogResult.Cancel.
        /// </summary>
        public override void Cancel()
        {
            // Stops a running test first; after the base cancel, the subclass ResetToDefault and
            // the public value reset both run.
            if (this.localTask != null)
                this.localTask.Stop();
            base.Cancel();
            this.ResetToDefault();
            this.EmptyPublicProperties();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Permet d'initialiser le texte des composants.
        /// </summary>
        protected override void InitializeText()
        {
            // Relies on configurationNode, parametersNode and documentationNode fetched in the
            // constructor; the other nodes are found by their designer names.
            this.configurationNode.Text = this.resMgr.GetRessource("Wrappers.Tabs.Settings");
            this.parametersNode.Text = this.resMgr.GetRessource("Wrappers.Tabs.Parameters");
            this.tvNavigation.Nodes[frmNewWrapperBase.TREENODE_DESCRIPTION].Text = this.resMgr.GetRessource("Common.Info.Description");
            this.tvNavigation.Nodes[frmNewWrapperBase.TREENODE_ADVANCED].Text = this.resMgr.GetRessource("Wrappers.Tabs.Advanced");
            this.documentationNode.Text = this.resMgr.GetRessource("Wrappers.Tabs.Documentation");
            this.documentationNode.Nodes[frmNewWrapperBase.TREENODE_TUTORIAL].Text = this.resMgr.GetRessource("Wrappers.Tabs.Tutorial");
            this.documentationNode.Nodes[frmNewWrapperBase.TREENODE_USECASES].Text = this.resMgr.GetRessource("Wrappers.Tabs.UseCases");
            this.documentationNode.Nodes[frmNewWrapperBase.TREENODE_SCRIPTS].Text = this.resMgr.GetRessource("Wrappers.Tabs.Scripts");
            this.tvNavigation.Nodes[frmNewWrapperBase.TREENODE_PUBLIC_PROPERTIES].Text = this.resMgr.GetRessource("Wrappers.Tabs.PublicProperties");
            this.chPropertyName.Text = this.resMgr.GetRessource("Wrappers.ColumnHeader.PropertyName");
            this.chPropertyType.Text = this.resMgr.GetRessource("Wrappers.ColumnHeader.PropertyType");
            this.chPropertyValue.Text = this.resMgr.GetRessource("Wrappers.ColumnHeader.PropertyValue");
            this.uiPanelTables.Text = this.resMgr.GetRessource("ScenarioDesigner.Tables.Tables");
            this.uiPanelVariables.Text = this.resMgr.GetRessource("ScenarioDesigner.VariableManager");

            // The input page, rules limits, description, web links, tester, timeout, log and
            // criticality controls all get their text from resource keys here, replacing the
            // designer placeholders in angle brackets.
            this.chkActivateInputs.Text = this.resMgr.GetRessource("Controls.Activate");
            this.chkActivateCondition.Text = this.resMgr.GetRessource("Wrappers.Tabs.Inputs.ActivateCondition");
            this.txtInputRangeIndex.Caption = this.resMgr.GetRessource("Wrappers.Tabs.Inputs.Indexes");
            this.lblInputsCaution.Text = this.resMgr.GetRessource("Wrappers.Tabs.Inputs.Explanations");
            this.txtInputCondition.Caption = this.resMgr.GetRessource("ScenarioDesigner.ExecutionCondition");
            // Replaces the designer image with the gallery image for information notes.
            this.picCaution.Image = IconsToolbox.LoadImageFromGallery("NoteType.Information");                

            this.txtMaxItemsToProcess.Caption = this.resMgr.GetRessource("Wrappers.Rules.MaxItemsToProcess");
            this.txtMaxSizeToProcess.Caption = this.resMgr.GetRessource("Wrappers.Rules.MaxSizeToProcess");

            this.lblDescription.Text = this.resMgr.GetRessource("Wrappers.Tabs.DescriptionLabel");

            this.lnkNavigate.Text = this.resMgr.GetRessource("Wrappers.NavigateLink");
            this.lnkOnline.Text = this.resMgr.GetRessource("Wrappers.OnlineLink");

            this.toolTipMgr.SetToolTip(this.lnkNavigate, this.resMgr.GetRessource("Wrappers.NavigateLinkToolTip"));
            this.toolTipMgr.SetToolTip(this.lnkOnline, this.resMgr.GetRessource("Wrappers.OnlineLinkToolTip"));

            this.executionTester.Title = this.resMgr.GetRessource("Wrappers.Tabs.ExecutionTest");

            this.gbxTimeout.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.TreatementTimeout");
            this.ptbTreatmentTimeout.ValueLabel = this.resMgr.GetRessource("ScenarioDesigner.Info.Delay");
            this.ptbTreatmentTimeout.UnitLabel = this.resMgr.GetRessource("ScenarioDesigner.Info.TimeUnit");

            this.gbxLogOptions.Text = this.resMgr.GetRessource("Wrappers.LogSettings");
            this.txtSaveLogInFilePath.Caption = this.resMgr.GetRessource("Wrappers.CommandBase.SaveLogFilePath");
            this.chkAppendFile.Text = this.resMgr.GetRessource("Wrappers.CommandBase.AppendToLogFile");
            this.chkIncludeTreatmentResultsInLog.Text = this.resMgr.GetRessource("Wrappers.CommandBase.ExportToPaseoLog");

            this.gbxMisc.Text = this.resMgr.GetRessource("ScenarioDesigner.Preferences.Miscellaneous");
            this.lblCriticality.Text = this.resMgr.GetRessource("Common.Info.Criticality");
        }

        /// <summary>
        /// Permet de retourner l'identifiant du composant.
        /// </summary>
        /// <returns>Identifiant du composant</returns>
        public virtual Guid GetComponentID()
        {
            return this.componentID;
        }

        /// <summary>
        /// Permet de retourner la liste de types de données que le wrapper traite.
        /// </summary>
        /// <returns>Liste des types de données à traiter</returns>
        protected virtual ArrayList GetHandledDataList()
        {
            // Default is an empty list; the constructor passes the result to the output mapper, so
            // an override supplies the data types the mapper offers.
            return new ArrayList();
        }

        /// <summary>
        /// Permet de retourner la liste des attributs devant être contrôler par le wrapper.
        /// </summary>
        /// <returns>Liste des attributs devant être contrôler par le wrapper</returns>
        protected virtual ArrayList GetRulesAttributeList()
        {
            // Default is an empty list, passed to the rules selector by the constructor; an
            // override supplies the attributes the rules can test.
            return new ArrayList();
        }

        protected virtual int GetMaxPreviewLines()
        {
            return MAX_PREVIEW_LINES;
        }

        /// <summary>
        /// Permet de faire un test d'exécution du traitement wrappé et de vérifier son résultat.
        /// </summary>
        protected virtual void DoExecutionTest()
        {
               
        }

        /// <summary>
        /// Permet de faire un test de la validité des entrées du formulaire.
        /// </summary>
        /// <param name="msg">Message d'erreur</param>
        /// <returns>Vrais si les entrées sont correctes sinon faux</returns>
        protected virtual bool CheckEntries(ref string msg)
        {
            // True when outputs are hidden or the mapper is inactive; only an active mapper on a
            // shown Outputs node has its mapping checked, and that check may add text to msg.
            // Overrides that add checks can still call this one.
            return !this.showOutputsNode || !this.paseoOutputMapper.IsActive || this.paseoOutputMapper.CheckMapping(ref msg);
        }

        /// <summary>
        /// Permet d'initialiser les composants du formulaire et leurs propriétés.
        /// </summary>
        /// <param name="treatmentID">Id du traitement wrappé</param>
        /// <param name="scenario">Scénario transmis par le commandBuilder</param>
        public virtual void SetProperties(Guid treatmentID, Scenario scenario)
        {
            // Order matters: scenario and treatmentID come first because every later step looks
            // the treatment up, and UpdateScenarioCommand must run before SetBaseProperties
            // because it binds the properties collection that SetBaseProperties reads.
            this.scenario = scenario;
            this.treatmentID = treatmentID;

            // The header shows the treatment name looked up in the new scenario.
            this.paseoHeader.TreatmentName = this.GetTreatmentName();

            // The variable and table managers are loaded from the scenario's collections; their
            // change events later write back into scenario.Variables and scenario.Tables.
            this.paseoVarMgr.LoadObjects(this.scenario.Variables);
            this.paseoTableMgr.LoadObjects(this.scenario.Tables);

            // Rebinds properties and passes the scenario to every registered control before their
            // values are loaded.
            this.UpdateScenarioCommand(this.scenario);

            this.SetBaseProperties();

            // Lists the public properties with the values just loaded.
            this.PopulatePublicProperties();

            // The caption resource is used as a format string taking the treatment name as {0} and
            // the scenario name as {1}.
            this.Text = string.Format(this.resMgr.GetRessource("Wrappers.Caption"), this.GetTreatmentName(), this.scenario.Name);
        }

        #endregion



        #region Events

        private void chkActivateInputs_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the input group with the box and keeps InputIndex in step, adding it with
            // value 0 when checked and removing it when cleared.
            this.gbxInputs.Enabled = this.chkActivateInputs.Checked;
            if (chkActivateInputs.Checked)
            {
                PublicProperties.UpdateProperty(this.properties, "InputIndex", "0", PaseoCustomType.Numeric, true);
            }
            else
            {
                this.properties.Remove(this.properties["InputIndex"]);
            }
        }

        private void chkActivateCondition_CheckedChanged(object sender, EventArgs e)
        {
            // The condition box is editable only while its activation box is checked;
            // InputConditionActivated is written from the box on save.
            this.txtInputCondition.Enabled = this.chkActivateCondition.Checked;
        }

        private void ControlChanged(object sender, EventArgs e)
        {
            // Wired by uiTabWrapper_ControlAdded to edits in every hooked control, so any such
            // change re-enables Apply.
            ApplyButtonEnabled = true;
        }

        private void documentationBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Both web links become usable only once a page has finished loading, and are disabled
            // again when the next navigation starts.
            this.lnkNavigate.Enabled = true;
            this.lnkOnline.Enabled = true;
        }

        private void documentationBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            this.lnkNavigate.Enabled = false;
            this.lnkOnline.Enabled = false;
        }

        protected void executionTester_OnTaskFinished(object sender, EventArgs e)
        {
            // Undoes what the test button set up: re-enables the tester and restores the default
            // cursor.
            this.executionTester.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        private void executionTester_OnExecutionTestClicked(object sender, EventArgs e)
        {
            // Nothing runs when validation fails; ValidateEntries has already listed the errors in
            // red.
            if (this.ValidateEntries())
            {
                bool busy = false;
                // The tester is disabled and the wait cursor shown, and DoEvents lets the window
                // repaint before the test starts.
                this.executionTester.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                try
                {
                    // Controls are written to the properties first so the test runs with the
                    // values currently on screen.
                    this.UpdateProperties();
                    this.DoExecutionTest();
                }
                catch (Exception exc)
                {
                    // A failure counts as finished, so the tester is re-enabled below; the message
                    // only goes to the console.
                    busy = true;
                    Console.WriteLine(exc.Message);
                }

                // On success with an Initialized task state, re-enabling is left to
                // executionTester_OnTaskFinished, which subclasses raise when their task ends.
                if (busy || (this.localTask != null && this.localTask.GetState() != TaskState.Initialized))
                    this.executionTester_OnTaskFinished(sender, e);
            }
        }

        private void tvNavigation_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The node name picks the tab page: tp plus the name, e.g. Inputs gives tpInputs,
            // matching the page keys set by the designer; the cases below redirect documentation
            // nodes to the web page.
            string key = string.Format("tp{0}", this.tvNavigation.SelectedNode.Name);
            // The web link bar and the placeholder page are reset on every selection; the cases
            // that load real content overwrite them.
            this.gbxWebMenus.Show();
            this.lnkOnline.Links.Clear();
            this.documentationBrowser.DocumentText = "<html><body/><font family=\"verdana\" color=\"#ff0000\">Coming soon ...</font></html>";
            switch (this.tvNavigation.SelectedNode.Name)
            {
                case TREENODE_CONFIGURATION:
                    // Configuration shows an HTML summary of the treatment in the browser instead
                    // of a settings page, with the link bar hidden.
                    key = this.tpWebNavigation.Key;
                    this.gbxWebMenus.Hide();
                    string htmlDescription = PropertiesGenerator.GetTreatmentAsHtml(scenario, treatmentID);
                    this.documentationBrowser.DocumentText = htmlDescription;
                    break;
                case TREENODE_TUTORIAL:
                    key = this.tpWebNavigation.Key;
                    string url = PaseoAssistance.GetComponentsTutorialPage(componentID);
                    // The link area spans the whole link text and carries the URL as LinkData,
                    // which lnkOnline_LinkClicked opens.
                    this.lnkOnline.Links.Add(0, this.lnkOnline.Text.Length, url);
                    this.documentationBrowser.Navigate(url);
                    break;
                case TREENODE_DOCUMENTATION:
                    key = this.tpWebNavigation.Key;
                    string docUrl = PaseoAssistance.GetMitanorHelpDocs();
                    this.lnkOnline.Links.Add(0, this.lnkOnline.Text.Length, docUrl);
                    this.documentationBrowser.Navigate(docUrl);
                    break;
                case TREENODE_USECASES:
                case TREENODE_SCRIPTS:
                    // Use cases and scripts show the web page with only the placeholder text.
                    key = this.tpWebNavigation.Key;
                    break;
                case TREENODE_PUBLIC_PROPERTIES:
                    // The public property list is rebuilt each time its node is selected, so it
                    // reflects the latest values.
                    this.PopulatePublicProperties();
                    break;
            }

            // A node with an empty name yields just tp and changes nothing; a key with no matching
            // page is ignored too, leaving the current page shown.
            if (key != "tp" && this.uiTabWrapper.TabPages.Contains(key) )
            {
                UITabPage page = this.uiTabWrapper.TabPages[key];
                page.Selected = true;
            }
            // Refreshes the previous/next button states for the new selection.
            this.btnTabsNavigation.ControlButtonsState();
        }

        private void frmNewWrapperBase_Load(object sender, EventArgs e)
        {
            // Setup that needs the subclass flags runs at load rather than in the constructor, and
            // focus goes to the tree so the keyboard moves between pages.
            this.InitializeControls();
            this.ActiveControl = this.tvNavigation;
        }

        private void lnk_MouseHover(object sender, EventArgs e)
        {
            // The globe animation plays only while the hovered link has at least one link area;
            // leaving the link always stops it.
            if (sender.Equals(this.lnkNavigate) && this.lnkNavigate.Links.Count > 0)
                this.papNavigate.Play();
            else if (sender.Equals(this.lnkOnline) && this.lnkOnline.Links.Count > 0)
                this.papOnline.Play();
        }

        private void lnk_MouseLeave(object sender, EventArgs e)
        {
            if (sender.Equals(this.lnkNavigate))
                this.papNavigate.Stop();
            else if (sender.Equals(this.lnkOnline))
                this.papOnline.Stop();
        }

        private void lnkNavigate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A left-click with a loaded page passes the browser's current URL to
            // PaseoAssistance.Navigate; any failure is shown as a NetworkException.
            if (e.Button == MouseButtons.Left && this.documentationBrowser.Url != null)
            {
                try
                {
                    PaseoAssistance.Navigate(this.documentationBrowser.Url.ToString());
                }
                catch (Exception exc)
                {
                    ExceptionBox.Show(new NetworkException(exc.Message));
                }
            }
        }

        private void lnkOnline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only a string LinkData, as added for the Tutorial and Documentation nodes, is
            // opened.
            if (e.Button == MouseButtons.Left && e.Link.LinkData != null && e.Link.LinkData is string)
            {
                try
                {
                    PaseoAssistance.Navigate(e.Link.LinkData.ToString());
                }
                catch (Exception exc)
                {
                    ExceptionBox.Show(new NetworkException(exc.Message));
                }
            }
        }

        /// <summary>
        /// Séquence exécutée lorsque l'outputMapper demande l'ajout d'une table.
        /// </summary>
        /// <param name="requestedTable">Table demandée par l'outputMapper</param>
        private void paseoOutputMapper_OnTableRequest(Table requestedTable)
        {
            // The requested table goes straight into the scenario, and the table manager is
            // reloaded so it lists the new table.
            this.scenario.Tables.Add(requestedTable);
            this.paseoTableMgr.LoadObjects(this.scenario.Tables);
        }

        /// <summary>
        /// Séquence exécutée avant que la variable soit supprimée.
        /// </summary>
        /// <param name="variable">Variable sélectionnée</param>
        /// <param name="cancel">Indique si on autorise la suppression</param>
        private void paseoVarMgr_BeforeDeleteVariable(object sender, Variable variable, ref bool cancel)
        {
            // The first registered user that references the variable triggers a yes/no prompt; No
            // sets cancel and the loop stops there. When no user references it, cancel keeps the
            // value the caller passed.
            foreach (ICommandUser cmd in this.commandUsers)
            {
                // Lookups use SurroundedName while the prompt shows the plain Name.
                if (cmd.Contains(PaseoElement.Variable, variable.SurroundedName))
                {
                    string msg = string.Format(this.resMgr.GetRessource("Common.Messages.VariableInUse"), variable.Name);
                    msg = string.Format("{0}\r\n{1}", msg, this.resMgr.GetRessource("ScenarioDesigner.Messages.WouldYouContinue"));
                    DialogResult result = MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    cancel = (result == DialogResult.No);
                    break;
                }
            }
        }

        /// <summary>
        /// Séquence exécutée après la suppression de la variable.
        /// </summary>
        /// <param name="variable">Variable sélectionnée</param>
        private void paseoVarMgr_AfterDeleteVariable(object sender, Variable variable)
        {
            foreach (ICommandUser cmd in this.commandUsers)
            {
                // Every registered user is told of the deletion by the variable's SurroundedName.
                cmd.ApplyDelete(PaseoElement.Variable, variable.SurroundedName);
            }
        }

        /// <summary>
        /// Séquence exécutée après avoir renommée la variable.
        /// </summary>
        /// <param name="oldName">Ancien nom de la variable</param>
        /// <param name="newName">Nouveau nom de la variable</param>
        private void paseoVarMgr_AfterRenameVariable(object sender, string oldName, string newName)
        {
            foreach (ICommandUser cmd in this.commandUsers)
            {
                // Renames are forwarded to every registered user with the names as the manager
                // gave them.
                cmd.ApplyRename(PaseoElement.Variable, oldName, newName);
            }
        }

        private void paseoVarMgr_HasChanged(object sender, VariableChangedEventArgs e)
        {
            // The scenario's variables are replaced from the manager, and the new scenario is
            // pushed to this form and every registered user before Apply is enabled.
            this.scenario.Variables = this.paseoVarMgr.RetrieveObjects() as VariableCollection;
            UpdateScenarioCommand(this.scenario);
            ApplyButtonEnabled = true;
        }

        /// <summary>
        /// Séquence exécutée après avoir renommée la colonne.
        /// </summary>
        /// <param name="oldName">Ancien nom de la colonne</param>
        /// <param name="newName">Nouveau nom de la colonne</param>
        private void paseoTableMgr_AfterRenameColumn(object sender, string oldName, string newName)
        {
            foreach (ICommandUser cmd in this.commandUsers)
            {
                // Column renames reach every registered user.
                cmd.ApplyRename(PaseoElement.Column, oldName, newName);
            }
        }

        /// <summary>
        /// Séquence exécutée après avoir renommée la table.
        /// </summary>
        /// <param name="oldName">Ancien nom de la table</param>
        /// <param name="newName">Nouveau nom de la table</param>
        private void paseoTableMgr_AfterRenameTable(object sender, string oldName, string newName)
        {
            foreach (ICommandUser cmd in this.commandUsers)
            {
                cmd.ApplyRename(PaseoElement.Table, oldName, newName);
            }
        }

        /// <summary>
        /// Séquence exécutée aprés avoir supprimée la table.
        /// </summary>
        /// <param name="table">Table sélectionnée</param>
        private void paseoTableMgr_AfterDeleteTable(object sender, Table table)
        {
            foreach (ICommandUser cmd in this.commandUsers)
            {
                // Deleted tables are passed to the registered users by name, not by ID.
                cmd.ApplyDelete(PaseoElement.Table, table.Name);
            }
        }

        /// <summary>
        /// Séquence exécutée aprés avoir supprimé la colonne.
        /// </summary>
        /// <param name="column">Colonne supprimée</param>
        private void paseoTableMgr_AfterRemoveColumn(object sender, Column column)
        {
            foreach (ICommandUser cmd in this.commandUsers)
            {
                cmd.ApplyDelete(PaseoElement.Column, column.Name);
            }
        }

        /// <summary>
        /// Séquence exécutée avant que la colonne soit supprimée.
        /// </summary>
        /// <param name="column">Colonne sélectionnée</param>
        /// <param name="cancel">Indique si on autorise la suppression</param>
        private void paseoTableMgr_BeforeRemoveColumn(object sender, Column column, ref bool cancel)
        {
            foreach (ICommandUser cmd in this.commandUsers)
            {
                // Same prompt rule as for variables: the first user referencing the column asks,
                // and No cancels the removal.
                if (cmd.Contains(PaseoElement.Column, column.Name))
                {
                    string msg = string.Format(this.resMgr.GetRessource("Common.Messages.ColumnInUse"), column.Name);
                    msg = string.Format("{0}\r\n{1}", msg, this.resMgr.GetRessource("ScenarioDesigner.Messages.WouldYouContinue"));
                    DialogResult result = MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    cancel = (result == DialogResult.No);
                    break;
                }
            }
        }

        /// <summary>
        /// Séquence exécutée avant que la table soit supprimée.
        /// </summary>
        /// <param name="table">Table sélectionnée</param>
        /// <param name="cancel">Indique si on autorise la suppression</param>
        private void paseoTableMgr_BeforeDeleteTable(object sender, Table table, ref bool cancel)
        {
            foreach (ICommandUser cmd in this.commandUsers)
            {
                if (cmd.Contains(PaseoElement.Table, table.Name))
                {
                    string msg = string.Format(this.resMgr.GetRessource("Common.Messages.TableInUse"), table.Name);
                    msg = string.Format("{0}\r\n{1}", msg, this.resMgr.GetRessource("ScenarioDesigner.Messages.WouldYouContinue"));
                    DialogResult result = MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    cancel = (result == DialogResult.No);
                    break;
                }
            }
        }

        private void TableMgr_OnTableChanged(object sender, Table table)
        {
            // Only changes from the table manager replace scenario.Tables and propagate; a
            // PaseoParametersGrid hooked in uiTabWrapper_ControlAdded only enables Apply.
            if (sender.Equals(this.paseoTableMgr))
            {
                this.scenario.Tables = this.paseoTableMgr.RetrieveObjects() as TableCollection;
                UpdateScenarioCommand(this.scenario);
            }
            ApplyButtonEnabled = true;
        }

        /// <summary>
        /// Permet d'attacher un eventHandler à tous les contrôleurs du tabControl.
        /// </summary>
        /// <param name="sender">uiTab</param>
        /// <param name="e">Contrôleur ajouté au tabControl</param>
        private void uiTabWrapper_ControlAdded(object sender, ControlEventArgs e)
        {
            // The first matching type wins: edit boxes, combos, check boxes and radio buttons
            // signal ControlChanged through their own events, a PaseoParametersGrid through table
            // changes, and any other ICommandUser through HookHasChangedEvent.
            if (e.Control is UITabPage)
            {
                // Pages and group boxes get the same handler, so controls added to them later are
                // hooked in turn; this relies on each container being added before its own
                // children, as InitializeComponent does.
                e.Control.ControlAdded += this.handler;
            }
            else if (e.Control is UIGroupBox)
            {
                e.Control.ControlAdded += this.handler;
            }
            else if (e.Control is Janus.Windows.GridEX.EditControls.EditBox)
            {
                Janus.Windows.GridEX.EditControls.EditBox control = (Janus.Windows.GridEX.EditControls.EditBox)e.Control;
                control.TextChanged += new EventHandler(ControlChanged);
            }
            else if (e.Control is UIComboBox)
            {
                UIComboBox control = (UIComboBox)e.Control;
                control.SelectedItemChanged += new EventHandler(ControlChanged);
            }
            else if (e.Control is UICheckBox)
            {
                UICheckBox control = (UICheckBox)e.Control;
                control.CheckStateChanged += new EventHandler(ControlChanged);
            }
            else if (e.Control is UIRadioButton)
            {
                UIRadioButton control = (UIRadioButton)e.Control;
                control.CheckedChanged += new EventHandler(ControlChanged);
            }
            else if (e.Control is PaseoParametersGrid)
            {
                PaseoParametersGrid control = (PaseoParametersGrid)e.Control;
                control.OnTableChanged += new TableEventHandler(TableMgr_OnTableChanged);
            }
            else if (e.Control is ICommandUser)
            {
                ICommandUser control = (ICommandUser)e.Control;
                control.HookHasChangedEvent(new EventHandler(ControlChanged));
            }
        }

        #endregion


        /// <summary>
        /// Permet d'ajouter des propriétés nécessaires au wrapper.
        /// </summary>
        public virtual void CorrectProperties()
        {
            // Adjusts an existing Status property so it is public and typed Status; nothing is
            // added when the property is missing.
            PropertyCollection props = this.Properties;
            Property prop = null;

            prop = props["Status"];
            if (prop != null)
            {
                if (!prop.IsPublic)
                    prop.IsPublic = true;

                if (prop.Type != PaseoCustomType.Status)
                    prop.Type = PaseoCustomType.Status;
            }
        }

        public virtual void CreateProperties()
        {
            // Creates missing backing data: with the Rules node shown, a new rules table is added
            // to the scenario, handed to the selector as a clone and recorded in RulesTableId;
            // existing properties are left alone, so a second call adds nothing.
            if (this.showRulesNode)
            {
                PropertyCollection props = this.Properties;
                Property prop = null;

                prop = props["RulesTableId"];
                if (prop == null)
                {
                    Table tbl = PublicTableStructure.CreateRulesTable();
                    this.scenario.Tables.Add(tbl);
                    this.paseoRulesSelector.SetRulesTable((Table)tbl.Clone());
                    this.paseoRulesSelector.UpdateScenarioCommand(this.scenario);
                    prop = new Property("RulesTableId", tbl.ID.ToString(), PaseoCustomType.Text, false);
                    props.Add(prop);
                }
            }

            if (this.ShowOutputsNode)
            {
                PropertyCollection props = this.Properties;
                Property prop = null;

                prop = props["OutputTableId"];
                if (prop == null)
                {
                    // Same pattern for outputs: a new mapping table, its ID stored in
                    // OutputTableId, and OutputActivated added as false when absent.
                    Table tbl = PublicTableStructure.CreateMappingTable();
                    this.scenario.Tables.Add(tbl);
                    this.paseoOutputMapper.SetMappingTable((Table)tbl.Clone());
                    this.paseoOutputMapper.UpdateScenarioCommand(this.scenario);
                    prop = new Property("OutputTableId", tbl.ID.ToString(), PaseoCustomType.Text, false);
                    props.Add(prop);
                }


                prop = this.Properties["OutputActivated"];
                if (prop == null)
                {
                    prop = new Property("OutputActivated", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
                    props.Add(prop);
                }
            }
        }

        public virtual void DeleteSpecificResources()
        {
            // Removes the scenario tables named by OutputTableId and RulesTableId, whichever of
            // the two properties exist.
            if (this.Properties != null)
            {
                Property prop = null;
                prop = this.Properties["OutputTableId"];
                if (prop != null)
                {
                    scenario.Tables.RemoveByID(new Guid(prop.Value));
                }
                prop = this.Properties["RulesTableId"];
                if (prop != null)
                {
                    scenario.Tables.RemoveByID(new Guid(prop.Value));
                }
            }
        }

        /// <summary>
        /// Réinitialise les paramètres traitement instance en cours de paramétrage à partir des informations du catalogue.
        /// </summary>
        public virtual void ResetToDefault()
        {
                    
        }

        /// <summary>
        /// Permet de définir la CatalogEntry à utiliser.
        /// </summary>
        /// <param name="catalog">CatalogEntry à utiliser</param>
        public void SetCatalog(CatalogEntry catalog)
        {
            this.paseoHeader.Catalog = catalog;
        }

        /// <summary>
        /// Méthode permettant d'afficher le composant sous forme de boite de dialogue.
        /// </summary>
        /// <param name="topMost">Force l'IHM du composant à être toujours au premier plan</param>
        public virtual void ShowComponent(bool topMost)
        {
            // TopMost is set before ShowDialog, which blocks until the dialog closes.
            this.TopMost = topMost;
            this.ShowDialog();
        }

        /// <summary>
        /// Permet de mettre à jour les commandes des chaques contrôleurs du tabControl.
        /// </summary>
        public virtual void UpdateProperties()
        {
            // The scenario is refreshed first so properties points at the current treatment before
            // UpdateBaseProperties writes to it; overrides that store more properties should keep
            // this call.
            this.UpdateScenarioCommand(this.scenario);
            this.UpdateBaseProperties();
        }

        #region ICommandUser Members

        protected void UnRegisterICommandUser(ICommandUser user)
        {
            this.commandUsers.Remove(user);
        }

        protected void RegisterICommandUser(params ICommandUser[] users)
        {
            foreach (ICommandUser user in users)
            {
                // A user already in the list is skipped, so registering twice does not double its
                // notifications.
                if (!this.commandUsers.Contains(user))
                    this.commandUsers.Add(user);
            }
        }

        /// <summary>
        /// Enregistre dans l'historique le changement de nom d'un élément du scenario.
        /// </summary>
        /// <param name="element">Type de l'élément du scenario</param>
        /// <param name="oldName">Ancien nom de l'élément du scenario</param>
        /// <param name="newName">Nouveau nom de l'élément du scenario</param>        
        public void ApplyRename(PaseoElement element, string oldName, string newName)
        {
            // The form acts as one ICommandUser that forwards each notification to every
            // registered user.
            foreach (ICommandUser cmd in this.commandUsers)
                cmd.ApplyRename(element, oldName, newName);
        }

        /// <summary>
        /// Notifie aux objets gérés par le gérant de commande qu'un élément a été supprimé dans le scenario.
        /// </summary>
        /// <param name="element">Type de l'élément du scenario</param>
        /// <param name="elementToDelete">Item à supprimer</param>
        public void ApplyDelete(PaseoElement element, string elementToDelete)
        {
            foreach (ICommandUser cmd in this.commandUsers)
                cmd.ApplyDelete(element, elementToDelete);
        }

        /// <summary>
        /// Recherche dans tous les objets gérés par le gérant de commande la chaine de caractère passée en arguments.
        /// </summary>
        /// <param name="element">Type de l'élément du scenario</param>
        /// <param name="elementToFind">Chaine de caractère à rechercher</param>
        public bool Contains(PaseoElement element, string elementToFind)
        {
            // Returns true at the first user that reports the element; false when the list is
            // empty or none does.
            foreach (ICommandUser cmd in this.commandUsers)
                if (cmd.Contains(element, elementToFind))
                    return true;
            return false;
        }

        /// <summary>
        /// Permet d'effectuer des mises àjours des contrôles du formulaire à la réception d'un changement de scenario.
        /// </summary>
        /// <param name="scenario">Nouveau scenario envoyer par le formulaire parent</param>
        public virtual void UpdateScenarioCommand(Scenario scenario)
        {
            // Stores the scenario, rebinds properties to the treatment's collection or to null
            // when the treatment is absent, then forwards the scenario to every registered user.
            this.scenario = scenario;

            ScenarioItem item = this.scenario.GetChildren(this.treatmentID);

            if (item != null)
                this.properties = item.Properties;
            else
                this.properties = null;

            foreach (ICommandUser cmd in this.commandUsers)
                cmd.UpdateScenarioCommand(scenario);
        }

        /// <summary>
        /// Permet de récupérer un scenario du formulaire.
        /// </summary>
        /// <returns>Scenario du formulaire</returns>
        public virtual Scenario GetScenarioCommand()
        {
            return this.scenario;
        }

        /// <summary>
        /// Ajoute l'EventHandler en paramètre à tous les comportements de l'objet..
        /// </summary>
        /// <param name="e">EventHandler à ajouter</param>
        public void HookHasChangedEvent(EventHandler e)
        {
        }

        #endregion

        #region ILogCollector Members

        /// <summary>
        /// Met à jour les propriétés d'après le snapshot remonté.
        /// </summary>
        /// <param name="e">Snapshot des propriétés</param>
        public void UpdatePropertiesSnaphot(LogMessageEventArgs e)
        {

        }

        /// <summary>
        /// Ecris les messages dans tous les logs.
        /// </summary>
        /// <param name="provider">Provider devant écrire dans le log</param>
        /// <param name="e">Message de log à écrire</param>
        public virtual void WriteLog(ILogProvider provider, LogMessageEventArgs e)
        {
            // A task logs from its own thread: the message is handed to the window's thread, since
            // appending from another thread can hang the window under Mono.
            if (this.InvokeRequired && this.IsHandleCreated)
            {
                // BeginInvoke queues the append without waiting for the window thread; it needs a
                // window handle, hence the IsHandleCreated test, and without one the message is
                // appended directly below.
                this.BeginInvoke(new MethodInvoker(delegate { this.executionTester.AddLogMessage(e.PaseoMessage, e.Level); }));
                return;
            }
            executionTester.AddLogMessage(e.PaseoMessage, e.Level);
        }

        #endregion

        /// <summary>
        /// Libère les ressources utilisées.
        /// </summary>
        /// <param name="disposing">Vrai si les ressources managées doivent être libérées</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal, before the base form
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is called by the UI designer.  You must not modify code
        /// in this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewWrapperBase));
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("<Settings>");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("<Configuration>", new System.Windows.Forms.TreeNode[] {
                    treeNode1});
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("<Description>");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("<Advanced>");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("<Tutorial>");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("<Use Cases>");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("<Scripts>");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("<Documentation>", new System.Windows.Forms.TreeNode[] {
                    treeNode5,
                    treeNode6,
                    treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("<Public Properties>");
            this.tpSettings = new Janus.Windows.UI.Tab.UITabPage();
            this.tpInputs = new Janus.Windows.UI.Tab.UITabPage();
            this.picCaution = new System.Windows.Forms.PictureBox();
            this.lblInputsCaution = new System.Windows.Forms.Label();
            this.chkActivateInputs = new Janus.Windows.EditControls.UICheckBox();
            this.gbxInputs = new Janus.Windows.EditControls.UIGroupBox();
            this.txtInputRangeIndex = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.chkActivateCondition = new Janus.Windows.EditControls.UICheckBox();
            this.txtInputCondition = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.tpRulesOptions = new Janus.Windows.UI.Tab.UITabPage();
            this.paseoRulesSelector = new Mitanor.Controls.PaseoUserControls.Rules.PaseoRulesManager();
            this.txtMaxItemsToProcess = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtMaxSizeToProcess = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.tpOutputs = new Janus.Windows.UI.Tab.UITabPage();
            this.paseoOutputMapper = new Mitanor.Controls.PaseoUserControls.PaseoTableMapper();
            this.tpExecutionTest = new Janus.Windows.UI.Tab.UITabPage();
            this.executionTester = new Mitanor.Controls.PaseoUserControls.PaseoExecutionTester();
            this.tpDescription = new Janus.Windows.UI.Tab.UITabPage();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tpAdvanced = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxMisc = new Janus.Windows.EditControls.UIGroupBox();
            this.lblCriticality = new System.Windows.Forms.Label();
            this.cbxCriticality = new Janus.Windows.EditControls.UIComboBox();
            this.gbxLogOptions = new Janus.Windows.EditControls.UIGroupBox();
            this.gbxSeparator = new Janus.Windows.EditControls.UIGroupBox();
            this.chkIncludeTreatmentResultsInLog = new Janus.Windows.EditControls.UICheckBox();
            this.chkAppendFile = new Janus.Windows.EditControls.UICheckBox();
            this.txtSaveLogInFilePath = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.gbxTimeout = new Janus.Windows.EditControls.UIGroupBox();
            this.ptbTreatmentTimeout = new Mitanor.Controls.EditBox.Timeout.PaseoTimeoutBox();
            this.tpWebNavigation = new Janus.Windows.UI.Tab.UITabPage();
            this.documentationBrowser = new System.Windows.Forms.WebBrowser();
            this.gbxWebMenus = new Janus.Windows.EditControls.UIGroupBox();
            this.papOnline = new Mitanor.Controls.Picture.PaseoAnimatedPicture();
            this.ilRotatingEarth = new System.Windows.Forms.ImageList(this.components);
            this.lnkOnline = new System.Windows.Forms.LinkLabel();
            this.papNavigate = new Mitanor.Controls.Picture.PaseoAnimatedPicture();
            this.lnkNavigate = new System.Windows.Forms.LinkLabel();
            this.tpPublicProperties = new Janus.Windows.UI.Tab.UITabPage();
            this.lvPublicProperties = new Mitanor.Controls.ListView.PaseoAdvancedListView();
            this.chPropertyName = new System.Windows.Forms.ColumnHeader("var infos.png");
            this.chPropertyType = new System.Windows.Forms.ColumnHeader();
            this.chPropertyValue = new System.Windows.Forms.ColumnHeader();
            this.ilNavigation = new System.Windows.Forms.ImageList(this.components);
            this.uiPanelMgr = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.uiPanelHeadband = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelHeadbandContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.paseoHeader = new Mitanor.Controls.PaseoUserControls.PaseoComponentHeadband();
            this.uiPanelGroupManagers = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.uiPanelVariables = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelVariablesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.paseoVarMgr = new Mitanor.Controls.PaseoUserControls.PaseoVariableManager();
            this.uiPanelTables = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelTablesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.paseoTableMgr = new Mitanor.Controls.PaseoUserControls.PaseoTableManager();
            this.uiPanelMenu = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelMenuContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.tvNavigation = new System.Windows.Forms.TreeView();
            this.uiPanelParameters = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanelParametersContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.gbxNavigationButtons = new Janus.Windows.EditControls.UIGroupBox();
            this.btnTabsNavigation = new Mitanor.Controls.Buttons.PreviousNextButton();
            this.toolTipMgr = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
            this.uiBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).BeginInit();
            this.uiTabWrapper.SuspendLayout();
            this.tpInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCaution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxInputs)).BeginInit();
            this.gbxInputs.SuspendLayout();
            this.tpRulesOptions.SuspendLayout();
            this.tpOutputs.SuspendLayout();
            this.tpExecutionTest.SuspendLayout();
            this.tpDescription.SuspendLayout();
            this.tpAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxMisc)).BeginInit();
            this.gbxMisc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxLogOptions)).BeginInit();
            this.gbxLogOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxTimeout)).BeginInit();
            this.gbxTimeout.SuspendLayout();
            this.tpWebNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxWebMenus)).BeginInit();
            this.gbxWebMenus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.papOnline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.papNavigate)).BeginInit();
            this.tpPublicProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelHeadband)).BeginInit();
            this.uiPanelHeadband.SuspendLayout();
            this.uiPanelHeadbandContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupManagers)).BeginInit();
            this.uiPanelGroupManagers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).BeginInit();
            this.uiPanelVariables.SuspendLayout();
            this.uiPanelVariablesContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelTables)).BeginInit();
            this.uiPanelTables.SuspendLayout();
            this.uiPanelTablesContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMenu)).BeginInit();
            this.uiPanelMenu.SuspendLayout();
            this.uiPanelMenuContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelParameters)).BeginInit();
            this.uiPanelParameters.SuspendLayout();
            this.uiPanelParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxNavigationButtons)).BeginInit();
            this.gbxNavigationButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiBackground
            // 
            this.uiBackground.Controls.Add(this.uiPanelParameters);
            this.uiBackground.Controls.Add(this.uiPanelMenu);
            this.uiBackground.Controls.Add(this.uiPanelGroupManagers);
            this.uiBackground.Controls.Add(this.uiPanelHeadband);
            this.uiBackground.Size = new System.Drawing.Size(732, 666);
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
            // 
            // uiButtonsPanel
            // 
            this.uiButtonsPanel.Location = new System.Drawing.Point(0, 627);
            this.uiButtonsPanel.Size = new System.Drawing.Size(732, 39);
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.BackColor = System.Drawing.Color.Transparent;
            this.uiTabWrapper.Controls.Add(this.tpSettings);
            this.uiTabWrapper.Controls.Add(this.tpInputs);
            this.uiTabWrapper.Controls.Add(this.tpRulesOptions);
            this.uiTabWrapper.Controls.Add(this.tpOutputs);
            this.uiTabWrapper.Controls.Add(this.tpExecutionTest);
            this.uiTabWrapper.Controls.Add(this.tpDescription);
            this.uiTabWrapper.Controls.Add(this.tpAdvanced);
            this.uiTabWrapper.Controls.Add(this.tpWebNavigation);
            this.uiTabWrapper.Controls.Add(this.tpPublicProperties);
            this.uiTabWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTabWrapper.Location = new System.Drawing.Point(0, 0);
            this.uiTabWrapper.Name = "uiTabWrapper";
            this.uiTabWrapper.ShowFocusRectangle = false;
            this.uiTabWrapper.Size = new System.Drawing.Size(524, 340);
            this.uiTabWrapper.TabIndex = 1;
            Janus.Windows.UI.Tab.UITabPageCollection uiTabWrapperTabPages1 = this.uiTabWrapper.TabPages;
            Janus.Windows.UI.Tab.UITabPage[] uiTabWrapperTabPages1CopyArray = new Janus.Windows.UI.Tab.UITabPage[9];
            uiTabWrapperTabPages1CopyArray[0] = this.tpSettings;
            uiTabWrapperTabPages1CopyArray[1] = this.tpInputs;
            uiTabWrapperTabPages1CopyArray[2] = this.tpRulesOptions;
            uiTabWrapperTabPages1CopyArray[3] = this.tpOutputs;
            uiTabWrapperTabPages1CopyArray[4] = this.tpExecutionTest;
            uiTabWrapperTabPages1CopyArray[5] = this.tpDescription;
            uiTabWrapperTabPages1CopyArray[6] = this.tpAdvanced;
            uiTabWrapperTabPages1CopyArray[7] = this.tpWebNavigation;
            uiTabWrapperTabPages1CopyArray[8] = this.tpPublicProperties;
            uiTabWrapperTabPages1.AddRange(uiTabWrapperTabPages1CopyArray);
            this.uiTabWrapper.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2003;
            // 
            // tpSettings
            // 
            this.tpSettings.Key = "tpSettings";
            this.tpSettings.Location = new System.Drawing.Point(1, 22);
            this.tpSettings.Name = "tpSettings";
            this.tpSettings.Size = new System.Drawing.Size(522, 317);
            this.tpSettings.TabIndex = 0;
            this.tpSettings.Text = "<Parameters>";
            // 
            // tpInputs
            // 
            this.tpInputs.Controls.Add(this.picCaution);
            this.tpInputs.Controls.Add(this.lblInputsCaution);
            this.tpInputs.Controls.Add(this.chkActivateInputs);
            this.tpInputs.Controls.Add(this.gbxInputs);
            this.tpInputs.Key = "tpInputs";
            this.tpInputs.Location = new System.Drawing.Point(1, 22);
            this.tpInputs.Name = "tpInputs";
            this.tpInputs.Size = new System.Drawing.Size(522, 317);
            this.tpInputs.TabIndex = 1;
            this.tpInputs.Text = "<Inputs>";
            // 
            // picCaution
            // 
            this.picCaution.BackColor = System.Drawing.Color.Transparent;
            this.picCaution.Image = ((System.Drawing.Image)(resources.GetObject("picCaution.Image")));
            this.picCaution.Location = new System.Drawing.Point(5, 216);
            this.picCaution.Name = "picCaution";
            this.picCaution.Size = new System.Drawing.Size(32, 32);
            this.picCaution.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picCaution.TabIndex = 5;
            this.picCaution.TabStop = false;
            // 
            // lblInputsCaution
            // 
            this.lblInputsCaution.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.lblInputsCaution.BackColor = System.Drawing.Color.Transparent;
            this.lblInputsCaution.Location = new System.Drawing.Point(45, 217);
            this.lblInputsCaution.Name = "lblInputsCaution";
            this.lblInputsCaution.Size = new System.Drawing.Size(463, 30);
            this.lblInputsCaution.TabIndex = 2;
            this.lblInputsCaution.Text = "<ATTENTION! Cet onglet permet le paramétrage d\'une boucle locale au composant. En" +
                " effet, l\'exécution du composant se réalisera autant de fois que le nombre d\'ind" +
                "ex que vous paramétrez.>";
            // 
            // chkActivateInputs
            // 
            this.chkActivateInputs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkActivateInputs.Location = new System.Drawing.Point(5, 10);
            this.chkActivateInputs.Name = "chkActivateInputs";
            this.chkActivateInputs.Size = new System.Drawing.Size(383, 15);
            this.chkActivateInputs.TabIndex = 0;
            this.chkActivateInputs.Text = "<Activate Inputs>";
            this.chkActivateInputs.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.chkActivateInputs.CheckedChanged += new System.EventHandler(this.chkActivateInputs_CheckedChanged);
            // 
            // gbxInputs
            // 
            this.gbxInputs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxInputs.BackColor = System.Drawing.Color.Transparent;
            this.gbxInputs.Controls.Add(this.txtInputRangeIndex);
            this.gbxInputs.Controls.Add(this.chkActivateCondition);
            this.gbxInputs.Controls.Add(this.txtInputCondition);
            this.gbxInputs.Location = new System.Drawing.Point(5, 30);
            this.gbxInputs.Name = "gbxInputs";
            this.gbxInputs.Size = new System.Drawing.Size(512, 174);
            this.gbxInputs.TabIndex = 1;
            this.gbxInputs.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.DotNet2003;
            // 
            // txtInputRangeIndex
            // 
            this.txtInputRangeIndex.BackColor = System.Drawing.Color.Transparent;
            this.txtInputRangeIndex.Caption = "<Range Index>";
            this.txtInputRangeIndex.CommonDialogTitleRessourceKey = null;
            this.txtInputRangeIndex.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SelectTable;
            string[] dialogFilters1 = new string[1];
            dialogFilters1[0] = "ScenarioDesigner.Filter.All";
            this.txtInputRangeIndex.DialogFilters = dialogFilters1;
            this.txtInputRangeIndex.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtInputRangeIndex.InitialDirectory = null;
            this.txtInputRangeIndex.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtInputRangeIndex.Location = new System.Drawing.Point(6, 22);
            this.txtInputRangeIndex.MaxLength = 32767;
            this.txtInputRangeIndex.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtInputRangeIndex.Name = "txtInputRangeIndex";
            this.txtInputRangeIndex.PasswordChar = '\0';
            this.txtInputRangeIndex.SelectedText = "";
            this.txtInputRangeIndex.SelectionLength = 0;
            this.txtInputRangeIndex.SelectionStart = 0;
            this.txtInputRangeIndex.Size = new System.Drawing.Size(497, 40);
            this.txtInputRangeIndex.TabIndex = 0;
            // 
            // chkActivateCondition
            // 
            this.chkActivateCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkActivateCondition.Location = new System.Drawing.Point(6, 73);
            this.chkActivateCondition.Name = "chkActivateCondition";
            this.chkActivateCondition.Size = new System.Drawing.Size(381, 15);
            this.chkActivateCondition.TabIndex = 1;
            this.chkActivateCondition.Text = "<Activate Condition>";
            this.chkActivateCondition.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.chkActivateCondition.CheckedChanged += new System.EventHandler(this.chkActivateCondition_CheckedChanged);
            // 
            // txtInputCondition
            // 
            this.txtInputCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInputCondition.BackColor = System.Drawing.Color.Transparent;
            this.txtInputCondition.Behavior = Mitanor.Controls.PaseoUserControls.FormulaBehavior.Validate;
            this.txtInputCondition.Caption = "<Condition>";
            this.txtInputCondition.CommonDialogTitleRessourceKey = null;
            this.txtInputCondition.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            string[] dialogFilters2 = new string[1];
            dialogFilters2[0] = "ScenarioDesigner.Filter.All";
            this.txtInputCondition.DialogFilters = dialogFilters2;
            this.txtInputCondition.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtInputCondition.InitialDirectory = null;
            this.txtInputCondition.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtInputCondition.Location = new System.Drawing.Point(6, 97);
            this.txtInputCondition.MaxLength = 32767;
            this.txtInputCondition.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtInputCondition.Name = "txtInputCondition";
            this.txtInputCondition.PasswordChar = '\0';
            this.txtInputCondition.SelectedText = "";
            this.txtInputCondition.SelectionLength = 0;
            this.txtInputCondition.SelectionStart = 0;
            this.txtInputCondition.ShowEllipsisButton = false;
            this.txtInputCondition.Size = new System.Drawing.Size(476, 59);
            this.txtInputCondition.TabIndex = 2;
            // 
            // tpRulesOptions
            // 
            this.tpRulesOptions.Controls.Add(this.paseoRulesSelector);
            this.tpRulesOptions.Controls.Add(this.txtMaxItemsToProcess);
            this.tpRulesOptions.Controls.Add(this.txtMaxSizeToProcess);
            this.tpRulesOptions.Key = "tpRulesOptions";
            this.tpRulesOptions.Location = new System.Drawing.Point(1, 22);
            this.tpRulesOptions.Name = "tpRulesOptions";
            this.tpRulesOptions.Size = new System.Drawing.Size(522, 317);
            this.tpRulesOptions.TabIndex = 2;
            this.tpRulesOptions.Text = "<Rules Options>";
            // 
            // paseoRulesSelector
            // 
            this.paseoRulesSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paseoRulesSelector.Location = new System.Drawing.Point(0, 0);
            this.paseoRulesSelector.Name = "paseoRulesSelector";
            this.paseoRulesSelector.Size = new System.Drawing.Size(522, 251);
            this.paseoRulesSelector.TabIndex = 0;
            // 
            // txtMaxItemsToProcess
            // 
            this.txtMaxItemsToProcess.BackColor = System.Drawing.Color.Transparent;
            this.txtMaxItemsToProcess.Caption = "<Max Items To Process>";
            this.txtMaxItemsToProcess.CaptionWidth = 200;
            this.txtMaxItemsToProcess.CommonDialogTitleRessourceKey = null;
            this.txtMaxItemsToProcess.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            string[] dialogFilters3 = new string[1];
            dialogFilters3[0] = "ScenarioDesigner.Filter.All";
            this.txtMaxItemsToProcess.DialogFilters = dialogFilters3;
            this.txtMaxItemsToProcess.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtMaxItemsToProcess.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtMaxItemsToProcess.InitialDirectory = null;
            this.txtMaxItemsToProcess.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtMaxItemsToProcess.Location = new System.Drawing.Point(0, 251);
            this.txtMaxItemsToProcess.MaxLength = 32767;
            this.txtMaxItemsToProcess.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtMaxItemsToProcess.MultiLine = false;
            this.txtMaxItemsToProcess.Name = "txtMaxItemsToProcess";
            this.txtMaxItemsToProcess.PasswordChar = '\0';
            this.txtMaxItemsToProcess.SelectedText = "";
            this.txtMaxItemsToProcess.SelectionLength = 0;
            this.txtMaxItemsToProcess.SelectionStart = 0;
            this.txtMaxItemsToProcess.ShowEllipsisButton = false;
            this.txtMaxItemsToProcess.Size = new System.Drawing.Size(522, 33);
            this.txtMaxItemsToProcess.TabIndex = 1;
            // 
            // txtMaxSizeToProcess
            // 
            this.txtMaxSizeToProcess.BackColor = System.Drawing.Color.Transparent;
            this.txtMaxSizeToProcess.Caption = "<Max Size To Process>";
            this.txtMaxSizeToProcess.CaptionWidth = 200;
            this.txtMaxSizeToProcess.CommonDialogTitleRessourceKey = null;
            this.txtMaxSizeToProcess.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            string[] dialogFilters4 = new string[1];
            dialogFilters4[0] = "ScenarioDesigner.Filter.All";
            this.txtMaxSizeToProcess.DialogFilters = dialogFilters4;
            this.txtMaxSizeToProcess.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtMaxSizeToProcess.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtMaxSizeToProcess.InitialDirectory = null;
            this.txtMaxSizeToProcess.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtMaxSizeToProcess.Location = new System.Drawing.Point(0, 284);
            this.txtMaxSizeToProcess.MaxLength = 32767;
            this.txtMaxSizeToProcess.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtMaxSizeToProcess.MultiLine = false;
            this.txtMaxSizeToProcess.Name = "txtMaxSizeToProcess";
            this.txtMaxSizeToProcess.PasswordChar = '\0';
            this.txtMaxSizeToProcess.SelectedText = "";
            this.txtMaxSizeToProcess.SelectionLength = 0;
            this.txtMaxSizeToProcess.SelectionStart = 0;
            this.txtMaxSizeToProcess.ShowEllipsisButton = false;
            this.txtMaxSizeToProcess.Size = new System.Drawing.Size(522, 33);
            this.txtMaxSizeToProcess.TabIndex = 2;
            // 
            // tpOutputs
            // 
            this.tpOutputs.Controls.Add(this.paseoOutputMapper);
            this.tpOutputs.Key = "tpOutputs";
            this.tpOutputs.Location = new System.Drawing.Point(1, 22);
            this.tpOutputs.Name = "tpOutputs";
            this.tpOutputs.Size = new System.Drawing.Size(522, 317);
            this.tpOutputs.TabIndex = 3;
            this.tpOutputs.Text = "<Outputs>";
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
            this.paseoOutputMapper.OnTableRequest += new Mitanor.Controls.PaseoUserControls.CreateTableRequestEventHandler(this.paseoOutputMapper_OnTableRequest);
            // 
            // tpExecutionTest
            // 
            this.tpExecutionTest.Controls.Add(this.executionTester);
            this.tpExecutionTest.Key = "tpExecutionTest";
            this.tpExecutionTest.Location = new System.Drawing.Point(1, 22);
            this.tpExecutionTest.Name = "tpExecutionTest";
            this.tpExecutionTest.Size = new System.Drawing.Size(522, 317);
            this.tpExecutionTest.TabIndex = 4;
            this.tpExecutionTest.Text = "<Execution Test>";
            // 
            // executionTester
            // 
            this.executionTester.BackColor = System.Drawing.Color.Transparent;
            this.executionTester.Dock = System.Windows.Forms.DockStyle.Fill;
            this.executionTester.FrameStyle = Janus.Windows.EditControls.FrameStyle.Thin;
            this.executionTester.Lines = new string[0];
            this.executionTester.Location = new System.Drawing.Point(0, 0);
            this.executionTester.MinimumSize = new System.Drawing.Size(262, 150);
            this.executionTester.Name = "executionTester";
            this.executionTester.Size = new System.Drawing.Size(522, 317);
            this.executionTester.TabIndex = 0;
            this.executionTester.Title = "<Execution Test>";
            this.executionTester.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.DotNet2003;
            this.executionTester.OnExecutionTestClicked += new System.EventHandler(this.executionTester_OnExecutionTestClicked);
            // 
            // tpDescription
            // 
            this.tpDescription.Controls.Add(this.lblDescription);
            this.tpDescription.Controls.Add(this.txtDescription);
            this.tpDescription.Key = "tpDescription";
            this.tpDescription.Location = new System.Drawing.Point(1, 22);
            this.tpDescription.Name = "tpDescription";
            this.tpDescription.Size = new System.Drawing.Size(522, 317);
            this.tpDescription.TabIndex = 5;
            this.tpDescription.Text = "<Description>";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Location = new System.Drawing.Point(5, 5);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(89, 13);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "<Description>";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtDescription.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtDescription.Location = new System.Drawing.Point(8, 25);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDescription.Size = new System.Drawing.Size(507, 287);
            this.txtDescription.TabIndex = 0;
            this.txtDescription.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtDescription.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tpAdvanced
            // 
            this.tpAdvanced.Controls.Add(this.gbxMisc);
            this.tpAdvanced.Controls.Add(this.gbxLogOptions);
            this.tpAdvanced.Controls.Add(this.gbxTimeout);
            this.tpAdvanced.Key = "tpAdvanced";
            this.tpAdvanced.Location = new System.Drawing.Point(1, 22);
            this.tpAdvanced.Name = "tpAdvanced";
            this.tpAdvanced.Size = new System.Drawing.Size(522, 317);
            this.tpAdvanced.TabIndex = 6;
            this.tpAdvanced.Text = "<Advanced>";
            // 
            // gbxMisc
            // 
            this.gbxMisc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxMisc.BackColor = System.Drawing.Color.Transparent;
            this.gbxMisc.Controls.Add(this.lblCriticality);
            this.gbxMisc.Controls.Add(this.cbxCriticality);
            this.gbxMisc.Location = new System.Drawing.Point(4, 221);
            this.gbxMisc.Name = "gbxMisc";
            this.gbxMisc.Size = new System.Drawing.Size(511, 69);
            this.gbxMisc.TabIndex = 2;
            this.gbxMisc.Text = "<Miscellaneous>";
            this.gbxMisc.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.DotNet2003;
            // 
            // lblCriticality
            // 
            this.lblCriticality.AutoSize = true;
            this.lblCriticality.Location = new System.Drawing.Point(10, 28);
            this.lblCriticality.Name = "lblCriticality";
            this.lblCriticality.Size = new System.Drawing.Size(79, 13);
            this.lblCriticality.TabIndex = 6;
            this.lblCriticality.Text = "<Criticality>";
            // 
            // cbxCriticality
            // 
            this.cbxCriticality.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            uiComboBoxItem1.FormatStyle.Alpha = 0;
            uiComboBoxItem1.Text = "High";
            uiComboBoxItem1.Value = true;
            uiComboBoxItem2.FormatStyle.Alpha = 0;
            uiComboBoxItem2.Text = "Low";
            uiComboBoxItem2.Value = false;
            this.cbxCriticality.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
                    uiComboBoxItem1,
                    uiComboBoxItem2});
            this.cbxCriticality.Location = new System.Drawing.Point(150, 24);
            this.cbxCriticality.Name = "cbxCriticality";
            this.cbxCriticality.Size = new System.Drawing.Size(129, 21);
            this.cbxCriticality.TabIndex = 0;
            this.cbxCriticality.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // gbxLogOptions
            // 
            this.gbxLogOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxLogOptions.BackColor = System.Drawing.Color.Transparent;
            this.gbxLogOptions.Controls.Add(this.gbxSeparator);
            this.gbxLogOptions.Controls.Add(this.chkIncludeTreatmentResultsInLog);
            this.gbxLogOptions.Controls.Add(this.chkAppendFile);
            this.gbxLogOptions.Controls.Add(this.txtSaveLogInFilePath);
            this.gbxLogOptions.Location = new System.Drawing.Point(4, 95);
            this.gbxLogOptions.Name = "gbxLogOptions";
            this.gbxLogOptions.Size = new System.Drawing.Size(511, 120);
            this.gbxLogOptions.TabIndex = 1;
            this.gbxLogOptions.Text = "<Log Options>";
            this.gbxLogOptions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.DotNet2003;
            // 
            // gbxSeparator
            // 
            this.gbxSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxSeparator.BackColor = System.Drawing.Color.Transparent;
            this.gbxSeparator.FrameStyle = Janus.Windows.EditControls.FrameStyle.Top;
            this.gbxSeparator.Location = new System.Drawing.Point(7, 82);
            this.gbxSeparator.Name = "gbxSeparator";
            this.gbxSeparator.Size = new System.Drawing.Size(493, 10);
            this.gbxSeparator.TabIndex = 26;
            // 
            // chkIncludeTreatmentResultsInLog
            // 
            this.chkIncludeTreatmentResultsInLog.BackColor = System.Drawing.Color.Transparent;
            this.chkIncludeTreatmentResultsInLog.Checked = true;
            this.chkIncludeTreatmentResultsInLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeTreatmentResultsInLog.Location = new System.Drawing.Point(38, 97);
            this.chkIncludeTreatmentResultsInLog.Name = "chkIncludeTreatmentResultsInLog";
            this.chkIncludeTreatmentResultsInLog.Size = new System.Drawing.Size(293, 13);
            this.chkIncludeTreatmentResultsInLog.TabIndex = 2;
            this.chkIncludeTreatmentResultsInLog.Text = "<IncludeTreatmentResultsInLog>";
            this.chkIncludeTreatmentResultsInLog.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // chkAppendFile
            // 
            this.chkAppendFile.BackColor = System.Drawing.Color.Transparent;
            this.chkAppendFile.Location = new System.Drawing.Point(38, 68);
            this.chkAppendFile.Name = "chkAppendFile";
            this.chkAppendFile.Size = new System.Drawing.Size(385, 13);
            this.chkAppendFile.TabIndex = 1;
            this.chkAppendFile.Text = "<AppendFile>";
            this.chkAppendFile.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // txtSaveLogInFilePath
            // 
            this.txtSaveLogInFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSaveLogInFilePath.BackColor = System.Drawing.Color.Transparent;
            this.txtSaveLogInFilePath.CaptionWidth = 117;
            this.txtSaveLogInFilePath.CommonDialogTitleRessourceKey = null;
            this.txtSaveLogInFilePath.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            string[] dialogFilters5 = new string[1];
            dialogFilters5[0] = "ScenarioDesigner.Filter.All";
            this.txtSaveLogInFilePath.DialogFilters = dialogFilters5;
            this.txtSaveLogInFilePath.EditBoxForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSaveLogInFilePath.InitialDirectory = null;
            this.txtSaveLogInFilePath.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtSaveLogInFilePath.Location = new System.Drawing.Point(13, 22);
            this.txtSaveLogInFilePath.MaxLength = 32767;
            this.txtSaveLogInFilePath.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtSaveLogInFilePath.Name = "txtSaveLogInFilePath";
            this.txtSaveLogInFilePath.PasswordChar = '\0';
            this.txtSaveLogInFilePath.SelectedText = "";
            this.txtSaveLogInFilePath.SelectionLength = 0;
            this.txtSaveLogInFilePath.SelectionStart = 0;
            this.txtSaveLogInFilePath.Size = new System.Drawing.Size(481, 40);
            this.txtSaveLogInFilePath.TabIndex = 0;
            // 
            // gbxTimeout
            // 
            this.gbxTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxTimeout.BackColor = System.Drawing.Color.Transparent;
            this.gbxTimeout.Controls.Add(this.ptbTreatmentTimeout);
            this.gbxTimeout.Location = new System.Drawing.Point(4, 3);
            this.gbxTimeout.Name = "gbxTimeout";
            this.gbxTimeout.Size = new System.Drawing.Size(511, 86);
            this.gbxTimeout.TabIndex = 0;
            this.gbxTimeout.Text = "<TimeOut>";
            this.gbxTimeout.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.DotNet2003;
            // 
            // ptbTreatmentTimeout
            // 
            this.ptbTreatmentTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ptbTreatmentTimeout.BackColor = System.Drawing.Color.Transparent;
            this.ptbTreatmentTimeout.FrameStyle = Janus.Windows.EditControls.FrameStyle.NoBorders;
            this.ptbTreatmentTimeout.Location = new System.Drawing.Point(10, 10);
            this.ptbTreatmentTimeout.MaxLength = 0;
            this.ptbTreatmentTimeout.MinimumSize = new System.Drawing.Size(271, 72);
            this.ptbTreatmentTimeout.Name = "ptbTreatmentTimeout";
            this.ptbTreatmentTimeout.Size = new System.Drawing.Size(490, 72);
            this.ptbTreatmentTimeout.StringValue = "0";
            this.ptbTreatmentTimeout.TabIndex = 0;
            this.ptbTreatmentTimeout.Unit = "\"Minutes\"";
            this.ptbTreatmentTimeout.UnitLabel = "<Label Value Unit>";
            this.ptbTreatmentTimeout.ValueLabel = "<Label Text>";
            // 
            // tpWebNavigation
            // 
            this.tpWebNavigation.Controls.Add(this.documentationBrowser);
            this.tpWebNavigation.Controls.Add(this.gbxWebMenus);
            this.tpWebNavigation.Key = "tpWebNavigation";
            this.tpWebNavigation.Location = new System.Drawing.Point(1, 22);
            this.tpWebNavigation.Name = "tpWebNavigation";
            this.tpWebNavigation.Size = new System.Drawing.Size(522, 317);
            this.tpWebNavigation.TabIndex = 7;
            this.tpWebNavigation.Text = "<Web Navigation>";
            // 
            // documentationBrowser
            // 
            this.documentationBrowser.AllowWebBrowserDrop = false;
            this.documentationBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentationBrowser.IsWebBrowserContextMenuEnabled = false;
            this.documentationBrowser.Location = new System.Drawing.Point(0, 24);
            this.documentationBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.documentationBrowser.Name = "documentationBrowser";
            this.documentationBrowser.ScriptErrorsSuppressed = true;
            this.documentationBrowser.Size = new System.Drawing.Size(522, 293);
            this.documentationBrowser.TabIndex = 1;
            this.documentationBrowser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.documentationBrowser_Navigated);
            this.documentationBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.documentationBrowser_Navigating);
            // 
            // gbxWebMenus
            // 
            this.gbxWebMenus.BackgroundStyle = Janus.Windows.EditControls.BackgroundStyle.Panel;
            this.gbxWebMenus.Controls.Add(this.papOnline);
            this.gbxWebMenus.Controls.Add(this.lnkOnline);
            this.gbxWebMenus.Controls.Add(this.papNavigate);
            this.gbxWebMenus.Controls.Add(this.lnkNavigate);
            this.gbxWebMenus.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxWebMenus.FrameStyle = Janus.Windows.EditControls.FrameStyle.NoBorders;
            this.gbxWebMenus.Location = new System.Drawing.Point(0, 0);
            this.gbxWebMenus.Name = "gbxWebMenus";
            this.gbxWebMenus.Size = new System.Drawing.Size(522, 24);
            this.gbxWebMenus.TabIndex = 1;
            this.gbxWebMenus.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.DotNet2003;
            // 
            // papOnline
            // 
            this.papOnline.BackColor = System.Drawing.Color.Transparent;
            this.papOnline.Image = ((System.Drawing.Image)(resources.GetObject("papOnline.Image")));
            this.papOnline.Images = this.ilRotatingEarth;
            this.papOnline.Interval = 100D;
            this.papOnline.Location = new System.Drawing.Point(200, 2);
            this.papOnline.Name = "papOnline";
            this.papOnline.Size = new System.Drawing.Size(20, 20);
            this.papOnline.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.papOnline.TabIndex = 4;
            this.papOnline.TabStop = false;
            // 
            // ilRotatingEarth
            // 
            this.ilRotatingEarth.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilRotatingEarth.ImageStream")));
            this.ilRotatingEarth.TransparentColor = System.Drawing.Color.Transparent;
            this.ilRotatingEarth.Images.SetKeyName(0, "nice earth 01.png");
            this.ilRotatingEarth.Images.SetKeyName(1, "nice earth 02.png");
            this.ilRotatingEarth.Images.SetKeyName(2, "nice earth 03.png");
            this.ilRotatingEarth.Images.SetKeyName(3, "nice earth 04.png");
            this.ilRotatingEarth.Images.SetKeyName(4, "nice earth 05.png");
            this.ilRotatingEarth.Images.SetKeyName(5, "nice earth 06.png");
            this.ilRotatingEarth.Images.SetKeyName(6, "nice earth 07.png");
            this.ilRotatingEarth.Images.SetKeyName(7, "nice earth 08.png");
            this.ilRotatingEarth.Images.SetKeyName(8, "nice earth 09.png");
            this.ilRotatingEarth.Images.SetKeyName(9, "nice earth 10.png");
            this.ilRotatingEarth.Images.SetKeyName(10, "nice earth 11.png");
            this.ilRotatingEarth.Images.SetKeyName(11, "nice earth 12.png");
            // 
            // lnkOnline
            // 
            this.lnkOnline.AutoSize = true;
            this.lnkOnline.BackColor = System.Drawing.Color.Transparent;
            this.lnkOnline.Location = new System.Drawing.Point(225, 4);
            this.lnkOnline.Name = "lnkOnline";
            this.lnkOnline.Size = new System.Drawing.Size(90, 13);
            this.lnkOnline.TabIndex = 1;
            this.lnkOnline.TabStop = true;
            this.lnkOnline.Text = "<Online Help>";
            this.lnkOnline.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOnline_LinkClicked);
            this.lnkOnline.MouseLeave += new System.EventHandler(this.lnk_MouseLeave);
            this.lnkOnline.MouseHover += new System.EventHandler(this.lnk_MouseHover);
            // 
            // papNavigate
            // 
            this.papNavigate.BackColor = System.Drawing.Color.Transparent;
            this.papNavigate.Image = ((System.Drawing.Image)(resources.GetObject("papNavigate.Image")));
            this.papNavigate.Images = this.ilRotatingEarth;
            this.papNavigate.Interval = 100D;
            this.papNavigate.Location = new System.Drawing.Point(2, 2);
            this.papNavigate.Name = "papNavigate";
            this.papNavigate.Size = new System.Drawing.Size(20, 20);
            this.papNavigate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.papNavigate.TabIndex = 2;
            this.papNavigate.TabStop = false;
            // 
            // lnkNavigate
            // 
            this.lnkNavigate.AutoSize = true;
            this.lnkNavigate.BackColor = System.Drawing.Color.Transparent;
            this.lnkNavigate.Location = new System.Drawing.Point(27, 4);
            this.lnkNavigate.Name = "lnkNavigate";
            this.lnkNavigate.Size = new System.Drawing.Size(75, 13);
            this.lnkNavigate.TabIndex = 0;
            this.lnkNavigate.TabStop = true;
            this.lnkNavigate.Text = "<Navigate>";
            this.lnkNavigate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNavigate_LinkClicked);
            this.lnkNavigate.MouseLeave += new System.EventHandler(this.lnk_MouseLeave);
            this.lnkNavigate.MouseHover += new System.EventHandler(this.lnk_MouseHover);
            // 
            // tpPublicProperties
            // 
            this.tpPublicProperties.Controls.Add(this.lvPublicProperties);
            this.tpPublicProperties.Key = "tpPublicProperties";
            this.tpPublicProperties.Location = new System.Drawing.Point(1, 22);
            this.tpPublicProperties.Name = "tpPublicProperties";
            this.tpPublicProperties.Size = new System.Drawing.Size(522, 317);
            this.tpPublicProperties.TabIndex = 8;
            this.tpPublicProperties.Text = "<Public Properties>";
            // 
            // lvPublicProperties
            // 
            this.lvPublicProperties.AllowColumnReorder = false;
            this.lvPublicProperties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                    this.chPropertyName,
                    this.chPropertyType,
                    this.chPropertyValue});
            this.lvPublicProperties.ComboBoxItemsImageList = null;
            this.lvPublicProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPublicProperties.DoubleClickActivation = true;
            this.lvPublicProperties.EnableItemEdition = false;
            this.lvPublicProperties.FullRowSelect = true;
            this.lvPublicProperties.HideSelection = false;
            this.lvPublicProperties.Location = new System.Drawing.Point(0, 0);
            this.lvPublicProperties.Name = "lvPublicProperties";
            this.lvPublicProperties.Size = new System.Drawing.Size(522, 317);
            this.lvPublicProperties.SmallImageList = this.ilNavigation;
            this.lvPublicProperties.TabIndex = 0;
            this.lvPublicProperties.UseCompatibleStateImageBehavior = false;
            this.lvPublicProperties.UseSubItemsImages = false;
            this.lvPublicProperties.View = System.Windows.Forms.View.Details;
            // 
            // chPropertyName
            // 
            this.chPropertyName.Text = "<Property Name>";
            this.chPropertyName.Width = 180;
            // 
            // chPropertyType
            // 
            this.chPropertyType.Text = "<Property Type>";
            this.chPropertyType.Width = 120;
            // 
            // chPropertyValue
            // 
            this.chPropertyValue.Text = "<Property Value>";
            this.chPropertyValue.Width = 210;
            // 
            // ilNavigation
            // 
            this.ilNavigation.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilNavigation.ImageStream")));
            this.ilNavigation.TransparentColor = System.Drawing.Color.Transparent;
            this.ilNavigation.Images.SetKeyName(0, "Configuration");
            this.ilNavigation.Images.SetKeyName(1, "ExecutionTest");
            this.ilNavigation.Images.SetKeyName(2, "Objects");
            this.ilNavigation.Images.SetKeyName(3, "Variable Manager");
            this.ilNavigation.Images.SetKeyName(4, "Input");
            this.ilNavigation.Images.SetKeyName(5, "Help");
            this.ilNavigation.Images.SetKeyName(6, "Variable Info");
            this.ilNavigation.Images.SetKeyName(7, "Table");
            this.ilNavigation.Images.SetKeyName(8, "Advanced");
            this.ilNavigation.Images.SetKeyName(9, "Use Case");
            this.ilNavigation.Images.SetKeyName(10, "Documentation");
            this.ilNavigation.Images.SetKeyName(11, "Dynamic Help");
            this.ilNavigation.Images.SetKeyName(12, "Description");
            this.ilNavigation.Images.SetKeyName(13, "Tip");
            this.ilNavigation.Images.SetKeyName(14, "Properties");
            this.ilNavigation.Images.SetKeyName(15, "Execute");
            this.ilNavigation.Images.SetKeyName(16, "Earth");
            this.ilNavigation.Images.SetKeyName(17, "Test");
            this.ilNavigation.Images.SetKeyName(18, "Inputs");
            this.ilNavigation.Images.SetKeyName(19, "Outputs");
            this.ilNavigation.Images.SetKeyName(20, "RulesOptions");
            // 
            // uiPanelMgr
            // 
            this.uiPanelMgr.BackColorGradientAutoHideStrip = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(245)))), ((int)(((byte)(243)))));
            this.uiPanelMgr.ContainerControl = this.uiBackground;
            this.uiPanelMgr.DefaultPanelSettings.CaptionVisible = false;
            this.uiPanelMgr.DefaultPanelSettings.CloseButtonVisible = false;
            this.uiPanelMgr.ImageList = this.ilNavigation;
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
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), Janus.Windows.UI.Dock.PanelDockStyle.Fill, new System.Drawing.Size(526, 376), true);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.EndPanelInfo();
            // 
            // uiPanelHeadband
            // 
            this.uiPanelHeadband.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelHeadband.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelHeadband.AllowResize = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelHeadband.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelHeadband.InnerContainer = this.uiPanelHeadbandContainer;
            this.uiPanelHeadband.Location = new System.Drawing.Point(3, 3);
            this.uiPanelHeadband.Name = "uiPanelHeadband";
            this.uiPanelHeadband.Size = new System.Drawing.Size(726, 85);
            this.uiPanelHeadband.TabIndex = 4;
            this.uiPanelHeadband.Text = "<Headband>";
            // 
            // uiPanelHeadbandContainer
            // 
            this.uiPanelHeadbandContainer.Controls.Add(this.paseoHeader);
            this.uiPanelHeadbandContainer.Location = new System.Drawing.Point(1, 1);
            this.uiPanelHeadbandContainer.Name = "uiPanelHeadbandContainer";
            this.uiPanelHeadbandContainer.Size = new System.Drawing.Size(724, 79);
            this.uiPanelHeadbandContainer.TabIndex = 0;
            // 
            // paseoHeader
            // 
            this.paseoHeader.Catalog = null;
            this.paseoHeader.DescriptionColor = System.Drawing.SystemColors.ControlText;
            this.paseoHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paseoHeader.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paseoHeader.Location = new System.Drawing.Point(0, 0);
            this.paseoHeader.Name = "paseoHeader";
            this.paseoHeader.Size = new System.Drawing.Size(724, 79);
            this.paseoHeader.TabIndex = 0;
            this.paseoHeader.TitleColor = System.Drawing.Color.SteelBlue;
            this.paseoHeader.TreatmentName = "<Treatment Name>";
            // 
            // uiPanelGroupManagers
            // 
            this.uiPanelGroupManagers.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
            this.uiPanelGroupManagers.Location = new System.Drawing.Point(3, 464);
            this.uiPanelGroupManagers.Name = "uiPanelGroupManagers";
            this.uiPanelGroupManagers.SelectedPanel = this.uiPanelTables;
            this.uiPanelGroupManagers.Size = new System.Drawing.Size(726, 160);
            this.uiPanelGroupManagers.TabIndex = 26;
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.ImageIndex = 3;
            this.uiPanelVariables.InnerContainer = this.uiPanelVariablesContainer;
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Name = "uiPanelVariables";
            this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
            this.uiPanelVariables.TabIndex = 4;
            this.uiPanelVariables.Text = "<Variables>";
            // 
            // uiPanelVariablesContainer
            // 
            this.uiPanelVariablesContainer.Controls.Add(this.paseoVarMgr);
            this.uiPanelVariablesContainer.Location = new System.Drawing.Point(1, 1);
            this.uiPanelVariablesContainer.Name = "uiPanelVariablesContainer";
            this.uiPanelVariablesContainer.Size = new System.Drawing.Size(724, 134);
            this.uiPanelVariablesContainer.TabIndex = 0;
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
            this.paseoVarMgr.BeforeDeleteVariable += new Mitanor.Controls.PaseoUserControls.BeforeDeleteVariableEventHandler(this.paseoVarMgr_BeforeDeleteVariable);
            this.paseoVarMgr.AfterDeleteVariable += new Mitanor.Controls.PaseoUserControls.AfterDeleteVariableEventHandler(this.paseoVarMgr_AfterDeleteVariable);
            this.paseoVarMgr.HasChanged += new Mitanor.Controls.PaseoUserControls.VariableChangedEventHandler(this.paseoVarMgr_HasChanged);
            this.paseoVarMgr.AfterRenameVariable += new Mitanor.Controls.PaseoUserControls.AfterRenameEventHandler(this.paseoVarMgr_AfterRenameVariable);
            // 
            // uiPanelTables
            // 
            this.uiPanelTables.ImageIndex = 7;
            this.uiPanelTables.InnerContainer = this.uiPanelTablesContainer;
            this.uiPanelTables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelTables.Name = "uiPanelTables";
            this.uiPanelTables.Size = new System.Drawing.Size(726, 135);
            this.uiPanelTables.TabIndex = 4;
            this.uiPanelTables.Text = "<Tables>";
            // 
            // uiPanelTablesContainer
            // 
            this.uiPanelTablesContainer.Controls.Add(this.paseoTableMgr);
            this.uiPanelTablesContainer.Location = new System.Drawing.Point(1, 1);
            this.uiPanelTablesContainer.Name = "uiPanelTablesContainer";
            this.uiPanelTablesContainer.Size = new System.Drawing.Size(724, 134);
            this.uiPanelTablesContainer.TabIndex = 0;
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
            this.paseoTableMgr.AfterRenameTable += new Mitanor.Controls.PaseoUserControls.AfterRenameEventHandler(this.paseoTableMgr_AfterRenameTable);
            this.paseoTableMgr.AfterRenameColumn += new Mitanor.Controls.PaseoUserControls.AfterRenameEventHandler(this.paseoTableMgr_AfterRenameColumn);
            this.paseoTableMgr.AfterDeleteTable += new Mitanor.Controls.PaseoUserControls.TableEventHandler(this.paseoTableMgr_AfterDeleteTable);
            this.paseoTableMgr.BeforeRemoveColumn += new Mitanor.Controls.PaseoUserControls.BeforeRemoveColumnEventHandler(this.paseoTableMgr_BeforeRemoveColumn);
            this.paseoTableMgr.BeforeDeleteTable += new Mitanor.Controls.PaseoUserControls.BeforeDeleteTableEventHandler(this.paseoTableMgr_BeforeDeleteTable);
            this.paseoTableMgr.OnTableChanged += new Mitanor.Controls.PaseoUserControls.TableEventHandler(this.TableMgr_OnTableChanged);
            this.paseoTableMgr.AfterRemoveColumn += new Mitanor.Controls.PaseoUserControls.ColumnEventHandler(this.paseoTableMgr_AfterRemoveColumn);
            // 
            // uiPanelMenu
            // 
            this.uiPanelMenu.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelMenu.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelMenu.InnerContainer = this.uiPanelMenuContainer;
            this.uiPanelMenu.Location = new System.Drawing.Point(3, 88);
            this.uiPanelMenu.Name = "uiPanelMenu";
            this.uiPanelMenu.Size = new System.Drawing.Size(200, 376);
            this.uiPanelMenu.TabIndex = 4;
            this.uiPanelMenu.Text = "<Menu>";
            // 
            // uiPanelMenuContainer
            // 
            this.uiPanelMenuContainer.Controls.Add(this.tvNavigation);
            this.uiPanelMenuContainer.Location = new System.Drawing.Point(1, 1);
            this.uiPanelMenuContainer.Name = "uiPanelMenuContainer";
            this.uiPanelMenuContainer.Size = new System.Drawing.Size(194, 374);
            this.uiPanelMenuContainer.TabIndex = 0;
            // 
            // tvNavigation
            // 
            this.tvNavigation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvNavigation.HideSelection = false;
            this.tvNavigation.ImageIndex = 0;
            this.tvNavigation.ImageList = this.ilNavigation;
            this.tvNavigation.LineColor = System.Drawing.Color.SteelBlue;
            this.tvNavigation.Location = new System.Drawing.Point(0, 0);
            this.tvNavigation.Name = "tvNavigation";
            treeNode1.Name = "Settings";
            treeNode1.Text = "<Settings>";
            treeNode2.ImageKey = "Objects";
            treeNode2.Name = "Configuration";
            treeNode2.SelectedImageKey = "Objects";
            treeNode2.Text = "<Configuration>";
            treeNode3.ImageKey = "Description";
            treeNode3.Name = "Description";
            treeNode3.SelectedImageKey = "Description";
            treeNode3.Text = "<Description>";
            treeNode4.ImageKey = "Advanced";
            treeNode4.Name = "Advanced";
            treeNode4.SelectedImageKey = "Advanced";
            treeNode4.Text = "<Advanced>";
            treeNode5.ImageKey = "Documentation";
            treeNode5.Name = "Tutorial";
            treeNode5.SelectedImageKey = "Documentation";
            treeNode5.Text = "<Tutorial>";
            treeNode6.ImageKey = "Tip";
            treeNode6.Name = "UseCases";
            treeNode6.SelectedImageKey = "Tip";
            treeNode6.Text = "<Use Cases>";
            treeNode7.ImageKey = "Execute";
            treeNode7.Name = "Scripts";
            treeNode7.SelectedImageKey = "Execute";
            treeNode7.Text = "<Scripts>";
            treeNode8.ImageKey = "Help";
            treeNode8.Name = "Documentation";
            treeNode8.SelectedImageKey = "Help";
            treeNode8.Text = "<Documentation>";
            treeNode9.ImageKey = "Properties";
            treeNode9.Name = "PublicProperties";
            treeNode9.SelectedImageKey = "Properties";
            treeNode9.Text = "<Public Properties>";
            this.tvNavigation.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                    treeNode2,
                    treeNode3,
                    treeNode4,
                    treeNode8,
                    treeNode9});
            this.tvNavigation.SelectedImageIndex = 0;
            this.tvNavigation.Size = new System.Drawing.Size(194, 374);
            this.tvNavigation.TabIndex = 0;
            this.tvNavigation.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvNavigation_AfterSelect);
            // 
            // uiPanelParameters
            // 
            this.uiPanelParameters.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelParameters.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelParameters.InnerContainer = this.uiPanelParametersContainer;
            this.uiPanelParameters.Location = new System.Drawing.Point(203, 88);
            this.uiPanelParameters.Name = "uiPanelParameters";
            this.uiPanelParameters.Size = new System.Drawing.Size(526, 376);
            this.uiPanelParameters.TabIndex = 4;
            this.uiPanelParameters.Text = "<Parameters>";
            // 
            // uiPanelParametersContainer
            // 
            this.uiPanelParametersContainer.Controls.Add(this.uiTabWrapper);
            this.uiPanelParametersContainer.Controls.Add(this.gbxNavigationButtons);
            this.uiPanelParametersContainer.Location = new System.Drawing.Point(1, 1);
            this.uiPanelParametersContainer.Name = "uiPanelParametersContainer";
            this.uiPanelParametersContainer.Size = new System.Drawing.Size(524, 374);
            this.uiPanelParametersContainer.TabIndex = 0;
            // 
            // gbxNavigationButtons
            // 
            this.gbxNavigationButtons.BackgroundStyle = Janus.Windows.EditControls.BackgroundStyle.Panel;
            this.gbxNavigationButtons.Controls.Add(this.btnTabsNavigation);
            this.gbxNavigationButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxNavigationButtons.FrameStyle = Janus.Windows.EditControls.FrameStyle.NoBorders;
            this.gbxNavigationButtons.Location = new System.Drawing.Point(0, 340);
            this.gbxNavigationButtons.Name = "gbxNavigationButtons";
            this.gbxNavigationButtons.Size = new System.Drawing.Size(524, 34);
            this.gbxNavigationButtons.TabIndex = 1;
            this.gbxNavigationButtons.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.DotNet2003;
            // 
            // btnTabsNavigation
            // 
            this.btnTabsNavigation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTabsNavigation.BackColor = System.Drawing.Color.Transparent;
            this.btnTabsNavigation.Location = new System.Drawing.Point(413, 6);
            this.btnTabsNavigation.MinimumSize = new System.Drawing.Size(108, 23);
            this.btnTabsNavigation.Name = "btnTabsNavigation";
            this.btnTabsNavigation.Size = new System.Drawing.Size(108, 26);
            this.btnTabsNavigation.TabIndex = 0;
            this.btnTabsNavigation.TargetTreeView = null;
            // 
            // frmNewWrapperBase
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(485, 460);
            this.Name = "frmNewWrapperBase";
            this.Text = "<frmWrapperBase>";
            this.Load += new System.EventHandler(this.frmNewWrapperBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
            this.uiBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).EndInit();
            this.uiTabWrapper.ResumeLayout(false);
            this.tpInputs.ResumeLayout(false);
            this.tpInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCaution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxInputs)).EndInit();
            this.gbxInputs.ResumeLayout(false);
            this.tpRulesOptions.ResumeLayout(false);
            this.tpOutputs.ResumeLayout(false);
            this.tpExecutionTest.ResumeLayout(false);
            this.tpDescription.ResumeLayout(false);
            this.tpDescription.PerformLayout();
            this.tpAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxMisc)).EndInit();
            this.gbxMisc.ResumeLayout(false);
            this.gbxMisc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxLogOptions)).EndInit();
            this.gbxLogOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxTimeout)).EndInit();
            this.gbxTimeout.ResumeLayout(false);
            this.tpWebNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxWebMenus)).EndInit();
            this.gbxWebMenus.ResumeLayout(false);
            this.gbxWebMenus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.papOnline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.papNavigate)).EndInit();
            this.tpPublicProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelHeadband)).EndInit();
            this.uiPanelHeadband.ResumeLayout(false);
            this.uiPanelHeadbandContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupManagers)).EndInit();
            this.uiPanelGroupManagers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).EndInit();
            this.uiPanelVariables.ResumeLayout(false);
            this.uiPanelVariablesContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelTables)).EndInit();
            this.uiPanelTables.ResumeLayout(false);
            this.uiPanelTablesContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMenu)).EndInit();
            this.uiPanelMenu.ResumeLayout(false);
            this.uiPanelMenuContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelParameters)).EndInit();
            this.uiPanelParameters.ResumeLayout(false);
            this.uiPanelParametersContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxNavigationButtons)).EndInit();
            this.gbxNavigationButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        /// <summary>
        /// Container du menu de navigation du Wrapper.
        /// </summary>
        public Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelMenuContainer;

        /// <summary>
        /// Container des paramètres du Wrapper.
        /// </summary>
        public Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelParametersContainer;

        /// <summary>
        /// Container des Variables du Wrapper.
        /// </summary>
        public Janus.Windows.UI.Dock.UIPanel uiPanelVariables;

        /// <summary>
        /// Container des Variables du Wrapper.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelVariablesContainer;

        /// <summary>
        /// GroupBox gérant les navigation du TabWrapper
        /// </summary>
        private Janus.Windows.EditControls.UIGroupBox gbxNavigationButtons;

        /// <summary>
        /// Onglet de navigation web du Wrapper.
        /// </summary>
        private Janus.Windows.UI.Tab.UITabPage tpWebNavigation;

        /// <summary>
        /// Container du bandeau de description du wrapper.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelHeadbandContainer;

        /// <summary>
        /// Contrôle utilisateur possédant les informations du catalogue.
        /// </summary>
        private Mitanor.Controls.PaseoUserControls.PaseoComponentHeadband paseoHeader;

        #region Menu

        /// <summary>
        /// Created in the constructor before InitializeComponent, which configures it but does not
        /// construct it.
        /// </summary>
        public Janus.Windows.UI.Tab.UITab uiTabWrapper;

        /// <summary>
        /// Onglet contenant les paramêtres d'entrée du traitement.
        /// </summary>
        protected Janus.Windows.UI.Tab.UITabPage tpSettings;

        /// <summary>
        /// Navigateur permettant d'afficher la description d'aide.
        /// </summary>
        private System.Windows.Forms.WebBrowser documentationBrowser;

        #endregion

        /// <summary>
        /// Manager à utiliser pour afficher les variables du Wrapper.
        /// </summary>
        protected Mitanor.Controls.PaseoUserControls.PaseoVariableManager paseoVarMgr;

        /// <summary>
        /// Container des Tables du Wrapper.
        /// </summary>
        public Janus.Windows.UI.Dock.UIPanel uiPanelTables;

        /// <summary>
        /// Container des Tables du Wrapper.
        /// </summary>
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelTablesContainer;

        /// <summary>
        /// Manager à utiliser pour afficher les tables du Wrapper.
        /// </summary>
        protected Mitanor.Controls.PaseoUserControls.PaseoTableManager paseoTableMgr;
        
        /// <summary>
        /// Liste permettant d'afficher la liste des propriétés publiques.
        /// </summary>
        private Mitanor.Controls.ListView.PaseoAdvancedListView lvPublicProperties;

        /// <summary>
        /// Permet d'afficher le nom des propertiés publiques.
        /// </summary>
        protected ColumnHeader chPropertyName;

        /// <summary>
        /// Permet d'afficher le type des propertiés publiques.
        /// </summary>
        protected ColumnHeader chPropertyType;

        /// <summary>
        /// Permet d'afficher la valeur des propertiés publiques.
        /// </summary>
        private ColumnHeader chPropertyValue;

        public Janus.Windows.UI.Dock.UIPanelManager uiPanelMgr;
        public Janus.Windows.UI.Dock.UIPanel uiPanelMenu;
        public Janus.Windows.UI.Dock.UIPanel uiPanelParameters;
        public Janus.Windows.UI.Dock.UIPanel uiPanelHeadband;
        private Janus.Windows.UI.Tab.UITabPage tpDescription;
        private Janus.Windows.UI.Tab.UITabPage tpAdvanced;
        private Label lblDescription;
        private Janus.Windows.GridEX.EditControls.EditBox txtDescription;
        private Janus.Windows.EditControls.UIGroupBox gbxLogOptions;
        private Janus.Windows.EditControls.UIGroupBox gbxSeparator;
        protected Janus.Windows.EditControls.UICheckBox chkIncludeTreatmentResultsInLog;
        protected Janus.Windows.EditControls.UICheckBox chkAppendFile;
        protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtSaveLogInFilePath;
        private Janus.Windows.EditControls.UIGroupBox gbxTimeout;
        private Janus.Windows.EditControls.UIGroupBox gbxMisc;
        /// <summary>
        /// Holds High and Low items with Values true and false; SaveAdvancedProperties parses the
        /// selected text, not the value.
        /// </summary>
        private Janus.Windows.EditControls.UIComboBox cbxCriticality;
        private Label lblCriticality;
        /// <summary>
        /// Previous/next buttons bound to tvNavigation in InitializeControls and refreshed whenever
        /// the tree or its selection changes.
        /// </summary>
        private PreviousNextButton btnTabsNavigation;
        protected Janus.Windows.UI.Dock.UIPanelGroup uiPanelGroupManagers;
        private Janus.Windows.EditControls.UIGroupBox gbxWebMenus;
        private LinkLabel lnkNavigate;
        private ToolTip toolTipMgr;
        private PaseoAnimatedPicture papNavigate;
        private ImageList ilRotatingEarth;
        private PaseoAnimatedPicture papOnline;
        private LinkLabel lnkOnline;
        private Janus.Windows.UI.Tab.UITabPage tpExecutionTest;
        /// <summary>
        /// Shows the validation errors from ValidateEntries and the log lines from WriteLog;
        /// disabled while a test runs.
        /// </summary>
        protected Mitanor.Controls.PaseoUserControls.PaseoExecutionTester executionTester;
        private ImageList ilNavigation;
        /// <summary>
        /// Drives tab selection: the tp prefix plus each node's Name is the key of the page to
        /// show.
        /// </summary>
        protected System.Windows.Forms.TreeView tvNavigation;
        private Janus.Windows.UI.Tab.UITabPage tpInputs;
        private Janus.Windows.UI.Tab.UITabPage tpRulesOptions;
        private Janus.Windows.UI.Tab.UITabPage tpOutputs;
        protected Janus.Windows.UI.Tab.UITabPage tpPublicProperties;
        private Janus.Windows.EditControls.UICheckBox chkActivateInputs;
        private Janus.Windows.EditControls.UIGroupBox gbxInputs;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtInputCondition;
        private Label lblInputsCaution;
        private Janus.Windows.EditControls.UICheckBox chkActivateCondition;
        /// <summary>
        /// Rules table editor; it receives its table in SetBaseProperties or CreateProperties, and
        /// UpdateBaseProperties writes it back.
        /// </summary>
        protected Mitanor.Controls.PaseoUserControls.Rules.PaseoRulesManager paseoRulesSelector;
        /// <summary>
        /// Output mapping editor; its IsActive flag and table are stored as OutputActivated and
        /// OutputTableId.
        /// </summary>
        protected Mitanor.Controls.PaseoUserControls.PaseoTableMapper paseoOutputMapper;
        private PictureBox picCaution;
        /// <summary>
        /// Visibility follows ShowMaxItemsToProcess; its text is stored as RulesMaxItemsToProcess.
        /// </summary>
        protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtMaxItemsToProcess;
        /// <summary>
        /// Timeout editor; its value and unit go to the treatment's TimeOut in
        /// SaveAdvancedProperties.
        /// </summary>
        private Mitanor.Controls.EditBox.Timeout.PaseoTimeoutBox ptbTreatmentTimeout;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtInputRangeIndex;
        /// <summary>
        /// Visibility follows ShowMaxSizeToProcess; its text is stored as RulesMaxSizeToProcess.
        /// </summary>
        protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtMaxSizeToProcess;
    }
}
