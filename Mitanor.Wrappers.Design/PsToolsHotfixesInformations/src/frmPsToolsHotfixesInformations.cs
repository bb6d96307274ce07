using System;
using System.Collections;
using System.Windows.Forms;
using Mitanor.Wrappers.Design;
using Mitanor.Controls.ListView;
using Mitanor.Controls.PaseoUserControls.Rules;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.Wrappers.Runtime;

namespace Mitanor.Wrappers.Design
{
	/// <summary>
	/// Summary description for frmPsToolsHotfixesInformations.
	/// </summary>
	public class frmPsToolsHotfixesInformations : frmPsToolsBase
	{
		public const string WRAPPER_ID = "dde2086a-d986-436b-bf7f-39adfa5d6fca";

		public frmPsToolsHotfixesInformations()
		{
			this.componentID = new Guid(frmPsToolsHotfixesInformations.WRAPPER_ID);
			// Read before InitializeComponent, so the minimum is the size the base form gave, not
			// any size set here.
			this.MinimumSize = base.Size;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.state = TaskState.Created;
		}

		#region Component Designer generated code
		protected override ArrayList GetHandledDataList()
		{
			ArrayList handledDataArray = new ArrayList();
			
			HandledData hdIDate = frmPsToolsBase.HDBuilder.GetHandledData("InstallationDate");
			HandledData hdHotfix = frmPsToolsBase.HDBuilder.GetHandledData("Hotfix");

			handledDataArray.AddRange(new HandledData[]{hdIDate,hdHotfix});

			// Rebuilt on every call. GetRulesAttributeList returns this field, so it holds these
			// rules only after GetHandledDataList has run.
			this.rulesList = new ArrayList();
			// The installation date is typed into a text box and compared by order. The update is
			// picked from a drop-down list and matched against one of its values.
			PaseoRuleAttribute rProcess = new PaseoRuleAttribute(hdIDate, PaseoEditingControlType.TextBox, RuleAttributeBehavior.Comparison);
			PaseoRuleAttribute rTime = new PaseoRuleAttribute(hdHotfix, PaseoEditingControlType.ComboBox, RuleAttributeBehavior.Equality);
			this.rulesList.AddRange(new PaseoRuleAttribute[]{rProcess, rTime});

			return handledDataArray;
		}

		protected override ArrayList GetRulesAttributeList()
		{
			return this.rulesList;
		}

		protected override PsToolsBaseTask GetSpecificPsToolsTask()
		{
			return new PsToolsHotfixesInformationsTask();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

			//
			// frmPsToolsHotfixesInformations
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "frmPsToolsHotfixesInformations";
		}
		#endregion
		#endregion
		
	}
}
