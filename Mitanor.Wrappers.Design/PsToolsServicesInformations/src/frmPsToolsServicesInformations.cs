/*
 * A Windows Forms wrapper for a PsTools task that reports service information. GetHandledDataList
 * registers ten service fields by name and, in the same pass, builds one matching rule per field
 * into rulesList. GetRulesAttributeList only hands back that stored list, so it returns null until
 * GetHandledDataList has run. GetSpecificPsToolsTask supplies the task the base form works with.
 */
namespace Mitanor.Wrappers.Design
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	
	using Mitanor.Wrappers.Runtime;

	using Mitanor.Controls.PaseoUserControls.Rules;
	using Mitanor.Controls.ListView;

	using Mitanor.MelnoRen.PaseoComponents.BaseClasses;

	/// <summary>
	/// Wrapper PsToolsServicesInformations
	/// </summary>
	public class frmPsToolsServicesInformations : Design.frmPsToolsBase
	{
		#region Constantes
		/// <summary>Identifiant unique du wrapper.</summary>
		public const string WRAPPER_ID = "65a7e749-108c-4436-bb32-d40bea097cf3";
		#endregion

		#region Variables privées
		/// <summary>
		/// Filled as a side effect of GetHandledDataList and returned as-is by
		/// GetRulesAttributeList; each new call to GetHandledDataList replaces it with a fresh
		/// list.
		/// </summary>
		private ArrayList rulesList;
		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructeurs
		
		/// <summary>
		/// Constructeur par défaut de frmPsToolsServicesInformations
		/// </summary>
		public frmPsToolsServicesInformations()
		{
			// The wrapper's identity is parsed from the WRAPPER_ID string, so that constant must
			// stay a valid GUID or the constructor throws.
			this.componentID = new Guid(WRAPPER_ID);
			// The size is read before InitializeComponent runs, so the minimum is the size the
			// form has before its own setup.
			this.MinimumSize = this.Size;
			InitializeComponent();

			// The state is marked Created only after initialization has finished.
			this.state = Mitanor.MelnoRen.PaseoComponents.TaskState.Created;

		}
		#endregion

		#region Méthodes

		#region Init
		
		/// <summary>
		/// Création de la liste des données manipulées par le wrapper.
		/// </summary>
		/// <returns>Liste des données.</returns>
		protected override ArrayList GetHandledDataList()
		{
			// Holds the ten handled data items, in the same order as the rules added to rulesList
			// below, so the rule at index i belongs to the data item at index i.
			ArrayList handledDataArray = new ArrayList();

			HandledData hdServiceName = HDBuilder.GetHandledData("ServiceName");
			HandledData hdServiceDisplayName = HDBuilder.GetHandledData("ServiceDisplayName");
			HandledData hdServiceDescription = HDBuilder.GetHandledData("ServiceDescription");
			HandledData hdServiceType = HDBuilder.GetHandledData("ServiceType");
			HandledData hdServiceGroup = HDBuilder.GetHandledData("ServiceGroup");
			HandledData hdServiceStatus = HDBuilder.GetHandledData("ServiceStatus");
			HandledData hdServiceStartupType = HDBuilder.GetHandledData("ServiceStartupType");
			HandledData hdServiceBinaryPathName = HDBuilder.GetHandledData("ServiceBinaryPathName");
			HandledData hdServiceDependencies = HDBuilder.GetHandledData("ServiceDependencies");
			HandledData hdServiceAccount = HDBuilder.GetHandledData("ServiceAccount");

			handledDataArray.AddRange(new HandledData[] { hdServiceName, hdServiceDisplayName, hdServiceDescription,
															hdServiceType, hdServiceGroup, hdServiceStatus, hdServiceStartupType,
															hdServiceBinaryPathName, hdServiceDependencies, hdServiceAccount });

			//
			// Règles associées aux données traitées
			//
			rulesList = new ArrayList();

			// The text fields are matched against a pattern; status and startup type against one
			// of the values they offer.
			PaseoRuleAttribute paseoRuleAttributeServiceName = new PaseoRuleAttribute(hdServiceName, PaseoEditingControlType.TextBox, RuleAttributeBehavior.Pattern);
			PaseoRuleAttribute paseoRuleAttributeServiceDisplayName = new PaseoRuleAttribute(hdServiceDisplayName, PaseoEditingControlType.TextBox, RuleAttributeBehavior.Pattern);
			PaseoRuleAttribute paseoRuleAttributeServiceDescription = new PaseoRuleAttribute(hdServiceDescription, PaseoEditingControlType.TextBox, RuleAttributeBehavior.Pattern);
			PaseoRuleAttribute paseoRuleAttributeServiceType = new PaseoRuleAttribute(hdServiceType, PaseoEditingControlType.TextBox, RuleAttributeBehavior.Pattern);
			PaseoRuleAttribute paseoRuleAttributeServiceGroup = new PaseoRuleAttribute(hdServiceGroup, PaseoEditingControlType.TextBox, RuleAttributeBehavior.Pattern);
			PaseoRuleAttribute paseoRuleAttributeServiceStatus = new PaseoRuleAttribute(hdServiceStatus, PaseoEditingControlType.ComboBox, RuleAttributeBehavior.Equality);
			// Adds one allowed value per enum member, using its member name in upper case and
			// following the order Enum.GetValues returns (ascending by underlying value).
			foreach(PsToolsServiceStatus serviceStatus in Enum.GetValues(typeof(PsToolsServiceStatus)))
				paseoRuleAttributeServiceStatus.AddValue(serviceStatus.ToString().ToUpper());

			PaseoRuleAttribute paseoRuleAttributeServiceStartupType = new PaseoRuleAttribute(hdServiceStartupType, PaseoEditingControlType.ComboBox, RuleAttributeBehavior.Equality);
			foreach (PsToolsServiceStartupType serviceStartupType in Enum.GetValues(typeof(PsToolsServiceStartupType)))
			{
				// Startup types take their allowed values from the resource text whose key ends in
				// the member name, not from the name itself. For a member X, the key is
				// Wrappers.PsTools.StartupTypes.X, and the text found there is stored in upper
				// case.
				string serviceStartupTypeMediator = this.resMgr.GetRessource(String.Format("Wrappers.PsTools.StartupTypes.{0}", serviceStartupType.ToString()));
				paseoRuleAttributeServiceStartupType.AddValue(serviceStartupTypeMediator.ToUpper());
			}
				
			PaseoRuleAttribute paseoRuleAttributeServiceBinaryPathName = new PaseoRuleAttribute(hdServiceBinaryPathName, PaseoEditingControlType.TextBox, RuleAttributeBehavior.Pattern);
			PaseoRuleAttribute paseoRuleAttributeServiceDependencies = new PaseoRuleAttribute(hdServiceDependencies, PaseoEditingControlType.TextBox, RuleAttributeBehavior.Pattern);
			PaseoRuleAttribute paseoRuleAttributeServiceAccount = new PaseoRuleAttribute(hdServiceAccount, PaseoEditingControlType.TextBox, RuleAttributeBehavior.Pattern);

			// Keep this order aligned with handledDataArray above. Reordering only one of the two
			// lists would pair rules with the wrong fields.
			rulesList.AddRange(new PaseoRuleAttribute[] { paseoRuleAttributeServiceName, paseoRuleAttributeServiceDisplayName, 
															paseoRuleAttributeServiceDescription, paseoRuleAttributeServiceType,
															paseoRuleAttributeServiceGroup, paseoRuleAttributeServiceStatus, 
															paseoRuleAttributeServiceStartupType, paseoRuleAttributeServiceBinaryPathName,
															paseoRuleAttributeServiceDependencies, paseoRuleAttributeServiceAccount
															});


			// Only the data list is returned; the rules stay in the field for
			// GetRulesAttributeList.
			return handledDataArray;
		}

		/// <summary>
		/// Création de la liste des règles associées aux données traitées par le wrapper.
		/// </summary>
		/// <returns>Liste des règles.</returns>
		protected override ArrayList GetRulesAttributeList()
		{
			// Nothing is rebuilt here. The result is whatever the last GetHandledDataList call
			// stored, or null before any call.
			return rulesList;
		}
		
		/// <summary>
		/// Retourne la tâche associée au wrapper.
		/// </summary>
		/// <returns>Tâche associée au wrapper.</returns>
		protected override PsToolsBaseTask GetSpecificPsToolsTask()
		{
			// Each call creates a new task instance.
			return new PsToolsServicesInformationsTask();
		}

		#endregion

		#region Interface component designer

		/// <summary>
		/// Libération des ressources
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être libérées, false sinon.</param>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit dispose, and only if
			// InitializeComponent created it. The base class is disposed in every case.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the component container and sets font-based auto-scaling and the window title.
		/// No controls are added here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "frmPsToolsServicesInformations";

		}

		#endregion

		#endregion
	


	}
}
