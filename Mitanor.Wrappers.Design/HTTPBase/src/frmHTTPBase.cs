/*
 * Provides the designer form for one HTTP request step in a scenario: URL, timeout and redirect
 * settings, proxy, SSL and HTTP login, extra headers, and a name/value grid of request parameters.
 * Stored values move in a cycle. CreateProperties adds every property that is absent with a
 * default. SetProperties reads the stored values into the controls through FormulaConvertor with
 * ToFormula. CheckEntries validates the entries, and UpdateProperties writes the controls back
 * with ToGuid. The parameter grid is shared state: parametersTable is the copy the user edits,
 * savedParametersTable is the copy kept in scenario.Tables, and parametersTableId links both to
 * the HttpRequestParametersTableId property. DoExecutionTest runs a task that a derived form
 * supplies through GetExecutionCommand.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mitanor.Wrappers.Runtime;
using Mitanor.MelnoRen;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.Controls.ListView;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections;

namespace Mitanor.Wrappers.Design
{
	/// <summary>
	/// Classe de base pour tous les wrappers HTTP
	/// </summary>
	public class frmHTTPBase : Mitanor.Controls.CommonForms.frmNewWrapperBase
	{
		public const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";
		/// <summary>
		/// TreeNode.Name values for the three nodes that InitializeNavigationTree adds under the
		/// Configuration node, in this order.
		/// </summary>
		public const string TREE_NODE_PROXY	= "Proxy";
		public const string TREE_NODE_SECURITY = "Security";
		public const string TREE_NODE_ADVANCED_PARAMETERS = "AdvancedParameters";

		protected const int COLUMN_HEADER_MARGIN = 10;
		/// <summary>
		/// Width given to both parameter grid headers by FormatParametersTable each time
		/// SetProperties finishes.
		/// </summary>
		protected const int COLUMN_WIDTH = 150;
		/// <summary>
		/// These names are used to build the table, to find the grid headers and to read cells in
		/// ConvertParameterTable. Tables already saved in scenarios carry them too, so all these
		/// uses must change together.
		/// </summary>
		protected const string COLUMN_NAME_PARAMETER_NAME = "ParameterName";
		protected const string COLUMN_NAME_PARAMETER_VALUE = "ParameterValue";

		/// <summary>
		/// InitializeText sets each node's Text from the same resource key as its matching tab
		/// page. For example, tnProxy and tpProxy both use Wrappers.Net.Proxy.
		/// </summary>
		protected TreeNode tnProxy;
		protected TreeNode tnSecurity;
		protected TreeNode tnAdvancedParameters;

		/// <summary>
		/// parametersTable is the working copy bound to the grid. savedParametersTable is the one
		/// stored in scenario.Tables, and parametersTableId is the id it is stored under.
		/// </summary>
		protected Table parametersTable;
		protected Table savedParametersTable;
		/// <summary>
		/// DeleteSpecificResources and UpdateProperties remove the stored table by this id, and
		/// UpdateProperties writes it into HttpRequestParametersTableId. CreateProperties or
		/// SetProperties must therefore set it before either runs.
		/// </summary>
		protected Guid parametersTableId;

		/// <summary>
		/// These refer to headers of whatever table the grid holds when FormatParametersTable runs.
		/// They are replaced on every call rather than kept from the first one.
		/// </summary>
		protected PaseoColumnHeader pchParameterName;
		protected PaseoColumnHeader pchParameterValue;

		private System.ComponentModel.IContainer components;
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox paebURL;
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox paebTimeOut;
		private Janus.Windows.EditControls.UIGroupBox gbxGlobalParameters;
		private Janus.Windows.EditControls.UICheckBox chkHttpAutoRedirect;
		private Janus.Windows.UI.Tab.UITabPage tpProxy;
		private Janus.Windows.EditControls.UIGroupBox gbxProxyAuthentication;
		private PaseoUserConnection uctProxyLogin;
		private Janus.Windows.EditControls.UICheckBox chkProxySecured;
		private Janus.Windows.EditControls.UIGroupBox gbxProxyNetworkParameters;
		private PaseoServerConnection uctProxyServer;
		private Janus.Windows.UI.Tab.UITabPage tpSecurity;
		private Janus.Windows.EditControls.UIGroupBox gbxSSL;
		private Janus.Windows.EditControls.UIComboBox cbxHttpUseSSL;
		private System.Windows.Forms.Label lblHttpUseSSL;
		private Janus.Windows.EditControls.UICheckBox chkSpecificCertificate;
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox paebCertificatePath;
		private Janus.Windows.EditControls.UIGroupBox gbxAuthentication;
		private PaseoUserConnection uctHttpLogin;
		private Janus.Windows.EditControls.UICheckBox chkHttpSecured;
		private Janus.Windows.EditControls.UIGroupBox gbxHttpHeaders;
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox paebReferer;
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox paebSendCookies;
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox paebUserAgent;
		/// <summary>
		/// These three controls are protected, so a derived form can reach the request parameter
		/// group and grid. The other controls stay private to this class.
		/// </summary>
		protected Janus.Windows.EditControls.UIGroupBox gbxHttpRequestParameters;
		protected Janus.Windows.UI.Tab.UITabPage tpAdvancedParameters;
		protected PaseoParametersGrid pgParameters;
		
		/// <summary>
		/// Builds the controls and the navigation entries, registers the command users and fills
		/// the SSL choices. It leaves the step in the Created state. No property is read or written
		/// until SetProperties runs.
		/// </summary>
		public frmHTTPBase()
		{
			this.componentID = Guid.Empty;
			// This is captured before InitializeComponent, so the minimum is the size left by the
			// base constructor, not the 732x666 client size set below.
			this.MinimumSize = this.Size;
	 
			// InitializeText dereferences these nodes. They are only created when the navigation
			// tree has a top-level "Configuration" node.
			tnProxy = null;
			tnSecurity = null;
			tnAdvancedParameters = null;
 
			// Controls must exist before the navigation tree is extended and before they are
			// registered as command users.
			InitializeComponent();
			// This is a virtual call from a constructor. An override in a derived form therefore
			// runs before that form's own constructor body has set any of its fields.
			InitializeNavigationTree();
			// The registered list holds the edit boxes, the three connection controls and the
			// parameter grid. The check boxes and the SSL combo are not in it.
			this.RegisterICommandUser(new ICommandUser[]{this.pgParameters, this.paebURL, this.paebTimeOut, this.uctProxyServer, this.uctHttpLogin, this.uctProxyLogin, this.paebCertificatePath, this.paebUserAgent, this.paebReferer, this.paebSendCookies});
			// The combo is a drop-down list, so the text written by InitializeDefaultValue and
			// SetProperties must be one of these three labels.
			this.cbxHttpUseSSL.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem("None"));
			this.cbxHttpUseSSL.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem("SSL"));
			this.cbxHttpUseSSL.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem("Auto"));			

			// This replaces the ScenarioDesigner.Filter.All filter that InitializeComponent gave
			// the certificate box. The line must stay after InitializeComponent or the designer
			// value would win.
			this.paebCertificatePath.DialogFilters = new string[]{"Wrappers.Net.CerFileFormat"};
			
			// SetProperties and UpdateProperties later move the state to Initialized unless it is
			// already Done.
			this.state = TaskState.Created;
		}
 
		
		/// <summary>
		/// Replaces savedParametersTable with an empty two-column template. Only CreateProperties
		/// calls it, and that method clones the result for the grid. An override that changes the
		/// columns must keep both column names, because FormatParametersTable and
		/// ConvertParameterTable look the columns up by those names.
		/// </summary>
		protected virtual void CreateNewParametersTable()
		{
			// Créé une nouvelle table pour accueillir les paramètres
			this.savedParametersTable = new Table("httpRequestParametersTable");
			// The template has two string columns. New rows get "param" as their name and an empty
			// value.
			this.savedParametersTable.SystemTable = true;
			Column parameterName = new Column(COLUMN_NAME_PARAMETER_NAME, ColumnType.Text);
			parameterName.DefaultValue = "param";
			Column parameterValue = new Column(COLUMN_NAME_PARAMETER_VALUE, ColumnType.Text);
 
			this.savedParametersTable.Columns.Add(parameterName);
			this.savedParametersTable.Columns.Add(parameterValue);
		}
		
		 
		/// <summary>
		/// Fonction de mise en forme de l'apparence de la table qui va contenir les paramètres HTTP
		/// </summary>
		/// <remarks>
		/// Modifier les styles des colonnes en fonction du scénario sélectionné. Seule les styles sont modifiées,
		/// pas les valeurs de la table.
		/// </remarks>
		protected virtual void FormatParametersTable()
		{
			// The headers are looked up by column name, so the grid's current table must already
			// have both columns. Setting ItemList to null leaves plain edit boxes with no value
			// list.
			this.pchParameterName = this.pgParameters.ColumnHeaders[COLUMN_NAME_PARAMETER_NAME] as PaseoColumnHeader;
			// If the header found above is not a PaseoColumnHeader, the as-cast gives null and
			// this line throws NullReferenceException. The same holds for the value header below.
			this.pchParameterName.Text = this.resMgr.GetRessource("Wrappers.Http.ParameterName");
			this.pchParameterName.Width = COLUMN_WIDTH;
			// Both columns use the same variable editor, so a name cell can hold formula text just
			// like a value cell. That is why ConvertParameterTable converts both cells of each
			// row.
			this.pchParameterName.EditingControlType = PaseoEditingControlType.VariableBox;
			this.pchParameterName.ItemList = null;
 
			this.pchParameterValue = this.pgParameters.ColumnHeaders[COLUMN_NAME_PARAMETER_VALUE] as PaseoColumnHeader;
			this.pchParameterValue.Text = this.resMgr.GetRessource("Wrappers.Http.ParameterValue");
			this.pchParameterValue.Width = COLUMN_WIDTH;
			this.pchParameterValue.EditingControlType = PaseoEditingControlType.VariableBox;
			this.pchParameterValue.ItemList = null;
		}
 
		
		/// <summary>
		/// Resets every control for a step that has never been saved. It is called only after
		/// CreateProperties in the branch of SetProperties where Edited is not "true". The values
		/// shown here reach the stored properties only when UpdateProperties runs.
		/// </summary>
		protected virtual void InitializeDefaultValue()
		{
			this.paebURL.Text = string.Empty;
			// -1 means no timeout, as the caption built in InitializeText says.
			this.paebTimeOut.Text = (-1).ToString();
			this.chkHttpAutoRedirect.Checked = true;
 
			// The value 8080 matches the ProxyServerPort default that CreateProperties stores, so
			// the first save writes the same port the property already held.
			this.uctProxyServer.Port = 8080.ToString();
			this.uctProxyServer.Hostname = string.Empty;
			this.chkSpecificCertificate.Checked = false;
			// Setting Checked to the value it already has may not raise CheckedChanged, so the
			// enabled state is applied directly. The same applies to the proxy and HTTP login
			// calls below.
			this.EnableSpecificCertificate(this.chkSpecificCertificate.Checked);
			this.uctProxyLogin.Login = string.Empty;
			this.uctProxyLogin.Password = string.Empty;
			// "Auto" is one of the three labels the constructor adds to the drop-down list.
			// UpdateProperties stores the label quoted through QuoteValue.
			this.cbxHttpUseSSL.Text = "Auto";
			this.chkProxySecured.Checked = false;
			this.EnableProxyAuthentication(this.chkProxySecured.Checked);
			this.paebCertificatePath.Text = string.Empty;
 
			this.chkHttpSecured.Checked = false;
			this.EnableAuthentication(this.chkHttpSecured.Checked);
			this.uctHttpLogin.Login = string.Empty;
			this.uctHttpLogin.Password = string.Empty;
			
			//Header properties
			this.paebUserAgent.Text = "\"Mozilla Mitanor\"";
			this.paebReferer.Text = string.Empty;
			this.paebSendCookies.Text = string.Empty;
		}
		
		
		/// <summary>
		/// Only the path box is enabled or disabled; the check box itself stays usable. Callers are
		/// the CheckedChanged handler and InitializeDefaultValue.
		/// </summary>
		private void EnableSpecificCertificate(bool flag)
		{
			this.paebCertificatePath.Enabled = flag;
		}
		
		
		/// <summary>
		/// Active ou désactive les paramètres d'authentification du proxy
		/// </summary>
		/// <param name="flag"></param>
		private void EnableProxyAuthentication(bool flag)
		{
			// Active les contrôles d'authentification sur proxy				
			this.uctProxyLogin.Enabled = flag;
		}
 
		
		/// <summary>
		/// Active ou désactive les paramètres d'authentification en http
		/// </summary>
		/// <param name="flag"></param>
		private void EnableAuthentication(bool flag)
		{
			// Active les contrôles d'authentification http
			this.uctHttpLogin.Enabled = flag;
		}
 
 
		/// <summary>
		/// Retourne la commande d'exécution du wrapper
		/// </summary>
		/// <returns></returns>
		protected virtual HTTPBaseTask GetExecutionCommand()
		{
			// The base form has no task to run. A derived form must override this for the
			// execution test to do anything.
			return null;
		}
 
		/// <summary>
		/// Converts the name and value cells of every row in place with the given mode.
		/// parametersTable must not be null. Each call must be undone by one with the opposite
		/// mode, or the cells are converted twice.
		/// </summary>
		private void ConvertParameterTable(ConvertMode mode)
		{
			string parameterName;
			string parameterValue;
			// Cells are rewritten in place while the rows are enumerated. Only cell values change,
			// not the row collection, and a table with no rows is left as it is.
			foreach(Row param in this.parametersTable.Rows)
			{
				parameterName = param.GetCellValue(COLUMN_NAME_PARAMETER_NAME);
				parameterValue = param.GetCellValue(COLUMN_NAME_PARAMETER_VALUE);
				// Conversion reads this.scenario, so the scenario must already be set. In
				// SetProperties, base.SetProperties runs before this method is reached.
				param.SetCellValue(COLUMN_NAME_PARAMETER_NAME, FormulaConvertor.ConvertTo(parameterName, this.scenario, mode));
				param.SetCellValue(COLUMN_NAME_PARAMETER_VALUE, FormulaConvertor.ConvertTo(parameterValue, this.scenario, mode));
			}
		}
		#region  Méthodes de base de l'objet SysarelTreatment 
 
		/// <summary>
		/// Adds Proxy, Security and AdvancedParameters, in that order, under the first top-level
		/// Configuration node. With no such node nothing is added and the three node fields stay
		/// null. An override replaces this behaviour unless it calls the base method.
		/// </summary>
		protected virtual void InitializeNavigationTree()
		{
			// Only top-level nodes are searched. The selected node is whichever child of
			// Configuration comes first, which is tnProxy only if Configuration had no children
			// before.
			TreeNode[] nodes = this.tvNavigation.Nodes.Find("Configuration", false);
			// Find can return several matches. Only nodes[0] receives the new children.
			if(nodes.Length > 0)
			{
				this.tnProxy = new TreeNode();
				this.tnProxy.Name = TREE_NODE_PROXY;
				this.tnSecurity = new TreeNode();
				this.tnSecurity.Name = TREE_NODE_SECURITY;
				this.tnAdvancedParameters = new TreeNode();
				this.tnAdvancedParameters.Name = TREE_NODE_ADVANCED_PARAMETERS;
				nodes[0].Nodes.Add(this.tnProxy);
				nodes[0].Nodes.Add(this.tnSecurity);
				nodes[0].Nodes.Add(this.tnAdvancedParameters);
				this.tvNavigation.SelectedNode = nodes[0].Nodes[0];
			}
		}
		
		/// <summary>
		/// Runs first in SetProperties, so these response properties are made non-public each time
		/// the step is loaded, whatever flag was stored. A missing property is skipped.
		/// </summary>
		public override void CorrectProperties()
		{
			// The base corrections run first. The flags set below therefore win over anything the
			// base method did to these ten properties.
			base.CorrectProperties();
			PropertyCollection properties = this.Properties;
			Property currentProperty;
			currentProperty = properties["Charset"];
			if(currentProperty != null) currentProperty.IsPublic = false;
			currentProperty = properties["ContentEncoding"];
			if(currentProperty != null) currentProperty.IsPublic = false;
			currentProperty = properties["ContentLength"];
			if(currentProperty != null) currentProperty.IsPublic = false;
			currentProperty = properties["ContentType"];
			if(currentProperty != null) currentProperty.IsPublic = false;
			currentProperty = properties["CumulatedCookies"];
			if(currentProperty != null) currentProperty.IsPublic = false;
			currentProperty = properties["Expires"];
			if(currentProperty != null) currentProperty.IsPublic = false;
			currentProperty = properties["LastModified"];
			if(currentProperty != null) currentProperty.IsPublic = false;
			currentProperty = properties["HttpLocation"];
			if(currentProperty != null) currentProperty.IsPublic = false;
			// HttpStatusCode, ConnectionStatus and TimeToConnect are not in this list, so their
			// public flag stays as stored.
			currentProperty = properties["HttpRedirected"];
			if(currentProperty != null) currentProperty.IsPublic = false;
			currentProperty = properties["HttpResponseHeaders"];
			if(currentProperty != null) currentProperty.IsPublic = false;
		}
		
		/// <summary>
		/// Problems are appended to msg rather than returned at the first one, so the user sees
		/// every missing field at once. The result also includes the base check.
		/// </summary>
		protected override bool CheckEntries(ref string msg)
		{
			// flag starts from the base result. A base failure therefore keeps the result false
			// even when every HTTP field passes.
			bool flag = base.CheckEntries(ref msg);
			
			// Test pour la propriété URL
			this.paebURL.Text = this.paebURL.Text.Trim();
			// A blank URL and a URL with bad syntax give the same message. For example, if the
			// resources return "Parameter" and "is missing.", the text added is "Parameter
			// 'HttpUrl' is missing.". Nothing is put between successive messages.
			if(this.paebURL.HasValidSyntax == false || this.paebURL.Text == string.Empty)
			{
				msg += string.Format("{0} '{1}' {2}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "HttpUrl", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
				flag = false;
			}
			
			// Test de l'existance du login et du mot de passe pour la gestion de l'authentification http
			if(this.chkHttpSecured.Checked)
			{
				this.uctHttpLogin.Login = this.uctHttpLogin.Login.Trim();
				// The formula check runs before the empty check. Either failure adds the same
				// HttpLogin message and sets flag to false.
				if(FormulaComputor.IsValidFormula(this.uctHttpLogin.Login, this.scenario) == false || this.uctHttpLogin.Login == string.Empty)
				{
					msg += string.Format("{0} '{1}' {2}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "HttpLogin", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
					flag = false;
				}
				
				// The password is trimmed like the login, so spaces at either end of a password
				// are removed from the control and from what is saved.
				this.uctHttpLogin.Password = this.uctHttpLogin.Password.Trim();
				if(FormulaComputor.IsValidFormula(this.uctHttpLogin.Password, this.scenario) == false || this.uctHttpLogin.Password == string.Empty)
				{
					msg += string.Format("{0} '{1}' {2}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "HttpPassword", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
					flag = false;
				}
			}
			
			// Test de l'existance du login et du mot de passe pour la gestion de l'authentification via le proxy
			if(this.chkProxySecured.Checked)
			{ 
				this.uctProxyLogin.Login = this.uctProxyLogin.Login.Trim();
				if(FormulaComputor.IsValidFormula(this.uctProxyLogin.Login, this.scenario) == false || this.uctProxyLogin.Login == string.Empty)
				{
					msg += string.Format("{0} '{1}' {2}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "ProxyLogin", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
					flag = false;
				}
				
				this.uctProxyLogin.Password = this.uctProxyLogin.Password.Trim();
				if(FormulaComputor.IsValidFormula(this.uctProxyLogin.Password, this.scenario) == false || this.uctProxyLogin.Password == string.Empty)
				{
					msg += string.Format("{0} '{1}' {2}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "ProxyPassword", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
					flag = false;
				}
			}
			
			return flag;
		}
 
		
		/// <summary>
		/// The task is given this treatment's id and the scenario, not the control values. When
		/// GetExecutionCommand returns null, nothing runs.
		/// </summary>
		protected override void DoExecutionTest()
		{
			// Each test replaces localTask. Handlers attached to an earlier task stay on that task
			// object.
			this.localTask = this.GetExecutionCommand();
			if(this.localTask != null)
			{
				// executionTester_OnTaskFinished is attached before OnTaskFinished, so the tester
				// is notified before the status is reset and public properties are refreshed.
				this.localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(this.executionTester_OnTaskFinished);
				this.localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(this.OnTaskFinished);
				// Log entries produced by the task during the test are collected by this form.
				this.localTask.RegisterLogCollector(this);
				this.localTask.SetProperties(this.treatmentID, this.scenario);
				
				// Execute is called only when the task reports ready after SetProperties.
				// Otherwise the handlers stay attached and nothing runs.
				if(this.localTask.GetState() == TaskState.Initialized)
					this.localTask.Execute();
			}
		}
		
		
		
		/// <summary>
		/// Création des propriétés utilisées par défaut
		/// </summary>
		public override void CreateProperties()
		{
			// The base properties are created first. Each HTTP property below is then added only
			// when the collection lacks it.
			base.CreateProperties();
			PropertyCollection properties = this.Properties;
			Property currentProperty = null;
			
			#region Création de la table qui contiendra les paramètres http qui seront envoyés.
			// A fresh template is built on every call, even when HttpRequestParametersTableId
			// already exists. The grid is then bound to an empty copy.
			this.CreateNewParametersTable();
			
			// Table qui va contenir les paramètres HTTP pour nous. La table ne doit pas apparaître dans la liste globale
			this.parametersTable = this.savedParametersTable.Clone() as Table;
			// The working copy and the field both take the template's ID, so the id recorded below
			// matches the table that UpdateProperties will later store.
			this.parametersTable.ID = this.parametersTableId = this.savedParametersTable.ID;
			this.pgParameters.CurrentTable = this.parametersTable;
			
			// Par contre je dois enregistrer la table de paramètres dans le scénario au cas ou.
			if(properties.ContainsKey("HttpRequestParametersTableId") == false)
			{		
				currentProperty = new Property("HttpRequestParametersTableId", this.parametersTableId.ToString(), PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			#endregion
			
			#region Propriétés HTTP dans la partie Configuration
			
			// Each property is added only when absent, so calling this again keeps values that are
			// already stored. The defaults here must agree with InitializeDefaultValue: timeout
			// -1, port 8080, redirect "true".
			if(properties.ContainsKey("HttpUrl") == false)
			{		
				currentProperty = new Property("HttpUrl", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("HttpTimeout") == false)
			{		
				currentProperty = new Property("HttpTimeout", (-1).ToString(), PaseoCustomType.Numeric, false);
				properties.Add(currentProperty);
			}
			
			// The same spelling, HttpUseAutoRedirecton, is read in SetProperties and written in
			// UpdateProperties. A rename must change all three places.
			if(properties.ContainsKey("HttpUseAutoRedirecton") == false)
			{		
				// This gives "true", the same form UpdateProperties writes with
				// Checked.ToString().ToLower(). Convert.ToBoolean in SetProperties reads it back.
				currentProperty = new Property("HttpUseAutoRedirecton", bool.TrueString.ToLower(), PaseoCustomType.Boolean, false);
				properties.Add(currentProperty);
			}
			
			#endregion
			
			#region Propriétés HTTP dans la partie Proxy
			if(properties.ContainsKey("ProxyServerHost") == false)
			{		
				currentProperty = new Property("ProxyServerHost", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("ProxyServerPort") == false)
			{		
				// The port is stored as the text "8080" under a Numeric type, the same text
				// InitializeDefaultValue puts in the proxy port box.
				currentProperty = new Property("ProxyServerPort", 8080.ToString(), PaseoCustomType.Numeric, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("ProxyLogin") == false)
			{		
				currentProperty = new Property("ProxyLogin", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("ProxyPassword") == false)
			{		
				currentProperty = new Property("ProxyPassword", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			
			// The "false" default matches the unchecked proxy box that InitializeDefaultValue
			// sets, so proxy login stays disabled for a new step.
			if(properties.ContainsKey("ProxySecured") == false)
			{		
				currentProperty = new Property("ProxySecured", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				properties.Add(currentProperty);
			}
			#endregion
			
			#region Propriétés HTTP dans la partie Security 
			// The stored default is empty, while InitializeDefaultValue shows "Auto". The combo's
			// text is what gets written on the first save.
			if(properties.ContainsKey("HttpUseSSL") == false)
			{		
				currentProperty = new Property("HttpUseSSL", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("HttpUseCertificate") == false)
			{		
				currentProperty = new Property("HttpUseCertificate", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("HttpPathCertificate") == false)
			{		
				currentProperty = new Property("HttpPathCertificate", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("HttpLogin") == false)
			{		
				currentProperty = new Property("HttpLogin", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("HttpPassword") == false)
			{		
				currentProperty = new Property("HttpPassword", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("HttpSecured") == false)
			{		
				currentProperty = new Property("HttpSecured", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				properties.Add(currentProperty);
			}
			#endregion
			
			#region Propriétés HTTP dans la partie AdvancedParameters
			
			// The three header properties start empty. InitializeDefaultValue fills only the user
			// agent box, so referer and cookies stay empty on the first save.
			if(properties.ContainsKey("HttpUserAgent") == false)
			{		
				currentProperty = new Property("HttpUserAgent", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			if(properties.ContainsKey("HttpReferer") == false)
			{		
				currentProperty = new Property("HttpReferer", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("HttpCookies") == false)
			{		
				currentProperty = new Property("HttpCookies", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			#endregion
			
			#region Return properties Header
			
			// These response properties start empty. CorrectProperties sets them non-public each
			// time the step is loaded.
			if(properties.ContainsKey("LastModified") == false)
			{		
				currentProperty = new Property("LastModified", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("ContentType") == false)
			{		
				currentProperty = new Property("ContentType", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("Expires") == false)
			{		
				currentProperty = new Property("Expires", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("Charset") == false)
			{		
				currentProperty = new Property("Charset", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("ContentEncoding") == false)
			{		
				currentProperty = new Property("ContentEncoding", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("ContentLength") == false)
			{		
				// ContentLength has the Numeric type but an empty value until a run fills it.
				currentProperty = new Property("ContentLength", string.Empty, PaseoCustomType.Numeric, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("CumulatedCookies") == false)
			{
				currentProperty = new Property("CumulatedCookies", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			#endregion
			
			#region Propriétés nommées en sortie
			if(properties.ContainsKey("HttpStatusCode") == false)
			{		
				// The last argument is true here and for ConnectionStatus and TimeToConnect. It is
				// false for every other property created in this method.
				currentProperty = new Property("HttpStatusCode", string.Empty, PaseoCustomType.Numeric, true);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("HttpRedirected") == false)
			{		
				// HttpRedirected starts as "false" rather than empty, unlike the other response
				// properties.
				currentProperty = new Property("HttpRedirected", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("HttpLocation") == false)
			{		
				currentProperty = new Property("HttpLocation", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("HttpResponseHeaders") == false)
			{		
				currentProperty = new Property("HttpResponseHeaders", string.Empty, PaseoCustomType.Text, false);
				properties.Add(currentProperty);
			}
			#endregion
			
			#region Mise à jour des propriétés concernant la page web chargée en réponse
			// ConnectionStatus and TimeToConnect are created only here; SetProperties and
			// UpdateProperties never read or write them.
			if(properties.ContainsKey("ConnectionStatus") == false)
			{
				currentProperty = new Property("ConnectionStatus", string.Empty, PaseoCustomType.Text, true);
				properties.Add(currentProperty);
			}
			
			if(properties.ContainsKey("TimeToConnect") == false)
			{		
				currentProperty = new Property("TimeToConnect", string.Empty, PaseoCustomType.Numeric, true);
				properties.Add(currentProperty);
			}
			#endregion
			
			// PopulatePublicProperties runs last, after every property above exists.
			PublicProperties.CreateReturnProperties(properties);
			
			// Synchronisation des valeurs publiques dans le gestionnaire de variables
			this.PopulatePublicProperties();
		}
		
		
		/// <summary>
		/// Appliquer les textes localisés à l'interface
		/// </summary>
		protected override void InitializeText()
		{
			// The base texts are applied first. The lines below then set the captions of the pages
			// and nodes this form adds.
			base.InitializeText();
			
			#region GROUPBOX SETTINGS
			// tpSettings belongs to the base form. Its text is replaced here with the HTTP
			// parameters caption.
			this.tpSettings.Text = this.resMgr.GetRessource("Wrappers.Net.Parameters");
			this.gbxGlobalParameters.Text = this.resMgr.GetRessource("Wrappers.GeneralParameters");
			this.paebURL.Caption = this.resMgr.GetRessource("Wrappers.Net.URL");
			// For example, the caption reads "Timeout (-1 = Infinite)" when the resources return
			// "Timeout" and "Infinite".
			this.paebTimeOut.Caption = string.Format("{0} (-1 = {1})", this.resMgr.GetRessource("Wrappers.Net.Timeout"), this.resMgr.GetRessource("Wrappers.Net.Infinite"));
			this.chkHttpAutoRedirect.Text = this.resMgr.GetRessource("Wrappers.Net.AutoRedirect");
			
			this.tpProxy.Text = this.resMgr.GetRessource("Wrappers.Net.Proxy");
			// tnProxy is null when InitializeNavigationTree found no Configuration node. This line
			// then throws NullReferenceException, and tnSecurity and tnAdvancedParameters below
			// are never reached.
			this.tnProxy.Text = this.resMgr.GetRessource("Wrappers.Net.Proxy");
			this.gbxProxyNetworkParameters.Text = this.resMgr.GetRessource("Wrappers.Net.Parameters");
			this.gbxProxyAuthentication.Text = this.resMgr.GetRessource("Wrappers.Net.Authentication");
			this.chkProxySecured.Text = this.resMgr.GetRessource("Wrappers.Net.Secured");
			
			// The Security page and node use the Wrappers.Net.Secured resource, the same text as
			// the two Secured check boxes.
			this.tpSecurity.Text = this.resMgr.GetRessource("Wrappers.Net.Secured");
			this.tnSecurity.Text = this.resMgr.GetRessource("Wrappers.Net.Secured");
			this.gbxSSL.Text = this.resMgr.GetRessource("Wrappers.Net.SSL");
			this.lblHttpUseSSL.Text = this.resMgr.GetRessource("Wrappers.Net.UseSSL");
			this.chkSpecificCertificate.Text = this.resMgr.GetRessource("Wrappers.Net.UseCertificate");
			this.gbxAuthentication.Text = this.resMgr.GetRessource("Wrappers.Net.Authentication");
			this.chkHttpSecured.Text = this.resMgr.GetRessource("Wrappers.Net.Secured");
			
			this.tpAdvancedParameters.Text = this.resMgr.GetRessource("Wrappers.AdvancedParameters");
			this.tnAdvancedParameters.Text = this.resMgr.GetRessource("Wrappers.AdvancedParameters");
			this.gbxHttpHeaders.Text = this.resMgr.GetRessource("Wrappers.Net.Headers");
			this.paebUserAgent.Caption = this.resMgr.GetRessource("Wrappers.Net.User-Agent");
			this.paebReferer.Caption = this.resMgr.GetRessource("Wrappers.Net.Referer");
			this.paebSendCookies.Caption = this.resMgr.GetRessource("Wrappers.Net.Cookies");
			this.gbxHttpRequestParameters.Text = this.resMgr.GetRessource("Wrappers.Net.RequestParameters");
			#endregion
		}
		
		/// <summary>
		/// Appliquer les nouvelles valeurs des propriétés à l'interface
		/// </summary>
		/// <param name="treatmentID">Identifiant du traitement dans le scénario</param>
		/// <param name="scenario">Scenario dans lequel on trouve le traitement</param>
		public override void SetProperties(Guid treatmentID, Scenario scenario)
		{
			// The base call runs first, then the properties are corrected and the scenario command
			// is updated, before any property is read.
			base.SetProperties(treatmentID, scenario);
			this.CorrectProperties();
			this.UpdateScenarioCommand(this.scenario);
			PropertyCollection properties = this.Properties;
			// When there is no Edited property, neither branch below runs. Controls, table fields
			// and state stay as they were, and only the header formatting at the end is applied.
			Property currentProperty = null;
			
			/// S'il y a des propriétés, on les traduit pour voir leur nouveau contenu.
			if(properties["Edited"] != null)
			{
				/// J'ai bien modifié ce wrapper, les propriétés contiennent donc des valeurs intéressantes
				if(properties["Edited"].Value.ToLower() == "true")
				{
					/// S'il y a une propriété qui contient la liste des paramètres HTTP, je recrée la table, sinon je la laisse vide
					currentProperty = properties["HttpRequestParametersTableId"];
					// Without a stored table id, the grid's table is dropped and the id cleared.
					// UpdateProperties then skips the conversion and stores savedParametersTable
					// unchanged.
					if(currentProperty != null)
					{
						// Each property is read in its own try block, so one bad value is reported
						// in ExceptionBox without stopping the others from loading.
						try
						{
							// new Guid throws FormatException on a malformed string. The generic
							// catch below reports it.
							parametersTableId = new Guid(currentProperty.Value);
							// If the lookup gives null, the Clone call below throws
							// NullReferenceException. The generic catch reports it and the grid
							// keeps its previous table.
							savedParametersTable = this.scenario.Tables[parametersTableId];
							// The grid edits this clone, so the table stored in the scenario
							// changes only when UpdateProperties stores a new clone.
							this.parametersTable = this.savedParametersTable.Clone() as Table;
							// The working copy gets a different ID from the stored table, so the
							// two never share an id while both exist. The stored id stays in
							// parametersTableId and is applied again on save.
							this.parametersTable.ID = Guid.Empty;
							// The copy is converted for display before it is handed to the grid.
							// UpdateProperties reverses this with ToInclude, so the two calls must
							// stay paired.
							this.ConvertParameterTable(ConvertMode.ToFormula);
							this.pgParameters.CurrentTable = this.parametersTable;
							// The grid's scenario command is refreshed after the new table is
							// bound, so it works on the loaded table.
							this.pgParameters.UpdateScenarioCommand(this.scenario);
						}
						catch(PaseoException pEx)
						{
							// A PaseoException is shown as it is. Any other exception is wrapped
							// in a PaseoException first, by the handler below.
							Mitanor.Controls.CommonForms.ExceptionBox.Show(pEx);
						}
						catch(Exception ex)
						{
							Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(ex));
						}
					}
					else
					{
						this.parametersTable = null;
						parametersTableId = Guid.Empty;
					}
					
					currentProperty = properties["HttpUrl"];
					if(currentProperty != null)
					{
						try
						{
							// ToFormula turns the stored form into the text the user edits.
							// UpdateProperties reverses it with ToGuid, so the two modes must stay
							// paired for every text field.
							this.paebURL.Text = FormulaConvertor.ConvertTo(currentProperty.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch(PaseoException pEx){Mitanor.Controls.CommonForms.ExceptionBox.Show(pEx);}
						catch(Exception ex){Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(ex));}
					}
					
					currentProperty = properties["HttpTimeout"];
					if(currentProperty != null)
					{
						try
						{
							// Only the generic handler is present here, so a PaseoException from
							// the conversion is wrapped in a new PaseoException before it is
							// shown.
							this.paebTimeOut.Text = FormulaConvertor.ConvertTo(currentProperty.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch(Exception ex){Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(ex));}
					}
					
					currentProperty = properties["HttpUseAutoRedirecton"];
					if(currentProperty != null)
					{
						try
						{
							// Convert.ToBoolean accepts "true" or "false" in any case and throws
							// FormatException otherwise. The box is then left unchanged and the
							// error is shown.
							chkHttpAutoRedirect.Checked = Convert.ToBoolean(currentProperty.Value);
						}
						catch(Exception ex){Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(ex));}
					}
					
					currentProperty = properties["ProxyServerHost"];
					if(currentProperty != null)
					{
						try
						{
							this.uctProxyServer.Hostname = FormulaConvertor.ConvertTo(currentProperty.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch(Exception ex){Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(ex));}
					}
					
					currentProperty = properties["ProxyServerPort"];
					if(currentProperty != null)
					{
						try
						{
							this.uctProxyServer.Port = FormulaConvertor.ConvertTo(currentProperty.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch(Exception ex){Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(ex));}
					}
					
					currentProperty = properties["ProxyLogin"];
					if(currentProperty != null)
					{
						try
						{
							this.uctProxyLogin.Login = FormulaConvertor.ConvertTo(currentProperty.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch(PaseoException pEx){Mitanor.Controls.CommonForms.ExceptionBox.Show(pEx);}
						catch(Exception ex){Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(ex));}
					}
					
					currentProperty = properties["ProxyPassword"];
					if(currentProperty != null)
					{
						try
						{
							this.uctProxyLogin.Password = FormulaConvertor.ConvertTo(currentProperty.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch(PaseoException pEx){Mitanor.Controls.CommonForms.ExceptionBox.Show(pEx);}
						catch(Exception ex){Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(ex));}
					}
					
					currentProperty = properties["ProxySecured"];
					if(currentProperty != null)
					{
						try
						{
							// Nothing here calls EnableProxyAuthentication. The enabled state of
							// the proxy login controls follows only through
							// chkProxySecured_CheckedChanged.
							this.chkProxySecured.Checked = Convert.ToBoolean(currentProperty.Value);
						}
						catch(Exception ex){Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(ex));}
					}
					
					currentProperty = properties["HttpUseSSL"];
					if(currentProperty != null)
					{
						// Only PaseoException is caught in this block. Any other exception from
						// UnQuoteValue leaves SetProperties and skips every property loaded after
						// it.
						try
						{
							// UpdateProperties stores this value through QuoteValue, and the combo
							// holds plain labels, so the quotes are removed here.
							this.cbxHttpUseSSL.Text = FormulaConvertor.UnQuoteValue(currentProperty.Value);
						}
						catch(PaseoException pEx)
						{Mitanor.Controls.CommonForms.ExceptionBox.Show(pEx);}
					}
					#region Gestion du certificat pour la sécurisation SSL
					currentProperty = properties["HttpUseCertificate"];
					if(currentProperty != null)
					{
						try
						{
							// Convert.ToBoolean signals bad text with FormatException, which this
							// PaseoException handler does not catch. A malformed
							// HttpUseCertificate value therefore leaves SetProperties. The same
							// applies to HttpSecured below.
							this.chkSpecificCertificate.Checked = Convert.ToBoolean(currentProperty.Value);
						}
						catch(PaseoException pEx){Mitanor.Controls.CommonForms.ExceptionBox.Show(pEx);}
					}
					
					currentProperty = properties["HttpPathCertificate"];
					if(currentProperty != null)
					{
						try
						{
							// The path is loaded even when the certificate box is unchecked. It is
							// then shown in a disabled box only if CheckedChanged has disabled it.
							this.paebCertificatePath.Text = FormulaConvertor.ConvertTo(currentProperty.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch(PaseoException pEx)
						{Mitanor.Controls.CommonForms.ExceptionBox.Show(pEx);}
					}
					#endregion
					
					currentProperty = properties["HttpLogin"];
					if(currentProperty != null)
					{
						try
						{
							// Unlike the proxy login, this block catches only PaseoException.
							this.uctHttpLogin.Login = FormulaConvertor.ConvertTo(currentProperty.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch(PaseoException pEx){Mitanor.Controls.CommonForms.ExceptionBox.Show(pEx);}
					}
					
					currentProperty = properties["HttpPassword"];
					if(currentProperty != null)
					{
						try
						{
							this.uctHttpLogin.Password = FormulaConvertor.ConvertTo(currentProperty.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch(PaseoException pEx)
						{Mitanor.Controls.CommonForms.ExceptionBox.Show(pEx);}
					}
					
					currentProperty = properties["HttpSecured"];
					if(currentProperty != null)
					{
						try
						{
							this.chkHttpSecured.Checked = Convert.ToBoolean(currentProperty.Value);
						}
						catch(PaseoException pEx)
						{Mitanor.Controls.CommonForms.ExceptionBox.Show(pEx);}
					}
					
					#region Gestion de la configuration des headers
					currentProperty = properties["HttpUserAgent"];
					if(currentProperty != null)
					{
						try
						{
							// The header boxes get the stored text converted with ToFormula. The
							// quoted default from InitializeDefaultValue is not applied here.
							this.paebUserAgent.Text = FormulaConvertor.ConvertTo(currentProperty.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch(PaseoException pEx)
						{Mitanor.Controls.CommonForms.ExceptionBox.Show(pEx);}
					}
					
					currentProperty = properties["HttpReferer"];
					if(currentProperty != null)
					{
						try
						{
							this.paebReferer.Text = FormulaConvertor.ConvertTo(currentProperty.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch(PaseoException pEx)
						{Mitanor.Controls.CommonForms.ExceptionBox.Show(pEx);}
					}
					
					currentProperty = properties["HttpCookies"];
					if(currentProperty != null)
					{
						try
						{
							this.paebSendCookies.Text = FormulaConvertor.ConvertTo(currentProperty.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch(PaseoException pEx)
						{Mitanor.Controls.CommonForms.ExceptionBox.Show(pEx);}
					}
					#endregion
					// A state of TASK_SUCCESSFULLY_UPDATED is kept. Any other state becomes ready
					// to run.
					if(this.state != TaskState.Done) this.state = TaskState.Initialized;
				}
				else
				{
					// For a step that has never been saved, the properties are created first (each
					// only if absent) and then the controls get their defaults.
					this.CreateProperties();
					// The defaults are shown after the properties exist. An early save still finds
					// every property it writes.
					this.InitializeDefaultValue();
				}
			}
			
			// ensuite je formate le tableau pour que le contenu ressemble à quelque chose en fonction de la syntaxe des paramètres.
			this.FormatParametersTable();
		}
		
		
 		
		/// <summary>
		/// Writes the table and every control back into the stored properties, marks the step
		/// edited, then runs the base update and refreshes public properties. The table is written
		/// first and the state last.
		/// </summary>
		public override void UpdateProperties()
		{
			PropertyCollection properties = this.Properties;
			Property currentProperty = null;
			
			/// Pour commencer, je replace mes paramètres http dans une table associée au scénario
			currentProperty = properties["HttpRequestParametersTableId"];
			if(currentProperty != null)
			{
				// If HttpRequestParametersTableId is absent, this block is skipped. The old id is
				// neither written nor removed, but the table is still added below.
				currentProperty.Value = this.parametersTableId.ToString();
				// Remove the stored copy before the new clone is added at the end of this method,
				// so scenario.Tables never holds two tables with this id. The id property is
				// written first so it always names the table that is about to be stored.
				this.scenario.Tables.RemoveByID(this.parametersTableId); // on supprime la table contenant les paramètres http du scénario.
			}
			
			// parametersTable is null after a load that found no table id property. The table last
			// assigned to savedParametersTable is then stored as it is.
			if(this.parametersTable != null)
			{
				// The grid's copy was converted with ToEvaluate when loaded, so it is converted
				// back with ToInclude before cloning. The clone therefore holds the stored form of
				// every name and value.
				this.ConvertParameterTable(ConvertMode.ToGuid);
				// parametersTable itself keeps the ToGuid form of its cells after this clone, and
				// the grid is still bound to it.
				this.savedParametersTable = this.parametersTable.Clone() as Table;
				// The working copy was loaded with its own ID reset, so the stored id is put back
				// here. This keeps the table reachable through HttpRequestParametersTableId.
				this.savedParametersTable.ID = this.parametersTableId;
			}
			
			// This runs even when parametersTable is null. In that case the table last loaded or
			// created is stored again unchanged.
			this.scenario.Tables.Add(this.savedParametersTable);
			
			/// à présent, je récupère les valeurs contenues dans les IExecutable pour les enregistrer en tant que variables XML.
			currentProperty = properties["HttpUrl"];
			// Each text field is converted with ToGuid, the reverse of the ToFormula load in
			// SetProperties. Only the SSL label and the three check boxes are stored without
			// conversion.
			if(currentProperty != null)
				currentProperty.Value = FormulaConvertor.ConvertTo(this.paebURL.Text, this.scenario, ConvertMode.ToGuid);
			
			currentProperty = properties["HttpTimeout"];
			if(currentProperty != null)
				currentProperty.Value = FormulaConvertor.ConvertTo(this.paebTimeOut.Text, this.scenario, ConvertMode.ToGuid);
			
			currentProperty = properties["HttpUseAutoRedirecton"];
			if(currentProperty != null)
				currentProperty.Value = this.chkHttpAutoRedirect.Checked.ToString().ToLower();
			
			currentProperty = properties["ProxyServerHost"];
			if(currentProperty != null)
				currentProperty.Value = FormulaConvertor.ConvertTo(this.uctProxyServer.Hostname, this.scenario, ConvertMode.ToGuid);
			
			currentProperty = properties["ProxyServerPort"];
			if(currentProperty != null)
				currentProperty.Value = FormulaConvertor.ConvertTo(this.uctProxyServer.Port, this.scenario, ConvertMode.ToGuid);
			
			currentProperty = properties["ProxyLogin"];
			if(currentProperty != null)
				currentProperty.Value = FormulaConvertor.ConvertTo(this.uctProxyLogin.Login, this.scenario, ConvertMode.ToGuid);
			
			currentProperty = properties["ProxyPassword"];
			if(currentProperty != null)
				currentProperty.Value = FormulaConvertor.ConvertTo(this.uctProxyLogin.Password, this.scenario, ConvertMode.ToGuid);
			
			currentProperty = properties["ProxySecured"];
			if(currentProperty != null)
				currentProperty.Value = this.chkProxySecured.Checked.ToString().ToLower();
			
			currentProperty = properties["HttpUseSSL"];
			if(currentProperty != null)
				currentProperty.Value = FormulaConvertor.QuoteValue(this.cbxHttpUseSSL.Text, false);
			
			currentProperty = properties["HttpUseCertificate"];
			if(currentProperty != null)
				currentProperty.Value = this.chkSpecificCertificate.Checked.ToString().ToLower();
			
			currentProperty = properties["HttpPathCertificate"];
			if(currentProperty != null)
				currentProperty.Value = FormulaConvertor.ConvertTo(this.paebCertificatePath.Text, this.scenario, ConvertMode.ToGuid);
			
			currentProperty = properties["HttpLogin"];
			if(currentProperty != null)
				currentProperty.Value = FormulaConvertor.ConvertTo(this.uctHttpLogin.Login, this.scenario, ConvertMode.ToGuid);
			
			currentProperty = properties["HttpPassword"];
			if(currentProperty != null)
				currentProperty.Value = FormulaConvertor.ConvertTo(this.uctHttpLogin.Password, this.scenario, ConvertMode.ToGuid);
			
			currentProperty = properties["HttpSecured"];
			if(currentProperty != null)
				currentProperty.Value = this.chkHttpSecured.Checked.ToString().ToLower();
			
			currentProperty = properties["HttpUserAgent"];
			if(currentProperty != null)
				currentProperty.Value = FormulaConvertor.ConvertTo(this.paebUserAgent.Text, this.scenario, ConvertMode.ToGuid);
			
			currentProperty = properties["HttpReferer"];
			if(currentProperty != null)
				currentProperty.Value = FormulaConvertor.ConvertTo(this.paebReferer.Text, this.scenario, ConvertMode.ToGuid);
			
			currentProperty = properties["HttpCookies"];
			if(currentProperty != null)
				currentProperty.Value = FormulaConvertor.ConvertTo(this.paebSendCookies.Text, this.scenario, ConvertMode.ToGuid);
			
			// Marking the step as edited makes the next SetProperties load these values instead of
			// recreating properties and resetting the controls to defaults.
			if(properties.ContainsKey("Edited")) properties["Edited"].Value = true.ToString().ToLower();
			
			// The step's own values are written before the base update. Public properties are
			// refreshed only after both are done.
			base.UpdateProperties();
			
			// Synchronisation des valeurs publiques dans le gestionaire de variables
			this.PopulatePublicProperties();
			// As in SetProperties, a Done state is kept and any other state becomes Initialized.
			if(this.state != TaskState.Done) this.state = TaskState.Initialized;
		}
		
		/// <summary>
		/// Removes the stored parameter table by the id kept in parametersTableId.
		/// </summary>
		public override void DeleteSpecificResources()
		{
			base.DeleteSpecificResources();
			// The id comes from the last CreateProperties or SetProperties, so one of them must
			// have run before this is called.
			this.scenario.Tables.RemoveByID(this.parametersTableId);
		}
 		
		#endregion
		
		#region SysarelObjectAssociatedForm events
		
		/// <summary>
		/// Each of the three handlers enables or disables only the control tied to its own box. The
		/// boxes do not affect each other.
		/// </summary>
		private void chkSpecificCertificate_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableSpecificCertificate(this.chkSpecificCertificate.Checked);
		}
 
		private void chkProxySecured_CheckedChanged(object sender, EventArgs e)
		{				
			this.EnableProxyAuthentication(this.chkProxySecured.Checked);
		}
 
		private void chkHttpSecured_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableAuthentication(this.chkHttpSecured.Checked);
		}
		
		#endregion	
		
		#region SysarelExecutionCommand methods
		/// <summary>
		/// Evenement appelé quand le test d'exécution de la commande est terminé
		/// </summary>
		/// <param name="sender">L'objet à l'origine de l'évènement</param>
		/// <param name="e">Les arguements de l'évènement</param>
		/// <remarks>
		/// Cette méthode doit être implémentée par les objets qui demandent à exécuter une commande.
		/// </remarks>
		private void OnTaskFinished(object sender, EventArgs e)
		{
			// sender must be a Task. The status is reset before public properties are refreshed
			// with the test results.
			Task currentTask = (Task) sender;
			currentTask.ResetStatus();
			this.PopulatePublicProperties();
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// components is disposed only when disposing is true and it is set. base.Dispose runs
			// in every case.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer-generated layout. The captions set here are overwritten by InitializeText, and
		/// the tab strip is hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHTTPBase));
			this.paebURL = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
			this.paebTimeOut = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
			this.gbxGlobalParameters = new Janus.Windows.EditControls.UIGroupBox();
			this.chkHttpAutoRedirect = new Janus.Windows.EditControls.UICheckBox();
			this.tpProxy = new Janus.Windows.UI.Tab.UITabPage();
			this.gbxProxyAuthentication = new Janus.Windows.EditControls.UIGroupBox();
			this.uctProxyLogin = new PaseoUserConnection();
			this.chkProxySecured = new Janus.Windows.EditControls.UICheckBox();
			this.gbxProxyNetworkParameters = new Janus.Windows.EditControls.UIGroupBox();
			this.uctProxyServer = new PaseoServerConnection();
			this.tpSecurity = new Janus.Windows.UI.Tab.UITabPage();
			this.gbxAuthentication = new Janus.Windows.EditControls.UIGroupBox();
			this.uctHttpLogin = new PaseoUserConnection();
			this.chkHttpSecured = new Janus.Windows.EditControls.UICheckBox();
			this.gbxSSL = new Janus.Windows.EditControls.UIGroupBox();
			this.paebCertificatePath = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
			this.chkSpecificCertificate = new Janus.Windows.EditControls.UICheckBox();
			this.cbxHttpUseSSL = new Janus.Windows.EditControls.UIComboBox();
			this.lblHttpUseSSL = new System.Windows.Forms.Label();
			this.tpAdvancedParameters = new Janus.Windows.UI.Tab.UITabPage();
			this.gbxHttpRequestParameters = new Janus.Windows.EditControls.UIGroupBox();
			this.pgParameters = new PaseoParametersGrid();
			this.gbxHttpHeaders = new Janus.Windows.EditControls.UIGroupBox();
			this.paebReferer = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
			this.paebSendCookies = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
			this.paebUserAgent = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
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
			this.tpProxy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxProxyAuthentication)).BeginInit();
			this.gbxProxyAuthentication.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxProxyNetworkParameters)).BeginInit();
			this.gbxProxyNetworkParameters.SuspendLayout();
			this.tpSecurity.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxAuthentication)).BeginInit();
			this.gbxAuthentication.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxSSL)).BeginInit();
			this.gbxSSL.SuspendLayout();
			this.tpAdvancedParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxHttpRequestParameters)).BeginInit();
			this.gbxHttpRequestParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxHttpHeaders)).BeginInit();
			this.gbxHttpHeaders.SuspendLayout();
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
			this.uiTabWrapper.Controls.Add(this.tpProxy);
			this.uiTabWrapper.Controls.Add(this.tpSecurity);
			this.uiTabWrapper.Controls.Add(this.tpAdvancedParameters);
			this.uiTabWrapper.ShowTabs = false;
			this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
				this.tpProxy,
				this.tpSecurity,
				this.tpAdvancedParameters});
			this.uiTabWrapper.Controls.SetChildIndex(this.tpAdvancedParameters, 0);
			this.uiTabWrapper.Controls.SetChildIndex(this.tpSecurity, 0);
			this.uiTabWrapper.Controls.SetChildIndex(this.tpProxy, 0);
			this.uiTabWrapper.Controls.SetChildIndex(this.tpPublicProperties, 0);
			this.uiTabWrapper.Controls.SetChildIndex(this.tpSettings, 0);
			// 
			// tpSettings
			// 
			this.tpSettings.Controls.Add(this.gbxGlobalParameters);
			this.tpSettings.Location = new System.Drawing.Point(1, 1);
			this.tpSettings.Size = new System.Drawing.Size(522, 338);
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
			// 
			// Design Time Panel Info
			// 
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
			// chkIncludeTreatmentResultsInLog
			// 
			this.chkIncludeTreatmentResultsInLog.Text = "Ajouter au log Sysarel";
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
			this.executionTester.Title = "Test d'exécution";
			// 
			// paseoOutputMapper
			// 
			this.paseoOutputMapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.paseoOutputMapper.BackColor = System.Drawing.Color.Transparent;
			this.paseoOutputMapper.DefaultMappingType = MappingType.Ignore;
			this.paseoOutputMapper.IsActive = false;
			this.paseoOutputMapper.Location = new System.Drawing.Point(5, 10);
			this.paseoOutputMapper.Name = "paseoOutputMapper";
			this.paseoOutputMapper.Size = new System.Drawing.Size(512, 300);
			this.paseoOutputMapper.TabIndex = 0;
			// 
			// txtMaxItemsToProcess
			// 
			this.txtMaxItemsToProcess.Caption = "Nombre maximum d'éléments à traiter";
			this.txtMaxItemsToProcess.Location = new System.Drawing.Point(0, 251);
			// 
			// txtMaxSizeToProcess
			// 
			this.txtMaxSizeToProcess.Caption = "Maximum size of items to process (in Mb)";
			// 
			// uiBackground
			// 
			this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
			// 
			// paebURL
			// 
			this.paebURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.paebURL.BackColor = System.Drawing.Color.Transparent;
			this.paebURL.Caption = "<URL>";
			this.paebURL.CaptionWidth = 130;
			this.paebURL.CommonDialogTitleRessourceKey = null;
			this.paebURL.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.paebURL.DialogFilters = new string[] {
				"ScenarioDesigner.Filter.All"};
			this.paebURL.EditBoxForeColor = System.Drawing.Color.Green;
			this.paebURL.InitialDirectory = null;
			this.paebURL.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.paebURL.Location = new System.Drawing.Point(6, 20);
			this.paebURL.MaxLength = 32767;
			this.paebURL.MinimumSize = new System.Drawing.Size(25, 21);
			this.paebURL.MultiLine = false;
			this.paebURL.Name = "paebURL";
			this.paebURL.PasswordChar = '\0';
			this.paebURL.SelectedText = "";
			this.paebURL.SelectionLength = 0;
			this.paebURL.SelectionStart = 0;
			this.paebURL.ShowEllipsisButton = false;
			this.paebURL.Size = new System.Drawing.Size(503, 21);
			this.paebURL.TabIndex = 0;
			// 
			// paebTimeOut
			// 
			this.paebTimeOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.paebTimeOut.BackColor = System.Drawing.Color.Transparent;
			this.paebTimeOut.Caption = "<Timeout>";
			this.paebTimeOut.CaptionWidth = 130;
			this.paebTimeOut.CommonDialogTitleRessourceKey = null;
			this.paebTimeOut.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.paebTimeOut.DialogFilters = new string[] {
				"ScenarioDesigner.Filter.All"};
			this.paebTimeOut.EditBoxForeColor = System.Drawing.Color.Green;
			this.paebTimeOut.InitialDirectory = null;
			this.paebTimeOut.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.paebTimeOut.Location = new System.Drawing.Point(6, 47);
			this.paebTimeOut.MaxLength = 32767;
			this.paebTimeOut.MinimumSize = new System.Drawing.Size(25, 21);
			this.paebTimeOut.MultiLine = false;
			this.paebTimeOut.Name = "paebTimeOut";
			this.paebTimeOut.PasswordChar = '\0';
			this.paebTimeOut.SelectedText = "";
			this.paebTimeOut.SelectionLength = 0;
			this.paebTimeOut.SelectionStart = 0;
			this.paebTimeOut.ShowEllipsisButton = false;
			this.paebTimeOut.Size = new System.Drawing.Size(503, 31);
			this.paebTimeOut.TabIndex = 1;
			// 
			// gbxGlobalParameters
			// 
			this.gbxGlobalParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxGlobalParameters.BackColor = System.Drawing.Color.Transparent;
			this.gbxGlobalParameters.Controls.Add(this.chkHttpAutoRedirect);
			this.gbxGlobalParameters.Controls.Add(this.paebTimeOut);
			this.gbxGlobalParameters.Controls.Add(this.paebURL);
			this.gbxGlobalParameters.Location = new System.Drawing.Point(4, 3);
			this.gbxGlobalParameters.Name = "gbxGlobalParameters";
			this.gbxGlobalParameters.Size = new System.Drawing.Size(515, 101);
			this.gbxGlobalParameters.TabIndex = 2;
			this.gbxGlobalParameters.Text = "<Global Parameters>";
			this.gbxGlobalParameters.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// chkHttpAutoRedirect
			// 
			this.chkHttpAutoRedirect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.chkHttpAutoRedirect.Location = new System.Drawing.Point(6, 80);
			this.chkHttpAutoRedirect.Name = "chkHttpAutoRedirect";
			this.chkHttpAutoRedirect.Size = new System.Drawing.Size(336, 16);
			this.chkHttpAutoRedirect.TabIndex = 2;
			this.chkHttpAutoRedirect.Text = "<Auto-redirect>";
			this.chkHttpAutoRedirect.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// tpProxy
			// 
			this.tpProxy.Controls.Add(this.gbxProxyAuthentication);
			this.tpProxy.Controls.Add(this.gbxProxyNetworkParameters);
			this.tpProxy.Key = "tpProxy";
			this.tpProxy.Location = new System.Drawing.Point(1, 22);
			this.tpProxy.Name = "tpProxy";
			this.tpProxy.Size = new System.Drawing.Size(522, 317);
			this.tpProxy.TabIndex = 6;
			this.tpProxy.Text = "<Proxy>";
			// 
			// gbxProxyAuthentication
			// 
			this.gbxProxyAuthentication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxProxyAuthentication.BackColor = System.Drawing.Color.Transparent;
			this.gbxProxyAuthentication.Controls.Add(this.uctProxyLogin);
			this.gbxProxyAuthentication.Controls.Add(this.chkProxySecured);
			this.gbxProxyAuthentication.Location = new System.Drawing.Point(4, 179);
			this.gbxProxyAuthentication.Name = "gbxProxyAuthentication";
			this.gbxProxyAuthentication.Size = new System.Drawing.Size(515, 134);
			this.gbxProxyAuthentication.TabIndex = 3;
			this.gbxProxyAuthentication.Text = "<Proxy Authentication>";
			this.gbxProxyAuthentication.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// uctProxyLogin
			// 
			this.uctProxyLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uctProxyLogin.BackColor = System.Drawing.Color.Transparent;
			this.uctProxyLogin.Location = new System.Drawing.Point(6, 57);
			this.uctProxyLogin.Login = "";
			this.uctProxyLogin.Name = "uctProxyLogin";
			this.uctProxyLogin.Password = "";
			this.uctProxyLogin.Size = new System.Drawing.Size(503, 52);
			this.uctProxyLogin.TabIndex = 2;
			// 
			// chkProxySecured
			// 
			this.chkProxySecured.Location = new System.Drawing.Point(10, 30);
			this.chkProxySecured.Name = "chkProxySecured";
			this.chkProxySecured.Size = new System.Drawing.Size(170, 15);
			this.chkProxySecured.TabIndex = 1;
			this.chkProxySecured.Text = "<Proxy Secured>";
			this.chkProxySecured.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.chkProxySecured.CheckedChanged += new System.EventHandler(this.chkProxySecured_CheckedChanged);
			// 
			// gbxProxyNetworkParameters
			// 
			this.gbxProxyNetworkParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxProxyNetworkParameters.BackColor = System.Drawing.Color.Transparent;
			this.gbxProxyNetworkParameters.Controls.Add(this.uctProxyServer);
			this.gbxProxyNetworkParameters.Location = new System.Drawing.Point(4, 4);
			this.gbxProxyNetworkParameters.Name = "gbxProxyNetworkParameters";
			this.gbxProxyNetworkParameters.Size = new System.Drawing.Size(515, 104);
			this.gbxProxyNetworkParameters.TabIndex = 2;
			this.gbxProxyNetworkParameters.Text = "<Proxy Network Parameters>";
			this.gbxProxyNetworkParameters.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// uctProxyServer
			// 
			this.uctProxyServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uctProxyServer.BackColor = System.Drawing.Color.Transparent;
			this.uctProxyServer.Hostname = "";
			this.uctProxyServer.Location = new System.Drawing.Point(6, 36);
			this.uctProxyServer.Name = "uctProxyServer";
			this.uctProxyServer.Port = "";
			this.uctProxyServer.Size = new System.Drawing.Size(503, 51);
			this.uctProxyServer.TabIndex = 0;
			// 
			// tpSecurity
			// 
			this.tpSecurity.Controls.Add(this.gbxAuthentication);
			this.tpSecurity.Controls.Add(this.gbxSSL);
			this.tpSecurity.Key = "tpSecurity";
			this.tpSecurity.Location = new System.Drawing.Point(1, 22);
			this.tpSecurity.Name = "tpSecurity";
			this.tpSecurity.Size = new System.Drawing.Size(522, 317);
			this.tpSecurity.TabIndex = 7;
			this.tpSecurity.Text = "<Security>";
			// 
			// gbxAuthentication
			// 
			this.gbxAuthentication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxAuthentication.BackColor = System.Drawing.Color.Transparent;
			this.gbxAuthentication.Controls.Add(this.uctHttpLogin);
			this.gbxAuthentication.Controls.Add(this.chkHttpSecured);
			this.gbxAuthentication.Location = new System.Drawing.Point(4, 153);
			this.gbxAuthentication.Name = "gbxAuthentication";
			this.gbxAuthentication.Size = new System.Drawing.Size(515, 159);
			this.gbxAuthentication.TabIndex = 2;
			this.gbxAuthentication.Text = "<Authentication>";
			this.gbxAuthentication.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// uctHttpLogin
			// 
			this.uctHttpLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uctHttpLogin.BackColor = System.Drawing.Color.Transparent;
			this.uctHttpLogin.Location = new System.Drawing.Point(6, 71);
			this.uctHttpLogin.Login = "";
			this.uctHttpLogin.Name = "uctHttpLogin";
			this.uctHttpLogin.Password = "";
			this.uctHttpLogin.Size = new System.Drawing.Size(503, 48);
			this.uctHttpLogin.TabIndex = 1;
			// 
			// chkHttpSecured
			// 
			this.chkHttpSecured.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.chkHttpSecured.Location = new System.Drawing.Point(10, 30);
			this.chkHttpSecured.Name = "chkHttpSecured";
			this.chkHttpSecured.Size = new System.Drawing.Size(430, 18);
			this.chkHttpSecured.TabIndex = 0;
			this.chkHttpSecured.Text = "<HTTP Secured>";
			this.chkHttpSecured.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.chkHttpSecured.CheckedChanged += new System.EventHandler(this.chkHttpSecured_CheckedChanged);
			// 
			// gbxSSL
			// 
			this.gbxSSL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxSSL.BackColor = System.Drawing.Color.Transparent;
			this.gbxSSL.Controls.Add(this.paebCertificatePath);
			this.gbxSSL.Controls.Add(this.chkSpecificCertificate);
			this.gbxSSL.Controls.Add(this.cbxHttpUseSSL);
			this.gbxSSL.Controls.Add(this.lblHttpUseSSL);
			this.gbxSSL.Location = new System.Drawing.Point(4, 3);
			this.gbxSSL.Name = "gbxSSL";
			this.gbxSSL.Size = new System.Drawing.Size(515, 118);
			this.gbxSSL.TabIndex = 0;
			this.gbxSSL.Text = "<SSL>";
			this.gbxSSL.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// paebCertificatePath
			// 
			this.paebCertificatePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.paebCertificatePath.BackColor = System.Drawing.Color.Transparent;
			this.paebCertificatePath.Caption = "";
			this.paebCertificatePath.CommonDialogTitleRessourceKey = null;
			this.paebCertificatePath.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.paebCertificatePath.DialogFilters = new string[] {
				"ScenarioDesigner.Filter.All"};
			this.paebCertificatePath.EditBoxForeColor = System.Drawing.Color.Green;
			this.paebCertificatePath.InitialDirectory = null;
			this.paebCertificatePath.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.paebCertificatePath.Location = new System.Drawing.Point(134, 76);
			this.paebCertificatePath.MaxLength = 32767;
			this.paebCertificatePath.MinimumSize = new System.Drawing.Size(25, 21);
			this.paebCertificatePath.MultiLine = false;
			this.paebCertificatePath.Name = "paebCertificatePath";
			this.paebCertificatePath.PasswordChar = '\0';
			this.paebCertificatePath.SelectedText = "";
			this.paebCertificatePath.SelectionLength = 0;
			this.paebCertificatePath.SelectionStart = 0;
			this.paebCertificatePath.ShowCaption = false;
			this.paebCertificatePath.Size = new System.Drawing.Size(375, 21);
			this.paebCertificatePath.TabIndex = 7;
			// 
			// chkSpecificCertificate
			// 
			this.chkSpecificCertificate.Location = new System.Drawing.Point(9, 69);
			this.chkSpecificCertificate.Name = "chkSpecificCertificate";
			this.chkSpecificCertificate.Size = new System.Drawing.Size(119, 34);
			this.chkSpecificCertificate.TabIndex = 6;
			this.chkSpecificCertificate.Text = "<Use Specific Certificate>";
			this.chkSpecificCertificate.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
			this.chkSpecificCertificate.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.chkSpecificCertificate.CheckedChanged += new System.EventHandler(this.chkSpecificCertificate_CheckedChanged);
			// 
			// cbxHttpUseSSL
			// 
			this.cbxHttpUseSSL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbxHttpUseSSL.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cbxHttpUseSSL.Location = new System.Drawing.Point(134, 34);
			this.cbxHttpUseSSL.Name = "cbxHttpUseSSL";
			this.cbxHttpUseSSL.Size = new System.Drawing.Size(111, 21);
			this.cbxHttpUseSSL.TabIndex = 5;
			this.cbxHttpUseSSL.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// lblHttpUseSSL
			// 
			this.lblHttpUseSSL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblHttpUseSSL.AutoSize = true;
			this.lblHttpUseSSL.Location = new System.Drawing.Point(6, 38);
			this.lblHttpUseSSL.Name = "lblHttpUseSSL";
			this.lblHttpUseSSL.Size = new System.Drawing.Size(72, 13);
			this.lblHttpUseSSL.TabIndex = 4;
			this.lblHttpUseSSL.Text = "<Use SSL>";
			// 
			// tpAdvancedParameters
			// 
			this.tpAdvancedParameters.Controls.Add(this.gbxHttpRequestParameters);
			this.tpAdvancedParameters.Controls.Add(this.gbxHttpHeaders);
			this.tpAdvancedParameters.Key = "tpAdvancedParameters";
			this.tpAdvancedParameters.Location = new System.Drawing.Point(1, 22);
			this.tpAdvancedParameters.Name = "tpAdvancedParameters";
			this.tpAdvancedParameters.Size = new System.Drawing.Size(522, 317);
			this.tpAdvancedParameters.TabIndex = 8;
			this.tpAdvancedParameters.Text = "<AdvancedParameters>";
			// 
			// gbxHttpRequestParameters
			// 
			this.gbxHttpRequestParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxHttpRequestParameters.BackColor = System.Drawing.Color.Transparent;
			this.gbxHttpRequestParameters.Controls.Add(this.pgParameters);
			this.gbxHttpRequestParameters.Location = new System.Drawing.Point(4, 121);
			this.gbxHttpRequestParameters.Name = "gbxHttpRequestParameters";
			this.gbxHttpRequestParameters.Size = new System.Drawing.Size(515, 192);
			this.gbxHttpRequestParameters.TabIndex = 5;
			this.gbxHttpRequestParameters.Text = "<Request Parameters>";
			this.gbxHttpRequestParameters.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// pgParameters
			// 
			this.pgParameters.CopiedTable = null;
			this.pgParameters.CurrentTable = ((Table)(resources.GetObject("pgParameters.CurrentTable")));
			this.pgParameters.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pgParameters.ListViewBackColor = System.Drawing.SystemColors.Window;
			this.pgParameters.Location = new System.Drawing.Point(6, 20);
			this.pgParameters.Name = "lvParameters";
			this.pgParameters.ShowNavigationTreeview = false;
			this.pgParameters.Size = new System.Drawing.Size(503, 166);
			this.pgParameters.TabIndex = 0;
			// 
			// gbxHttpHeaders
			// 
			this.gbxHttpHeaders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxHttpHeaders.BackColor = System.Drawing.Color.Transparent;
			this.gbxHttpHeaders.Controls.Add(this.paebReferer);
			this.gbxHttpHeaders.Controls.Add(this.paebSendCookies);
			this.gbxHttpHeaders.Controls.Add(this.paebUserAgent);
			this.gbxHttpHeaders.Location = new System.Drawing.Point(4, 4);
			this.gbxHttpHeaders.Name = "gbxHttpHeaders";
			this.gbxHttpHeaders.Size = new System.Drawing.Size(515, 111);
			this.gbxHttpHeaders.TabIndex = 4;
			this.gbxHttpHeaders.Text = "<HTTP Headers>";
			this.gbxHttpHeaders.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// paebReferer
			// 
			this.paebReferer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.paebReferer.BackColor = System.Drawing.Color.Transparent;
			this.paebReferer.Caption = "<Referer>";
			this.paebReferer.CommonDialogTitleRessourceKey = null;
			this.paebReferer.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.paebReferer.DialogFilters = new string[] {
				"ScenarioDesigner.Filter.All"};
			this.paebReferer.EditBoxForeColor = System.Drawing.Color.Green;
			this.paebReferer.InitialDirectory = null;
			this.paebReferer.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.paebReferer.Location = new System.Drawing.Point(6, 47);
			this.paebReferer.MaxLength = 32767;
			this.paebReferer.MinimumSize = new System.Drawing.Size(25, 21);
			this.paebReferer.MultiLine = false;
			this.paebReferer.Name = "paebReferer";
			this.paebReferer.PasswordChar = '\0';
			this.paebReferer.SelectedText = "";
			this.paebReferer.SelectionLength = 0;
			this.paebReferer.SelectionStart = 0;
			this.paebReferer.ShowEllipsisButton = false;
			this.paebReferer.Size = new System.Drawing.Size(503, 21);
			this.paebReferer.TabIndex = 1;
			// 
			// paebSendCookies
			// 
			this.paebSendCookies.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.paebSendCookies.BackColor = System.Drawing.Color.Transparent;
			this.paebSendCookies.Caption = "<Cookies>";
			this.paebSendCookies.CommonDialogTitleRessourceKey = null;
			this.paebSendCookies.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.paebSendCookies.DialogFilters = new string[] {
				"ScenarioDesigner.Filter.All"};
			this.paebSendCookies.EditBoxForeColor = System.Drawing.Color.Green;
			this.paebSendCookies.InitialDirectory = null;
			this.paebSendCookies.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.paebSendCookies.Location = new System.Drawing.Point(6, 74);
			this.paebSendCookies.MaxLength = 32767;
			this.paebSendCookies.MinimumSize = new System.Drawing.Size(25, 21);
			this.paebSendCookies.MultiLine = false;
			this.paebSendCookies.Name = "paebSendCookies";
			this.paebSendCookies.PasswordChar = '\0';
			this.paebSendCookies.SelectedText = "";
			this.paebSendCookies.SelectionLength = 0;
			this.paebSendCookies.SelectionStart = 0;
			this.paebSendCookies.ShowEllipsisButton = false;
			this.paebSendCookies.Size = new System.Drawing.Size(503, 21);
			this.paebSendCookies.TabIndex = 2;
			// 
			// paebUserAgent
			// 
			this.paebUserAgent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.paebUserAgent.BackColor = System.Drawing.Color.Transparent;
			this.paebUserAgent.Caption = "<User-Agent>";
			this.paebUserAgent.CommonDialogTitleRessourceKey = null;
			this.paebUserAgent.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.paebUserAgent.DialogFilters = new string[] {
				"ScenarioDesigner.Filter.All"};
			this.paebUserAgent.EditBoxForeColor = System.Drawing.Color.Green;
			this.paebUserAgent.InitialDirectory = null;
			this.paebUserAgent.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.paebUserAgent.Location = new System.Drawing.Point(6, 20);
			this.paebUserAgent.MaxLength = 32767;
			this.paebUserAgent.MinimumSize = new System.Drawing.Size(25, 21);
			this.paebUserAgent.MultiLine = false;
			this.paebUserAgent.Name = "paebUserAgent";
			this.paebUserAgent.PasswordChar = '\0';
			this.paebUserAgent.SelectedText = "";
			this.paebUserAgent.SelectionLength = 0;
			this.paebUserAgent.SelectionStart = 0;
			this.paebUserAgent.ShowEllipsisButton = false;
			this.paebUserAgent.Size = new System.Drawing.Size(503, 21);
			this.paebUserAgent.TabIndex = 0;
			// 
			// frmHTTPBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(732, 666);
			this.Name = "frmHTTPBase";
			this.Text = "frmHTTPBase";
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
			this.tpProxy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxProxyAuthentication)).EndInit();
			this.gbxProxyAuthentication.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxProxyNetworkParameters)).EndInit();
			this.gbxProxyNetworkParameters.ResumeLayout(false);
			this.tpSecurity.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxAuthentication)).EndInit();
			this.gbxAuthentication.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxSSL)).EndInit();
			this.gbxSSL.ResumeLayout(false);
			this.gbxSSL.PerformLayout();
			this.tpAdvancedParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxHttpRequestParameters)).EndInit();
			this.gbxHttpRequestParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxHttpHeaders)).EndInit();
			this.gbxHttpHeaders.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
