using System;
using Mitanor.MelnoRen.PaseoComponents;

namespace Mitanor.Wrappers.Design
{
	public class frmDirectoryMove : frmDirectoryCopy
	{
		/// <summary> 
		/// Wrapper Component ID
		/// </summary> 
		public const string WRAPPER_ID = "ea8f5fe8-7574-470e-acfc-52ce8c7627c3";
		private const string WRAPPER_VERSION = "1.0";

		/// <summary> 
		/// Required designer variable.
		/// </summary> 
		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code
		
		public frmDirectoryMove() 
		{
			componentID = new Guid(WRAPPER_ID);
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			InitializeDefaultValue();
			state = TaskState.Created;
		}

		protected override Mitanor.Wrappers.Runtime.DirectoryBaseTask GetTask()
		{
			return new Mitanor.Wrappers.Runtime.DirectoryMoveTask();
		}
    	
		public override void CreateProperties()
		{
			base.CreateProperties();
		 	Mitanor.MelnoRen.PaseoObjects.PropertyCollection l_oProp = this.Properties;
			base.PopulatePublicProperties();
		}
		
		public override void SetProperties(Guid treatmentID, Mitanor.MelnoRen.PaseoObjects.Scenario scenario)
		{
			base.SetProperties(treatmentID, scenario);
			this.UpdateScenarioCommand(scenario);
			Mitanor.MelnoRen.PaseoObjects.PropertyCollection l_oProp = this.Properties;
			Mitanor.MelnoRen.PaseoObjects.Property l_oEditedProp = l_oProp["Edited"];
			if(l_oEditedProp != null)
			{
				if(l_oEditedProp.Value == true.ToString().ToLower())
				{
					if(this.state != TaskState.Done)
					{
						this.state = TaskState.Initialized;
					}
				}
				else
				{
					this.CreateProperties();
				}
			}
			InitializeText();
		}
		
		public override void UpdateProperties()
		{
  			base.UpdateProperties();
			Mitanor.MelnoRen.PaseoObjects.PropertyCollection l_oProp = this.Properties;
			if(l_oProp.ContainsKey("Edited"))
			{
				l_oProp["Edited"].Value = true.ToString().ToLower();
			}
			base.UpdateProperties();
			base.PopulatePublicProperties();
			if(this.state != TaskState.Done)
			{
				this.state = TaskState.Initialized;
			}
		}

		public override void ShowComponent(bool topMost)
		{
			base.ShowComponent(topMost);
			ResetToDefault();
		}
		
		#endregion
		
		/// <summary>
		/// Overridden 
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
				if(components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "Form1";
		}
		
	}
}
