/*
 * Extends the BCP import designer form with export options. The export can come from a database
 * object, optionally with a format file and an XML form of it, or from a query read from a file or
 * typed as inline text. CreateProperties seeds the shared property collection with lowercase
 * boolean and empty-text defaults. SetProperties copies saved values into the controls when the
 * step is marked Edited; UpdateProperties writes the controls back and sets Edited so the next
 * load reads them. CheckEntries checks the object-mode inputs, and ManageOptionState derives the
 * enabled flags of the added controls from the radios and boxes. The state field moves to
 * Initialized on load or save unless it is already Done, and GetTask supplies a new
 * DatabaseBCPExportTask.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.Controls.CommonForms;
using Janus.Windows.UI.Dock;
using Mitanor.Wrappers.Runtime;
using Mitanor.Wrappers.Design;

namespace Mitanor.Wrappers.Design
{
	/// <summary>
	/// Description wrapper de l'export BCP
	/// </summary>
	public class frmDatabaseBCPExport : frmDatabaseBCPImport
	{
		#region Constantes de classe

		/// <summary>
		/// Parsed by the constructor with new Guid, so it must stay a well-formed GUID string or
		/// building the form throws a FormatException.
		/// </summary>
		public const string WRAPPER_ID = "ef973ee0-e439-4af0-af14-eab415217481";
		private const string WRAPPER_VERSION = "1.0";

		#endregion

		#region Attributs

		/// <summary>
		/// Description required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Attributs de contrôles

		/// <summary>
		/// Query-mode radio. When checked, ManageOptionState enables the file and text sub-radios
		/// inside panel1; when unchecked, the whole query branch is greyed.
		/// </summary>
		private Janus.Windows.EditControls.UIRadioButton rdbBCPUseDatabseQuery;
		/// <summary>
		/// Object-mode radio, checked in the designer code. Its value drives the object list, the
		/// refresh button and the format box.
		/// </summary>
		private Janus.Windows.EditControls.UIRadioButton rdbBCPUseDatabseObject;
		/// <summary>
		/// Sub-radio for inline query text. It is checked in the designer code, so query mode
		/// starts on the text branch.
		/// </summary>
		private Janus.Windows.EditControls.UIRadioButton rdbBCPUseDatabaseQueryText;
		private Janus.Windows.EditControls.UIRadioButton rdbBCPUseDatabaseQueryFile;
		private System.Windows.Forms.Label lblBCPDatabaseQueryText;
		private System.Windows.Forms.Label lblBCPDatabaseQueryFileName;
		/// <summary>
		/// Holds the query file name as formula text. It is converted with FormulaConvertor in both
		/// directions when loading and saving.
		/// </summary>
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtBCPDatabaseQueryFileName;
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtBCPDatabaseQueryText;
		/// <summary>
		/// Enabled only while the format box is enabled and checked. Its checked value is still
		/// saved when it is disabled.
		/// </summary>
		private Janus.Windows.EditControls.UICheckBox chkBCPUseExportXmlFormat;
		private Janus.Windows.EditControls.UICheckBox chkBCPUseExportFormat;
		/// <summary>
		/// Container that hosts both query sub-radios with their labels and edit boxes, placed
		/// under the query radio in the options group.
		/// </summary>
		private System.Windows.Forms.Panel panel1;

		#endregion

		#region Constructeurs et Destructeurs

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public frmDatabaseBCPExport()
		{
			// Every instance gets the same identifier, taken from WRAPPER_ID.
			componentID = new Guid(WRAPPER_ID);

			// This is read before InitializeComponent, so the minimum is the size left by the base
			// constructor, not the 732x666 client size set by the designer code.
			MinimumSize = Size;

			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// This is set last, after the controls exist, so the form starts as Created whatever the
			// designer code did.
			state = TaskState.Created;
		}

		/// <summary>
		/// Dispose des ressources utilisées
		/// </summary>
		/// <param name="disposing">Détermine si les ressources non managées doivent être dispose</param>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose; the base is always
			// called.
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

		#region Méthodes

		/// <summary>
		/// Gestion de l'état des options
		/// </summary>
		private void ManageOptionState()
		{
			// Utiliser un object
			lblBCPObjectList.Enabled = this.rdbBCPUseDatabseObject.Checked;
			// The object list and its refresh button follow the object radio directly, so they
			// grey out as soon as the object radio is unchecked.
			cbxBCPObjectList.Enabled = this.rdbBCPUseDatabseObject.Checked;
			btnBCPRefreshTableViewList.Enabled = this.rdbBCPUseDatabseObject.Checked;

			// The format box keeps its checked value when it is disabled. UpdateProperties still
			// saves that value, and CheckEntries ignores it outside object mode.
			this.chkBCPUseExportFormat.Enabled = this.rdbBCPUseDatabseObject.Checked;
			// The XML option only makes sense on top of a format file, so it is enabled only when
			// object mode is selected and the format box is checked.
			chkBCPUseExportXmlFormat.Enabled = chkBCPUseExportFormat.Enabled && chkBCPUseExportFormat.Checked;

			// Utiliser une requète
			this.rdbBCPUseDatabaseQueryFile.Enabled = this.rdbBCPUseDatabseQuery.Checked;
			// A query sub-option is enabled only when both the query radio and its own radio are
			// checked. For example, with query mode off, both query inputs are greyed whatever
			// their radios hold.
			this.lblBCPDatabaseQueryFileName.Enabled = this.rdbBCPUseDatabaseQueryFile.Enabled && this.rdbBCPUseDatabaseQueryFile.Checked;
			this.txtBCPDatabaseQueryFileName.Enabled = this.rdbBCPUseDatabaseQueryFile.Enabled && this.rdbBCPUseDatabaseQueryFile.Checked;

			// Same pattern as the file branch. With query mode on and the text radio checked, as
			// in the designer code, the text label and box are enabled and the file label and box
			// are greyed.
			this.rdbBCPUseDatabaseQueryText.Enabled = this.rdbBCPUseDatabseQuery.Checked;
			this.lblBCPDatabaseQueryText.Enabled = this.rdbBCPUseDatabaseQueryText.Enabled && this.rdbBCPUseDatabaseQueryText.Checked;
			this.txtBCPDatabaseQueryText.Enabled = this.rdbBCPUseDatabaseQueryText.Enabled && this.rdbBCPUseDatabaseQueryText.Checked;
		}
		
		/// <summary>
		/// Création de la tâche associée au composant
		/// </summary>
		/// <returns>La tâche créée</returns>
		protected override DatabaseBaseTask GetTask()
		{
			// A new task object is returned on each call.
			return new DatabaseBCPExportTask();
		}
		
		/// <summary>
		/// Initialiser l'internationnalisation des libellés
		/// </summary>
		protected override void InitializeText()
		{
			// The base labels are set first; the lines below then set the texts of the controls
			// this class adds.
			base.InitializeText();

			// The "Use" resource is a format string whose placeholder takes the object or query
			// resource.
			this.rdbBCPUseDatabseObject.Text = string.Format(resMgr.GetRessource("Wrappers.Common.Use"), resMgr.GetRessource("Wrappers.SQL.Object"));
			this.chkBCPUseExportFormat.Text = resMgr.GetRessource("Wrappers.BCP.ExportFormat");
			this.chkBCPUseExportXmlFormat.Text = resMgr.GetRessource("Wrappers.BCP.ExportXmlFormat");

			this.rdbBCPUseDatabseQuery.Text = string.Format(resMgr.GetRessource("Wrappers.Common.Use"), resMgr.GetRessource("Wrappers.SQL.Query"));
			this.rdbBCPUseDatabaseQueryFile.Text = string.Format(resMgr.GetRessource("Wrappers.Common.Use"), resMgr.GetRessource("Wrappers.SQL.FileQuery"));
			// The label reuses the resource that fills the placeholder of the file sub-radio, so
			// both show the same term.
			this.lblBCPDatabaseQueryFileName.Text = resMgr.GetRessource("Wrappers.SQL.FileQuery");
			this.rdbBCPUseDatabaseQueryText.Text = string.Format(resMgr.GetRessource("Wrappers.Common.Use"), resMgr.GetRessource("Wrappers.SQL.TextQuery"));
			this.lblBCPDatabaseQueryText.Text = resMgr.GetRessource("Wrappers.SQL.TextQuery");
		}
		
		/// <summary>
		/// Fonction affectant les propriétés par défaut au composant
		/// </summary>
		public override void ResetToDefault()
		{
			// Nothing is added to the base behaviour, so the controls declared in this class are
			// not reset here. ShowComponent calls this after showing the form.
			base.ResetToDefault();
		}
		
		/// <summary>
		/// Fonction créant les propriétés par défaut du composant
		/// </summary>
		public override void CreateProperties()
		{
			// The base properties are created first, so the PopulatePublicProperties call at the
			// end sees both the base and the export properties.
			base.CreateProperties();

			PropertyCollection properties = Properties;
			Property prop;

			// These keys must match, character for character, the ones read in SetProperties and
			// written in UpdateProperties. With a mismatched key the lookup returns null and the
			// value is skipped in both places.
			prop = properties["BCPOptionUseExportFormat"];
			if (prop == null)
			{
				// Booleans are stored as lowercase "true"/"false". A property is only added when
				// absent, so saved values survive and repeated calls add no duplicates.
				prop = new Property("BCPOptionUseExportFormat", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				properties.Add(prop);
			}

			prop = properties["BCPOptionUseExportXmlFormat"];
			if (prop == null)
			{
				prop = new Property("BCPOptionUseExportXmlFormat", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				properties.Add(prop);
			}

			prop = properties["BCPUseDatabasObject"];
			if (prop == null)
			{
				// Object mode is the only option that defaults to true, matching the radio checked
				// in the designer code.
				prop = new Property("BCPUseDatabasObject", bool.TrueString.ToLower(), PaseoCustomType.Boolean, false);
				properties.Add(prop);
			}

			prop = properties["BCPUseDatabasQuery"];
			if (prop == null)
			{
				prop = new Property("BCPUseDatabasQuery", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				properties.Add(prop);
			}

			prop = properties["BCPUseDatabasQueryFile"];
			if (prop == null)
			{
				prop = new Property("BCPUseDatabasQueryFile", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				properties.Add(prop);
			}

			// The query file name and the query text start as empty strings. Both are filled later
			// from the edit boxes through FormulaConvertor.
			prop = properties["BCPDatabasQueryFileName"];
			if (prop == null)
			{
				prop = new Property("BCPDatabasQueryFileName", string.Empty, PaseoCustomType.Boolean, false);
				properties.Add(prop);
			}

			prop = properties["BCPUseDatabasQueryText"];
			if (prop == null)
			{
				prop = new Property("BCPUseDatabasQueryText", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				properties.Add(prop);
			}

			prop = properties["BCPDatabasQueryText"];
			if (prop == null)
			{
				prop = new Property("BCPDatabasQueryText", string.Empty, PaseoCustomType.Boolean, false);
				properties.Add(prop);
			}

			// Ajout des propriétés aux propriétés du formulaire
			PopulatePublicProperties();
		}
		
		/// <summary>
		/// Valide les paramètres transmis dans le formulaire
		/// </summary>
		/// <param name="msg">Les erreurs potentielles</param>
		/// <returns>True si valide, sinon false</returns>
		protected override bool CheckEntries(ref string msg)
		{
			// Base checks run first. Each failure appends one line to msg and forces the result to
			// false, so all errors are reported together.
			bool semanticValidity = base.CheckEntries(ref msg);

			if (this.rdbBCPUseDatabseObject.Checked)
			{
				// The trimmed text is written back to the combo, so a whitespace-only name counts
				// as empty and the saved name has no padding.
				this.cbxBCPObjectList.ComboBox.Text = this.cbxBCPObjectList.ComboBox.Text.Trim();
				// This runs only in object mode; the query inputs are not validated here.
				if (!FormulaComputor.IsValidFormula(this.cbxBCPObjectList.ComboBox.Text, this.scenario) || this.cbxBCPObjectList.ComboBox.Text == string.Empty)
				{
					// Each failure adds one line made of the Parameter resource, the quoted key
					// name and the IsMissing resource. For example, an empty object name adds a
					// line naming 'BCPObjectName'.
					msg += resMgr.GetRessource("Wrappers.Messages.Parameter") + " '" + "BCPObjectName" + "' " + resMgr.GetRessource("Wrappers.Messages.IsMissing") + Environment.NewLine;
					semanticValidity = false;
				}

				if (this.chkBCPUseExportFormat.Checked)
				{
					// The format file path is required only when the format box is checked.
					this.txtBCPFormatFilePath.Text = this.txtBCPFormatFilePath.Text.Trim();
					if (!FormulaComputor.IsValidFormula(this.txtBCPFormatFilePath.Text, this.scenario) || this.txtBCPFormatFilePath.Text == string.Empty)
					{
						msg += resMgr.GetRessource("Wrappers.Messages.Parameter") + " '" + "BCPFormatFilePath" + "' " + resMgr.GetRessource("Wrappers.Messages.IsMissing") + Environment.NewLine;
						semanticValidity = false;
					}
				}
			}
			
			// True only if the base checks passed and no check in this method failed.
			return semanticValidity;
		}

		/// <summary>
		/// Fonction affectant les propriétés du composant
		/// </summary>
		/// <param name="treatmentID">L'ID d'action du traitement</param>
		/// <param name="scenario">Le scénario renseignant les propriétés système</param>
		public override void SetProperties(Guid treatmentID, Scenario scenario)
		{
			// The base loads its own values first. The scenario passed here is also the one used
			// below to convert the two query fields.
			base.SetProperties(treatmentID, scenario);

			this.UpdateScenarioCommand(scenario);

			// Récupération des propriétés du composant à partir de l'objet de propriétés associé au treeview
			PropertyCollection properties = Properties;
			// Saved values are loaded only when "Edited" is "true" (any case); otherwise defaults
			// are created. If "Edited" is missing, the controls keep their current values.
			Property prop = properties["Edited"];

			if (prop != null)
			{
				if (prop.Value.ToLower() == "true")
				{
					// Each Checked assignment below can raise a CheckedChanged handler and rerun
					// ManageOptionState midway. The call after loading recomputes every flag from
					// the final values.
					prop = properties["BCPUseDatabasObject"];
					if (prop != null)
					{
						try
						{
							// Convert.ToBoolean throws on text other than true/false. Each
							// property has its own try, so one bad value is shown and the rest
							// still load. A PaseoException is shown as is; any other exception is
							// wrapped first.
							this.rdbBCPUseDatabseObject.Checked = Convert.ToBoolean(prop.Value);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}
		
					prop = properties["BCPOptionUseExportFormat"];
					if (prop != null)
					{
						try
						{
							this.chkBCPUseExportFormat.Checked = Convert.ToBoolean(prop.Value);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}
		
					prop = properties["BCPOptionUseExportXmlFormat"];
					if (prop != null)
					{
						try
						{
							this.chkBCPUseExportXmlFormat.Checked = Convert.ToBoolean(prop.Value);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					// A value that fails to convert is reported and the control keeps its previous
					// state. The remaining properties still load.
					prop = properties["BCPUseDatabasQuery"];
					if (prop != null)
					{
						try
						{
							this.rdbBCPUseDatabseQuery.Checked = Convert.ToBoolean(prop.Value);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					prop = properties["BCPUseDatabasQueryFile"];
					if (prop != null)
					{
						try
						{
							this.rdbBCPUseDatabaseQueryFile.Checked = Convert.ToBoolean(prop.Value);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					prop = properties["BCPDatabasQueryFileName"];
					if (prop != null)
					{
						try
						{
							// The stored value is turned into formula form for display;
							// UpdateProperties converts it back with ConvertMode.ToGuid.
							this.txtBCPDatabaseQueryFileName.Text = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					prop = properties["BCPUseDatabasQueryText"];
					if (prop != null)
					{
						try
						{
							this.rdbBCPUseDatabaseQueryText.Checked = Convert.ToBoolean(prop.Value);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					// If conversion throws, the box keeps its earlier text and the error is shown,
					// the same as for the file name.
					prop = properties["BCPDatabasQueryText"];
					if (prop != null)
					{
						try
						{
							this.txtBCPDatabaseQueryText.Text = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}
				}
				else
				{
					// Propriétès du composant
					CreateProperties();
					// Only the base default initialisation runs here, so the controls of this
					// class keep their designer or previous values.
					InitializeDefaultValue();
				}
			}

			// This is called unconditionally so the enabled states match the loaded values,
			// whether or not the CheckedChanged handlers ran.
			ManageOptionState();

			// Change l'état du composant à "Initialized" pour indiquer que le composant possède des propriétés
			if (state != TaskState.Done)
			{
				// Done is left untouched; any other state, Created included, becomes Initialized.
				state = TaskState.Initialized;
			}
			// Labels are reapplied after every load, last, after the base labels.
			InitializeText();
		}
		
		/// <summary>
		/// Fonction mettant à jour les propriétés associées au composant
		/// </summary>
		public override void UpdateProperties()
		{
			// The collection is read once; every lookup below uses the same keys that
			// CreateProperties adds.
			PropertyCollection properties = Properties;
			Property prop = null;

			// Mettre à jour les propriétés avec les dernières données du formulaire
			if (properties != null)
			{
				prop = properties["BCPUseDatabasObject"];
				if (prop != null)
				{
					// This is lowercased to match the defaults written in CreateProperties.
					prop.Value = this.rdbBCPUseDatabseObject.Checked.ToString().ToLower();
				}

				// The format boxes are saved even when disabled in query mode, so the next load
				// restores them when object mode is chosen again.
				prop = properties["BCPOptionUseExportFormat"];
				if (prop != null)
				{
					prop.Value = this.chkBCPUseExportFormat.Checked.ToString().ToLower();
				}

				prop = properties["BCPOptionUseExportXmlFormat"];
				if (prop != null)
				{
					prop.Value = this.chkBCPUseExportXmlFormat.Checked.ToString().ToLower();
				}

				prop = properties["BCPUseDatabasQuery"];
				if (prop != null)
				{
					prop.Value = this.rdbBCPUseDatabseQuery.Checked.ToString().ToLower();
				}

				prop = properties["BCPUseDatabasQueryFile"];
				if (prop != null)
				{
					prop.Value = this.rdbBCPUseDatabaseQueryFile.Checked.ToString().ToLower();
				}

				prop = properties["BCPDatabasQueryFileName"];
				if (prop != null)
				{
					// This is the reverse of the ConvertMode.ToFormula conversion done in
					// SetProperties.
					prop.Value = FormulaConvertor.ConvertTo(this.txtBCPDatabaseQueryFileName.Text, this.scenario, ConvertMode.ToGuid);
				}

				// The radio states are saved independently of each other, so both query sub-radios
				// keep their last values even in object mode.
				prop = properties["BCPUseDatabasQueryText"];
				if (prop != null)
				{
					prop.Value = this.rdbBCPUseDatabaseQueryText.Checked.ToString().ToLower();
				}

				prop = properties["BCPDatabasQueryText"];
				if (prop != null)
				{
					prop.Value = FormulaConvertor.ConvertTo(this.txtBCPDatabaseQueryText.Text, this.scenario, ConvertMode.ToGuid);
				}
			}

			// Marking the step as edited makes the next SetProperties load these values instead of
			// recreating defaults.
			if (properties.ContainsKey("Edited"))
			{
				((Property) properties["Edited"]).Value = bool.TrueString.ToLower();
			}

			// Appel de la fonction de la classe de base
			base.UpdateProperties();
			
			// This is called after the base update so the public list includes the base properties
			// as well.
			PopulatePublicProperties();

			// Change l'état du composant à "Initialized" pour indiquer que le composant possède des propriétés
			if (state != TaskState.Done)
			{
				// Same rule as in SetProperties: Done is kept, and any other state becomes
				// Initialized after a save.
				state = TaskState.Initialized;
			}
		}
		
		/// <summary>
		/// Affiche le formulaire
		/// </summary>
		/// <param name="topMost">Dit si cette fenêtre est la fenêtre de premier plan de l'application</param>
		public override void ShowComponent(bool topMost)
		{
			base.ShowComponent(topMost);
			// Defaults are applied after the base has shown the form.
			this.ResetToDefault();
		}

		/// <summary>
		/// Initialiser les valeurs par défaut des contrôles
		/// </summary>
		protected override void InitializeDefaultValue()
		{
			// Adds nothing to the base. SetProperties calls it right after CreateProperties when
			// the step is not yet marked Edited.
			base.InitializeDefaultValue();
		}

		#endregion

		#region Evènements

		/// <summary>
		/// Every option control recomputes all enabled states. The XML box has no handler because
		/// no other control depends on it.
		/// </summary>
		private void rdbBCPUseDatabseObject_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ManageOptionState();
		}

		/// <summary>
		/// Toggling the format box is what enables or greys the XML box.
		/// </summary>
		private void chkBCPUseExportFormat_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ManageOptionState();
		}

		/// <summary>
		/// Switching between object and query mode swaps which group of inputs is enabled.
		/// </summary>
		private void rdbBCPUseDatabseQuery_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ManageOptionState();
		}

		/// <summary>
		/// Switching between file and text swaps which label and edit box under panel1 are enabled.
		/// </summary>
		private void rdbBCPUseDatabaseQueryFile_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ManageOptionState();
		}

		/// <summary>
		/// Has the same effect as the file handler; both are wired so that either radio changing
		/// refreshes the pair.
		/// </summary>
		private void rdbBCPUseDatabaseQueryText_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ManageOptionState();
		}

		#endregion

		#region Code généré par le concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.rdbBCPUseDatabseObject = new Janus.Windows.EditControls.UIRadioButton();
			this.rdbBCPUseDatabseQuery = new Janus.Windows.EditControls.UIRadioButton();
			this.rdbBCPUseDatabaseQueryFile = new Janus.Windows.EditControls.UIRadioButton();
			this.rdbBCPUseDatabaseQueryText = new Janus.Windows.EditControls.UIRadioButton();
			this.lblBCPDatabaseQueryFileName = new System.Windows.Forms.Label();
			this.txtBCPDatabaseQueryFileName = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
			this.lblBCPDatabaseQueryText = new System.Windows.Forms.Label();
			this.txtBCPDatabaseQueryText = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
			this.chkBCPUseExportFormat = new Janus.Windows.EditControls.UICheckBox();
			this.chkBCPUseExportXmlFormat = new Janus.Windows.EditControls.UICheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.gbxBCPBaseOptions)).BeginInit();
			this.gbxBCPBaseOptions.SuspendLayout();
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
			this.panel1.SuspendLayout();
			this.SuspendLayout();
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
			this.cbxBCPObjectList.Location = new System.Drawing.Point(139, 75);
			this.cbxBCPObjectList.MinimumSize = new System.Drawing.Size(100, 21);
			this.cbxBCPObjectList.Name = "cbxBCPObjectList";
			this.cbxBCPObjectList.ShowCaption = false;
			this.cbxBCPObjectList.ShowEllipsisButton = false;
			this.cbxBCPObjectList.Size = new System.Drawing.Size(284, 21);
			this.cbxBCPObjectList.TabIndex = 5;
			// 
			// txtBCPMaxErrors
			// 
			this.txtBCPMaxErrors.TabIndex = 1;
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
			// btnBCPRefreshTableViewList
			// 
			this.btnBCPRefreshTableViewList.Location = new System.Drawing.Point(429, 73);
			this.btnBCPRefreshTableViewList.TabIndex = 6;
			// 
			// lblBCPObjectList
			// 
			this.lblBCPObjectList.Location = new System.Drawing.Point(6, 75);
			// 
			// lblBCPMaxErrors
			// 
			this.lblBCPMaxErrors.TabIndex = 0;
			// 
			// gbxBCPBaseOptions
			// 
			this.gbxBCPBaseOptions.Controls.Add(this.chkBCPUseExportXmlFormat);
			this.gbxBCPBaseOptions.Controls.Add(this.chkBCPUseExportFormat);
			this.gbxBCPBaseOptions.Controls.Add(this.rdbBCPUseDatabseObject);
			this.gbxBCPBaseOptions.Controls.Add(this.rdbBCPUseDatabseQuery);
			this.gbxBCPBaseOptions.Controls.Add(this.panel1);
			this.gbxBCPBaseOptions.Controls.SetChildIndex(this.panel1, 0);
			this.gbxBCPBaseOptions.Controls.SetChildIndex(this.rdbBCPUseDatabseQuery, 0);
			this.gbxBCPBaseOptions.Controls.SetChildIndex(this.rdbBCPUseDatabseObject, 0);
			this.gbxBCPBaseOptions.Controls.SetChildIndex(this.chkBCPUseExportFormat, 0);
			this.gbxBCPBaseOptions.Controls.SetChildIndex(this.chkBCPUseExportXmlFormat, 0);
			this.gbxBCPBaseOptions.Controls.SetChildIndex(this.lblBCPMaxErrors, 0);
			this.gbxBCPBaseOptions.Controls.SetChildIndex(this.btnBCPRefreshTableViewList, 0);
			this.gbxBCPBaseOptions.Controls.SetChildIndex(this.lblBCPObjectList, 0);
			this.gbxBCPBaseOptions.Controls.SetChildIndex(this.txtBCPMaxErrors, 0);
			this.gbxBCPBaseOptions.Controls.SetChildIndex(this.cbxBCPObjectList, 0);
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
			// uiPanelMgr
			// 
			this.uiPanelMgr.DefaultPanelSettings.CaptionVisible = false;
			this.uiPanelMgr.DefaultPanelSettings.CloseButtonVisible = false;
			// 
			// uiPanelHeadband
			// 
			this.uiPanelHeadband.Id = new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079");
			this.uiPanelMgr.Panels.Add(this.uiPanelHeadband);
			// 
			// uiPanelGroupManagers
			// 
			this.uiPanelGroupManagers.Id = new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c");
			// 
			// uiPanelVariables
			// 
			this.uiPanelVariables.Id = new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b");
			this.uiPanelGroupManagers.Panels.Add(this.uiPanelVariables);
			// 
			// uiPanelTables
			// 
			this.uiPanelTables.Id = new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce");
			this.uiPanelGroupManagers.Panels.Add(this.uiPanelTables);
			this.uiPanelMgr.Panels.Add(this.uiPanelGroupManagers);
			// 
			// uiPanelMenu
			// 
			this.uiPanelMenu.Id = new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff");
			this.uiPanelMgr.Panels.Add(this.uiPanelMenu);
			// 
			// uiPanelParameters
			// 
			this.uiPanelParameters.Id = new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a");
			this.uiPanelMgr.Panels.Add(this.uiPanelParameters);
			this.uiPanelMgr.BeginPanelInfo();
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), Janus.Windows.UI.Dock.PanelDockStyle.Top, new System.Drawing.Size(726, 85), true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Tabs, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(726, 160), true);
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
			this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
			// 
			// rdbBCPUseDatabseObject
			// 
			this.rdbBCPUseDatabseObject.Checked = true;
			this.rdbBCPUseDatabseObject.Location = new System.Drawing.Point(9, 50);
			this.rdbBCPUseDatabseObject.Name = "rdbBCPUseDatabseObject";
			this.rdbBCPUseDatabseObject.Size = new System.Drawing.Size(169, 18);
			this.rdbBCPUseDatabseObject.TabIndex = 2;
			this.rdbBCPUseDatabseObject.Text = "<UseBCPDatabseObject>";
			this.rdbBCPUseDatabseObject.CheckedChanged += new System.EventHandler(this.rdbBCPUseDatabseObject_CheckedChanged);
			// 
			// rdbBCPUseDatabseQuery
			// 
			this.rdbBCPUseDatabseQuery.Location = new System.Drawing.Point(9, 103);
			this.rdbBCPUseDatabseQuery.Name = "rdbBCPUseDatabseQuery";
			this.rdbBCPUseDatabseQuery.Size = new System.Drawing.Size(169, 18);
			this.rdbBCPUseDatabseQuery.TabIndex = 7;
			this.rdbBCPUseDatabseQuery.TabStop = false;
			this.rdbBCPUseDatabseQuery.Text = "<UseBCPDatabseQuery>";
			this.rdbBCPUseDatabseQuery.CheckedChanged += new System.EventHandler(this.rdbBCPUseDatabseQuery_CheckedChanged);
			// 
			// rdbBCPUseDatabaseQueryFile
			// 
			this.rdbBCPUseDatabaseQueryFile.Location = new System.Drawing.Point(23, 9);
			this.rdbBCPUseDatabaseQueryFile.Name = "rdbBCPUseDatabaseQueryFile";
			this.rdbBCPUseDatabaseQueryFile.Size = new System.Drawing.Size(240, 18);
			this.rdbBCPUseDatabaseQueryFile.TabIndex = 8;
			this.rdbBCPUseDatabaseQueryFile.TabStop = false;
			this.rdbBCPUseDatabaseQueryFile.Text = "<UseDatabaseQueryFile>";
			this.rdbBCPUseDatabaseQueryFile.CheckedChanged += new System.EventHandler(this.rdbBCPUseDatabaseQueryFile_CheckedChanged);
			// 
			// rdbBCPUseDatabaseQueryText
			// 
			this.rdbBCPUseDatabaseQueryText.Checked = true;
			this.rdbBCPUseDatabaseQueryText.Location = new System.Drawing.Point(23, 67);
			this.rdbBCPUseDatabaseQueryText.Name = "rdbBCPUseDatabaseQueryText";
			this.rdbBCPUseDatabaseQueryText.Size = new System.Drawing.Size(240, 18);
			this.rdbBCPUseDatabaseQueryText.TabIndex = 10;
			this.rdbBCPUseDatabaseQueryText.Text = "<UseDatabaseQueryText>";
			this.rdbBCPUseDatabaseQueryText.CheckedChanged += new System.EventHandler(this.rdbBCPUseDatabaseQueryText_CheckedChanged);
			// 
			// lblBCPDatabaseQueryFileName
			// 
			this.lblBCPDatabaseQueryFileName.Location = new System.Drawing.Point(20, 30);
			this.lblBCPDatabaseQueryFileName.Name = "lblBCPDatabaseQueryFileName";
			this.lblBCPDatabaseQueryFileName.Size = new System.Drawing.Size(129, 37);
			this.lblBCPDatabaseQueryFileName.TabIndex = 0;
			this.lblBCPDatabaseQueryFileName.Text = "<DatabaseQueryFilename>";
			// 
			// txtBCPDatabaseQueryFileName
			// 
			this.txtBCPDatabaseQueryFileName.BackColor = System.Drawing.Color.Transparent;
			this.txtBCPDatabaseQueryFileName.CommonDialogTitleRessourceKey = null;
			this.txtBCPDatabaseQueryFileName.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.txtBCPDatabaseQueryFileName.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
			this.txtBCPDatabaseQueryFileName.EditBoxForeColor = System.Drawing.SystemColors.WindowText;
			this.txtBCPDatabaseQueryFileName.InitialDirectory = null;
			this.txtBCPDatabaseQueryFileName.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.txtBCPDatabaseQueryFileName.Location = new System.Drawing.Point(157, 35);
			this.txtBCPDatabaseQueryFileName.MaxLength = 32767;
			this.txtBCPDatabaseQueryFileName.MinimumSize = new System.Drawing.Size(100, 21);
			this.txtBCPDatabaseQueryFileName.Name = "txtBCPDatabaseQueryFileName";
			this.txtBCPDatabaseQueryFileName.PasswordChar = '\0';
			this.txtBCPDatabaseQueryFileName.SelectedText = "";
			this.txtBCPDatabaseQueryFileName.SelectionLength = 0;
			this.txtBCPDatabaseQueryFileName.SelectionStart = 0;
			this.txtBCPDatabaseQueryFileName.ShowCaption = false;
			this.txtBCPDatabaseQueryFileName.Size = new System.Drawing.Size(341, 21);
			this.txtBCPDatabaseQueryFileName.TabIndex = 9;
			// 
			// lblBCPDatabaseQueryText
			// 
			this.lblBCPDatabaseQueryText.Location = new System.Drawing.Point(20, 87);
			this.lblBCPDatabaseQueryText.Name = "lblBCPDatabaseQueryText";
			this.lblBCPDatabaseQueryText.Size = new System.Drawing.Size(129, 23);
			this.lblBCPDatabaseQueryText.TabIndex = 0;
			this.lblBCPDatabaseQueryText.Text = "<DatabaseQueryText>";
			// 
			// txtBCPDatabaseQueryText
			// 
			this.txtBCPDatabaseQueryText.BackColor = System.Drawing.Color.Transparent;
			this.txtBCPDatabaseQueryText.CommonDialogTitleRessourceKey = null;
			this.txtBCPDatabaseQueryText.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.txtBCPDatabaseQueryText.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
			this.txtBCPDatabaseQueryText.EditBoxForeColor = System.Drawing.SystemColors.WindowText;
			this.txtBCPDatabaseQueryText.InitialDirectory = null;
			this.txtBCPDatabaseQueryText.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.txtBCPDatabaseQueryText.Location = new System.Drawing.Point(157, 92);
			this.txtBCPDatabaseQueryText.MaxLength = 32767;
			this.txtBCPDatabaseQueryText.MinimumSize = new System.Drawing.Size(100, 21);
			this.txtBCPDatabaseQueryText.Name = "txtBCPDatabaseQueryText";
			this.txtBCPDatabaseQueryText.PasswordChar = '\0';
			this.txtBCPDatabaseQueryText.SelectedText = "";
			this.txtBCPDatabaseQueryText.SelectionLength = 0;
			this.txtBCPDatabaseQueryText.SelectionStart = 0;
			this.txtBCPDatabaseQueryText.ShowCaption = false;
			this.txtBCPDatabaseQueryText.ShowEllipsisButton = false;
			this.txtBCPDatabaseQueryText.Size = new System.Drawing.Size(341, 93);
			this.txtBCPDatabaseQueryText.TabIndex = 11;
			// 
			// chkBCPUseExportFormat
			// 
			this.chkBCPUseExportFormat.Location = new System.Drawing.Point(184, 50);
			this.chkBCPUseExportFormat.Name = "chkBCPUseExportFormat";
			this.chkBCPUseExportFormat.Size = new System.Drawing.Size(150, 18);
			this.chkBCPUseExportFormat.TabIndex = 3;
			this.chkBCPUseExportFormat.Text = "<ExportBCPFormat>";
			this.chkBCPUseExportFormat.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.chkBCPUseExportFormat.CheckedChanged += new System.EventHandler(this.chkBCPUseExportFormat_CheckedChanged);
			// 
			// chkBCPUseExportXmlFormat
			// 
			this.chkBCPUseExportXmlFormat.Location = new System.Drawing.Point(341, 50);
			this.chkBCPUseExportXmlFormat.Name = "chkBCPUseExportXmlFormat";
			this.chkBCPUseExportXmlFormat.Size = new System.Drawing.Size(163, 18);
			this.chkBCPUseExportXmlFormat.TabIndex = 4;
			this.chkBCPUseExportXmlFormat.Text = "<BCPExportXmlFormat>";
			this.chkBCPUseExportXmlFormat.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblBCPDatabaseQueryText);
			this.panel1.Controls.Add(this.lblBCPDatabaseQueryFileName);
			this.panel1.Controls.Add(this.rdbBCPUseDatabaseQueryFile);
			this.panel1.Controls.Add(this.txtBCPDatabaseQueryText);
			this.panel1.Controls.Add(this.txtBCPDatabaseQueryFileName);
			this.panel1.Controls.Add(this.rdbBCPUseDatabaseQueryText);
			this.panel1.Location = new System.Drawing.Point(9, 124);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(505, 187);
			this.panel1.TabIndex = 7;
			// 
			// frmDatabaseBCPExport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(732, 666);
			this.Name = "frmDatabaseBCPExport";
			((System.ComponentModel.ISupportInitialize)(this.gbxBCPBaseOptions)).EndInit();
			this.gbxBCPBaseOptions.ResumeLayout(false);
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
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
