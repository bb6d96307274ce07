/*
 * Adds the SSH settings to the Telnet execution-command properties form: a proxy page, an
 * authentication page and an advanced parameters page, each also linked as a node in the
 * navigation tree under the Configuration node. Values move between the controls and the task's
 * Properties collection in two directions. SetProperties reads stored strings into checkboxes,
 * edit boxes and combo boxes, turning formula text back with ConvertMode.ToFormula.
 * UpdateProperties writes them back as lower-case booleans or ConvertMode.ToGuid text.
 * CreateProperties and InitializeDefaultValue give a fresh task its missing entries and control
 * defaults, CheckEntries validates only the fields whose checkbox is set, and DoExecutionTest runs
 * an ExecutionCommandSSHTask configured from the treatment and scenario.
 */
namespace Mitanor.Wrappers.Design 
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    using Janus.Windows.UI.Tab;
    using Janus.Windows.EditControls;
    using Janus.Windows.UI.Dock;
    using Janus.Windows.UI;

    using Mitanor.Controls.CommonForms;
    using Mitanor.Controls.EditBox;
    using Mitanor.Controls.Buttons;
    using Mitanor.Controls.ComboBox;

    using Mitanor.MelnoRen;
    using Mitanor.MelnoRen.ToolBox;
    using Mitanor.MelnoRen.PaseoObjects;
    using Mitanor.MelnoRen.Exceptions;

	using Mitanor.MelnoRen.PaseoComponents;
	
	using Mitanor.Wrappers.Runtime;

    /// <summary>
    /// Wrapper execution command ssh
    /// </summary>
    public partial class frmExecutionCommandSSH 

    {

        #region Implementation of TaskPropertiesForm

        #region Members
        
        /// <summary>
        /// General tree view node for the proxy parameters
        /// </summary>
		TreeNode tnProxy;
        
        /// <summary>
        /// General tree view node for the Authentification parameters
        /// </summary>
		TreeNode tnAuthentification;
        
        /// <summary>
        /// General tree view node for the advanced parameters
        /// </summary>
		TreeNode tnAdvancedParameters;
        
        #endregion
      
        #region Methods
        /// <summary>
        /// Intialize the Navigation tree view
        /// </summary>
        protected override void InitializeNavigationTree() 
        {
            // The base tree has to be built first, because the Configuration node and its Settings
            // child looked up below come from it.
            base.InitializeNavigationTree();
            
            // Find with searchAllChildren set to false looks only at root nodes. The three SSH
            // nodes are added only when Configuration is a top-level node; otherwise tnProxy,
            // tnAuthentification and tnAdvancedParameters stay null.
            TreeNode[] tnns=this.tvNavigation.Nodes.Find("Configuration", false);
            if(tnns.Length>0) {

				// Only the Name is set here, from the TREE_NODE_* constants; the visible text is
				// filled in later by InitializeText.
				tnProxy=new TreeNode();
				tnProxy.Name=TREE_NODE_PROXY;
				// The Settings child of Configuration is found by key, and its Index is the anchor
				// that all three inserts are placed after.
				TreeNode tnn=this.tvNavigation.Nodes["Configuration"].Nodes["Settings"];
				
	            // tnn.Index is re-read for each insert, but it does not move because every new
	            // node goes after Settings. Example: Settings at index 1 puts Proxy at 2,
	            // Authentification at 3 and Advanced Parameters at 4.
	            tnns[0].Nodes.Insert(tnn.Index+1, tnProxy);
				
				tnAuthentification=new TreeNode();
				tnAuthentification.Name=TREE_NODE_ATHENTIFICATION;

	            tnns[0].Nodes.Insert(tnn.Index+2, tnAuthentification);
				
				tnAdvancedParameters=new TreeNode();
				tnAdvancedParameters.Name=TREE_NODE_ADVANCED_PARAMETERS;

	            tnns[0].Nodes.Insert(tnn.Index+3, tnAdvancedParameters);
				
	            // After the inserts, the selection is left on the first child of Configuration.
	            this.tvNavigation.SelectedNode=tnns[0].Nodes[0];
	        }
        }
        
        /// <summary>
        /// Initialize Designer controls defaults values
        /// </summary>
		public override void InitializeDefaultValue() 
        {
			// Base defaults are applied first and the SSH ones then override them.
			// uctTelnetConnection belongs to the Telnet base form, and its port is replaced with
			// 22, the usual SSH port.
			base.InitializeDefaultValue();
			//----- Custom design specification -----
			
			this.uctTelnetConnection.Port="22";
			//----------
			this.chkAuthentificationPassPhrase.Checked=false;
			// The designer creates these checkboxes checked, so setting them to false is a real
			// change. That raises CheckedChanged, and the handlers below then disable the matching
			// edit boxes.
			this.chkAuthentificationPassword.Checked=false;
			this.chkAuthentificationPrivateKey.Checked=false;
			// Order matters for the proxy pair. When chkProxy is cleared, its handler still sees
			// chkProxySecured checked and leaves login and password enabled. Clearing
			// chkProxySecured on the next line then disables them through its own handler.
			this.chkProxy.Checked=false;
			this.chkProxySecured.Checked=false;
			// Pseudo-terminal allocation is the only one of these options turned on by default;
			// the designer leaves this box unchecked.
			this.chkAllocationPTY.Checked=true;
			
			//Version
            cbxSSHVersion.ComboBox.ComboStyle=ComboStyle.DropDownList;
            //Encryption
            cbxSSHEncryption.ComboBox.ComboStyle=ComboStyle.DropDownList;

            //Version
            cbxSSHVersion.ComboBox.Items.Clear();
            // Each item uses the same string for its display text and its value. The list is
            // cleared first, so calling this method again does not duplicate the items.
            cbxSSHVersion.ComboBox.Items.Add(new UIComboBoxItem("SSH V1","SSH V1"));
            cbxSSHVersion.ComboBox.Items.Add(new UIComboBoxItem("SSH V2","SSH V2"));
            cbxSSHVersion.ComboBox.Items.Add(new UIComboBoxItem("Auto","Auto"));
            // Indexes count from zero: 0 is SSH V1, 1 is SSH V2 and 2 is Auto, so Auto is
            // preselected.
            cbxSSHVersion.ComboBox.SelectedIndex=2;
            // The text is set to the quoted form returned by FormulaConvertor.QuoteValue.
            // UpdateProperties saves ComboBox.Text, not the selected index, so this text is what
            // gets stored.
            cbxSSHVersion.ComboBox.Text=FormulaConvertor.QuoteValue("Auto");

            //Encryption
            this.cbxSSHEncryption.ComboBox.Items.Clear();
            // Nine encryption choices are added in alphabetical order after the list is cleared.
            this.cbxSSHEncryption.ComboBox.Items.Add(new UIComboBoxItem("Aes","Aes"));
            this.cbxSSHEncryption.ComboBox.Items.Add(new UIComboBoxItem("Aes128","Aes128"));
            this.cbxSSHEncryption.ComboBox.Items.Add(new UIComboBoxItem("Aes192","Aes192"));
            this.cbxSSHEncryption.ComboBox.Items.Add(new UIComboBoxItem("Aes256","Aes256"));
            this.cbxSSHEncryption.ComboBox.Items.Add(new UIComboBoxItem("Auto","Auto"));
            this.cbxSSHEncryption.ComboBox.Items.Add(new UIComboBoxItem("Blowfish","Blowfish"));
            this.cbxSSHEncryption.ComboBox.Items.Add(new UIComboBoxItem("Des","Des"));
            this.cbxSSHEncryption.ComboBox.Items.Add(new UIComboBoxItem("None","None"));
            this.cbxSSHEncryption.ComboBox.Items.Add(new UIComboBoxItem("TripleDes","TripleDes"));
            // Counting from zero (Aes, Aes128, Aes192, Aes256, Auto), index 4 is Auto.
            this.cbxSSHEncryption.ComboBox.SelectedIndex=4;
            this.cbxSSHEncryption.ComboBox.Text="Auto";
        }

        /// <summary>
        /// Check user parameters
        /// </summary>
		/// <param name="msg">Error string collector</param>
        protected override bool CheckEntries(ref string msg) 
        {
			// The base result and its messages are kept. ok only ever goes from true to false
			// below, so any failing check, here or in the base, makes the whole result false.
			bool ok = base.CheckEntries(ref msg);
			
			// Host and port are validated only while a proxy is in use. Login and password are
			// validated only when the proxy is also marked secured; unchecked sections are not
			// validated at all.
			if(this.chkProxy.Checked) {

	            // Each invalid field appends one line of the form "label: message". The label
	            // comes from the same resource key InitializeText uses for the field's caption.
	            // Example: proxy on, not secured, with invalid host and port gives two lines in
	            // msg and a false result.
	            if(!FormulaComputor.IsValidFormula(this.txtProxyHost.Text, this.scenario)) {
	                ok=false;
	                msg += string.Format("{0}: {1}", this.resMgr.GetRessource("Wrappers.SSH.HostProxy"), this.resMgr.GetRessource("Wrappers.Messages.InvalidParameters"));
		            msg += Environment.NewLine;
		        }

	            if(!FormulaComputor.IsValidFormula(this.txtProxyPort.Text, this.scenario)) {
	                ok=false;
	                msg += string.Format("{0}: {1}", this.resMgr.GetRessource("Wrappers.SSH.PortProxy"), this.resMgr.GetRessource("Wrappers.Messages.InvalidParameters"));
		            msg += Environment.NewLine;
		        }

				// This block is nested, so chkProxySecured counts only while chkProxy is checked;
				// a checked secured box under an unchecked proxy adds nothing.
				if(this.chkProxySecured.Checked) {
					
		            if(!FormulaComputor.IsValidFormula(this.txtProxyLogin.Text, this.scenario)) {
		                ok=false;
		                msg += string.Format("{0}: {1}", this.resMgr.GetRessource("Wrappers.SSH.LoginProxy"), this.resMgr.GetRessource("Wrappers.Messages.InvalidParameters"));
			            msg += Environment.NewLine;
			        }

		            if(!FormulaComputor.IsValidFormula(this.txtProxyPassword.Text, this.scenario)) {
		                ok=false;
		                msg += string.Format("{0}: {1}", this.resMgr.GetRessource("Wrappers.SSH.PasswordProxy"), this.resMgr.GetRessource("Wrappers.Messages.InvalidParameters"));
			            msg += Environment.NewLine;
			        }

				}
				
			}

            // The && short-circuits, so IsValidFormula runs for an authentication field only when
            // its checkbox is set. The three authentication checks are independent of each other
            // and of the proxy settings.
            if(this.chkAuthentificationPassword.Checked && !FormulaComputor.IsValidFormula(this.txtAuthentificationPassword.Text, this.scenario)) {
                ok=false;
                msg += string.Format("{0}: {1}", this.resMgr.GetRessource("Wrappers.SSH.PasswordAuth"), this.resMgr.GetRessource("Wrappers.Messages.InvalidParameters"));
	            msg += Environment.NewLine;
	        }

            if(this.chkAuthentificationPrivateKey.Checked && !FormulaComputor.IsValidFormula(this.txtAuthentificationPrivateKey.Text, this.scenario)) {
                ok=false;
                msg += string.Format("{0}: {1}", this.resMgr.GetRessource("Wrappers.SSH.PrivateKeyAuth"), this.resMgr.GetRessource("Wrappers.Messages.InvalidParameters"));
	            msg += Environment.NewLine;
	        }

            if(this.chkAuthentificationPassPhrase.Checked && !FormulaComputor.IsValidFormula(this.txtAuthentificationPassphrase.Text, this.scenario)) {
                ok=false;
                msg += string.Format("{0}: {1}", this.resMgr.GetRessource("Wrappers.SSH.PassphraseAuth"), this.resMgr.GetRessource("Wrappers.Messages.InvalidParameters"));
	            msg += Environment.NewLine;
	        }

            // Every failure has been collected into msg rather than stopping at the first, so the
            // user sees all invalid fields at once.
            return ok;
        }

        /// <summary>
        /// Initiate the execution tester
        /// </summary>
		protected override void DoExecutionTest() 
        {
            // A new task is built for each test run and replaces whatever localTask held before.
            this.localTask=new ExecutionCommandSSHTask();
            if(this.localTask!=null) {
	            // Two finished handlers are attached, the tester's own and this form's
	            // OnTaskFinished, which resets the task status and refreshes the public
	            // properties.
	            this.localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(this.executionTester_OnTaskFinished);
	            this.localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(this.OnTaskFinished);
	            //Set Log Collector
	            this.localTask.RegisterLogCollector(this);
	            // The task is configured from treatmentID and scenario rather than read directly
	            // from the controls.
	            this.localTask.SetProperties(this.treatmentID, this.scenario);
	            // Execute is called only when SetProperties has left the task in the Initialized
	            // state; in any other state the test does nothing and shows no message.
	            if(this.localTask.GetState()==TaskState.Initialized) {
	                this.localTask.Execute();
	             }
	        }
        }
       
        /// <summary>
        /// Create user properties
        /// </summary>
		public override void CreateProperties() 
        {
			// Base properties are created first, then the fifteen SSH entries below.
			base.CreateProperties();
			//------------
            Property p = this.Properties["useProxy"];
            // Each entry is added only when it is absent, so a value that is already present is
            // never overwritten by this method.
            if(p==null)	{
		        // Boolean defaults are the lower-case string false, the same form UpdateProperties
		        // writes for checkboxes.
		        p=new Property("useProxy", "false", PaseoCustomType.Boolean);
				this.Properties.Add(p);
		    }
			//------------
            p = this.Properties["hostProxy"];
            if(p==null)	{
		        p=new Property("hostProxy", string.Empty, PaseoCustomType.Text);
				this.Properties.Add(p);
		    }
			//------------
            p = this.Properties["portProxy"];
            if(p==null)	{
		        // portProxy is the only numeric entry, and it defaults to 0.
		        p=new Property("portProxy", "0", PaseoCustomType.Numeric);
				this.Properties.Add(p);
		    }
			//------------
            p = this.Properties["useProxySecured"];
            if(p==null)	{
		        p=new Property("useProxySecured", "false", PaseoCustomType.Boolean);
				this.Properties.Add(p);
		    }
			//------------
            p = this.Properties["loginProxy"];
            if(p==null)	{
		        p=new Property("loginProxy", string.Empty, PaseoCustomType.Text);
				this.Properties.Add(p);
		    }
			//------------
            p = this.Properties["passwordProxy"];
            if(p==null)	{
		        p=new Property("passwordProxy", string.Empty, PaseoCustomType.Text);
				this.Properties.Add(p);
		    }
			//------------
            p = this.Properties["authentificationUsePassword"];
            if(p==null)	{
		        p=new Property("authentificationUsePassword", "false", PaseoCustomType.Boolean);
				this.Properties.Add(p);
		    }
			//------------
            p = this.Properties["authentificationPassword"];
            if(p==null)	{
		        p=new Property("authentificationPassword", string.Empty, PaseoCustomType.Text);
				this.Properties.Add(p);
		    }
			//------------
            p = this.Properties["authentificationUsePrivateKey"];
            if(p==null)	{
		        p=new Property("authentificationUsePrivateKey", "false", PaseoCustomType.Boolean);
				this.Properties.Add(p);
		    }
			//------------
            p = this.Properties["authentificationPrivateKey"];
            if(p==null)	{
		        p=new Property("authentificationPrivateKey", string.Empty, PaseoCustomType.Text);
				this.Properties.Add(p);
		    }
			//------------
            p = this.Properties["authentificationUsePassphrase"];
            if(p==null)	{
		        p=new Property("authentificationUsePassphrase", "false", PaseoCustomType.Boolean);
				this.Properties.Add(p);
		    }
			//------------
            p = this.Properties["authentificationPassphrase"];
            if(p==null)	{
		        p=new Property("authentificationPassphrase", string.Empty, PaseoCustomType.Text);
				this.Properties.Add(p);
		    }
			//------------
            p = this.Properties["versionSSH"];
            if(p==null)	{
		        // versionSSH and encryptionSSH start empty here; the Auto choices shown in the
		        // combo boxes come from InitializeDefaultValue.
		        p=new Property("versionSSH", string.Empty, PaseoCustomType.Text);
				this.Properties.Add(p);
		    }
			//------------
            p = this.Properties["encryptionSSH"];
            if(p==null)	{
		        p=new Property("encryptionSSH", string.Empty, PaseoCustomType.Text);
				this.Properties.Add(p);
		    }
			//------------
            p = this.Properties["useAllocationPTY"];
            if(p==null)	{
		        // useAllocationPTY defaults to false here. The checkbox default of true is set
		        // separately in InitializeDefaultValue and reaches the properties only through
		        // UpdateProperties.
		        p=new Property("useAllocationPTY", "false", PaseoCustomType.Boolean);
				this.Properties.Add(p);
		    }
        }

		/// <summary>
        /// Initialize text controls
        /// </summary>
		protected override void InitializeText() 
        {
            // Each tab page and its tree node read the same resource key, so their labels always
            // match.
            base.InitializeText();
            this.tpAuthentification.Text=this.resMgr.GetRessource("Wrappers.SSH.TabAuthentification");
            // The node fields are assigned only in InitializeNavigationTree, and only when a
            // Configuration root node exists. That has to have happened before this runs, or these
            // lines throw NullReferenceException.
            tnAuthentification.Text=this.resMgr.GetRessource("Wrappers.SSH.TabAuthentification");
            this.tpProxy.Text=this.resMgr.GetRessource("Wrappers.SSH.TabProxy");
            tnProxy.Text=this.resMgr.GetRessource("Wrappers.SSH.TabProxy");
            this.tpAdvancedParameters.Text=this.resMgr.GetRessource("Wrappers.SSH.TabAdvancedParameters");
            tnAdvancedParameters.Text=this.resMgr.GetRessource("Wrappers.SSH.TabAdvancedParameters");
            this.chkProxy.Text=this.resMgr.GetRessource("Wrappers.SSH.UseProxy");
            // These caption keys are reused as field labels in the CheckEntries error messages.
            this.txtProxyHost.Caption=this.resMgr.GetRessource("Wrappers.SSH.HostProxy");
            this.txtProxyPort.Caption=this.resMgr.GetRessource("Wrappers.SSH.PortProxy");
            this.chkProxySecured.Text=this.resMgr.GetRessource("Wrappers.SSH.UseSecuredProxy");
            this.txtProxyLogin.Caption=this.resMgr.GetRessource("Wrappers.SSH.LoginProxy");
            this.txtProxyPassword.Caption=this.resMgr.GetRessource("Wrappers.SSH.PasswordProxy");
            this.chkAuthentificationPassword.Text=this.resMgr.GetRessource("Wrappers.SSH.UsePasswordAuth");
            this.txtAuthentificationPassword.Caption=this.resMgr.GetRessource("Wrappers.SSH.PasswordAuth");
            this.chkAuthentificationPrivateKey.Text=this.resMgr.GetRessource("Wrappers.SSH.UsePrivateKeyAuth");
            this.txtAuthentificationPrivateKey.Caption=this.resMgr.GetRessource("Wrappers.SSH.PrivateKeyAuth");
            this.chkAuthentificationPassPhrase.Text=this.resMgr.GetRessource("Wrappers.SSH.UsePassphraseAuth");
            this.txtAuthentificationPassphrase.Caption=this.resMgr.GetRessource("Wrappers.SSH.PassphraseAuth");
            this.cbxSSHVersion.Caption=this.resMgr.GetRessource("Wrappers.SSH.Version");
            this.cbxSSHEncryption.Caption=this.resMgr.GetRessource("Wrappers.SSH.Encryption");
            this.chkAllocationPTY.Text=this.resMgr.GetRessource("Wrappers.SSH.AllocationPTY");
        }
        
        /// <summary>
        /// Set user properties
        /// </summary>
		/// <param name="treatmentID">Treatment ID</param>
        /// <param name="scenario">Scenario</param>
		public override void SetProperties(Guid treatmentID, Scenario scenario) 
        {
            // The base properties are loaded first; the Edited check below reads this.Properties
            // afterwards.
            base.SetProperties(treatmentID, scenario);
			
			Property pEdited=this.Properties["Edited"];
			
			// The comparison is exact and case-sensitive. When Edited exists and holds anything
			// but the string true, the task counts as not yet edited: missing properties are
			// created, the controls are reset to defaults and nothing is loaded. When Edited is
			// absent, loading continues as for an edited task.
			if(pEdited!=null && pEdited.Value!="true") {
				this.CreateProperties();
	            this.InitializeDefaultValue();
		        return;
			}
			
            // The base SetProperties is called a second time before the SSH values are read into
            // the controls.
            base.SetProperties(treatmentID, scenario);
			Property p;
            // Each property is read in its own try block, so a bad value is reported through
            // ExceptionBox and the remaining properties still load. A missing property leaves its
            // control unchanged.
            p = this.Properties["useProxy"];
            if(p!=null) {
                try {
		            // Convert.ToBoolean accepts true or false in any letter case and throws
		            // FormatException for other text, which the second catch wraps in a
		            // PaseoException. Setting Checked raises CheckedChanged, so the edit boxes'
		            // enabled state follows the stored flag.
		            this.chkProxy.Checked=Convert.ToBoolean(p.Value);
		        }
                catch(PaseoException pe) {
                    ExceptionBox.Show(pe);
                }
                catch(Exception ex) {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
            p = this.Properties["hostProxy"];
            if(p!=null) {
                try {
		            // The stored value is shown in its ConvertMode.ToFormula form, the counterpart of
		            // the ConvertMode.ToGuid form written by UpdateProperties.
		            this.txtProxyHost.Text=FormulaConvertor.ConvertTo(p.Value, this.scenario, ConvertMode.ToFormula);
		        }
                catch(PaseoException pe) {
                    ExceptionBox.Show(pe);
                }
                catch(Exception ex) {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
            p = this.Properties["portProxy"];
            if(p!=null) {
                try {
		            this.txtProxyPort.Text=FormulaConvertor.ConvertTo(p.Value, this.scenario, ConvertMode.ToFormula);
		        }
                catch(PaseoException pe) {
                    ExceptionBox.Show(pe);
                }
                catch(Exception ex) {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
            p = this.Properties["useProxySecured"];
            if(p!=null) {
                try {
		            // This is loaded after host and port and before login and password, and its
		            // handler sets the enabled state of login and password from this flag.
		            this.chkProxySecured.Checked=Convert.ToBoolean(p.Value);
		        }
                catch(PaseoException pe) {
                    ExceptionBox.Show(pe);
                }
                catch(Exception ex) {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
            p = this.Properties["loginProxy"];
            if(p!=null) {
                try {
		            this.txtProxyLogin.Text=FormulaConvertor.ConvertTo(p.Value, this.scenario, ConvertMode.ToFormula);
		        }
                catch(PaseoException pe) {
                    ExceptionBox.Show(pe);
                }
                catch(Exception ex) {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
            p = this.Properties["passwordProxy"];
            if(p!=null) {
                try {
		            this.txtProxyPassword.Text=FormulaConvertor.ConvertTo(p.Value, this.scenario, ConvertMode.ToFormula);
		        }
                catch(PaseoException pe) {
                    ExceptionBox.Show(pe);
                }
                catch(Exception ex) {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
            p = this.Properties["authentificationUsePassword"];
            if(p!=null) {
                try {
		            // Authentication flags are each loaded just before their own text, so each
		            // edit box is enabled or disabled before its value arrives.
		            this.chkAuthentificationPassword.Checked=Convert.ToBoolean(p.Value);
		        }
                catch(PaseoException pe) {
                    ExceptionBox.Show(pe);
                }
                catch(Exception ex) {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
            p = this.Properties["authentificationPassword"];
            if(p!=null) {
                try {
		            this.txtAuthentificationPassword.Text=FormulaConvertor.ConvertTo(p.Value, this.scenario, ConvertMode.ToFormula);
		        }
                catch(PaseoException pe) {
                    ExceptionBox.Show(pe);
                }
                catch(Exception ex) {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
            p = this.Properties["authentificationUsePrivateKey"];
            if(p!=null) {
                try {
		            this.chkAuthentificationPrivateKey.Checked=Convert.ToBoolean(p.Value);
		        }
                catch(PaseoException pe) {
                    ExceptionBox.Show(pe);
                }
                catch(Exception ex) {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
            p = this.Properties["authentificationPrivateKey"];
            if(p!=null) {
                try {
		            this.txtAuthentificationPrivateKey.Text=FormulaConvertor.ConvertTo(p.Value, this.scenario, ConvertMode.ToFormula);
		        }
                catch(PaseoException pe) {
                    ExceptionBox.Show(pe);
                }
                catch(Exception ex) {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
            p = this.Properties["authentificationUsePassphrase"];
            if(p!=null) {
                try {
		            this.chkAuthentificationPassPhrase.Checked=Convert.ToBoolean(p.Value);
		        }
                catch(PaseoException pe) {
                    ExceptionBox.Show(pe);
                }
                catch(Exception ex) {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
            p = this.Properties["authentificationPassphrase"];
            if(p!=null) {
                try {
		            this.txtAuthentificationPassphrase.Text=FormulaConvertor.ConvertTo(p.Value, this.scenario, ConvertMode.ToFormula);
		        }
                catch(PaseoException pe) {
                    ExceptionBox.Show(pe);
                }
                catch(Exception ex) {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
            p = this.Properties["versionSSH"];
            if(p!=null) {
                try {
		            // The stored version goes into the combo's Text rather than SelectedIndex,
		            // mirroring UpdateProperties, which saves ComboBox.Text.
		            this.cbxSSHVersion.ComboBox.Text=FormulaConvertor.ConvertTo(p.Value, this.scenario, ConvertMode.ToFormula);
		        }
                catch(PaseoException pe) {
                    ExceptionBox.Show(pe);
                }
                catch(Exception ex) {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
            p = this.Properties["encryptionSSH"];
            if(p!=null) {
                try {
		            // The encryption choice is restored the same way, through Text after
		            // conversion to formula form.
		            this.cbxSSHEncryption.ComboBox.Text=FormulaConvertor.ConvertTo(p.Value, this.scenario, ConvertMode.ToFormula);
		        }
                catch(PaseoException pe) {
                    ExceptionBox.Show(pe);
                }
                catch(Exception ex) {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
            p = this.Properties["useAllocationPTY"];
            if(p!=null) {
                try {
		            // The PTY flag has no handler, so loading it only changes the checkbox.
		            this.chkAllocationPTY.Checked=Convert.ToBoolean(p.Value);
		        }
                catch(PaseoException pe) {
                    ExceptionBox.Show(pe);
                }
                catch(Exception ex) {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
        }

        /// <summary>
        /// Update user properties with interface values
        /// </summary>
		public override void UpdateProperties() 
        {
			// Base values are written first, then the SSH entries.
			base.UpdateProperties();
			Property p;
            // Each entry is added when missing and otherwise has its Value overwritten, so all
            // fifteen SSH keys exist after this call.
            if(!this.Properties.ContainsKey("useProxy")) {
                // bool.ToString gives True or False, and ToLower turns that into true or false,
                // the same lower-case form CreateProperties uses for its defaults.
                p=new Property("useProxy", this.chkProxy.Checked.ToString().ToLower(), PaseoCustomType.Boolean);
                this.Properties.Add(p);
                
            }
            else {
                this.Properties["useProxy"].Value=this.chkProxy.Checked.ToString().ToLower();
            }
            if(!this.Properties.ContainsKey("hostProxy")) {
                // Text is stored in its ConvertMode.ToGuid form, and SetProperties turns it back
                // with ConvertMode.ToFormula, so the two modes have to stay a matching pair.
                p=new Property("hostProxy", FormulaConvertor.ConvertTo(this.txtProxyHost.Text, scenario, ConvertMode.ToGuid), PaseoCustomType.Text);
                this.Properties.Add(p);
                
            }
            else {
                this.Properties["hostProxy"].Value=FormulaConvertor.ConvertTo(this.txtProxyHost.Text, scenario, ConvertMode.ToGuid);
            }
            if(!this.Properties.ContainsKey("portProxy")) {
                // Text is saved whether or not its checkbox is set, so disabled fields keep their
                // contents across a save and reload.
                p=new Property("portProxy", FormulaConvertor.ConvertTo(this.txtProxyPort.Text, scenario, ConvertMode.ToGuid), PaseoCustomType.Text);
                this.Properties.Add(p);
                
            }
            else {
                this.Properties["portProxy"].Value=FormulaConvertor.ConvertTo(this.txtProxyPort.Text, scenario, ConvertMode.ToGuid);
            }
            if(!this.Properties.ContainsKey("useProxySecured")) {
                p=new Property("useProxySecured", this.chkProxySecured.Checked.ToString().ToLower(), PaseoCustomType.Boolean);
                this.Properties.Add(p);
                
            }
            else {
                this.Properties["useProxySecured"].Value=this.chkProxySecured.Checked.ToString().ToLower();
            }
            if(!this.Properties.ContainsKey("loginProxy")) {
                p=new Property("loginProxy", FormulaConvertor.ConvertTo(this.txtProxyLogin.Text, scenario, ConvertMode.ToGuid), PaseoCustomType.Text);
                this.Properties.Add(p);
                
            }
            else {
                this.Properties["loginProxy"].Value=FormulaConvertor.ConvertTo(this.txtProxyLogin.Text, scenario, ConvertMode.ToGuid);
            }
            if(!this.Properties.ContainsKey("passwordProxy")) {
                p=new Property("passwordProxy", FormulaConvertor.ConvertTo(this.txtProxyPassword.Text, scenario, ConvertMode.ToGuid), PaseoCustomType.Text);
                this.Properties.Add(p);
                
            }
            else {
                this.Properties["passwordProxy"].Value=FormulaConvertor.ConvertTo(this.txtProxyPassword.Text, scenario, ConvertMode.ToGuid);
            }
            if(!this.Properties.ContainsKey("authentificationUsePassword")) {
                p=new Property("authentificationUsePassword", this.chkAuthentificationPassword.Checked.ToString().ToLower(), PaseoCustomType.Boolean);
                this.Properties.Add(p);
                
            }
            else {
                this.Properties["authentificationUsePassword"].Value=this.chkAuthentificationPassword.Checked.ToString().ToLower();
            }
            if(!this.Properties.ContainsKey("authentificationPassword")) {
                p=new Property("authentificationPassword", FormulaConvertor.ConvertTo(this.txtAuthentificationPassword.Text, scenario, ConvertMode.ToGuid), PaseoCustomType.Text);
                this.Properties.Add(p);
                
            }
            else {
                this.Properties["authentificationPassword"].Value=FormulaConvertor.ConvertTo(this.txtAuthentificationPassword.Text, scenario, ConvertMode.ToGuid);
            }
            if(!this.Properties.ContainsKey("authentificationUsePrivateKey")) {
                p=new Property("authentificationUsePrivateKey", this.chkAuthentificationPrivateKey.Checked.ToString().ToLower(), PaseoCustomType.Boolean);
                this.Properties.Add(p);
                
            }
            else {
                this.Properties["authentificationUsePrivateKey"].Value=this.chkAuthentificationPrivateKey.Checked.ToString().ToLower();
            }
            if(!this.Properties.ContainsKey("authentificationPrivateKey")) {
                p=new Property("authentificationPrivateKey", FormulaConvertor.ConvertTo(this.txtAuthentificationPrivateKey.Text, scenario, ConvertMode.ToGuid), PaseoCustomType.Text);
                this.Properties.Add(p);
                
            }
            else {
                this.Properties["authentificationPrivateKey"].Value=FormulaConvertor.ConvertTo(this.txtAuthentificationPrivateKey.Text, scenario, ConvertMode.ToGuid);
            }
            if(!this.Properties.ContainsKey("authentificationUsePassphrase")) {
                p=new Property("authentificationUsePassphrase", this.chkAuthentificationPassPhrase.Checked.ToString().ToLower(), PaseoCustomType.Boolean);
                this.Properties.Add(p);
                
            }
            else {
                this.Properties["authentificationUsePassphrase"].Value=this.chkAuthentificationPassPhrase.Checked.ToString().ToLower();
            }
            if(!this.Properties.ContainsKey("authentificationPassphrase")) {
                p=new Property("authentificationPassphrase", FormulaConvertor.ConvertTo(this.txtAuthentificationPassphrase.Text, scenario, ConvertMode.ToGuid), PaseoCustomType.Text);
                this.Properties.Add(p);
                
            }
            else {
                this.Properties["authentificationPassphrase"].Value=FormulaConvertor.ConvertTo(this.txtAuthentificationPassphrase.Text, scenario, ConvertMode.ToGuid);
            }
            if(!this.Properties.ContainsKey("versionSSH")) {
                // The combo text goes through the same ToGuid conversion as the edit boxes, and
                // SetProperties reverses it with ToFormula.
                p=new Property("versionSSH", FormulaConvertor.ConvertTo(this.cbxSSHVersion.ComboBox.Text, scenario, ConvertMode.ToGuid), PaseoCustomType.Text);
                this.Properties.Add(p);
                
            }
            else {
                this.Properties["versionSSH"].Value=FormulaConvertor.ConvertTo(this.cbxSSHVersion.ComboBox.Text, scenario, ConvertMode.ToGuid);
            }
            if(!this.Properties.ContainsKey("encryptionSSH")) {
                p=new Property("encryptionSSH", FormulaConvertor.ConvertTo(this.cbxSSHEncryption.ComboBox.Text, scenario, ConvertMode.ToGuid), PaseoCustomType.Text);
                this.Properties.Add(p);
                
            }
            else {
                this.Properties["encryptionSSH"].Value=FormulaConvertor.ConvertTo(this.cbxSSHEncryption.ComboBox.Text, scenario, ConvertMode.ToGuid);
            }
            if(!this.Properties.ContainsKey("useAllocationPTY")) {
                // useAllocationPTY is the last entry written, and like the other flags it is
                // stored in lower case.
                p=new Property("useAllocationPTY", this.chkAllocationPTY.Checked.ToString().ToLower(), PaseoCustomType.Boolean);
                this.Properties.Add(p);
                
            }
            else {
                this.Properties["useAllocationPTY"].Value=this.chkAllocationPTY.Checked.ToString().ToLower();
            }
        }

        /// <summary>
        /// Reset the sender task status and refresh the public properties
        /// </summary>
        /// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
        private void OnTaskFinished(object sender, EventArgs e) 
        {
            // The sender has to be a Task; the cast throws InvalidCastException for any other
            // object.
            Task task=(Task)sender;
            
            // The status is reset before the public properties are refreshed.
            task.ResetStatus();
            
            // The public properties are refreshed so they reflect the state the finished task
            // left.
            this.PopulatePublicProperties();
        }
 
        /// <summary>
        /// Autehntification control state change
        /// </summary>
		/// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void chkAuthentificationPassword_CheckedChanged(object sender, EventArgs e) 
        {
            // The edit box's enabled state mirrors its checkbox. The designer wires this handler
            // to CheckedChanged, so it also runs when InitializeDefaultValue or SetProperties sets
            // Checked in code.
            this.txtAuthentificationPassword.Enabled=this.chkAuthentificationPassword.Checked;
        }

        /// <summary>
        /// Autehntification control state change
        /// </summary>
		/// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void chkAuthentificationPrivateKey_CheckedChanged(object sender, EventArgs e)
        {
            // The private key box is enabled exactly while its checkbox is checked.
            this.txtAuthentificationPrivateKey.Enabled=this.chkAuthentificationPrivateKey.Checked;
        }

        /// <summary>
        /// Autehntification control state change
        /// </summary>
		/// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void chkAuthentificationPassPhrase_CheckedChanged(object sender, EventArgs e) 
        {
            // The passphrase box is enabled exactly while its checkbox is checked.
            this.txtAuthentificationPassphrase.Enabled=this.chkAuthentificationPassPhrase.Checked;
        }

        /// <summary>
        /// Proxy control state change
        /// </summary>
		/// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void chkProxy_CheckedChanged(object sender, EventArgs e) 
        {
            // Host, port and the secured checkbox follow the proxy flag.
            this.txtProxyHost.Enabled=this.chkProxy.Checked;
            this.txtProxyPort.Enabled=this.chkProxy.Checked;
            this.chkProxySecured.Enabled=this.chkProxy.Checked;
            // Login and password are re-synced from chkProxySecured's Checked value, which this
            // handler changes only by enabling or disabling the box, not by checking it.
            this.txtProxyLogin.Enabled=this.chkProxySecured.Checked;
            this.txtProxyPassword.Enabled=this.chkProxySecured.Checked;
        }

        /// <summary>
        /// Proxy control state change
        /// </summary>
		/// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void chkProxySecured_CheckedChanged(object sender, EventArgs e) 
        {
            // Login and password follow the secured flag directly, whatever the proxy checkbox
            // shows.
            this.txtProxyLogin.Enabled=this.chkProxySecured.Checked;
            this.txtProxyPassword.Enabled=this.chkProxySecured.Checked;
        }
        #endregion
			
        #endregion

    }
}
