/*
 * Design form for a ping step: it shows five parameter edit boxes and a Don't Fragment check box,
 * and moves their values to and from the step's PropertyCollection. SetProperties loads saved
 * values into the boxes with ConvertMode.ToFormula when Edited is "true"; otherwise it creates the
 * properties and fills the boxes with defaults. UpdateProperties writes the boxes back with
 * ConvertMode.ToGuid, sets Edited to "true" and moves state to TaskState.Initialized, so the next
 * load takes the saved values. CheckEntries trims and validates the boxes. DoExecutionTest builds
 * a PingTask from the current treatment and scenario and runs it as a trial.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;

using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.Wrappers.Runtime;

#endregion

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Inherits the shared wrapper form, which supplies Properties, state, scenario, treatmentID,
    /// resMgr, tvNavigation, executionTester and the panel controls used below; several overrides
    /// here call the base version first and then add the ping-specific work.
    /// </summary>
    public class frmPing : frmNewWrapperBase
    {
        /// <summary>
        /// Public so other code can identify this component; the constructor parses it into
        /// componentID with new Guid.
        /// </summary>
        public const string WRAPPER_ID = "d84dd94b-0705-4d3a-bc99-ae334c045c3b";
        private const string WRAPPER_VERSION = "1.0";

        /// <summary>
        /// The defaults are strings because InitializeDefaultValue copies them straight into the
        /// edit boxes; only the hostname is changed on the way, by being wrapped in double quotes.
        /// </summary>
        private const string DEFAULT_PARAM_HOSTNAME = "127.0.0.1";
        private const string DEFAULT_PARAM_TIMEOUT = "120";
        private const string DEFAULT_PARAM_ATTEMPTS = "4";
        private const string DEFAULT_PARAM_TIME_TO_LIVE = "128";
        private const string DEFAULT_PARAM_BUFFER_SIZE = "32";
        private const bool DEFAULT_PARAM_DONT_FRAGMENT = true;

        /// <summary>
        /// Child node that InitializeNavigationTree adds under the navigation tree's Configuration
        /// node; its Name is fixed there and its Text is set later by InitializeText.
        /// </summary>
        private TreeNode tnPingAdvanced;

        #region Variable declaration

        /// <summary>
        /// Container that owns imageList; Dispose releases it when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Janus.Windows.EditControls.UIGroupBox gbxGlobalParameters;
        /// <summary>
        /// Each edit box is paired by name with one property: txtHostname with Hostname, txtTimeout
        /// with Timeout, and so on, and chkDontFragment with DontFragment. SetProperties,
        /// UpdateProperties and CheckEntries all rely on that pairing.
        /// </summary>
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtTimeout;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtHostname;
        private Janus.Windows.UI.Tab.UITabPage tpPingAdvanced;
        private Janus.Windows.EditControls.UIGroupBox gbxPingOptions;
        private Janus.Windows.EditControls.UICheckBox chkDontFragment;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtBufferSize;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtTimeToLive;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtAttempts;
        /// <summary>
        /// Holds the group box icons; both group boxes use image index 0.
        /// </summary>
        private ImageList imageList;

        #endregion

        #region Constructor

        /// <summary>
        /// The order matters: RegisterICommandUser and the checkbox line need the controls that
        /// InitializeComponent creates, and the navigation node must exist before SetProperties
        /// later calls InitializeText.
        /// </summary>
        public frmPing()
        {
            // componentID is parsed from WRAPPER_ID; new Guid throws FormatException if that
            // string is not a valid GUID.
            componentID = new Guid(WRAPPER_ID);
            // Taken before InitializeComponent, so the minimum is the size the base constructor
            // left, not the 724x575 client size set in InitializeComponent.
            this.MinimumSize = this.Size;

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            //  Registre les controles éditables
            RegisterICommandUser(txtHostname, txtTimeout, txtAttempts, txtTimeToLive, txtBufferSize);

            // Called only here, so the advanced node is added once per form even though
            // SetProperties and InitializeText can run many times.
            InitializeNavigationTree();

            // The designer already checks the box; setting it here again gives a new form
            // DontFragment on, which matches the "true" value that CreateProperties stores.
            chkDontFragment.Checked = true;
            // Stays Configured until SetProperties or UpdateProperties moves it to ReadyToStart.
            state = TaskState.Created;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Remplit les espaces du composant avec les valeurs par défaut
        /// </summary>
        private void InitializeDefaultValue()
        {
            txtHostname.Text = string.Format("\"{0}\"", DEFAULT_PARAM_HOSTNAME);
            txtTimeout.Text = DEFAULT_PARAM_TIMEOUT;
            txtAttempts.Text = DEFAULT_PARAM_ATTEMPTS;
            txtTimeToLive.Text = DEFAULT_PARAM_TIME_TO_LIVE;
            txtBufferSize.Text = DEFAULT_PARAM_BUFFER_SIZE;
        }

        /// <summary>
        /// Ajoute le Page des paramètres avancés dans le NavigationTreeview
        /// </summary>
        private void InitializeNavigationTree()
        {
            // Only top-level nodes are searched. If no "Configuration" node exists, tnPingAdvanced
            // stays null, and InitializeText relies on it being created here.
            TreeNode[] nodes = tvNavigation.Nodes.Find("Configuration", false);
            if (nodes.Length > 0)
            {
                // Created only when the Configuration node exists; otherwise the form has no
                // advanced entry in the tree.
                tnPingAdvanced = new TreeNode();
                tnPingAdvanced.Name = "PingAdvanced";
                nodes[0].Nodes.Add(tnPingAdvanced);

                // The new node is added last, so this selects whichever child came first, not the
                // new node unless it is the only child.
                tvNavigation.SelectedNode = nodes[0].Nodes[0];
            }
        }

        /// <summary>
        /// Mettre à jour les anciennes propriétés des différentes versions du composant
        /// </summary>
        public override void CorrectProperties()
        {
            // The base corrections run first; only after them is IpAddress handled.
            base.CorrectProperties();

            PropertyCollection properties = Properties;

            // IpAddress is still created in CreateProperties but is made non-public here for every
            // loaded step.
            Property pV = properties["IpAddress"];
            // A step without an IpAddress property is left unchanged.
            if (pV != null)
                pV.IsPublic = false;
        }

        #region CheckEntries

        /// <summary>
        /// Vérification des entrées blanches, incohérentes, bizarres
        /// </summary>
        /// <returns></returns>
        protected override bool CheckEntries(ref string msg)
        {
            // The base result is kept, and every field is checked without stopping, so msg lists
            // each missing parameter in one pass.
            bool isOk = base.CheckEntries(ref msg);

            // check if the input are empty or have invalid syntax
            txtHostname.Text = txtHostname.Text.Trim();
            // Trimmed text is written back into the boxes, so a box holding only spaces becomes
            // empty and fails below.
            txtTimeout.Text = txtTimeout.Text.Trim();
            txtAttempts.Text = txtAttempts.Text.Trim();
            txtTimeToLive.Text = txtTimeToLive.Text.Trim();
            txtBufferSize.Text = txtBufferSize.Text.Trim();

            // A box fails if its syntax check fails or if its trimmed text is empty. The two tests
            // are joined by OR, so either one alone adds the message line.
            if (!txtHostname.HasValidSyntax || txtHostname.Text == string.Empty)
            {
                // Each failure adds one line, e.g. "<Parameter> 'Hostname' <IsMissing>" with a
                // trailing newline.
                msg += string.Format("{0} '{1}' {2}\n", resMgr.GetRessource("Wrappers.Messages.Parameter"), "Hostname",
                    resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                isOk = false;
            }

            // Timeout, Attempts, TimeToLive and BufferSize repeat the hostname rule. The quoted
            // name in the message is the property name, not the translated caption.
            if (!txtTimeout.HasValidSyntax || txtTimeout.Text == string.Empty)
            {
                msg += string.Format("{0} '{1}' {2}\n", resMgr.GetRessource("Wrappers.Messages.Parameter"), "Timeout",
                    resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                isOk = false;
            }

            if (!txtAttempts.HasValidSyntax || txtAttempts.Text == string.Empty)
            {
                msg += string.Format("{0} '{1}' {2}\n", resMgr.GetRessource("Wrappers.Messages.Parameter"), "Attempts",
                    resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                isOk = false;
            }

            if (!txtTimeToLive.HasValidSyntax || txtTimeToLive.Text == string.Empty)
            {
                msg += string.Format("{0} '{1}' {2}\n", resMgr.GetRessource("Wrappers.Messages.Parameter"), "TimeToLive",
                    resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                isOk = false;
            }

            if (!txtBufferSize.HasValidSyntax || txtBufferSize.Text == string.Empty)
            {
                msg += string.Format("{0} '{1}' {2}\n", resMgr.GetRessource("Wrappers.Messages.Parameter"), "BufferSize",
                    resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                isOk = false;
            }

            // False if the base check or any of the five boxes failed. With all five failing, msg
            // gains five lines after whatever the base wrote.
            return isOk;
        }

        #endregion

        /// <summary>
        /// Faire la simulation du traitement
        /// </summary>
        protected override void DoExecutionTest()
        {
            // A fresh task is created for each trial run, so handlers from earlier runs are not
            // attached to it.
            localTask = new PingTask();
            if (localTask != null)
            {
                // Delegates run in the order they were added, so the tester handler sees the
                // results before OnTaskFinished resets the task and clears its values.
                localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(executionTester_OnTaskFinished);
                localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(OnTaskFinished);
                // This form is registered as the task's log collector for the trial run.
                localTask.RegisterLogCollector(this);
                // The task is given the form's current treatmentID and scenario, and the state it
                // reports afterwards decides whether Execute runs.
                localTask.SetProperties(treatmentID, scenario);

                // The test runs only if the task reports ReadyToStart after loading the step's
                // properties; otherwise a single line goes to the tester output.
                if (localTask.GetState() == TaskState.Initialized)
                {
                    // Execute is called only after both handlers and the log collector are
                    // attached, so the finish event and the log output of this run reach the form.
                    localTask.Execute();
                }
                else
                {
                    // Each failed setup appends one line, so repeated tests stack their messages
                    // in the tester output.
                    executionTester.Text += string.Format("{0}{1}", resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// Traduction des textes
        /// </summary>
        protected override void InitializeText()
        {
            // Base texts are set first; this form then sets only its own node, tab, captions and
            // group titles, all from resMgr keys.
            base.InitializeText();
            // This relies on InitializeNavigationTree having created tnPingAdvanced.
            tnPingAdvanced.Text = resMgr.GetRessource("Wrappers.AdvancedParameters");
            // The tree node, the tab page and the advanced group box share the one key
            // Wrappers.AdvancedParameters, while each caption has its own Wrappers.Ping key.
            tpPingAdvanced.Text = resMgr.GetRessource("Wrappers.AdvancedParameters");

            txtHostname.Caption = resMgr.GetRessource("Wrappers.Ping.Hostname");
            txtTimeout.Caption = resMgr.GetRessource("Wrappers.Ping.Timeout");
            txtAttempts.Caption = resMgr.GetRessource("Wrappers.Ping.Attempts");
            txtTimeToLive.Caption = resMgr.GetRessource("Wrappers.Ping.TimeToLive");
            txtBufferSize.Caption = resMgr.GetRessource("Wrappers.Ping.BufferSize");
            chkDontFragment.Text = resMgr.GetRessource("Wrappers.Ping.DontFragment");

            gbxGlobalParameters.Text = resMgr.GetRessource("Wrappers.GeneralParameters");
            gbxPingOptions.Text = resMgr.GetRessource("Wrappers.AdvancedParameters");
        }

        #region Properties

        /// <summary>
        /// Création de la propriétés propres ou les propriétés associées
        /// </summary>
        public override void CreateProperties()
        {
            // Base properties are created first, so the base keys already exist before this form
            // adds its own.
            base.CreateProperties();
            PropertyCollection properties = Properties;

            // Every property is added only when absent, so calling this again keeps values that
            // are already set.
            if (!properties.ContainsKey("Hostname"))
            {
                Property hostname = new Property("Hostname", string.Empty, PaseoCustomType.Text, false);
                properties.Add(hostname);
            }

            if (!properties.ContainsKey("IpAddress"))
            {
                Property ipAddress = new Property("IpAddress", string.Empty, PaseoCustomType.Text, false);
                properties.Add(ipAddress);
            }

            if (!properties.ContainsKey("RoundTripTime"))
            {
                // The last argument is true only for RoundTripTime, PingResultStatus, PingAnswer
                // and PingHostError.
                Property roundTripTime = new Property("RoundTripTime", "0", PaseoCustomType.Numeric, true);
                roundTripTime.Value = "0";
                properties.Add(roundTripTime);
            }

            if (!properties.ContainsKey("PingResultStatus"))
            {
                Property pingResultStatus = new Property("PingResultStatus", string.Empty, PaseoCustomType.Text, true);
                properties.Add(pingResultStatus);
            }

            if (!properties.ContainsKey("Timeout"))
            {
                // Numeric properties start at "0", not at the DEFAULT_PARAM_ values. Those reach
                // the properties only through the text boxes and UpdateProperties.
                Property timeout = new Property("Timeout", "0", PaseoCustomType.Numeric, false);
                properties.Add(timeout);
            }

            if (!properties.ContainsKey("Attempts"))
            {
                Property attempts = new Property("Attempts", "0", PaseoCustomType.Numeric, false);
                properties.Add(attempts);
            }

            if (!properties.ContainsKey("TimeToLive"))
            {
                Property timeToLive = new Property("TimeToLive", "0", PaseoCustomType.Numeric, false);
                properties.Add(timeToLive);
            }

            if (!properties.ContainsKey("BufferSize"))
            {
                Property bufferSize = new Property("BufferSize", "0", PaseoCustomType.Numeric, false);
                properties.Add(bufferSize);
            }

            if (!properties.ContainsKey("DontFragment"))
            {
                try
                {
                    // Booleans are stored lowercase, so bool.TrueString "True" becomes "true";
                    // SetProperties and UpdateProperties use the same form.
                    Property dontFragment = new Property("DontFragment", bool.TrueString.ToLower(),
                        PaseoCustomType.Boolean, false);

                    properties.Add(dontFragment);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            if (!properties.ContainsKey("PingAnswer"))
            {
                // PingAnswer and PingHostError start as lowercase "false", the same text form used
                // for DontFragment.
                Property pingAnswer = new Property("PingAnswer", bool.FalseString.ToLower(),
                    PaseoCustomType.Boolean, true);

                properties.Add(pingAnswer);
            }

            if (!properties.ContainsKey("PingHostError"))
            {
                Property pingHostError = new Property("PingHostError", bool.FalseString.ToLower(),
                    PaseoCustomType.Boolean, true);

                properties.Add(pingHostError);
            }

            // Public return properties are built only after all properties above exist.
            PublicProperties.CreateReturnProperties(properties);
            // Rebuilds the public property view once the return properties exist.
            PopulatePublicProperties();
        }

        /// <summary>
        /// Positionnement des propriétés provenant du traitementillustratif et remplissage des contrôles propres au Wrapper
        /// </summary>
        /// <param name="treatmentID">The treatment ID.</param>
        /// <param name="scenario">The scenario.</param>
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            // The base load runs first, so Properties holds this step's values before they are
            // corrected and read.
            base.SetProperties(treatmentID, scenario);
            // Runs after the base load so steps saved earlier also get IpAddress hidden.
            CorrectProperties();
            UpdateScenarioCommand(scenario);

            // Properties is read once into a local and then looked up by key; the null checks
            // below handle keys that are absent.
            PropertyCollection properties = Properties;

            // Without an "Edited" property, neither branch runs and the boxes keep their current
            // text; only the captions are refreshed.
            Property pE = properties["Edited"];
            if (pE != null)
            {
                // This is an exact match on lowercase "true", the form UpdateProperties writes.
                // Any other text, including "True", falls to the default branch.
                if (pE.Value == bool.TrueString.ToLower())
                {
                    Property pV = properties["Hostname"];
                    if (pV != null)
                    {
                        try
                        {
                            // ToFormula turns the stored value into the text shown in the box. A
                            // PaseoException is rethrown as a plain Exception that carries its
                            // LocalizedMessage, so loading stops at the first value that fails and
                            // the later boxes keep their old text.
                            txtHostname.Text = FormulaConvertor.ConvertTo(pV.Value, scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException ex)
                        {
                            throw new Exception(ex.LocalizedMessage);
                        }
                    }

                    // Each remaining box follows the same pattern, and a missing property leaves
                    // its box unchanged.
                    pV = properties["Timeout"];
                    if (pV != null)
                    {
                        try
                        {
                            txtTimeout.Text = FormulaConvertor.ConvertTo(pV.Value, scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException ex)
                        {
                            throw new Exception(ex.LocalizedMessage);
                        }
                    }

                    pV = properties["Attempts"];
                    if (pV != null)
                    {
                        try
                        {
                            txtAttempts.Text = FormulaConvertor.ConvertTo(pV.Value, scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException ex)
                        {
                            throw new Exception(ex.LocalizedMessage);
                        }
                    }

                    pV = properties["TimeToLive"];
                    if (pV != null)
                    {
                        try
                        {
                            txtTimeToLive.Text = FormulaConvertor.ConvertTo(pV.Value, scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException ex)
                        {
                            throw new Exception(ex.LocalizedMessage);
                        }
                    }

                    pV = properties["BufferSize"];
                    if (pV != null)
                    {
                        try
                        {
                            txtBufferSize.Text = FormulaConvertor.ConvertTo(pV.Value, scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException ex)
                        {
                            throw new Exception(ex.LocalizedMessage);
                        }
                    }

                    pV = properties["DontFragment"];
                    if (pV != null)
                    {
                        try
                        {
                            // Convert.ToBoolean accepts "true"/"false" in any case and throws
                            // FormatException for other text, which is rethrown here.
                            chkDontFragment.Checked = Convert.ToBoolean(pV.Value);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message);
                        }
                    }

                    // The Enable state is kept; any other state becomes ReadyToStart once saved
                    // values are loaded.
                    if (state != TaskState.Done)
                        state = TaskState.Initialized;

                }
                else
                {
                    // A step that was never saved gets its properties created first and then the
                    // default texts.
                    CreateProperties();
                    //Remplit les editbox avec les paramètres par défaut
                    InitializeDefaultValue();
                }
            }

            // Runs on both branches, so captions are translated whether values were loaded or
            // defaulted.
            InitializeText();
        }

        /// <summary>
        /// Mettre à jour les propriétés
        /// </summary>
        public override void UpdateProperties()
        {
            // The boxes are written in the same order SetProperties reads them, but the conversion
            // runs the other way, ConvertMode.ToGuid instead of ToFormula.
            PropertyCollection properties = Properties;

            Property pV = properties["Hostname"];
            // The properties are indexed without a null check. CreateProperties must have added
            // these keys first, or pV is null here.
            pV.Value = FormulaConvertor.ConvertTo(txtHostname.Text, scenario, ConvertMode.ToGuid);

            pV = properties["Timeout"];
            pV.Value = FormulaConvertor.ConvertTo(txtTimeout.Text, scenario, ConvertMode.ToGuid);

            pV = properties["Attempts"];
            pV.Value = FormulaConvertor.ConvertTo(txtAttempts.Text, scenario, ConvertMode.ToGuid);

            pV = properties["TimeToLive"];
            pV.Value = FormulaConvertor.ConvertTo(txtTimeToLive.Text, scenario, ConvertMode.ToGuid);

            pV = properties["BufferSize"];
            pV.Value = FormulaConvertor.ConvertTo(txtBufferSize.Text, scenario, ConvertMode.ToGuid);

            // Unlike the text values, DontFragment is created here if it is missing, and is stored
            // as lowercase "true"/"false".
            if (!properties.ContainsKey("DontFragment"))
            {
                // Example: a checked box gives "True", lowered to "true", and Convert.ToBoolean in
                // SetProperties reads that back as checked.
                Property dontFragment = new Property("DontFragment", chkDontFragment.Checked.ToString().ToLower(),
                    PaseoCustomType.Boolean, false);

                properties.Add(dontFragment);
            }
            else
                properties["DontFragment"].Value = chkDontFragment.Checked.ToString().ToLower();

            // Setting Edited makes the next SetProperties reload these values instead of falling
            // back to defaults.
            if (properties.ContainsKey("Edited"))
                properties["Edited"].Value = bool.TrueString.ToLower();

            // Runs after this form's own values are written, then the public list is refreshed
            // from the result.
            base.UpdateProperties();

            // Refreshes the public list from the values just saved and from whatever the base
            // update changed.
            PopulatePublicProperties();

            // The Enable state is left as it is; any other state becomes ReadyToStart after a
            // save.
            if (state != TaskState.Done)
                state = TaskState.Initialized;
        }

        #endregion

        /// <summary>
        /// On surcharge la méthode pour les textbox qui ne sont pas à vider
        /// </summary>
        /// <param name="topMost"></param>
        public override void ShowComponent(bool topMost)
        {
            //On exécutre la méthode parente
            base.ShowComponent(topMost);

            // The five text boxes are refilled with defaults on every show, after the base class
            // has run.
            ResetToDefault();
        }

        /// <summary>
        /// On Régénère les paramètres par défaut
        /// </summary>
        public override void ResetToDefault()
        {
            //On exécute la méthode parente
            base.ResetToDefault();

            //On attribu à nouveau les valeurs par défaut
            InitializeDefaultValue();
        }

        #region Méthodes événementielles

        /// <summary>
        /// Comportement en fin du traitement illustratif
        /// </summary>
        /// <param name="sender">object qui a lancé l'exécution</param>
        /// <param name="e">Arguments de l'événement</param>
        private void OnTaskFinished(object sender, EventArgs e)
        {
            //On récupère l'instance du traitement
            PingTask currentTask = (PingTask)sender;

            //On repasse l'objet current task dans un état "pret à être démarré"
            currentTask.ResetStatus();

            //On nettoie les paramètres de sortie;
            currentTask.ClearExecutionValues();

            // Refreshes the public list after the task's output values have been cleared.
            PopulatePublicProperties();
        }

        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// Releases the designer container only on explicit disposal; the base class then disposes
        /// its own resources in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Designer layout. It creates this form's own controls, suspends the inherited panels
        /// while resizing them, adds tpPingAdvanced to uiTabWrapper, puts the hostname and timeout
        /// boxes in gbxGlobalParameters on tpSettings, and puts the other three boxes and the check
        /// box in gbxPingOptions. It loads imageList from the form's resources. The angle-bracket
        /// texts are overwritten by InitializeText, and the GUIDs tie each inherited panel to its
        /// dock settings in uiPanelMgr.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPing));
            this.gbxGlobalParameters = new Janus.Windows.EditControls.UIGroupBox();
            this.txtTimeout = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtHostname = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tpPingAdvanced = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxPingOptions = new Janus.Windows.EditControls.UIGroupBox();
            this.chkDontFragment = new Janus.Windows.EditControls.UICheckBox();
            this.txtBufferSize = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtTimeToLive = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtAttempts = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxGlobalParameters)).BeginInit();
            this.gbxGlobalParameters.SuspendLayout();
            this.tpPingAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxPingOptions)).BeginInit();
            this.gbxPingOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPanelMenuContainer
            // 
            this.uiPanelMenuContainer.Size = new System.Drawing.Size(194, 283);
            // 
            // uiPanelParametersContainer
            // 
            this.uiPanelParametersContainer.Size = new System.Drawing.Size(516, 283);
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(718, 135);
            this.uiPanelVariables.Text = "Gestionnaire de Variables";
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.Controls.Add(this.tpPingAdvanced);
            this.uiTabWrapper.Size = new System.Drawing.Size(516, 249);
            this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpPingAdvanced});
            this.uiTabWrapper.Controls.SetChildIndex(this.tpPingAdvanced, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpPublicProperties, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpSettings, 0);
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.gbxGlobalParameters);
            this.tpSettings.Size = new System.Drawing.Size(514, 226);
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
            this.paseoVarMgr.Size = new System.Drawing.Size(716, 134);
            this.paseoVarMgr.TabIndex = 0;
            // 
            // uiPanelTables
            // 
            this.uiPanelTables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelTables.Size = new System.Drawing.Size(718, 135);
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
            this.paseoTableMgr.Size = new System.Drawing.Size(716, 134);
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
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), Janus.Windows.UI.Dock.PanelDockStyle.Top, new System.Drawing.Size(718, 85), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Tabbed, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(718, 160), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(200, 285), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(518, 285), true);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.EndPanelInfo();
            // 
            // uiPanelMenu
            // 
            this.uiPanelMenu.Size = new System.Drawing.Size(200, 285);
            // 
            // uiPanelParameters
            // 
            this.uiPanelParameters.Size = new System.Drawing.Size(518, 285);
            // 
            // uiPanelHeadband
            // 
            this.uiPanelHeadband.Size = new System.Drawing.Size(718, 85);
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
            this.txtSaveLogInFilePath.Size = new System.Drawing.Size(449, 40);
            // 
            // uiPanelGroupManagers
            // 
            this.uiPanelGroupManagers.Location = new System.Drawing.Point(3, 373);
            this.uiPanelGroupManagers.Size = new System.Drawing.Size(718, 160);
            // 
            // executionTester
            // 
            this.executionTester.Lines = new string[0];
            this.executionTester.Size = new System.Drawing.Size(514, 226);
            this.executionTester.Title = "Execution test";
            // 
            // tvNavigation
            // 
            this.tvNavigation.Size = new System.Drawing.Size(194, 283);
            // 
            // tpPublicProperties
            // 
            this.tpPublicProperties.Size = new System.Drawing.Size(514, 226);
            // 
            // paseoRulesSelector
            // 
            this.paseoRulesSelector.Size = new System.Drawing.Size(496, 81);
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
            this.paseoOutputMapper.Size = new System.Drawing.Size(496, 118);
            this.paseoOutputMapper.TabIndex = 0;
            // 
            // txtMaxItemsToProcess
            // 
            this.txtMaxItemsToProcess.Caption = "Nombre maximum d\'éléments à traiter";
            this.txtMaxItemsToProcess.Location = new System.Drawing.Point(5, 97);
            // 
            // uiBackground
            // 
            this.uiBackground.Size = new System.Drawing.Size(724, 575);
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
            // 
            // uiButtonsPanel
            // 
            this.uiButtonsPanel.Location = new System.Drawing.Point(0, 536);
            this.uiButtonsPanel.Size = new System.Drawing.Size(724, 39);
            // 
            // gbxGlobalParameters
            // 
            this.gbxGlobalParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxGlobalParameters.BackColor = System.Drawing.Color.Transparent;
            this.gbxGlobalParameters.Controls.Add(this.txtTimeout);
            this.gbxGlobalParameters.Controls.Add(this.txtHostname);
            this.gbxGlobalParameters.ImageIndex = 0;
            this.gbxGlobalParameters.ImageList = this.imageList;
            this.gbxGlobalParameters.Location = new System.Drawing.Point(4, 4);
            this.gbxGlobalParameters.Name = "gbxGlobalParameters";
            this.gbxGlobalParameters.Size = new System.Drawing.Size(503, 88);
            this.gbxGlobalParameters.TabIndex = 0;
            this.gbxGlobalParameters.Text = "<GlobalParameters>";
            this.gbxGlobalParameters.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // txtTimeout
            // 
            this.txtTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTimeout.BackColor = System.Drawing.Color.Transparent;
            this.txtTimeout.Caption = "<Timeout>";
            this.txtTimeout.CommonDialogTitleRessourceKey = null;
            this.txtTimeout.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SaveFile;
            this.txtTimeout.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtTimeout.EditBoxForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTimeout.InitialDirectory = null;
            this.txtTimeout.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtTimeout.Location = new System.Drawing.Point(6, 48);
            this.txtTimeout.MaxLength = 32767;
            this.txtTimeout.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.PasswordChar = '\0';
            this.txtTimeout.SelectedText = "";
            this.txtTimeout.SelectionLength = 0;
            this.txtTimeout.SelectionStart = 0;
            this.txtTimeout.ShowEllipsisButton = false;
            this.txtTimeout.Size = new System.Drawing.Size(491, 21);
            this.txtTimeout.TabIndex = 1;
            // 
            // txtHostname
            // 
            this.txtHostname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHostname.BackColor = System.Drawing.Color.Transparent;
            this.txtHostname.Caption = "<Hostname>";
            this.txtHostname.CommonDialogTitleRessourceKey = null;
            this.txtHostname.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SaveFile;
            this.txtHostname.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtHostname.EditBoxForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHostname.InitialDirectory = null;
            this.txtHostname.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtHostname.Location = new System.Drawing.Point(6, 21);
            this.txtHostname.MaxLength = 32767;
            this.txtHostname.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtHostname.Name = "txtHostname";
            this.txtHostname.PasswordChar = '\0';
            this.txtHostname.SelectedText = "";
            this.txtHostname.SelectionLength = 0;
            this.txtHostname.SelectionStart = 0;
            this.txtHostname.ShowEllipsisButton = false;
            this.txtHostname.Size = new System.Drawing.Size(491, 21);
            this.txtHostname.TabIndex = 0;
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
            // tpPingAdvanced
            // 
            this.tpPingAdvanced.Controls.Add(this.gbxPingOptions);
            this.tpPingAdvanced.Key = "tpPingAdvanced";
            this.tpPingAdvanced.Location = new System.Drawing.Point(1, 22);
            this.tpPingAdvanced.Name = "tpPingAdvanced";
            this.tpPingAdvanced.Size = new System.Drawing.Size(514, 226);
            this.tpPingAdvanced.TabIndex = 6;
            this.tpPingAdvanced.Text = "<tpPingAdvanced>";
            // 
            // gbxPingOptions
            // 
            this.gbxPingOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxPingOptions.BackColor = System.Drawing.Color.Transparent;
            this.gbxPingOptions.Controls.Add(this.chkDontFragment);
            this.gbxPingOptions.Controls.Add(this.txtBufferSize);
            this.gbxPingOptions.Controls.Add(this.txtTimeToLive);
            this.gbxPingOptions.Controls.Add(this.txtAttempts);
            this.gbxPingOptions.ImageIndex = 0;
            this.gbxPingOptions.ImageList = this.imageList;
            this.gbxPingOptions.Location = new System.Drawing.Point(4, 3);
            this.gbxPingOptions.Name = "gbxPingOptions";
            this.gbxPingOptions.Size = new System.Drawing.Size(503, 151);
            this.gbxPingOptions.TabIndex = 0;
            this.gbxPingOptions.Text = "<gbxPingOptions>";
            this.gbxPingOptions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // chkDontFragment
            // 
            this.chkDontFragment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDontFragment.Checked = true;
            this.chkDontFragment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDontFragment.Location = new System.Drawing.Point(32, 130);
            this.chkDontFragment.Name = "chkDontFragment";
            this.chkDontFragment.Size = new System.Drawing.Size(420, 15);
            this.chkDontFragment.TabIndex = 3;
            this.chkDontFragment.Text = "<chkDontFragment>";
            this.chkDontFragment.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // txtBufferSize
            // 
            this.txtBufferSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBufferSize.BackColor = System.Drawing.Color.Transparent;
            this.txtBufferSize.Caption = "<txtBufferSize>";
            this.txtBufferSize.CaptionWidth = 160;
            this.txtBufferSize.CommonDialogTitleRessourceKey = null;
            this.txtBufferSize.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SaveFile;
            this.txtBufferSize.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtBufferSize.EditBoxForeColor = System.Drawing.SystemColors.WindowText;
            this.txtBufferSize.InitialDirectory = null;
            this.txtBufferSize.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtBufferSize.Location = new System.Drawing.Point(6, 75);
            this.txtBufferSize.MaxLength = 32767;
            this.txtBufferSize.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtBufferSize.Name = "txtBufferSize";
            this.txtBufferSize.PasswordChar = '\0';
            this.txtBufferSize.SelectedText = "";
            this.txtBufferSize.SelectionLength = 0;
            this.txtBufferSize.SelectionStart = 0;
            this.txtBufferSize.ShowEllipsisButton = false;
            this.txtBufferSize.Size = new System.Drawing.Size(491, 21);
            this.txtBufferSize.TabIndex = 2;
            // 
            // txtTimeToLive
            // 
            this.txtTimeToLive.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTimeToLive.BackColor = System.Drawing.Color.Transparent;
            this.txtTimeToLive.Caption = "<txtTimeToLive>";
            this.txtTimeToLive.CaptionWidth = 160;
            this.txtTimeToLive.CommonDialogTitleRessourceKey = null;
            this.txtTimeToLive.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SaveFile;
            this.txtTimeToLive.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtTimeToLive.EditBoxForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTimeToLive.InitialDirectory = null;
            this.txtTimeToLive.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtTimeToLive.Location = new System.Drawing.Point(6, 48);
            this.txtTimeToLive.MaxLength = 32767;
            this.txtTimeToLive.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtTimeToLive.Name = "txtTimeToLive";
            this.txtTimeToLive.PasswordChar = '\0';
            this.txtTimeToLive.SelectedText = "";
            this.txtTimeToLive.SelectionLength = 0;
            this.txtTimeToLive.SelectionStart = 0;
            this.txtTimeToLive.ShowEllipsisButton = false;
            this.txtTimeToLive.Size = new System.Drawing.Size(491, 21);
            this.txtTimeToLive.TabIndex = 1;
            // 
            // txtAttempts
            // 
            this.txtAttempts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAttempts.BackColor = System.Drawing.Color.Transparent;
            this.txtAttempts.Caption = "<txtAttempts>";
            this.txtAttempts.CaptionWidth = 160;
            this.txtAttempts.CommonDialogTitleRessourceKey = null;
            this.txtAttempts.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SaveFile;
            this.txtAttempts.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtAttempts.EditBoxForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAttempts.InitialDirectory = null;
            this.txtAttempts.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtAttempts.Location = new System.Drawing.Point(6, 21);
            this.txtAttempts.MaxLength = 32767;
            this.txtAttempts.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtAttempts.Name = "txtAttempts";
            this.txtAttempts.PasswordChar = '\0';
            this.txtAttempts.SelectedText = "";
            this.txtAttempts.SelectionLength = 0;
            this.txtAttempts.SelectionStart = 0;
            this.txtAttempts.ShowEllipsisButton = false;
            this.txtAttempts.Size = new System.Drawing.Size(491, 21);
            this.txtAttempts.TabIndex = 0;
            // 
            // frmPing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 575);
            this.Name = "frmPing";
            this.Text = "frmPing";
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxGlobalParameters)).EndInit();
            this.gbxGlobalParameters.ResumeLayout(false);
            this.tpPingAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxPingOptions)).EndInit();
            this.gbxPingOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
