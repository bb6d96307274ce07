using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Wrappers.Runtime;

namespace Mitanor.Wrappers.Design
{
	/// <summary>
	/// Summary description for frmDatabaseConnectionCheckOracle.
	/// </summary>
	public class frmDatabaseConnectionCheckOracle : frmDatabaseBase
	{
		/// <summary>
		/// Define the identificator of the component.
		/// </summary>
		public const string WRAPPER_ID = "bfc03725-199b-43c6-b617-6cde6aec998f";

		/// <summary>
		/// Define the version of the component.
		/// </summary>
		private const string WRAPPER_VERSION = "1.0";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Constructor.
		/// </summary>
		public frmDatabaseConnectionCheckOracle()
		{
			componentID = new Guid(WRAPPER_ID);
			// Taken before InitializeComponent, so the form cannot shrink below its size at
			// construction.
			MinimumSize = Size;
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			ShowRulesNode = false;			
			ShowOutputsNode = false;
			state = TaskState.Created;
		}

		/// <summary>
		/// Initialize the wrapper.
		/// </summary>
		/// <returns>Wrapped task.</returns>
		protected override DatabaseBaseTask GetTask()
		{
			return new DatabaseConnectionCheckOracleTask();
		}

		/// <summary>
		/// Initialize all labels.
		/// </summary>
		protected override void InitializeText()
		{
			base.InitializeText();			
		}

		/// <summary>
		/// Reset to default value all the component.
		/// </summary>
		public override void ResetToDefault()
		{
			base.ResetToDefault();
		}

		/// <summary>
		/// Create properties used in the component.
		/// </summary>
		public override void CreateProperties()
		{
			base.CreateProperties();			
		}

		/// <summary>
		/// Override of the method used in modify mode
		/// </summary>
		/// <param name="treatmentID">Id of the treatment.</param>
		/// <param name="scenario">Scenario to use.</param>
		public override void SetProperties(Guid treatmentID, Scenario scenario)
		{
			base.SetProperties(treatmentID, scenario);
			UpdateScenarioCommand(scenario);
			PropertyCollection properties = Properties;

			Property prop = properties["Edited"];
			if (prop != null)
			{
				// Exact, case-sensitive match against the lowercase value written by
				// UpdateProperties; "True" would count as not edited.
				if (prop.Value == "true")
				{
					// A Done state is kept; any other state becomes Initialized once the task
					// has been edited.
					if (state != TaskState.Done)
					{
						state = TaskState.Initialized;
					}
				}
				else
				{
					// A task not yet saved from this form gets its properties rebuilt and defaults
					// applied. Without an "Edited" property, neither branch runs.
					CreateProperties();
					InitializeDefaultValue();
				}
			}
			InitializeText();
		}

		/// <summary>
		/// Override method UpdateProperties
		/// </summary>
		public override void UpdateProperties()
		{
            PropertyCollection properties = Properties;
            if (properties.ContainsKey("Edited"))
            {
                // Lowercase so SetProperties' comparison with "true" matches; Boolean.TrueString
                // alone is "True".
                properties["Edited"].Value = Boolean.TrueString.ToLower();
            }
			base.UpdateProperties();
			base.PopulatePublicProperties();

			// Same rule as SetProperties: saving makes the state Initialized unless it is Done.
			if (state != TaskState.Done)
			{
				state = TaskState.Initialized;
			}
		}

		/// <summary>
		/// Override of show component.
		/// </summary>
		public override void ShowComponent(bool topMost)
		{
			base.ShowComponent(topMost);
			// Runs after the base shows the form, so the fields are reset on every show.
			ResetToDefault();
		}

		/// <summary>
		/// Initialize default value used in some fields.
		/// </summary>
		protected override void InitializeDefaultValue()
		{							
			base.InitializeDefaultValue();
		}		

		/// <summary>
		/// Clean the resources used by the component.
		/// </summary>
		/// <param name="disposing">Managed resources should be disposed.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Text = "Form1";
		}
		#endregion
	}
}
