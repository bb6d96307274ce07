using System;
using System.Drawing;
using System.Windows.Forms;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Controls.CommonForms;
using Mitanor.Wrappers.Runtime;

namespace Mitanor.Wrappers.Design
{
	/// <summary>
	/// Summary description for frmDatabaseQuerySQLServer.
	/// </summary>
	public class frmDatabaseQuerySQLServer : frmDatabaseQueryBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		System.ComponentModel.Container components = null;

		/// <summary>
		/// Parsed by new Guid in the constructor, so it must stay a valid GUID string or
		/// construction throws.
		/// </summary>
		public const string WRAPPER_ID = "446a2eb0-1286-47fb-b2ec-1dba5399cd77";
		private const string WRAPPER_VERSION = "1.0";

		public frmDatabaseQuerySQLServer()
		{
			componentID = new Guid(WRAPPER_ID);
			// Captures the size before InitializeComponent runs, so the form cannot be shrunk
			// below it.
			this.MinimumSize = this.Size;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.ShowRulesNode = false;
			this.ShowOutputsNode = false;

			// A new dialog starts Created until its properties are set or updated.
			state = TaskState.Created;
		}
 
        protected override DatabaseBaseTask GetTask()
        {
            return new DatabaseQuerySQLServerTask();
        }
        protected override void InitializeText()
        {
            base.InitializeText();
        }
		/// <summary>
		/// Resets the treatment to its default state. This method is
		/// required to exist in all Wrappers	
		/// </summary>
		public override void ResetToDefault()
		{
			base.ResetToDefault();
        }

		/// <summary>
		/// Creates the treatment's properties. This method is required to exist in all Wrappers
		/// </summary>
		public override void CreateProperties()
		{
			base.CreateProperties();
			PopulatePublicProperties();
        }

		/// <summary>
		/// Sets the treatment's properties and update the controls to reflect those properties
		/// This method is required to exist in all Wrappers
		/// </summary>
		/// <param name="treatmentID">the ID of the treatment</param>
		/// <param name="scenario">The scenario</param>
		public override void SetProperties(Guid treatmentID, Scenario scenario)
		{
			base.SetProperties(treatmentID,scenario);
			UpdateScenarioCommand(scenario);

            PropertyCollection propertyCollection = Properties;
			Property edited = propertyCollection["Edited"];
			//If the object is not edited and properties doesn't exist go to BaseWrapper behavior
			if( edited != null )
			{
				// Edited is stored as the lowercase text "true", which is what UpdateProperties
				// writes. The comparison is case-sensitive, so both places must use the same
				// spelling.
				if(edited.Value == bool.TrueString.ToLower()) // is edited, PropertySet called after DLG response
				{
					// Done is never downgraded. Any other state becomes Initialized once the
					// step has been edited.
					if(this.state != TaskState.Done)
						this.state = TaskState.Initialized;
				}
				else	// not edited, PropertySet called after component added
				{ // if not a new object, signals that all properties must be fill with default values, for a new creation
					// A step that was never edited gets its default settings and public properties
					// filled in here.
					CreateProperties();
				}
			}
			// Runs on every path, including when no Edited property exists.
			InitializeText();
		}
		/// <summary>
		/// Updates the treatment's properties. This method is required to exist in all Wrappers
		/// </summary>
		public override void UpdateProperties()
		{
			PropertyCollection propertyCollection = Properties;

			// Edited is only set if it already exists. A missing key stays missing, so
			// SetProperties then skips both branches.
			if( propertyCollection.ContainsKey("Edited") )
			{
				propertyCollection["Edited"].Value = bool.TrueString.ToLower();
			}

            base.UpdateProperties();

			PopulatePublicProperties();
			if(this.state != TaskState.Done)
				this.state = TaskState.Initialized;
		}

		/// <summary>
		/// Show the component to set it's parameters.
		/// </summary>
		/// <param name="topMost">true if dialog topmost</param>
		public override void ShowComponent(bool topMost)
		{
			base.ShowComponent(topMost);
            ResetToDefault();
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "Form1";
		}
		#endregion
	}
}
