/*
 * Sets up a Windows Forms window built on frmPsToolsBase for software information. It supplies the
 * base class with its parts: a component ID parsed from the fixed GUID WRAPPER_ID, a single
 * handled data item named "Software", a single host rule edited with a combo box, and a fresh
 * PsToolsSoftwareInformationsTask as its specific task.
 */
using System.Windows.Forms;
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;

using Mitanor.Wrappers.Runtime;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Wrappers.Runtime.Rules;
using Mitanor.Controls.PaseoUserControls.Rules;
using Mitanor.Controls.ListView;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.Controls.CommonForms;
using Mitanor.Wrappers.Design;

namespace Mitanor.Wrappers.Design
{
	public class frmPsToolsSoftwareInformations : frmPsToolsBase
	{	
		public const string WRAPPER_ID = "1eb561ed-f058-4c26-ac10-e8b2aead960e"; 

		private System.ComponentModel.IContainer components;
		
		public frmPsToolsSoftwareInformations()
		{
			this.componentID = new Guid(WRAPPER_ID);
			// The minimum size is copied from Size before InitializeComponent runs, so it holds
			// whatever size the form has at that moment.
			this.MinimumSize = this.Size;
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// The state becomes Created only after InitializeComponent has finished.
			this.state = TaskState.Created;
		}	

		protected override System.Collections.ArrayList GetHandledDataList()
		{
			ArrayList hds = new ArrayList();
			hds.Add(HDBuilder.GetHandledData("Software"));			
			return hds;			
		}

		protected override System.Collections.ArrayList GetRulesAttributeList()
		{
			ArrayList rules = new ArrayList();

			// The rule's data is a text item named after the HostsRule enum value.
			HandledData hr = HDBuilder.CreateHandledDataObject(PsToolsRuleType.HostsRule.ToString(), PaseoCustomType.Text);
			// The computer of each row is matched against the one chosen in the combo box.
			PaseoRuleAttribute ra = new PaseoRuleAttribute(hr, PaseoEditingControlType.ComboBox, RuleAttributeBehavior.Equality);
			rules.Add(ra);

			return rules;
		}

		protected override PsToolsBaseTask GetSpecificPsToolsTask()
		{
			// Each call builds a new task instance rather than reusing one.
			return new PsToolsSoftwareInformationsTask();
		}		

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on explicit disposal, and base.Dispose runs in both
			// cases.
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "frmPsToolsSoftwareInformations";
		}
		#endregion		
	}
}
