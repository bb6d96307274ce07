/*
 * Edits the settings of a bulk-copy step on top of the database base form, adding three tab pages
 * and, when the tree has a top-level Configuration node, three nodes beneath it. Each setting is a
 * string property. CreateProperties adds missing ones with defaults, SetProperties fills the
 * controls through FormulaConvertor with ToFormula when Edited is true, and UpdateProperties
 * writes them back with ToGuid and sets Edited so the next load reads them instead of defaults.
 * CheckEntries gathers one message line per missing path or version, BuildObjectList fills the
 * object combo with table and view names read over a SqlConnection, and DoExecutionTest runs a
 * fresh task from GetTask after a confirmation.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Janus.Windows.EditControls;

using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.Controls.CommonForms;
using Mitanor.Wrappers.Runtime;
using PropertyCollection = Mitanor.MelnoRen.PaseoObjects.PropertyCollection;

namespace Mitanor.Wrappers.Design {
  /// <summary>
  /// Designer form for a bulk-copy step. It adds three pages (paths, options and advanced options)
  /// to the database base form, and keeps every setting as a string property of the step.
  /// </summary>
  public class frmDatabaseBCPBase : Wrappers.Design.frmDatabaseBase {
    /// <summary>
    /// The constructor parses this text with new Guid and stores it as componentID, so it has to
    /// remain a valid GUID string or constructing the form throws.
    /// </summary>
    public const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";
    private const string WRAPPER_VERSION = "1.0";

    #region BCP Constants
    /// <summary>
    /// These names are given to the three nodes InitializeNavigationTree adds. Being public
    /// constants, they can be passed to Nodes.Find to locate those nodes, the same way that method
    /// locates Configuration.
    /// </summary>
    public const string TREE_NODE_DATABASE_BCP_PATHS = "BCPBasePaths";
    public const string TREE_NODE_DATABASE_BCP_OPTIONS = "BCPBaseOptions";
    public const string TREE_NODE_DATABASE_BCP_ADVANCED_OPTIONS = "BCPBaseAdvancedOptions";
    #endregion

    #region BCP Declarations
    /// <summary>
    /// References to the three added nodes, kept so InitializeText can set their captions. They
    /// remain null when no top-level Configuration node exists, which is why InitializeText tests
    /// each one before use.
    /// </summary>
    protected TreeNode tnDatabaseBCPPaths;
    protected TreeNode tnDatabaseBCPOptions;
    protected TreeNode tnDatabaseBCPAdvancedOptions;

    /// <summary>
    /// No control in this form edits this field. It round-trips through the BCPCommand property,
    /// converted with ToFormula on load and ToGuid on save.
    /// </summary>
    protected string bcpCommand;

    /// <summary>
    /// Released in Dispose only when disposing is true and the field is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    #endregion

    #region BCP Contructors
    /// <summary>
    /// Builds the controls, registers the formula-aware ones, adds the tree nodes, fills both fixed
    /// combos and sets the first field values. The base constructor runs first, so the base form's
    /// tree, tabs and connection controls already exist when InitializeComponent configures them
    /// and when InitializeNavigationTree searches the tree. The step's stored properties are not
    /// read here; that happens later in SetProperties.
    /// </summary>
    public frmDatabaseBCPBase() : base() {
      this.componentID = new Guid(WRAPPER_ID);

      #region BCP
      this.tnDatabaseBCPPaths = null;
      this.tnDatabaseBCPOptions = null;
      this.tnDatabaseBCPAdvancedOptions = null;
      // Size here is the one the base constructor left. It is read before InitializeComponent
      // assigns a ClientSize of 732 by 666, so the minimum reflects the base layout rather than
      // this form's.
      this.MinimumSize = this.Size;

      // InitializeComponent must run before the array below is built, because the control fields
      // are null until it creates them. Only the listed edit and combo boxes are registered; the
      // check boxes and radio buttons are not.
      this.InitializeComponent();
      // Fourteen controls go in, the same edit and combo boxes whose text UpdateProperties saves
      // through FormulaConvertor. A new formula field reaches RegisterICommandUser only if it is
      // added to this array.
      ICommandUser[] instancesToAdd =
        new ICommandUser[] { this.txtBCPExecutablePath, this.txtBCPDataFilePath, this.txtBCPFormatFilePath,
                              this.txtBCPErrorFilePath, this.txtBCPOutputFilePath,
                              this.cbxBCPObjectList, this.txtBCPMaxErrors,
                              this.txtBCPFirstRow, this.txtBCPLastRow,
                              this.cbxBCPCodePageSpecifier,
                              this.txtBCPFieldTerminator, this.txtBCPRowTerminator, this.txtBCPPacketSize,
                              this.cbxBCPPreviousSQLServerVersion};
      RegisterICommandUser(instancesToAdd); 

      // This needs the tree built by the base form. InitializeText later relies on the three node
      // fields set here.
      InitializeNavigationTree();  
      this.ShowRulesNode = false;
      this.ShowOutputsNode = false;

      #region Ajout des items
      // Code page items use the quoted text as both display and value, for example "\"OEM\"".
      // CreateProperties, SetProperties and InitializeDefaultValue use the same quoted form.
      this.cbxBCPCodePageSpecifier.ComboBox.Text = string.Format("\"{0}\"", "OEM");
      this.cbxBCPCodePageSpecifier.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(string.Format("\"{0}\"", "ACP"), string.Format("\"{0}\"", "ACP")));
      this.cbxBCPCodePageSpecifier.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(string.Format("\"{0}\"", "OEM"), string.Format("\"{0}\"", "OEM")));
      this.cbxBCPCodePageSpecifier.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(string.Format("\"{0}\"", "RAW"), string.Format("\"{0}\"", "RAW")));

      // The version list starts with no selection. CheckEntries requires a value only when the
      // previous-version box is checked.
      this.cbxBCPPreviousSQLServerVersion.ComboBox.Text = string.Empty;
      // Each version item uses the same integer as text and value. CheckEntries and
      // UpdateProperties read ComboBox.Text, so the item value itself is not what gets checked or
      // saved.
      this.cbxBCPPreviousSQLServerVersion.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(60, 60));
      this.cbxBCPPreviousSQLServerVersion.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(65, 65));
      this.cbxBCPPreviousSQLServerVersion.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(70, 70));
      this.cbxBCPPreviousSQLServerVersion.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(80, 80));
      #endregion

      // This stays the value unless an edited step's BCPCommand property replaces it in
      // SetProperties. The property itself defaults to an empty string in CreateProperties.
      this.bcpCommand = "in";
      // The state stays Created until SetProperties or UpdateProperties moves it to
      // Initialized.
      this.state = TaskState.Created;
      #endregion
    }
    #endregion


    #region BCP Private methods

    /// <summary>
    /// Lists the table and view names on the target server for the object combo. No exception
    /// leaves this method; errors are shown, and the list may come back short or empty.
    /// </summary>
    protected virtual List<string> GetObjectList(string databaseServerName, string databaseServerPort, string databaseUserId, string databasePassword,
                                                                  string defaultDatabaseName)
    {
      // Created before the try, so whenever the method returns it returns this list, possibly
      // empty, and callers never get null from a normal return.
      List<string> result = new List<String>();
      // Declared outside the try so the finally block can dispose whichever connection was built.
      // It stays null if the failure comes before a SqlConnection exists, for example during
      // formula resolution or Enum.Parse.
      SqlConnection myConnection = null;

      try
      {
        // There are two ways to connect. The base form's connection-string radio button selects
        // the literal text of txtConnectionString; otherwise a string is built from the arguments
        // and the saved authentication mode.
        if (this.rdbUseConnectionString.Checked)
        {
          // In this mode the server, user, password and database arguments are not used. The whole
          // connection comes from the text box after formula resolution.
          string connectionString = FormulaComputor.Resolve(this.txtConnectionString.Text, this.scenario);
          // The SqlConnection constructor parses the string, so a malformed connection string
          // throws ArgumentException here, before any server is contacted, and the catch reports
          // it.
          myConnection = new SqlConnection(connectionString);
        }
        else
        {
          string connectionString = string.Empty;

          // Mode d'authentification
          PaseoTypedObject po = this.Properties["AuthenticationMode"];
          // The mode is read from the saved AuthenticationMode property, not from
          // cbxAuthenticationMode, so a change made in that combo and not yet saved does not
          // affect this listing. If the property is absent, reading Value throws and the catch
          // reports it.
          string authentication = FormulaComputor.Resolve(po.Value, this.scenario);
          // The stored mode is parsed without regard to case. A value that names no
          // AuthenticationMode member throws, and the catch below reports it and returns an empty
          // list.
          DatabaseBaseTask.AuthenticationMode authenticationMode = (DatabaseBaseTask.AuthenticationMode)
                          Enum.Parse(typeof(DatabaseBaseTask.AuthenticationMode), authentication, true);
          SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
          builder.DataSource = databaseServerName ?? string.Empty;
          // InitialCatalog is set only when a name is given, so an empty name leaves the login's
          // default database in effect.
          if (defaultDatabaseName.Length > 0)
            builder.InitialCatalog = defaultDatabaseName;
          // Integrated security ignores the user and password arguments.
          if (authenticationMode == DatabaseBaseTask.AuthenticationMode.WindowsAuthentication)
          {
            // With IntegratedSecurity set, UserID and Password stay out of the built string, so
            // the login is the Windows identity the designer process runs under.
            builder.IntegratedSecurity = true;
          }
          else
          {
            builder.UserID = databaseUserId ?? string.Empty;
            builder.Password = databasePassword ?? string.Empty;
          }
          // SqlConnectionStringBuilder quotes values that need it, so a password containing a
          // semicolon or a quote stays one value instead of splitting the string.
          connectionString = builder.ConnectionString;
          myConnection = new SqlConnection(connectionString);
        }
        
        // Any failure from here on is shown in an ExceptionBox, and the names gathered so far are
        // returned. The finally block disposes the connection either way.
        myConnection.Open();

        // On récupère la liste des tables
        DataTable dataTable = myConnection.GetSchema("Tables");
        // Only TABLE_NAME is kept, without the schema. Tables come first, then views, and
        // duplicate names are not removed.
        foreach (DataRow row in dataTable.Rows)
          result.Add(row["TABLE_NAME"] as string);

        // On récupère la liste des views
        dataTable = myConnection.GetSchema("Views");
        // The Views collection also reports the object name in a TABLE_NAME column, so both loops
        // can read the same column.
        foreach (DataRow row in dataTable.Rows)
          result.Add(row["TABLE_NAME"] as string);

        // This line is skipped when Open or GetSchema throws. In that case the Dispose in finally
        // closes the connection, so the connection is released on both paths.
        myConnection.Close();
      }
      catch (Exception e)
      {
        // Exceptions of any type are wrapped in a PaseoException before display, including
        // ArgumentException from Enum.Parse and SqlException from Open.
        ExceptionBox.Show(new PaseoException(e));
      }
      finally
      {
        if (myConnection != null)
          myConnection.Dispose();
      }

      return result;
    }

    /// <summary>
    /// Refills the object combo from the server described by the connection controls.
    /// </summary>
    protected virtual void BuildObjectList()
    {
      // The list is cleared before connecting, so a failed refresh leaves it empty. Sorting uses
      // the quoted display text, while each item's value is the bare name.
      this.cbxBCPObjectList.ComboBox.Items.Clear();
      // Sorting compares display text. Every display text is the name in quotes, so the order
      // matches the bare names: quoted Orders comes before quoted Users just as Orders comes
      // before Users.
      this.cbxBCPObjectList.ComboBox.Sorted = true;

      // GetObjectList catches its own exceptions, so this try mainly guards the formula resolution
      // and the item adds. Either kind of failure leaves the list empty or only partly filled.
      try
      {
        // Each connection field is resolved against the scenario first, so formulas in the boxes
        // are expanded before connecting.
        string databaseServerName = FormulaComputor.Resolve(this.cbxDatabaseServerName.ComboBox.Text, this.scenario);
        // Each field is resolved and passed on to GetObjectList. The resolved values are used only
        // for this listing and are not written back to any property.
        string databaseServerPort = FormulaComputor.Resolve(this.txtDatabaseServerPort.Text, this.scenario);
        string databaseUserId = FormulaComputor.Resolve(this.uctDatabaseUser.Login, this.scenario);
        string databasePassword = FormulaComputor.Resolve(this.uctDatabaseUser.Password, this.scenario);
        string defaultDatabaseName = FormulaComputor.Resolve(this.txtDefaultDatabaseName.Text, this.scenario);

        List<string> tableNameList = this.GetObjectList(databaseServerName, databaseServerPort, databaseUserId, databasePassword, defaultDatabaseName);
        // GetObjectList reports its own errors and returns whatever it gathered. An error
        // therefore leaves the list short or empty rather than throwing here.
        if (tableNameList != null && tableNameList.Count > 0)
          foreach (String tableName in tableNameList)
            this.cbxBCPObjectList.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(string.Format("\"{0}\"", tableName), tableName));
      }
      catch (PaseoException pe)
      {
        // A PaseoException, for instance from formula resolution, is shown unchanged. Other
        // exceptions are wrapped first, so ExceptionBox always receives a PaseoException.
        ExceptionBox.Show(pe);
      }
      catch (Exception e)
      {
        ExceptionBox.Show(new PaseoException(e));
      }
    }
    #endregion

    #region BCP Protected methods
    /// <summary>
    /// Adds the paths, options and advanced options nodes, in that order, under the first top-level
    /// node named Configuration, and then selects that node's first child. If Configuration already
    /// had children, the selected node is the earlier first child, not the paths node. Without a
    /// Configuration node, nothing is added or selected.
    /// </summary>
    protected override void InitializeNavigationTree()
    {
      // Ajout du noeud des paramètres (dans le noeud de configuration)
      TreeNode[] searchResults = tvNavigation.Nodes.Find("Configuration", false);
      // Find with false searches only the top-level nodes, so a Configuration node nested deeper
      // is not found.
      if (searchResults.Length > 0)
      {
        // Création du noeud Paths
        this.tnDatabaseBCPPaths = new TreeNode();
        // Node names are the public constants above, so the nodes can be found by name the same
        // way Configuration is found here.
        this.tnDatabaseBCPPaths.Name = frmDatabaseBCPBase.TREE_NODE_DATABASE_BCP_PATHS;
        // Nodes.Add appends, so the three BCP nodes follow any children the base form already put
        // under Configuration.
        searchResults[0].Nodes.Add(this.tnDatabaseBCPPaths);

        // Création du noeud Options
        this.tnDatabaseBCPOptions = new TreeNode();
        this.tnDatabaseBCPOptions.Name = frmDatabaseBCPBase.TREE_NODE_DATABASE_BCP_OPTIONS;
        searchResults[0].Nodes.Add(this.tnDatabaseBCPOptions);

        // Création du noeud Options avancées
        this.tnDatabaseBCPAdvancedOptions = new TreeNode();
        this.tnDatabaseBCPAdvancedOptions.Name = frmDatabaseBCPBase.TREE_NODE_DATABASE_BCP_ADVANCED_OPTIONS;
        searchResults[0].Nodes.Add(this.tnDatabaseBCPAdvancedOptions);


        // Place le curseur sur le noeud des paramètres
        this.tvNavigation.SelectedNode = searchResults[0].Nodes[0];
      }
    }

    /// <summary>
    /// Each call returns a new task; DoExecutionTest builds one per test run.
    /// </summary>
    protected override DatabaseBaseTask GetTask()
    {
      return new DatabaseBCPBaseTask();
    }
    #endregion

    #region BCP Public methods
    /// <summary>
    /// Sets captions from resource keys after the base form has set its own. SetProperties calls
    /// this at the end of every load, so reloading after a resource change updates every caption
    /// here.
    /// </summary>
    protected override void InitializeText()
    {
      base.InitializeText();

      // Libellés du treeview
      if (this.tnDatabaseBCPPaths != null)
        this.tnDatabaseBCPPaths.Text = this.resMgr.GetRessource("Wrappers.Common.Paths");
      if (this.tnDatabaseBCPOptions != null)
        this.tnDatabaseBCPOptions.Text = this.resMgr.GetRessource("Wrappers.Common.Options");
      if (this.tnDatabaseBCPAdvancedOptions != null)
        this.tnDatabaseBCPAdvancedOptions.Text = this.resMgr.GetRessource("Wrappers.Common.AdvancedOptions");

      // Libellés des GroupBox
      this.gbxBCPPaths.Text = this.resMgr.GetRessource("Wrappers.Common.Paths");
      this.gbxBCPBaseOptions.Text = this.resMgr.GetRessource("Wrappers.Common.Options");
      this.gbxBCPBaseAdvancedOptions.Text = this.resMgr.GetRessource("Wrappers.Common.AdvancedOptions");

      // Libellés des contôles
      this.lblBCPExecutablePath.Text = this.resMgr.GetRessource("Wrappers.BCP.Executable");
      // The Use resource is used as a format string whose {0} receives the item's own text. Only
      // one argument is supplied, so a {1} in that resource would make string.Format throw
      // FormatException.
      this.chkUseBCPDataFile.Text = string.Format(this.resMgr.GetRessource("Wrappers.Common.Use"), this.resMgr.GetRessource("Wrappers.BCP.DataFile"));
      this.lblBCPDataFilePath.Text = this.resMgr.GetRessource("Wrappers.BCP.DataFile");
      this.chkUseBCPFormatFile.Text = string.Format(this.resMgr.GetRessource("Wrappers.Common.Use"), this.resMgr.GetRessource("Wrappers.BCP.FormatFile"));
      this.lblBCPFormatFilePath.Text = this.resMgr.GetRessource("Wrappers.BCP.FormatFile");
      this.chkUseBCPErrorFile.Text = string.Format(this.resMgr.GetRessource("Wrappers.Common.Use"), this.resMgr.GetRessource("Wrappers.BCP.ErrorFile"));
      this.lblBCPErrorFilePath.Text = this.resMgr.GetRessource("Wrappers.BCP.ErrorFile");
      this.chkUseBCPOutputFile.Text = string.Format(this.resMgr.GetRessource("Wrappers.Common.Use"), this.resMgr.GetRessource("Wrappers.BCP.OutputFile"));
      this.lblBCPOutputFilePath.Text = this.resMgr.GetRessource("Wrappers.BCP.OutputFile");

      this.lblBCPObjectList.Text = this.resMgr.GetRessource("Wrappers.BCP.ObjectName");
      this.lblBCPMaxErrors.Text = this.resMgr.GetRessource("Wrappers.BCP.MaxErrors");
      this.lblBCPFirstRow.Text = this.resMgr.GetRessource("Wrappers.BCP.FirstRow");
      this.lblBCPLastRow.Text = this.resMgr.GetRessource("Wrappers.BCP.LastRow");
      this.lblBCPCodePageSpecifier.Text = this.resMgr.GetRessource("Wrappers.BCP.CodePageSpecifier");
      this.lblBCPFieldTerminator.Text = this.resMgr.GetRessource("Wrappers.BCP.FieldTerminator");
      this.lblBCPRowTerminator.Text = this.resMgr.GetRessource("Wrappers.BCP.RowTerminator");
      this.lblBCPPacketSize.Text = this.resMgr.GetRessource("Wrappers.BCP.PacketSize");
      this.chkBCPUsePreviousMSSQLServerVersion.Text = string.Format(this.resMgr.GetRessource("Wrappers.Common.Use"), this.resMgr.GetRessource("Wrappers.BCP.PreviousMSSQLServerVersion"));
      this.lblBCPPreviousSQLServerVersion.Text = this.resMgr.GetRessource("Wrappers.BCP.PreviousMSSQLServerVersion");
      this.rdbBCPNativeType.Text = this.resMgr.GetRessource("Wrappers.BCP.NativeType");
      this.rdbBCPCharacterType.Text = this.resMgr.GetRessource("Wrappers.BCP.CharacterType");
      this.rdbBCPWideCharacterType.Text = this.resMgr.GetRessource("Wrappers.BCP.WideCharacterType");
      this.chkBCPKeepNonTextNative.Text = this.resMgr.GetRessource("Wrappers.BCP.KeepNonTextNative");
      this.chkBCPQuotedIdentifier.Text = this.resMgr.GetRessource("Wrappers.BCP.QuotedIdentifier");
      this.chkBCPRegionalEnable.Text = this.resMgr.GetRessource("Wrappers.BCP.RegionalEnable");
      this.chkBCPKeepNullValues.Text = this.resMgr.GetRessource("Wrappers.BCP.KeepNullValues");
      this.chkBCPKeepIdentityValues.Text = this.resMgr.GetRessource("Wrappers.BCP.KeepIdentityValues");
    }

    /// <summary>
    /// Only defers to the base form. ShowComponent calls it after the base show call, and a derived
    /// form can override it again to reset BCP fields as well.
    /// </summary>
    public override void ResetToDefault() {
      base.ResetToDefault();
    }

    /// <summary>
    /// Adds the BCP properties with their defaults, then the common return properties, and then
    /// calls PopulatePublicProperties.
    /// </summary>
    public override void CreateProperties() {
      // The base form's properties are created first. The checks below add only names that are
      // still missing, whatever created the existing ones.
      base.CreateProperties();

      // On récupère l'ensemble des propriétés
      PropertyCollection properties = this.Properties;
      // Les propriétés privées : BCP Command
      Property property = null;
      property = properties["BCPCommand"];
      // Each property is created only when it is missing. Values already loaded are kept, and
      // calling CreateProperties again adds nothing twice.
      if (property == null) {
        property = new Property("BCPCommand", string.Empty, PaseoCustomType.Text, false);
        properties.Add(property);
      }

      // Les propriétés privées : Executable path
      property = properties["BCPExecutablePath"];
      if (property == null) {
        property = new Property("BCPExecutablePath", string.Empty, PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées : Use input file
      property = properties["BCPUseDataFile"];
      if (property == null) {
        // Flags are kept as lowercase "true" or "false" strings of type String. UpdateProperties
        // writes them with ToLower, and SetProperties reads them back with Convert.ToBoolean.
        property = new Property("BCPUseDataFile", bool.FalseString.ToLower(), PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées : Input file path
      property = properties["BCPDataFilePath"];
      if (property == null) {
        property = new Property("BCPDataFilePath", string.Empty, PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées : Use format file
      property = properties["BCPUseFormatFile"];
      if (property == null) {
        property = new Property("BCPUseFormatFile", bool.FalseString.ToLower(), PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées : Format file path
      property = properties["BCPFormatFilePath"];
      if (property == null) {
        property = new Property("BCPFormatFilePath", string.Empty, PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées : Use error file
      property = properties["BCPUseErrorFile"];
      if (property == null) {
        property = new Property("BCPUseErrorFile", bool.FalseString.ToLower(), PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées : Error file path
      property = properties["BCPErrorFilePath"];
      if (property == null) {
        property = new Property("BCPErrorFilePath", string.Empty, PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées : Use output file
      property = properties["BCPUseOutputFile"];
      if (property == null) {
        property = new Property("BCPUseOutputFile", bool.FalseString.ToLower(), PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées : Output file path
      property = properties["BCPOutputFilePath"];
      if (property == null) {
        property = new Property("BCPOutputFilePath", string.Empty, PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées : Table name
      property = properties["BCPObjectName"];
      if (property == null) {
        property = new Property("BCPObjectName", string.Empty, PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées :-m Max errors
      property = properties["BCPOptionMaxErrors"];
      if (property == null) {
        // Numeric properties still store text. 0.ToString() yields "0", and max errors, first row
        // and last row all start there.
        property = new Property("BCPOptionMaxErrors", 0.ToString(), PaseoCustomType.Numeric, false);
        properties.Add(property);
      }
      // Les propriétés privées :-F First row
      property = properties["BCPOptionFirstRow"];
      if (property == null) {
        property = new Property("BCPOptionFirstRow", 0.ToString(), PaseoCustomType.Numeric, false);
        properties.Add(property);
      }
      // Les propriétés privées :-L Last row
      property = properties["BCPOptionLastRow"];
      if (property == null) {
        property = new Property("BCPOptionLastRow", 0.ToString(), PaseoCustomType.Numeric, false);
        properties.Add(property);
      }
      // Les propriétés privées :-C Code page specifier
      property = properties["BCPOptionCodePageSpecifier"];
      if (property == null) {
        // The code page is stored with its quotes, as "\"OEM\"". This matches the combo items
        // added in the constructor, the SetProperties fallback and InitializeDefaultValue. A bare
        // OEM would match no item text in the list.
        property = new Property("BCPOptionCodePageSpecifier", string.Format("\"{0}\"", "OEM"), PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées :-t Field terminator
      property = properties["BCPOptionFieldTerminator"];
      if (property == null) {
        // The stored default is the four characters quote, backslash, t, quote, not a tab
        // character: string.Format("\"{0}\"", "\\t") yields "\"\\t\"". The row terminator below
        // follows the same pattern with n. Keep this text in step with the blank-value fallback in
        // SetProperties and with InitializeDefaultValue.
        property = new Property("BCPOptionFieldTerminator", string.Format("\"{0}\"", "\\t"), PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées :-r Row terminator
      property = properties["BCPOptionRowTerminator"];
      if (property == null) {
        property = new Property("BCPOptionRowTerminator", string.Format("\"{0}\"", "\\n"), PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées :-a Packet size
      property = properties["BCPOptionPacketSize"];
      if (property == null) {
        // Integer ToString without a format string adds no group separator in any culture, so the
        // stored default is exactly 4096, the same text as the SetProperties fallback.
        property = new Property("BCPOptionPacketSize", 4096.ToString(), PaseoCustomType.Numeric, false);
        properties.Add(property);
      }
      // Les propriétés privées : Use previous MS SQL Server version
      property = properties["BCPOptionUsePreviousMSSQLServerVersion"];
      if (property == null) {
        property = new Property("BCPOptionUsePreviousMSSQLServerVersion", bool.FalseString.ToLower(), PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées : Previous MS SQL Server version
      property = properties["BCPOptionPreviousMSSQLServerVersion"];
      if (property == null) {
        // An empty version pairs with the false flag above, and CheckEntries accepts that
        // combination without a message.
        property = new Property("BCPOptionPreviousMSSQLServerVersion", string.Empty, PaseoCustomType.Text, false);
        properties.Add(property);
      }

      // Les propriétés privées : -n Native type
      property = properties["BCPOptionNativeType"];
      if (property == null) {
        // All three format flags start false, while InitializeComponent checks the native radio
        // button. A new step therefore shows native selected, and the first UpdateProperties
        // stores native as true and the other two as false.
        property = new Property("BCPOptionNativeType", bool.FalseString.ToLower(), PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées : -c Character type
      property = properties["BCPOptionCharacterType"];
      if (property == null) {
        property = new Property("BCPOptionCharacterType", bool.FalseString.ToLower(), PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées : -w Wide character type
      property = properties["BCPOptionWideCharacterType"];
      if (property == null) {
        property = new Property("BCPOptionWideCharacterType", bool.FalseString.ToLower(), PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées : -N Keep non text native
      property = properties["BCPOptionKeepNonTextNative"];
      if (property == null) {
        property = new Property("BCPOptionKeepNonTextNative", bool.FalseString.ToLower(), PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées : -q Quoted identifier
      property = properties["BCPOptionQuotedIdentifier"];
      if (property == null) {
        property = new Property("BCPOptionQuotedIdentifier", bool.FalseString.ToLower(), PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées : -R Regional enable
      property = properties["BCPOptionRegionalEnable"];
      if (property == null) {
        property = new Property("BCPOptionRegionalEnable", bool.FalseString.ToLower(), PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées : -k Keep null values
      property = properties["BCPOptionKeepNullValues"];
      if (property == null) {
        property = new Property("BCPOptionKeepNullValues", bool.FalseString.ToLower(), PaseoCustomType.Text, false);
        properties.Add(property);
      }
      // Les propriétés privées : -E Keep identity values
      property = properties["BCPOptionKeepIdentityValues"];
      if (property == null) {
        property = new Property("BCPOptionKeepIdentityValues", bool.FalseString.ToLower(), PaseoCustomType.Text, false);
        properties.Add(property);
      }

      // On créée les propriétés communes à tous les composants 

      PublicProperties.CreateReturnProperties(properties);
      // Runs after the return properties exist, so it works on the complete collection.
      this.PopulatePublicProperties();
    }

    /// <summary>
    /// Hook for derived forms; this class accepts everything.
    /// </summary>
    protected virtual bool CustomCheckEntries(ref string msg) {
      // A derived form can append lines to msg in the same format CheckEntries uses and return
      // false. CheckEntries then keeps those messages and fails.
      return true;
    }

    /// <summary>
    /// Validates the form and appends one line per problem to msg. Returns false if any check
    /// failed, including the base class checks.
    /// </summary>
    protected override bool CheckEntries(ref string msg) {
      // The base checks run first, and their messages come first in msg. From here on, result can
      // only turn false, never back to true.
      bool result = base.CheckEntries(ref msg);

      #region Onglet Paths
      // Exécutable path
      this.txtBCPExecutablePath.Text = this.txtBCPExecutablePath.Text.Trim();
      // Trimming writes back into the control, so UpdateProperties later saves the trimmed text.
      // An empty path, or one that FormulaComputor rejects, adds a line to msg such as
      // "<Parameter> 'BCPExecutablePath' <IsMissing>" plus a newline. Checking continues so that
      // every missing parameter is listed.
      if (FormulaComputor.IsValidFormula(this.txtBCPExecutablePath.Text, this.scenario) == false || this.txtBCPExecutablePath.Text == String.Empty) {
        msg += String.Format("{0} '{1}' {2}{3}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "BCPExecutablePath", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
        // Example: a blank executable path, plus a checked error file box with a blank path, gives
        // msg two lines, first naming BCPExecutablePath and then BCPErrorFilePath, and
        // CheckEntries returns false.
        result = false;
      }

      // Data file
      if (this.chkUseBCPDataFile.Checked) {
        // InitializeComponent leaves the data file box checked and hidden. So this check runs for
        // any step that has not loaded BCPUseDataFile as false, and such a step needs a data file
        // path.
        this.txtBCPDataFilePath.Text = this.txtBCPDataFilePath.Text.Trim();
        if (FormulaComputor.IsValidFormula(this.txtBCPDataFilePath.Text, this.scenario) == false || this.txtBCPDataFilePath.Text == String.Empty) {
          msg += String.Format("{0} '{1}' {2}{3}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "BCPDataFilePath", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
          result = false;
        }
      }
      // Format file
      if (this.chkUseBCPFormatFile.Checked) {
        // Format, error and output paths follow the same rule: trimmed in place, then required
        // only while their box is checked. An unchecked box skips both the trim and the check.
        this.txtBCPFormatFilePath.Text = this.txtBCPFormatFilePath.Text.Trim();
        if (FormulaComputor.IsValidFormula(this.txtBCPFormatFilePath.Text, this.scenario) == false || this.txtBCPFormatFilePath.Text == String.Empty) {
          msg += String.Format("{0} '{1}' {2}{3}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "BCPFormatFilePath", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
          result = false;
        }
      }
      // Error file
      if (this.chkUseBCPErrorFile.Checked) {
        this.txtBCPErrorFilePath.Text = this.txtBCPErrorFilePath.Text.Trim();
        if (FormulaComputor.IsValidFormula(this.txtBCPErrorFilePath.Text, this.scenario) == false || this.txtBCPErrorFilePath.Text == String.Empty) {
          msg += String.Format("{0} '{1}' {2}{3}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "BCPErrorFilePath", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
          result = false;
        }
      }
      // Output file
      if (this.chkUseBCPOutputFile.Checked) {
        this.txtBCPOutputFilePath.Text = this.txtBCPOutputFilePath.Text.Trim();
        if (FormulaComputor.IsValidFormula(this.txtBCPOutputFilePath.Text, this.scenario) == false || this.txtBCPOutputFilePath.Text == String.Empty) {
          msg += String.Format("{0} '{1}' {2}{3}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "BCPOutputFilePath", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
          result = false;
        }
      } 
      #endregion

      #region Onglet Options avancées
      #region Check BCP Previous SQL version
      // Only the combo text is checked. A typed value outside 60, 65, 70 and 80 is not rejected
      // here for being off the list; only emptiness and formula validity count.
      if (this.chkBCPUsePreviousMSSQLServerVersion.Checked) {
        this.cbxBCPPreviousSQLServerVersion.ComboBox.Text = this.cbxBCPPreviousSQLServerVersion.ComboBox.Text.Trim();
        if (FormulaComputor.IsValidFormula(this.cbxBCPPreviousSQLServerVersion.ComboBox.Text, this.scenario) == false || this.cbxBCPPreviousSQLServerVersion.ComboBox.Text == String.Empty) {
          msg += String.Format("{0} '{1}' {2}{3}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "BCPOptionPreviousMSSQLServerVersion", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
          result = false;
        }
      }
      #endregion
      #endregion

      // The hook runs last, so its messages follow the built-in ones, and a true result from it
      // cannot undo an earlier false.
      if (this.CustomCheckEntries(ref msg) == false)
        result = false;

      return result;
    }

    /// <summary>
    /// Loads the step into the form in this order: base fields, then the scenario command, then the
    /// BCP controls.
    /// </summary>
    public override void SetProperties(Guid treatmentID, Scenario scenario) {
      // Every conversion below passes this.scenario, not the scenario argument.
      base.SetProperties(treatmentID, scenario);

      // On met à jour la commande en fonction des paramètres du container
      this.UpdateScenarioCommand(scenario);

      PropertyCollection properties = this.Properties;
      Property property = properties["Edited"];
      if (property != null)
      {
        // Only a step saved through UpdateProperties has Edited set to "true". In that case every
        // control is filled from its property; otherwise the properties are created and the
        // controls get their defaults. If there is no Edited property at all, neither branch runs
        // and the controls keep their current values.
        if (property.Value.ToLower() == bool.TrueString.ToLower())
        {
          #region BCP Private methods
          // A property absent from the collection skips its block and leaves the control showing
          // whatever it had before.
          property = properties["BCPCommand"];
          if (property != null) {
            // Each property is loaded in its own try block. A value that fails to convert is
            // reported in an ExceptionBox, and the remaining properties still load.
            try {
              // If the property is missing or the conversion throws, bcpCommand keeps the value it
              // had, which is "in" for a freshly built form.
              this.bcpCommand = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPExecutablePath"];
          if (property != null) {
            try {
              this.txtBCPExecutablePath.Text = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPUseDataFile"];
          if (property != null) {
            try {
              // Convert.ToBoolean accepts "true" or "false" in any case and throws FormatException
              // for anything else, including an empty string. The catch below reports it and
              // leaves the check box as it was.
              this.chkUseBCPDataFile.Checked = Convert.ToBoolean(property.Value);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPDataFilePath"];
          if (property != null) {
            try {
              this.txtBCPDataFilePath.Text = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPUseFormatFile"];
          if (property != null) {
            try {
              // The format, error and output flags load like the data file flag. Text other than
              // true or false, in any case, shows an error and leaves the box unchanged.
              this.chkUseBCPFormatFile.Checked = Convert.ToBoolean(property.Value);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPFormatFilePath"];
          if (property != null) {
            try {
              this.txtBCPFormatFilePath.Text = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPUseErrorFile"];
          if (property != null) {
            try {
              this.chkUseBCPErrorFile.Checked = Convert.ToBoolean(property.Value);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPErrorFilePath"];
          if (property != null) {
            try {
              this.txtBCPErrorFilePath.Text = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPUseOutputFile"];
          if (property != null) {
            try {
              this.chkUseBCPOutputFile.Checked = Convert.ToBoolean(property.Value);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOutputFilePath"];
          if (property != null) {
            try {
              this.txtBCPOutputFilePath.Text = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPObjectName"];
          if (property != null) {
            try {
              // Only the combo text is set. The item list is not refreshed here; it changes only
              // when the refresh button runs BuildObjectList.
              this.cbxBCPObjectList.ComboBox.Text = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOptionMaxErrors"];
          if (property != null) {
            try {
              this.txtBCPMaxErrors.Text = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOptionFirstRow"];
          if (property != null) {
            try {
              // A blank stored value falls back to 0, the same default as in CreateProperties. Max
              // errors above has no such fallback and is shown exactly as stored.
              string rquery = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
              // Because Trim runs before the length test, a value of spaces only also falls back
              // to 0, and a value such as " 5 " is shown as 5.
              rquery = rquery.Trim();
              if (rquery.Length > 0)
                this.txtBCPFirstRow.Text = rquery;
              else
                this.txtBCPFirstRow.Text = 0.ToString();
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOptionLastRow"];
          if (property != null) {
            try {
              string rquery = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
              // Last row follows the first row rule: blank text, or text of spaces only, becomes
              // 0.
              rquery = rquery.Trim();
              if (rquery.Length > 0)
                this.txtBCPLastRow.Text = rquery;
              else
                this.txtBCPLastRow.Text = 0.ToString();
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOptionCodePageSpecifier"];
          if (property != null) {
            try {
              // Text that is not blank is shown as stored, even when it matches none of the three
              // quoted items, since only the combo text is set.
              string rquery = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
              rquery = rquery.Trim();
              if (rquery.Length > 0)
                this.cbxBCPCodePageSpecifier.ComboBox.Text = rquery;
              else
                this.cbxBCPCodePageSpecifier.ComboBox.Text = string.Format("\"{0}\"", "OEM");
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOptionFieldTerminator"];
          if (property != null) {
            try {
              // A blank value falls back to the quoted \t text, as in CreateProperties.
              string rquery = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
              // Trimming also strips spaces around a stored terminator. A terminator made of a
              // single space is therefore blank after the trim and comes back as the quoted
              // backslash-t default.
              rquery = rquery.Trim();
              if (rquery.Length > 0)
                this.txtBCPFieldTerminator.Text = rquery;
              else
                this.txtBCPFieldTerminator.Text = string.Format("\"{0}\"", "\\t");
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOptionRowTerminator"];
          if (property != null) {
            try {
              string rquery = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
              rquery = rquery.Trim();
              // Blank falls back to the quoted backslash-n text, four characters rather than a
              // newline character.
              if (rquery.Length > 0)
                this.txtBCPRowTerminator.Text = rquery;
              else
                this.txtBCPRowTerminator.Text = string.Format("\"{0}\"", "\\n");
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOptionPacketSize"];
          if (property != null) {
            try {
              // A blank value falls back to 4096, as in CreateProperties and
              // InitializeDefaultValue.
              string rquery = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
              // Blank text, or text of spaces only, becomes 4096. Any other text, including a
              // non-number, is shown as typed, since nothing here parses it.
              rquery = rquery.Trim();
              if (rquery.Length > 0)
                this.txtBCPPacketSize.Text = rquery;
              else
                this.txtBCPPacketSize.Text = 4096.ToString();
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOptionUsePreviousMSSQLServerVersion"];
          if (property != null) {
            try {
              // This flag decides, in CheckEntries, whether the version combo below must hold a
              // value.
              this.chkBCPUsePreviousMSSQLServerVersion.Checked = Convert.ToBoolean(property.Value);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOptionPreviousMSSQLServerVersion"];
          if (property != null) {
            try {
              // There is no blank fallback here. An empty stored version leaves the combo empty,
              // which CheckEntries accepts while the flag is false.
              this.cbxBCPPreviousSQLServerVersion.ComboBox.Text = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOptionNativeType"];
          if (property != null) {
            try {
              // The three radio buttons are set one after another, in native, character, wide
              // order, each from its own stored flag.
              this.rdbBCPNativeType.Checked = Convert.ToBoolean(property.Value);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOptionCharacterType"];
          if (property != null) {
            try {
              this.rdbBCPCharacterType.Checked = Convert.ToBoolean(property.Value);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOptionWideCharacterType"];
          if (property != null) {
            try {
              this.rdbBCPWideCharacterType.Checked = Convert.ToBoolean(property.Value);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOptionKeepNonTextNative"];
          if (property != null) {
            try {
              this.chkBCPKeepNonTextNative.Checked = Convert.ToBoolean(property.Value);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOptionQuotedIdentifier"];
          if (property != null) {
            try {
              this.chkBCPQuotedIdentifier.Checked = Convert.ToBoolean(property.Value);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOptionRegionalEnable"];
          if (property != null) {
            try {
              this.chkBCPRegionalEnable.Checked = Convert.ToBoolean(property.Value);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOptionKeepNullValues"];
          if (property != null) {
            try {
              this.chkBCPKeepNullValues.Checked = Convert.ToBoolean(property.Value);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }

          property = properties["BCPOptionKeepIdentityValues"];
          if (property != null) {
            try {
              this.chkBCPKeepIdentityValues.Checked = Convert.ToBoolean(property.Value);
            }
            catch (PaseoException pe) {
              ExceptionBox.Show(pe);
            }
            catch (Exception e) {
              ExceptionBox.Show(new PaseoException(e));
            }
          }
          #endregion
        }
        else {
          this.CreateProperties();
          // The BCP part of InitializeDefaultValue sets text values only, so this form's check
          // boxes and radio buttons keep their current states.
          this.InitializeDefaultValue();
        }
      }
      
      // On analyse si les modules sont prêts à l'exécution
      if (this.state != TaskState.Done)
        this.state = TaskState.Initialized;

      // Captions are applied last, after all values are loaded, and on both branches of the Edited
      // test.
      this.InitializeText();
    }

    /// <summary>
    /// Writes every control back into its property. Paths, numbers and terminators go through
    /// FormulaConvertor with ToGuid, paired with ToFormula in SetProperties.
    /// </summary>
    public override void UpdateProperties() {
      // On met à jour les propriétés

      // On récupère l'ensemble des propriétés
      PropertyCollection properties = this.Properties;
      Property property = null;
      if (properties != null) {
        #region BCP paths
        // bcpCommand has no control, so the value loaded from BCPCommand, or "in" for a new form,
        // is written back on every save.
        property = properties["BCPCommand"];
        if (property != null)
          property.Value = FormulaConvertor.ConvertTo(this.bcpCommand, this.scenario, ConvertMode.ToGuid);
        // Paths and the other text fields go through ToGuid here and come back through ToFormula
        // in SetProperties. What the user sees after a reload is the ToFormula form of what was
        // stored.
        property = properties["BCPExecutablePath"];
        if (property != null)
          property.Value = FormulaConvertor.ConvertTo(this.txtBCPExecutablePath.Text, this.scenario, ConvertMode.ToGuid);
        property = properties["BCPUseDataFile"];
        // Checked.ToString() gives True or False. ToLower turns that into the true or false text
        // that CreateProperties uses and SetProperties reads back.
        if (property != null)
          property.Value = this.chkUseBCPDataFile.Checked.ToString().ToLower();
        property = properties["BCPDataFilePath"];
        if (property != null)
          property.Value = FormulaConvertor.ConvertTo(this.txtBCPDataFilePath.Text, this.scenario, ConvertMode.ToGuid);
        property = properties["BCPUseFormatFile"];
        if (property != null)
          property.Value = this.chkUseBCPFormatFile.Checked.ToString().ToLower();
        property = properties["BCPFormatFilePath"];
        if (property != null)
          property.Value = FormulaConvertor.ConvertTo(this.txtBCPFormatFilePath.Text, this.scenario, ConvertMode.ToGuid);
        property = properties["BCPUseErrorFile"];
        if (property != null)
          property.Value = this.chkUseBCPErrorFile.Checked.ToString().ToLower();
        property = properties["BCPErrorFilePath"];
        if (property != null)
          property.Value = FormulaConvertor.ConvertTo(this.txtBCPErrorFilePath.Text, this.scenario, ConvertMode.ToGuid);
        property = properties["BCPUseOutputFile"];
        if (property != null)
          property.Value = this.chkUseBCPOutputFile.Checked.ToString().ToLower();
        property = properties["BCPOutputFilePath"];
        if (property != null)
          property.Value = FormulaConvertor.ConvertTo(this.txtBCPOutputFilePath.Text, this.scenario, ConvertMode.ToGuid);

        // ComboBox.Text is saved, not the selected item's value. Items from BuildObjectList
        // display the name in quotes, while their value holds the bare name.
        property = properties["BCPObjectName"];
        if (property != null)
          property.Value = FormulaConvertor.ConvertTo(this.cbxBCPObjectList.ComboBox.Text, this.scenario, ConvertMode.ToGuid);
        // Numeric fields are saved as converted text, so a formula in max errors, the row fields
        // or packet size is kept and not parsed to a number here.
        property = properties["BCPOptionMaxErrors"];
        if (property != null)
          property.Value = FormulaConvertor.ConvertTo(this.txtBCPMaxErrors.Text, this.scenario, ConvertMode.ToGuid);
        property = properties["BCPOptionFirstRow"];
        if (property != null)
          property.Value = FormulaConvertor.ConvertTo(this.txtBCPFirstRow.Text, this.scenario, ConvertMode.ToGuid);
        property = properties["BCPOptionLastRow"];
        if (property != null)
          property.Value = FormulaConvertor.ConvertTo(this.txtBCPLastRow.Text, this.scenario, ConvertMode.ToGuid);
        property = properties["BCPOptionCodePageSpecifier"];
        // For a listed item, the saved text is the quoted form, such as OEM with its surrounding
        // quotes.
        if (property != null)
          property.Value = FormulaConvertor.ConvertTo(this.cbxBCPCodePageSpecifier.ComboBox.Text, this.scenario, ConvertMode.ToGuid);
        property = properties["BCPOptionFieldTerminator"];
        if (property != null)
          property.Value = FormulaConvertor.ConvertTo(this.txtBCPFieldTerminator.Text, this.scenario, ConvertMode.ToGuid);
        property = properties["BCPOptionRowTerminator"];
        if (property != null)
          property.Value = FormulaConvertor.ConvertTo(this.txtBCPRowTerminator.Text, this.scenario, ConvertMode.ToGuid);
        property = properties["BCPOptionPacketSize"];
        if (property != null)
          property.Value = FormulaConvertor.ConvertTo(this.txtBCPPacketSize.Text, this.scenario, ConvertMode.ToGuid);

        property = properties["BCPOptionUsePreviousMSSQLServerVersion"];
        if (property != null)
          property.Value = this.chkBCPUsePreviousMSSQLServerVersion.Checked.ToString().ToLower();
        property = properties["BCPOptionPreviousMSSQLServerVersion"];
        if (property != null)
          property.Value = FormulaConvertor.ConvertTo(this.cbxBCPPreviousSQLServerVersion.ComboBox.Text, this.scenario, ConvertMode.ToGuid);
        // Each radio button's state is saved separately, so the three flags together record the
        // chosen format.
        property = properties["BCPOptionNativeType"];
        if (property != null)
          property.Value = this.rdbBCPNativeType.Checked.ToString().ToLower();
        property = properties["BCPOptionCharacterType"];
        if (property != null)
          property.Value = this.rdbBCPCharacterType.Checked.ToString().ToLower();
        property = properties["BCPOptionWideCharacterType"];
        if (property != null)
          property.Value = this.rdbBCPWideCharacterType.Checked.ToString().ToLower();

        property = properties["BCPOptionKeepNonTextNative"];
        if (property != null)
          property.Value = this.chkBCPKeepNonTextNative.Checked.ToString().ToLower();
        property = properties["BCPOptionQuotedIdentifier"];
        if (property != null)
          property.Value = this.chkBCPQuotedIdentifier.Checked.ToString().ToLower();
        property = properties["BCPOptionRegionalEnable"];
        if (property != null)
          property.Value = this.chkBCPRegionalEnable.Checked.ToString().ToLower();
        property = properties["BCPOptionKeepNullValues"];
        if (property != null)
          property.Value = this.chkBCPKeepNullValues.Checked.ToString().ToLower();
        property = properties["BCPOptionKeepIdentityValues"];
        if (property != null)
          property.Value = this.chkBCPKeepIdentityValues.Checked.ToString().ToLower();
        #endregion
      }

      // Marking Edited makes the next SetProperties load values from the properties instead of
      // resetting them to defaults.
      if (properties.ContainsKey("Edited"))
        properties["Edited"].Value = bool.TrueString.ToLower();

      // The base class saves its own fields after this form's properties are written.
      // PopulatePublicProperties then runs on the saved values.
      base.UpdateProperties();

      this.PopulatePublicProperties();

      if (this.state != TaskState.Done)
        this.state = TaskState.Initialized;
    }

    #region Show
    /// <summary>
    /// Shows the form through the base class and then calls ResetToDefault, which this class only
    /// passes on to the base form.
    /// </summary>
    public override void ShowComponent(bool topMost) {
      base.ShowComponent(topMost);

      this.ResetToDefault();
    }
    #endregion

    /// <summary>
    /// These defaults must match those in CreateProperties and the blank-value fallbacks in
    /// SetProperties. For example, packet size 4096 appears in all three places.
    /// </summary>
    protected override void InitializeDefaultValue() {
      // Base defaults are applied first. If the base also sets one of the controls below, the
      // value here replaces it.
      base.InitializeDefaultValue();

      this.txtBCPFirstRow.Text = 0.ToString();
      this.txtBCPLastRow.Text = 0.ToString();
      this.cbxBCPCodePageSpecifier.ComboBox.Text = string.Format("\"{0}\"", "OEM");
      this.txtBCPPacketSize.Text = 4096.ToString();

      // Max errors gets 0 here, but SetProperties shows it exactly as stored, so a blank saved
      // value stays blank when reloaded.
      this.txtBCPMaxErrors.Text = 0.ToString();
      this.txtBCPFieldTerminator.Text = string.Format("\"{0}\"", "\\t");
      this.txtBCPRowTerminator.Text = string.Format("\"{0}\"", "\\n");
    }

    #region Test
    /// <summary>
    /// Executes the step only after the user answers Yes to a warning.
    /// </summary>
    protected override void DoExecutionTest() {
      // The warning has YesNo buttons, so the result is Yes or No. Only Yes creates and runs a
      // task.
      DialogResult result = MessageBox.Show(this.resMgr.GetRessource("Wrappers.Messages.ExecutionWarning"), Application.ProductName,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
      if (result == DialogResult.Yes) {
        // A new task is built for each test run and loads its settings through SetProperties with
        // this form's treatment ID and scenario. It executes only if it reports Initialized;
        // otherwise a message is appended to the tester output.
        this.localTask = this.GetTask();
        // If an override of GetTask returns null, Yes does nothing further, and neither finish
        // handler is called.
        if (this.localTask != null) {
          // The tester's handler is added before this form's own, so it is invoked first when the
          // task finishes.
          this.localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(this.executionTester_OnTaskFinished);
          this.localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(this.OnTaskFinished);
          // The form is registered as the log collector before the task loads its settings or
          // runs.
          this.localTask.RegisterLogCollector(this);
          this.localTask.SetProperties(this.treatmentID, this.scenario);

          if (this.localTask.GetState() == TaskState.Initialized) {
            // Both handlers and the log collector are attached before Execute, so they are in
            // place even if the run finishes before Execute returns.
            this.localTask.Execute();
          }
          else {
            // On this path the finish handlers are not called, so ResetStatus and the table
            // manager refresh do not happen.
            this.executionTester.Text += string.Format("{0}{1}", this.resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), Environment.NewLine);
          }
        }
      }
      else {
        // On No, both finish handlers are called directly with the form as sender. The tester
        // therefore goes through the same end-of-run path as after a real run.
        this.executionTester_OnTaskFinished(this, new System.EventArgs());
        this.OnTaskFinished(this, new System.EventArgs());
      }
    }

    /// <summary>
    /// Handles the task's finish event, and is also called directly from the No branch of
    /// DoExecutionTest.
    /// </summary>
    private void OnTaskFinished(object sender, EventArgs e) {
      // After a run, sender is the finished task. Any other sender skips ResetStatus but still
      // refreshes the table manager and the public properties.
      Task task = sender as Task;
      if (task != null)
        task.ResetStatus();

      this.paseoTableMgr.RefreshManager();
      this.PopulatePublicProperties();
    }

    #endregion

    #region Control events
    /// <summary>
    /// Re-reads the server's tables and views using the current connection settings.
    /// </summary>
    private void btnBCPRefreshTableViewList_Click(object sender, System.EventArgs e) {
      // The listing uses the current control values for server, port, credentials and database,
      // but GetObjectList takes the authentication mode from the saved property.
      this.BuildObjectList();
    }

    /// <summary>
    /// Disposes components only when disposing is true and the field is not null, then always lets
    /// the base form dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion
    #endregion

    #region Code généré par le Concepteur Windows Form

    /// <summary>
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent()
    {
      this.tpBCPBasePaths = new Janus.Windows.UI.Tab.UITabPage();
      this.gbxBCPPaths = new Janus.Windows.EditControls.UIGroupBox();
      this.txtBCPOutputFilePath = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
      this.lblBCPOutputFilePath = new System.Windows.Forms.Label();
      this.chkUseBCPOutputFile = new Janus.Windows.EditControls.UICheckBox();
      this.txtBCPErrorFilePath = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
      this.lblBCPErrorFilePath = new System.Windows.Forms.Label();
      this.chkUseBCPErrorFile = new Janus.Windows.EditControls.UICheckBox();
      this.txtBCPFormatFilePath = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
      this.lblBCPFormatFilePath = new System.Windows.Forms.Label();
      this.chkUseBCPFormatFile = new Janus.Windows.EditControls.UICheckBox();
      this.txtBCPDataFilePath = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
      this.lblBCPDataFilePath = new System.Windows.Forms.Label();
      this.chkUseBCPDataFile = new Janus.Windows.EditControls.UICheckBox();
      this.txtBCPExecutablePath = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
      this.lblBCPExecutablePath = new System.Windows.Forms.Label();
      this.tpBCPBaseOptions = new Janus.Windows.UI.Tab.UITabPage();
      this.gbxBCPBaseOptions = new Janus.Windows.EditControls.UIGroupBox();
      this.txtBCPMaxErrors = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
      this.lblBCPMaxErrors = new System.Windows.Forms.Label();
      this.btnBCPRefreshTableViewList = new Janus.Windows.EditControls.UIButton();
      this.cbxBCPObjectList = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
      this.lblBCPObjectList = new System.Windows.Forms.Label();
      this.tpBCPBaseAdvancedOptions = new Janus.Windows.UI.Tab.UITabPage();
      this.gbxBCPBaseAdvancedOptions = new Janus.Windows.EditControls.UIGroupBox();
      this.rdbBCPWideCharacterType = new Janus.Windows.EditControls.UIRadioButton();
      this.rdbBCPCharacterType = new Janus.Windows.EditControls.UIRadioButton();
      this.rdbBCPNativeType = new Janus.Windows.EditControls.UIRadioButton();
      this.txtBCPRowTerminator = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
      this.txtBCPPacketSize = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
      this.lblBCPRowTerminator = new System.Windows.Forms.Label();
      this.chkBCPKeepIdentityValues = new Janus.Windows.EditControls.UICheckBox();
      this.txtBCPFieldTerminator = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
      this.lblBCPFieldTerminator = new System.Windows.Forms.Label();
      this.lblBCPPacketSize = new System.Windows.Forms.Label();
      this.cbxBCPCodePageSpecifier = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
      this.chkBCPKeepNullValues = new Janus.Windows.EditControls.UICheckBox();
      this.lblBCPCodePageSpecifier = new System.Windows.Forms.Label();
      this.cbxBCPPreviousSQLServerVersion = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
      this.chkBCPRegionalEnable = new Janus.Windows.EditControls.UICheckBox();
      this.lblBCPPreviousSQLServerVersion = new System.Windows.Forms.Label();
      this.chkBCPUsePreviousMSSQLServerVersion = new Janus.Windows.EditControls.UICheckBox();
      this.chkBCPQuotedIdentifier = new Janus.Windows.EditControls.UICheckBox();
      this.txtBCPLastRow = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
      this.chkBCPKeepNonTextNative = new Janus.Windows.EditControls.UICheckBox();
      this.lblBCPLastRow = new System.Windows.Forms.Label();
      this.txtBCPFirstRow = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
      this.lblBCPFirstRow = new System.Windows.Forms.Label();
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
      this.tpBCPBasePaths.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gbxBCPPaths)).BeginInit();
      this.gbxBCPPaths.SuspendLayout();
      this.tpBCPBaseOptions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gbxBCPBaseOptions)).BeginInit();
      this.gbxBCPBaseOptions.SuspendLayout();
      this.tpBCPBaseAdvancedOptions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gbxBCPBaseAdvancedOptions)).BeginInit();
      this.gbxBCPBaseAdvancedOptions.SuspendLayout();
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
      this.cbxDatabaseServerName.Enabled = false;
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
      // rdbUseConnectionParameters
      // 
      this.rdbUseConnectionParameters.Text = "Paramètres de connexion";
      // 
      // rdbUseConnectionString
      // 
      this.rdbUseConnectionString.Text = "Chaîne de connexion";
      // 
      // cbxAuthenticationMode
      // 
      this.cbxAuthenticationMode.BackColor = System.Drawing.Color.Transparent;
      this.cbxAuthenticationMode.Caption = "";
      this.cbxAuthenticationMode.CaptionWidth = 0;
      this.cbxAuthenticationMode.CommonDialogTitleRessourceKey = null;
      this.cbxAuthenticationMode.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
      this.cbxAuthenticationMode.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
      this.cbxAuthenticationMode.Enabled = false;
      this.cbxAuthenticationMode.InitialDirectory = null;
      this.cbxAuthenticationMode.IntelliSensePadding = new System.Drawing.Point(5, 1);
      this.cbxAuthenticationMode.Location = new System.Drawing.Point(101, 20);
      this.cbxAuthenticationMode.MinimumSize = new System.Drawing.Size(100, 21);
      this.cbxAuthenticationMode.Name = "cbxAuthenticationMode";
      this.cbxAuthenticationMode.ShowEllipsisButton = false;
      this.cbxAuthenticationMode.Size = new System.Drawing.Size(334, 21);
      this.cbxAuthenticationMode.TabIndex = 1;
      // 
      // uiPanelVariables
      // 
      this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
      this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
      // 
      // uiTabWrapper
      // 
      this.uiTabWrapper.Controls.Add(this.tpBCPBasePaths);
      this.uiTabWrapper.Controls.Add(this.tpBCPBaseOptions);
      this.uiTabWrapper.Controls.Add(this.tpBCPBaseAdvancedOptions);
      // 
      // uiTabWrapper.Key = ""
      // 
      this.uiTabWrapper.ShowTabs = true;
      this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpBCPBasePaths,
            this.tpBCPBaseOptions,
            this.tpBCPBaseAdvancedOptions});
      this.uiTabWrapper.Controls.SetChildIndex(this.tpBCPBaseAdvancedOptions, 0);
      this.uiTabWrapper.Controls.SetChildIndex(this.tpBCPBaseOptions, 0);
      this.uiTabWrapper.Controls.SetChildIndex(this.tpBCPBasePaths, 0);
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
      // executionTester
      // 
      this.executionTester.Lines = new string[0];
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
      // 
      // uiBackground.Key = ""
      // 
      this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
      this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
      this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
      this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
      this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
      // 
      // tpBCPBasePaths
      // 
      this.tpBCPBasePaths.Controls.Add(this.gbxBCPPaths);
      this.tpBCPBasePaths.Key = "tpBCPBasePaths";
      this.tpBCPBasePaths.Location = new System.Drawing.Point(1, 22);
      this.tpBCPBasePaths.Name = "tpBCPBasePaths";
      this.tpBCPBasePaths.Size = new System.Drawing.Size(522, 317);
      this.tpBCPBasePaths.TabIndex = 10;
      this.tpBCPBasePaths.Text = "<Base paths>";
      // 
      // gbxBCPPaths
      // 
      this.gbxBCPPaths.BackColor = System.Drawing.Color.Transparent;
      this.gbxBCPPaths.Controls.Add(this.txtBCPOutputFilePath);
      this.gbxBCPPaths.Controls.Add(this.lblBCPOutputFilePath);
      this.gbxBCPPaths.Controls.Add(this.chkUseBCPOutputFile);
      this.gbxBCPPaths.Controls.Add(this.txtBCPErrorFilePath);
      this.gbxBCPPaths.Controls.Add(this.lblBCPErrorFilePath);
      this.gbxBCPPaths.Controls.Add(this.chkUseBCPErrorFile);
      this.gbxBCPPaths.Controls.Add(this.txtBCPFormatFilePath);
      this.gbxBCPPaths.Controls.Add(this.lblBCPFormatFilePath);
      this.gbxBCPPaths.Controls.Add(this.chkUseBCPFormatFile);
      this.gbxBCPPaths.Controls.Add(this.txtBCPDataFilePath);
      this.gbxBCPPaths.Controls.Add(this.lblBCPDataFilePath);
      this.gbxBCPPaths.Controls.Add(this.chkUseBCPDataFile);
      this.gbxBCPPaths.Controls.Add(this.txtBCPExecutablePath);
      this.gbxBCPPaths.Controls.Add(this.lblBCPExecutablePath);
      this.gbxBCPPaths.Location = new System.Drawing.Point(4, 3);
      this.gbxBCPPaths.Name = "gbxBCPPaths";
      this.gbxBCPPaths.Size = new System.Drawing.Size(515, 309);
      this.gbxBCPPaths.TabIndex = 0;
      this.gbxBCPPaths.Text = "<BCP paths>";
      this.gbxBCPPaths.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
      // 
      // txtBCPOutputFilePath
      // 
      this.txtBCPOutputFilePath.BackColor = System.Drawing.Color.Transparent;
      this.txtBCPOutputFilePath.Caption = "<BCP output file path>";
      this.txtBCPOutputFilePath.CommonDialogTitleRessourceKey = null;
      this.txtBCPOutputFilePath.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
      this.txtBCPOutputFilePath.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
      this.txtBCPOutputFilePath.EditBoxForeColor = System.Drawing.Color.Green;
      this.txtBCPOutputFilePath.InitialDirectory = null;
      this.txtBCPOutputFilePath.IntelliSensePadding = new System.Drawing.Point(5, 1);
      this.txtBCPOutputFilePath.Location = new System.Drawing.Point(118, 247);
      this.txtBCPOutputFilePath.MaxLength = 32767;
      this.txtBCPOutputFilePath.MinimumSize = new System.Drawing.Size(100, 21);
      this.txtBCPOutputFilePath.MultiLine = false;
      this.txtBCPOutputFilePath.Name = "txtBCPOutputFilePath";
      this.txtBCPOutputFilePath.PasswordChar = '\0';
      this.txtBCPOutputFilePath.SelectedText = "";
      this.txtBCPOutputFilePath.SelectionLength = 0;
      this.txtBCPOutputFilePath.SelectionStart = 0;
      this.txtBCPOutputFilePath.ShowCaption = false;
      this.txtBCPOutputFilePath.Size = new System.Drawing.Size(389, 21);
      this.txtBCPOutputFilePath.TabIndex = 13;
      // 
      // lblBCPOutputFilePath
      // 
      this.lblBCPOutputFilePath.Location = new System.Drawing.Point(6, 247);
      this.lblBCPOutputFilePath.Name = "lblBCPOutputFilePath";
      this.lblBCPOutputFilePath.Size = new System.Drawing.Size(106, 32);
      this.lblBCPOutputFilePath.TabIndex = 12;
      this.lblBCPOutputFilePath.Text = "<BCP output file path>";
      // 
      // chkUseBCPOutputFile
      // 
      this.chkUseBCPOutputFile.Location = new System.Drawing.Point(26, 226);
      this.chkUseBCPOutputFile.Name = "chkUseBCPOutputFile";
      this.chkUseBCPOutputFile.Size = new System.Drawing.Size(201, 15);
      this.chkUseBCPOutputFile.TabIndex = 11;
      this.chkUseBCPOutputFile.Text = "<Use BCP output file>";
      this.chkUseBCPOutputFile.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      // 
      // txtBCPErrorFilePath
      // 
      this.txtBCPErrorFilePath.BackColor = System.Drawing.Color.Transparent;
      this.txtBCPErrorFilePath.Caption = "<BCP error file path>";
      this.txtBCPErrorFilePath.CommonDialogTitleRessourceKey = null;
      this.txtBCPErrorFilePath.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
      this.txtBCPErrorFilePath.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
      this.txtBCPErrorFilePath.EditBoxForeColor = System.Drawing.Color.Green;
      this.txtBCPErrorFilePath.InitialDirectory = null;
      this.txtBCPErrorFilePath.IntelliSensePadding = new System.Drawing.Point(5, 1);
      this.txtBCPErrorFilePath.Location = new System.Drawing.Point(118, 195);
      this.txtBCPErrorFilePath.MaxLength = 32767;
      this.txtBCPErrorFilePath.MinimumSize = new System.Drawing.Size(100, 21);
      this.txtBCPErrorFilePath.MultiLine = false;
      this.txtBCPErrorFilePath.Name = "txtBCPErrorFilePath";
      this.txtBCPErrorFilePath.PasswordChar = '\0';
      this.txtBCPErrorFilePath.SelectedText = "";
      this.txtBCPErrorFilePath.SelectionLength = 0;
      this.txtBCPErrorFilePath.SelectionStart = 0;
      this.txtBCPErrorFilePath.ShowCaption = false;
      this.txtBCPErrorFilePath.Size = new System.Drawing.Size(389, 21);
      this.txtBCPErrorFilePath.TabIndex = 10;
      // 
      // lblBCPErrorFilePath
      // 
      this.lblBCPErrorFilePath.Location = new System.Drawing.Point(4, 195);
      this.lblBCPErrorFilePath.Name = "lblBCPErrorFilePath";
      this.lblBCPErrorFilePath.Size = new System.Drawing.Size(108, 29);
      this.lblBCPErrorFilePath.TabIndex = 9;
      this.lblBCPErrorFilePath.Text = "<BCP error file path>";
      // 
      // chkUseBCPErrorFile
      // 
      this.chkUseBCPErrorFile.Location = new System.Drawing.Point(27, 174);
      this.chkUseBCPErrorFile.Name = "chkUseBCPErrorFile";
      this.chkUseBCPErrorFile.Size = new System.Drawing.Size(201, 15);
      this.chkUseBCPErrorFile.TabIndex = 8;
      this.chkUseBCPErrorFile.Text = "<BCP error file>";
      this.chkUseBCPErrorFile.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      // 
      // txtBCPFormatFilePath
      // 
      this.txtBCPFormatFilePath.BackColor = System.Drawing.Color.Transparent;
      this.txtBCPFormatFilePath.Caption = "<BCP format file path>";
      this.txtBCPFormatFilePath.CommonDialogTitleRessourceKey = null;
      this.txtBCPFormatFilePath.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
      this.txtBCPFormatFilePath.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
      this.txtBCPFormatFilePath.EditBoxForeColor = System.Drawing.Color.Green;
      this.txtBCPFormatFilePath.InitialDirectory = null;
      this.txtBCPFormatFilePath.IntelliSensePadding = new System.Drawing.Point(5, 1);
      this.txtBCPFormatFilePath.Location = new System.Drawing.Point(118, 142);
      this.txtBCPFormatFilePath.MaxLength = 32767;
      this.txtBCPFormatFilePath.MinimumSize = new System.Drawing.Size(100, 21);
      this.txtBCPFormatFilePath.MultiLine = false;
      this.txtBCPFormatFilePath.Name = "txtBCPFormatFilePath";
      this.txtBCPFormatFilePath.PasswordChar = '\0';
      this.txtBCPFormatFilePath.SelectedText = "";
      this.txtBCPFormatFilePath.SelectionLength = 0;
      this.txtBCPFormatFilePath.SelectionStart = 0;
      this.txtBCPFormatFilePath.ShowCaption = false;
      this.txtBCPFormatFilePath.Size = new System.Drawing.Size(391, 21);
      this.txtBCPFormatFilePath.TabIndex = 7;
      // 
      // lblBCPFormatFilePath
      // 
      this.lblBCPFormatFilePath.Location = new System.Drawing.Point(6, 142);
      this.lblBCPFormatFilePath.Name = "lblBCPFormatFilePath";
      this.lblBCPFormatFilePath.Size = new System.Drawing.Size(108, 28);
      this.lblBCPFormatFilePath.TabIndex = 6;
      this.lblBCPFormatFilePath.Text = "<BCP Format file path>";
      // 
      // chkUseBCPFormatFile
      // 
      this.chkUseBCPFormatFile.Location = new System.Drawing.Point(26, 121);
      this.chkUseBCPFormatFile.Name = "chkUseBCPFormatFile";
      this.chkUseBCPFormatFile.Size = new System.Drawing.Size(201, 15);
      this.chkUseBCPFormatFile.TabIndex = 5;
      this.chkUseBCPFormatFile.Text = "<Use format file>";
      this.chkUseBCPFormatFile.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      // 
      // txtBCPDataFilePath
      // 
      this.txtBCPDataFilePath.BackColor = System.Drawing.Color.Transparent;
      this.txtBCPDataFilePath.Caption = "<BCP data file path>";
      this.txtBCPDataFilePath.CommonDialogTitleRessourceKey = null;
      this.txtBCPDataFilePath.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
      this.txtBCPDataFilePath.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
      this.txtBCPDataFilePath.EditBoxForeColor = System.Drawing.Color.Green;
      this.txtBCPDataFilePath.InitialDirectory = null;
      this.txtBCPDataFilePath.IntelliSensePadding = new System.Drawing.Point(5, 1);
      this.txtBCPDataFilePath.Location = new System.Drawing.Point(118, 87);
      this.txtBCPDataFilePath.MaxLength = 32767;
      this.txtBCPDataFilePath.MinimumSize = new System.Drawing.Size(100, 21);
      this.txtBCPDataFilePath.MultiLine = false;
      this.txtBCPDataFilePath.Name = "txtBCPDataFilePath";
      this.txtBCPDataFilePath.PasswordChar = '\0';
      this.txtBCPDataFilePath.SelectedText = "";
      this.txtBCPDataFilePath.SelectionLength = 0;
      this.txtBCPDataFilePath.SelectionStart = 0;
      this.txtBCPDataFilePath.ShowCaption = false;
      this.txtBCPDataFilePath.Size = new System.Drawing.Size(391, 21);
      this.txtBCPDataFilePath.TabIndex = 4;
      // 
      // lblBCPDataFilePath
      // 
      this.lblBCPDataFilePath.Location = new System.Drawing.Point(6, 87);
      this.lblBCPDataFilePath.Name = "lblBCPDataFilePath";
      this.lblBCPDataFilePath.Size = new System.Drawing.Size(108, 32);
      this.lblBCPDataFilePath.TabIndex = 3;
      this.lblBCPDataFilePath.Text = "<BCP data file path>";
      // 
      // chkUseBCPDataFile
      // 
      this.chkUseBCPDataFile.Checked = true;
      this.chkUseBCPDataFile.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkUseBCPDataFile.Location = new System.Drawing.Point(26, 66);
      this.chkUseBCPDataFile.Name = "chkUseBCPDataFile";
      this.chkUseBCPDataFile.Size = new System.Drawing.Size(201, 15);
      this.chkUseBCPDataFile.TabIndex = 2;
      this.chkUseBCPDataFile.Text = "<Use data file>";
      this.chkUseBCPDataFile.Visible = false;
      this.chkUseBCPDataFile.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      // 
      // txtBCPExecutablePath
      // 
      this.txtBCPExecutablePath.BackColor = System.Drawing.Color.Transparent;
      this.txtBCPExecutablePath.Caption = "<BCP executable path>";
      this.txtBCPExecutablePath.CommonDialogTitleRessourceKey = null;
      this.txtBCPExecutablePath.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
      this.txtBCPExecutablePath.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
      this.txtBCPExecutablePath.EditBoxForeColor = System.Drawing.Color.Green;
      this.txtBCPExecutablePath.InitialDirectory = null;
      this.txtBCPExecutablePath.IntelliSensePadding = new System.Drawing.Point(5, 1);
      this.txtBCPExecutablePath.Location = new System.Drawing.Point(118, 29);
      this.txtBCPExecutablePath.MaxLength = 32767;
      this.txtBCPExecutablePath.MinimumSize = new System.Drawing.Size(100, 21);
      this.txtBCPExecutablePath.MultiLine = false;
      this.txtBCPExecutablePath.Name = "txtBCPExecutablePath";
      this.txtBCPExecutablePath.PasswordChar = '\0';
      this.txtBCPExecutablePath.SelectedText = "";
      this.txtBCPExecutablePath.SelectionLength = 0;
      this.txtBCPExecutablePath.SelectionStart = 0;
      this.txtBCPExecutablePath.ShowCaption = false;
      this.txtBCPExecutablePath.Size = new System.Drawing.Size(391, 21);
      this.txtBCPExecutablePath.TabIndex = 1;
      // 
      // lblBCPExecutablePath
      // 
      this.lblBCPExecutablePath.Location = new System.Drawing.Point(6, 29);
      this.lblBCPExecutablePath.Name = "lblBCPExecutablePath";
      this.lblBCPExecutablePath.Size = new System.Drawing.Size(106, 30);
      this.lblBCPExecutablePath.TabIndex = 0;
      this.lblBCPExecutablePath.Text = "<BCP executable path>";
      // 
      // tpBCPBaseOptions
      // 
      this.tpBCPBaseOptions.Controls.Add(this.gbxBCPBaseOptions);
      this.tpBCPBaseOptions.Key = "tpBCPBaseOptions";
      this.tpBCPBaseOptions.Location = new System.Drawing.Point(1, 22);
      this.tpBCPBaseOptions.Name = "tpBCPBaseOptions";
      this.tpBCPBaseOptions.Size = new System.Drawing.Size(522, 317);
      this.tpBCPBaseOptions.TabIndex = 11;
      this.tpBCPBaseOptions.Text = "<Base options>";
      // 
      // gbxBCPBaseOptions
      // 
      this.gbxBCPBaseOptions.BackColor = System.Drawing.Color.Transparent;
      this.gbxBCPBaseOptions.Controls.Add(this.txtBCPMaxErrors);
      this.gbxBCPBaseOptions.Controls.Add(this.lblBCPMaxErrors);
      this.gbxBCPBaseOptions.Controls.Add(this.btnBCPRefreshTableViewList);
      this.gbxBCPBaseOptions.Controls.Add(this.cbxBCPObjectList);
      this.gbxBCPBaseOptions.Controls.Add(this.lblBCPObjectList);
      this.gbxBCPBaseOptions.Location = new System.Drawing.Point(4, 3);
      this.gbxBCPBaseOptions.Name = "gbxBCPBaseOptions";
      this.gbxBCPBaseOptions.Size = new System.Drawing.Size(516, 330);
      this.gbxBCPBaseOptions.TabIndex = 0;
      this.gbxBCPBaseOptions.Text = "<BCP options>";
      this.gbxBCPBaseOptions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
      // 
      // txtBCPMaxErrors
      // 
      this.txtBCPMaxErrors.BackColor = System.Drawing.Color.Transparent;
      this.txtBCPMaxErrors.CommonDialogTitleRessourceKey = null;
      this.txtBCPMaxErrors.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
      this.txtBCPMaxErrors.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
      this.txtBCPMaxErrors.EditBoxForeColor = System.Drawing.Color.Green;
      this.txtBCPMaxErrors.InitialDirectory = null;
      this.txtBCPMaxErrors.IntelliSensePadding = new System.Drawing.Point(5, 1);
      this.txtBCPMaxErrors.Location = new System.Drawing.Point(139, 20);
      this.txtBCPMaxErrors.MaxLength = 32767;
      this.txtBCPMaxErrors.MinimumSize = new System.Drawing.Size(100, 21);
      this.txtBCPMaxErrors.MultiLine = false;
      this.txtBCPMaxErrors.Name = "txtBCPMaxErrors";
      this.txtBCPMaxErrors.PasswordChar = '\0';
      this.txtBCPMaxErrors.SelectedText = "";
      this.txtBCPMaxErrors.SelectionLength = 0;
      this.txtBCPMaxErrors.SelectionStart = 0;
      this.txtBCPMaxErrors.ShowCaption = false;
      this.txtBCPMaxErrors.ShowEllipsisButton = false;
      this.txtBCPMaxErrors.Size = new System.Drawing.Size(171, 21);
      this.txtBCPMaxErrors.TabIndex = 4;
      // 
      // lblBCPMaxErrors
      // 
      this.lblBCPMaxErrors.Location = new System.Drawing.Point(6, 20);
      this.lblBCPMaxErrors.Name = "lblBCPMaxErrors";
      this.lblBCPMaxErrors.Size = new System.Drawing.Size(127, 25);
      this.lblBCPMaxErrors.TabIndex = 3;
      this.lblBCPMaxErrors.Text = "<BCP max errors>";
      // 
      // btnBCPRefreshTableViewList
      // 
      this.btnBCPRefreshTableViewList.Location = new System.Drawing.Point(429, 45);
      this.btnBCPRefreshTableViewList.Name = "btnBCPRefreshTableViewList";
      this.btnBCPRefreshTableViewList.Size = new System.Drawing.Size(75, 23);
      this.btnBCPRefreshTableViewList.TabIndex = 2;
      this.btnBCPRefreshTableViewList.Text = "<Refresh>";
      this.btnBCPRefreshTableViewList.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      this.btnBCPRefreshTableViewList.Click += new System.EventHandler(this.btnBCPRefreshTableViewList_Click);
      // 
      // cbxBCPObjectList
      // 
      this.cbxBCPObjectList.BackColor = System.Drawing.Color.Transparent;
      this.cbxBCPObjectList.Caption = "<BCP object list>";
      this.cbxBCPObjectList.CommonDialogTitleRessourceKey = null;
      this.cbxBCPObjectList.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
      this.cbxBCPObjectList.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
      this.cbxBCPObjectList.InitialDirectory = null;
      this.cbxBCPObjectList.IntelliSensePadding = new System.Drawing.Point(5, 1);
      this.cbxBCPObjectList.Location = new System.Drawing.Point(139, 47);
      this.cbxBCPObjectList.MinimumSize = new System.Drawing.Size(100, 21);
      this.cbxBCPObjectList.Name = "cbxBCPObjectList";
      this.cbxBCPObjectList.ShowCaption = false;
      this.cbxBCPObjectList.ShowEllipsisButton = false;
      this.cbxBCPObjectList.Size = new System.Drawing.Size(284, 21);
      this.cbxBCPObjectList.TabIndex = 1;
      // 
      // lblBCPObjectList
      // 
      this.lblBCPObjectList.Location = new System.Drawing.Point(6, 47);
      this.lblBCPObjectList.Name = "lblBCPObjectList";
      this.lblBCPObjectList.Size = new System.Drawing.Size(127, 25);
      this.lblBCPObjectList.TabIndex = 0;
      this.lblBCPObjectList.Text = "<BCP object list>";
      // 
      // tpBCPBaseAdvancedOptions
      // 
      this.tpBCPBaseAdvancedOptions.Controls.Add(this.gbxBCPBaseAdvancedOptions);
      this.tpBCPBaseAdvancedOptions.Key = "tpBCPBaseAdvancedOptions";
      this.tpBCPBaseAdvancedOptions.Location = new System.Drawing.Point(1, 22);
      this.tpBCPBaseAdvancedOptions.Name = "tpBCPBaseAdvancedOptions";
      this.tpBCPBaseAdvancedOptions.Size = new System.Drawing.Size(522, 317);
      this.tpBCPBaseAdvancedOptions.TabIndex = 12;
      this.tpBCPBaseAdvancedOptions.Text = "<Base advanced options>";
      // 
      // gbxBCPBaseAdvancedOptions
      // 
      this.gbxBCPBaseAdvancedOptions.BackColor = System.Drawing.Color.Transparent;
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.rdbBCPWideCharacterType);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.rdbBCPCharacterType);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.rdbBCPNativeType);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.txtBCPRowTerminator);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.txtBCPPacketSize);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.lblBCPRowTerminator);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.chkBCPKeepIdentityValues);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.txtBCPFieldTerminator);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.lblBCPFieldTerminator);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.lblBCPPacketSize);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.cbxBCPCodePageSpecifier);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.chkBCPKeepNullValues);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.lblBCPCodePageSpecifier);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.cbxBCPPreviousSQLServerVersion);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.chkBCPRegionalEnable);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.lblBCPPreviousSQLServerVersion);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.chkBCPUsePreviousMSSQLServerVersion);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.chkBCPQuotedIdentifier);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.txtBCPLastRow);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.chkBCPKeepNonTextNative);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.lblBCPLastRow);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.txtBCPFirstRow);
      this.gbxBCPBaseAdvancedOptions.Controls.Add(this.lblBCPFirstRow);
      this.gbxBCPBaseAdvancedOptions.Location = new System.Drawing.Point(4, 3);
      this.gbxBCPBaseAdvancedOptions.Name = "gbxBCPBaseAdvancedOptions";
      this.gbxBCPBaseAdvancedOptions.Size = new System.Drawing.Size(515, 309);
      this.gbxBCPBaseAdvancedOptions.TabIndex = 0;
      this.gbxBCPBaseAdvancedOptions.Text = "<Base advanced options>";
      this.gbxBCPBaseAdvancedOptions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
      // 
      // rdbBCPWideCharacterType
      // 
      this.rdbBCPWideCharacterType.Location = new System.Drawing.Point(330, 74);
      this.rdbBCPWideCharacterType.Name = "rdbBCPWideCharacterType";
      this.rdbBCPWideCharacterType.Size = new System.Drawing.Size(176, 23);
      this.rdbBCPWideCharacterType.TabIndex = 38;
      this.rdbBCPWideCharacterType.TabStop = false;
      this.rdbBCPWideCharacterType.Text = "<BCP wide character type>";
      this.rdbBCPWideCharacterType.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      // 
      // rdbBCPCharacterType
      // 
      this.rdbBCPCharacterType.Location = new System.Drawing.Point(330, 47);
      this.rdbBCPCharacterType.Name = "rdbBCPCharacterType";
      this.rdbBCPCharacterType.Size = new System.Drawing.Size(176, 23);
      this.rdbBCPCharacterType.TabIndex = 37;
      this.rdbBCPCharacterType.TabStop = false;
      this.rdbBCPCharacterType.Text = "<BCP Character type>";
      this.rdbBCPCharacterType.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      // 
      // rdbBCPNativeType
      // 
      this.rdbBCPNativeType.Checked = true;
      this.rdbBCPNativeType.Location = new System.Drawing.Point(330, 20);
      this.rdbBCPNativeType.Name = "rdbBCPNativeType";
      this.rdbBCPNativeType.Size = new System.Drawing.Size(176, 23);
      this.rdbBCPNativeType.TabIndex = 36;
      this.rdbBCPNativeType.Text = "<BCP native type>";
      this.rdbBCPNativeType.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      // 
      // txtBCPRowTerminator
      // 
      this.txtBCPRowTerminator.BackColor = System.Drawing.Color.Transparent;
      this.txtBCPRowTerminator.CommonDialogTitleRessourceKey = null;
      this.txtBCPRowTerminator.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
      this.txtBCPRowTerminator.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
      this.txtBCPRowTerminator.EditBoxForeColor = System.Drawing.Color.Green;
      this.txtBCPRowTerminator.InitialDirectory = null;
      this.txtBCPRowTerminator.IntelliSensePadding = new System.Drawing.Point(5, 1);
      this.txtBCPRowTerminator.Location = new System.Drawing.Point(138, 157);
      this.txtBCPRowTerminator.MaxLength = 32767;
      this.txtBCPRowTerminator.MinimumSize = new System.Drawing.Size(100, 21);
      this.txtBCPRowTerminator.MultiLine = false;
      this.txtBCPRowTerminator.Name = "txtBCPRowTerminator";
      this.txtBCPRowTerminator.PasswordChar = '\0';
      this.txtBCPRowTerminator.SelectedText = "";
      this.txtBCPRowTerminator.SelectionLength = 0;
      this.txtBCPRowTerminator.SelectionStart = 0;
      this.txtBCPRowTerminator.ShowCaption = false;
      this.txtBCPRowTerminator.ShowEllipsisButton = false;
      this.txtBCPRowTerminator.Size = new System.Drawing.Size(171, 21);
      this.txtBCPRowTerminator.TabIndex = 26;
      // 
      // txtBCPPacketSize
      // 
      this.txtBCPPacketSize.BackColor = System.Drawing.Color.Transparent;
      this.txtBCPPacketSize.CommonDialogTitleRessourceKey = null;
      this.txtBCPPacketSize.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
      this.txtBCPPacketSize.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
      this.txtBCPPacketSize.EditBoxForeColor = System.Drawing.Color.Green;
      this.txtBCPPacketSize.InitialDirectory = null;
      this.txtBCPPacketSize.IntelliSensePadding = new System.Drawing.Point(5, 1);
      this.txtBCPPacketSize.Location = new System.Drawing.Point(138, 101);
      this.txtBCPPacketSize.MaxLength = 32767;
      this.txtBCPPacketSize.MinimumSize = new System.Drawing.Size(100, 21);
      this.txtBCPPacketSize.MultiLine = false;
      this.txtBCPPacketSize.Name = "txtBCPPacketSize";
      this.txtBCPPacketSize.PasswordChar = '\0';
      this.txtBCPPacketSize.SelectedText = "";
      this.txtBCPPacketSize.SelectionLength = 0;
      this.txtBCPPacketSize.SelectionStart = 0;
      this.txtBCPPacketSize.ShowCaption = false;
      this.txtBCPPacketSize.ShowEllipsisButton = false;
      this.txtBCPPacketSize.Size = new System.Drawing.Size(171, 21);
      this.txtBCPPacketSize.TabIndex = 35;
      // 
      // lblBCPRowTerminator
      // 
      this.lblBCPRowTerminator.Location = new System.Drawing.Point(5, 157);
      this.lblBCPRowTerminator.Name = "lblBCPRowTerminator";
      this.lblBCPRowTerminator.Size = new System.Drawing.Size(127, 25);
      this.lblBCPRowTerminator.TabIndex = 25;
      this.lblBCPRowTerminator.Text = "<BCP row terminator>";
      // 
      // chkBCPKeepIdentityValues
      // 
      this.chkBCPKeepIdentityValues.Location = new System.Drawing.Point(330, 237);
      this.chkBCPKeepIdentityValues.Name = "chkBCPKeepIdentityValues";
      this.chkBCPKeepIdentityValues.Size = new System.Drawing.Size(176, 23);
      this.chkBCPKeepIdentityValues.TabIndex = 35;
      this.chkBCPKeepIdentityValues.Text = "<BCP keep identity values>";
      this.chkBCPKeepIdentityValues.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      // 
      // txtBCPFieldTerminator
      // 
      this.txtBCPFieldTerminator.BackColor = System.Drawing.Color.Transparent;
      this.txtBCPFieldTerminator.CommonDialogTitleRessourceKey = null;
      this.txtBCPFieldTerminator.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
      this.txtBCPFieldTerminator.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
      this.txtBCPFieldTerminator.EditBoxForeColor = System.Drawing.Color.Green;
      this.txtBCPFieldTerminator.InitialDirectory = null;
      this.txtBCPFieldTerminator.IntelliSensePadding = new System.Drawing.Point(5, 1);
      this.txtBCPFieldTerminator.Location = new System.Drawing.Point(138, 128);
      this.txtBCPFieldTerminator.MaxLength = 32767;
      this.txtBCPFieldTerminator.MinimumSize = new System.Drawing.Size(100, 21);
      this.txtBCPFieldTerminator.MultiLine = false;
      this.txtBCPFieldTerminator.Name = "txtBCPFieldTerminator";
      this.txtBCPFieldTerminator.PasswordChar = '\0';
      this.txtBCPFieldTerminator.SelectedText = "";
      this.txtBCPFieldTerminator.SelectionLength = 0;
      this.txtBCPFieldTerminator.SelectionStart = 0;
      this.txtBCPFieldTerminator.ShowCaption = false;
      this.txtBCPFieldTerminator.ShowEllipsisButton = false;
      this.txtBCPFieldTerminator.Size = new System.Drawing.Size(171, 21);
      this.txtBCPFieldTerminator.TabIndex = 24;
      // 
      // lblBCPFieldTerminator
      // 
      this.lblBCPFieldTerminator.Location = new System.Drawing.Point(5, 128);
      this.lblBCPFieldTerminator.Name = "lblBCPFieldTerminator";
      this.lblBCPFieldTerminator.Size = new System.Drawing.Size(127, 25);
      this.lblBCPFieldTerminator.TabIndex = 23;
      this.lblBCPFieldTerminator.Text = "<BCP field terminator>";
      // 
      // lblBCPPacketSize
      // 
      this.lblBCPPacketSize.Location = new System.Drawing.Point(5, 103);
      this.lblBCPPacketSize.Name = "lblBCPPacketSize";
      this.lblBCPPacketSize.Size = new System.Drawing.Size(127, 25);
      this.lblBCPPacketSize.TabIndex = 34;
      this.lblBCPPacketSize.Text = "<BCP packet size>";
      // 
      // cbxBCPCodePageSpecifier
      // 
      this.cbxBCPCodePageSpecifier.BackColor = System.Drawing.Color.Transparent;
      this.cbxBCPCodePageSpecifier.CommonDialogTitleRessourceKey = null;
      this.cbxBCPCodePageSpecifier.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
      this.cbxBCPCodePageSpecifier.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
      this.cbxBCPCodePageSpecifier.InitialDirectory = null;
      this.cbxBCPCodePageSpecifier.IntelliSensePadding = new System.Drawing.Point(5, 1);
      this.cbxBCPCodePageSpecifier.Location = new System.Drawing.Point(138, 74);
      this.cbxBCPCodePageSpecifier.MinimumSize = new System.Drawing.Size(100, 21);
      this.cbxBCPCodePageSpecifier.Name = "cbxBCPCodePageSpecifier";
      this.cbxBCPCodePageSpecifier.ShowCaption = false;
      this.cbxBCPCodePageSpecifier.ShowEllipsisButton = false;
      this.cbxBCPCodePageSpecifier.Size = new System.Drawing.Size(171, 21);
      this.cbxBCPCodePageSpecifier.TabIndex = 33;
      // 
      // chkBCPKeepNullValues
      // 
      this.chkBCPKeepNullValues.Location = new System.Drawing.Point(330, 208);
      this.chkBCPKeepNullValues.Name = "chkBCPKeepNullValues";
      this.chkBCPKeepNullValues.Size = new System.Drawing.Size(176, 23);
      this.chkBCPKeepNullValues.TabIndex = 34;
      this.chkBCPKeepNullValues.Text = "<BCP keep null values>";
      this.chkBCPKeepNullValues.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      // 
      // lblBCPCodePageSpecifier
      // 
      this.lblBCPCodePageSpecifier.Location = new System.Drawing.Point(5, 74);
      this.lblBCPCodePageSpecifier.Name = "lblBCPCodePageSpecifier";
      this.lblBCPCodePageSpecifier.Size = new System.Drawing.Size(127, 25);
      this.lblBCPCodePageSpecifier.TabIndex = 32;
      this.lblBCPCodePageSpecifier.Text = "<BCP code page specifier>";
      // 
      // cbxBCPPreviousSQLServerVersion
      // 
      this.cbxBCPPreviousSQLServerVersion.BackColor = System.Drawing.Color.Transparent;
      this.cbxBCPPreviousSQLServerVersion.CommonDialogTitleRessourceKey = null;
      this.cbxBCPPreviousSQLServerVersion.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
      this.cbxBCPPreviousSQLServerVersion.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
      this.cbxBCPPreviousSQLServerVersion.InitialDirectory = null;
      this.cbxBCPPreviousSQLServerVersion.IntelliSensePadding = new System.Drawing.Point(5, 1);
      this.cbxBCPPreviousSQLServerVersion.Location = new System.Drawing.Point(138, 210);
      this.cbxBCPPreviousSQLServerVersion.MinimumSize = new System.Drawing.Size(100, 21);
      this.cbxBCPPreviousSQLServerVersion.Name = "cbxBCPPreviousSQLServerVersion";
      this.cbxBCPPreviousSQLServerVersion.ShowCaption = false;
      this.cbxBCPPreviousSQLServerVersion.ShowEllipsisButton = false;
      this.cbxBCPPreviousSQLServerVersion.Size = new System.Drawing.Size(171, 21);
      this.cbxBCPPreviousSQLServerVersion.TabIndex = 31;
      // 
      // chkBCPRegionalEnable
      // 
      this.chkBCPRegionalEnable.Location = new System.Drawing.Point(330, 176);
      this.chkBCPRegionalEnable.Name = "chkBCPRegionalEnable";
      this.chkBCPRegionalEnable.Size = new System.Drawing.Size(176, 36);
      this.chkBCPRegionalEnable.TabIndex = 33;
      this.chkBCPRegionalEnable.Text = "<BCP regional enable>";
      this.chkBCPRegionalEnable.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      // 
      // lblBCPPreviousSQLServerVersion
      // 
      this.lblBCPPreviousSQLServerVersion.Location = new System.Drawing.Point(5, 210);
      this.lblBCPPreviousSQLServerVersion.Name = "lblBCPPreviousSQLServerVersion";
      this.lblBCPPreviousSQLServerVersion.Size = new System.Drawing.Size(127, 25);
      this.lblBCPPreviousSQLServerVersion.TabIndex = 30;
      this.lblBCPPreviousSQLServerVersion.Text = "<BCP previous SQL Server version>";
      // 
      // chkBCPUsePreviousMSSQLServerVersion
      // 
      this.chkBCPUsePreviousMSSQLServerVersion.Location = new System.Drawing.Point(5, 189);
      this.chkBCPUsePreviousMSSQLServerVersion.Name = "chkBCPUsePreviousMSSQLServerVersion";
      this.chkBCPUsePreviousMSSQLServerVersion.Size = new System.Drawing.Size(304, 15);
      this.chkBCPUsePreviousMSSQLServerVersion.TabIndex = 29;
      this.chkBCPUsePreviousMSSQLServerVersion.Text = "<Use previous MS SQL Server version>";
      this.chkBCPUsePreviousMSSQLServerVersion.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      // 
      // chkBCPQuotedIdentifier
      // 
      this.chkBCPQuotedIdentifier.Location = new System.Drawing.Point(330, 147);
      this.chkBCPQuotedIdentifier.Name = "chkBCPQuotedIdentifier";
      this.chkBCPQuotedIdentifier.Size = new System.Drawing.Size(176, 23);
      this.chkBCPQuotedIdentifier.TabIndex = 32;
      this.chkBCPQuotedIdentifier.Text = "<BCP Quoted identifier>";
      this.chkBCPQuotedIdentifier.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      // 
      // txtBCPLastRow
      // 
      this.txtBCPLastRow.BackColor = System.Drawing.Color.Transparent;
      this.txtBCPLastRow.CommonDialogTitleRessourceKey = null;
      this.txtBCPLastRow.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
      this.txtBCPLastRow.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
      this.txtBCPLastRow.EditBoxForeColor = System.Drawing.Color.Green;
      this.txtBCPLastRow.InitialDirectory = null;
      this.txtBCPLastRow.IntelliSensePadding = new System.Drawing.Point(5, 1);
      this.txtBCPLastRow.Location = new System.Drawing.Point(138, 47);
      this.txtBCPLastRow.MaxLength = 32767;
      this.txtBCPLastRow.MinimumSize = new System.Drawing.Size(100, 21);
      this.txtBCPLastRow.MultiLine = false;
      this.txtBCPLastRow.Name = "txtBCPLastRow";
      this.txtBCPLastRow.PasswordChar = '\0';
      this.txtBCPLastRow.SelectedText = "";
      this.txtBCPLastRow.SelectionLength = 0;
      this.txtBCPLastRow.SelectionStart = 0;
      this.txtBCPLastRow.ShowCaption = false;
      this.txtBCPLastRow.ShowEllipsisButton = false;
      this.txtBCPLastRow.Size = new System.Drawing.Size(171, 21);
      this.txtBCPLastRow.TabIndex = 28;
      // 
      // chkBCPKeepNonTextNative
      // 
      this.chkBCPKeepNonTextNative.Location = new System.Drawing.Point(330, 120);
      this.chkBCPKeepNonTextNative.Name = "chkBCPKeepNonTextNative";
      this.chkBCPKeepNonTextNative.Size = new System.Drawing.Size(179, 29);
      this.chkBCPKeepNonTextNative.TabIndex = 31;
      this.chkBCPKeepNonTextNative.Text = "<BCP keep non text native>";
      this.chkBCPKeepNonTextNative.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      // 
      // lblBCPLastRow
      // 
      this.lblBCPLastRow.Location = new System.Drawing.Point(5, 47);
      this.lblBCPLastRow.Name = "lblBCPLastRow";
      this.lblBCPLastRow.Size = new System.Drawing.Size(127, 25);
      this.lblBCPLastRow.TabIndex = 27;
      this.lblBCPLastRow.Text = "<BCP last row>";
      // 
      // txtBCPFirstRow
      // 
      this.txtBCPFirstRow.BackColor = System.Drawing.Color.Transparent;
      this.txtBCPFirstRow.CommonDialogTitleRessourceKey = null;
      this.txtBCPFirstRow.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
      this.txtBCPFirstRow.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
      this.txtBCPFirstRow.EditBoxForeColor = System.Drawing.Color.Green;
      this.txtBCPFirstRow.InitialDirectory = null;
      this.txtBCPFirstRow.IntelliSensePadding = new System.Drawing.Point(5, 1);
      this.txtBCPFirstRow.Location = new System.Drawing.Point(138, 20);
      this.txtBCPFirstRow.MaxLength = 32767;
      this.txtBCPFirstRow.MinimumSize = new System.Drawing.Size(100, 21);
      this.txtBCPFirstRow.MultiLine = false;
      this.txtBCPFirstRow.Name = "txtBCPFirstRow";
      this.txtBCPFirstRow.PasswordChar = '\0';
      this.txtBCPFirstRow.SelectedText = "";
      this.txtBCPFirstRow.SelectionLength = 0;
      this.txtBCPFirstRow.SelectionStart = 0;
      this.txtBCPFirstRow.ShowCaption = false;
      this.txtBCPFirstRow.ShowEllipsisButton = false;
      this.txtBCPFirstRow.Size = new System.Drawing.Size(171, 21);
      this.txtBCPFirstRow.TabIndex = 26;
      // 
      // lblBCPFirstRow
      // 
      this.lblBCPFirstRow.Location = new System.Drawing.Point(5, 20);
      this.lblBCPFirstRow.Name = "lblBCPFirstRow";
      this.lblBCPFirstRow.Size = new System.Drawing.Size(127, 25);
      this.lblBCPFirstRow.TabIndex = 25;
      this.lblBCPFirstRow.Text = "<BCP first row>";
      // 
      // frmDatabaseBCPBase
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(732, 666);
      this.Name = "frmDatabaseBCPBase";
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
      this.tpBCPBasePaths.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gbxBCPPaths)).EndInit();
      this.gbxBCPPaths.ResumeLayout(false);
      this.tpBCPBaseOptions.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gbxBCPBaseOptions)).EndInit();
      this.gbxBCPBaseOptions.ResumeLayout(false);
      this.tpBCPBaseAdvancedOptions.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gbxBCPBaseAdvancedOptions)).EndInit();
      this.gbxBCPBaseAdvancedOptions.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    #region BCP Control
    /// <summary>
    /// Tab pages for paths, options and advanced options. InitializeComponent adds them to the base
    /// form's uiTabWrapper.
    /// </summary>
    private Janus.Windows.UI.Tab.UITabPage tpBCPBasePaths;
    private Janus.Windows.UI.Tab.UITabPage tpBCPBaseOptions;
    private Janus.Windows.EditControls.UIGroupBox gbxBCPPaths;
    private System.Windows.Forms.Label lblBCPExecutablePath;
    private System.Windows.Forms.Label lblBCPDataFilePath;
    private System.Windows.Forms.Label lblBCPFormatFilePath;
    private System.Windows.Forms.Label lblBCPErrorFilePath;
    private System.Windows.Forms.Label lblBCPOutputFilePath;
    private Janus.Windows.UI.Tab.UITabPage tpBCPBaseAdvancedOptions;
    private Janus.Windows.EditControls.UIGroupBox gbxBCPBaseAdvancedOptions;

    /// <summary>
    /// The protected controls can be reached by derived forms. SetProperties, UpdateProperties and
    /// CheckEntries read or write the edit boxes, combos and check boxes among them.
    /// </summary>
    protected Mitanor.Controls.ComboBox.PaseoAdvancedComboBox cbxBCPObjectList;
    protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtBCPMaxErrors;
    protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtBCPPacketSize;
    protected Janus.Windows.EditControls.UICheckBox chkBCPKeepIdentityValues;
    protected System.Windows.Forms.Label lblBCPPacketSize;
    /// <summary>
    /// Holds the quoted ACP, OEM and RAW items added in the constructor.
    /// </summary>
    protected Mitanor.Controls.ComboBox.PaseoAdvancedComboBox cbxBCPCodePageSpecifier;
    protected Janus.Windows.EditControls.UICheckBox chkBCPKeepNullValues;
    protected System.Windows.Forms.Label lblBCPCodePageSpecifier;
    protected Janus.Windows.EditControls.UICheckBox chkBCPRegionalEnable;
    protected System.Windows.Forms.Label lblBCPPreviousSQLServerVersion;
    protected Janus.Windows.EditControls.UICheckBox chkBCPUsePreviousMSSQLServerVersion;
    protected Janus.Windows.EditControls.UICheckBox chkBCPQuotedIdentifier;
    protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtBCPLastRow;
    protected Janus.Windows.EditControls.UICheckBox chkBCPKeepNonTextNative;
    protected System.Windows.Forms.Label lblBCPLastRow;
    protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtBCPFirstRow;
    protected System.Windows.Forms.Label lblBCPFirstRow;
    /// <summary>
    /// Its Click handler rebuilds cbxBCPObjectList through BuildObjectList.
    /// </summary>
    protected Janus.Windows.EditControls.UIButton btnBCPRefreshTableViewList;
    protected System.Windows.Forms.Label lblBCPObjectList;
    protected System.Windows.Forms.Label lblBCPMaxErrors;
    protected Janus.Windows.EditControls.UIGroupBox gbxBCPBaseOptions;
    protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtBCPRowTerminator;
    protected System.Windows.Forms.Label lblBCPRowTerminator;
    protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtBCPFieldTerminator;
    protected System.Windows.Forms.Label lblBCPFieldTerminator;
    /// <summary>
    /// Holds the items 60, 65, 70 and 80 added in the constructor. CheckEntries requires its text
    /// only when chkBCPUsePreviousMSSQLServerVersion is checked.
    /// </summary>
    protected Mitanor.Controls.ComboBox.PaseoAdvancedComboBox cbxBCPPreviousSQLServerVersion;

    /// <summary>
    /// The one path that CheckEntries requires whatever the check boxes say.
    /// </summary>
    protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtBCPExecutablePath;
    protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtBCPDataFilePath;
    /// <summary>
    /// Hidden by InitializeComponent, yet its Checked value still decides whether the data file
    /// path is checked, and it is saved as BCPUseDataFile.
    /// </summary>
    protected Janus.Windows.EditControls.UICheckBox chkUseBCPDataFile;
    protected Janus.Windows.EditControls.UICheckBox chkUseBCPFormatFile;
    protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtBCPFormatFilePath;
    protected Janus.Windows.EditControls.UICheckBox chkUseBCPErrorFile;
    protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtBCPErrorFilePath;
    protected Janus.Windows.EditControls.UICheckBox chkUseBCPOutputFile;
    protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtBCPOutputFilePath;
    /// <summary>
    /// Private, unlike most controls here. Each radio button maps to one of the native, character
    /// and wide flags, and the native one starts checked.
    /// </summary>
    private Janus.Windows.EditControls.UIRadioButton rdbBCPWideCharacterType;
    private Janus.Windows.EditControls.UIRadioButton rdbBCPCharacterType;
    private Janus.Windows.EditControls.UIRadioButton rdbBCPNativeType;
    #endregion
    
  }
}
