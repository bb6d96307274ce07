/*
 * Configures a design-time form for a PsTools system-information wrapper: on top of frmPsToolsBase
 * it sets a fixed component Guid and supplies the base class's overridable hooks. These hooks
 * return two handled-data names, one pattern rule attribute for PsTools parameters, and a new
 * PsToolsSystemInformationsTask for the base to run.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Mitanor.Controls.CommonForms;
using Mitanor.Controls.ListView;
using Mitanor.Controls.PaseoUserControls.Rules;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Wrappers.Runtime;
using Mitanor.Wrappers.Runtime.Rules;

namespace Mitanor.Wrappers.Design
{
    public class frmPsToolsSystemInformations : frmPsToolsBase
    {
        public const string WRAPPER_ID = "24b6cddc-d22e-42d9-8ccf-4a19f1dbe6ed";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public frmPsToolsSystemInformations()
        {

            componentID = new Guid(WRAPPER_ID);

            // Takes the size as it stands before InitializeComponent runs, so the form can't be
            // shrunk below it.
            this.MinimumSize = this.Size;

            InitializeComponent();
            // The task counts as created until its entries are checked.
            state = Mitanor.MelnoRen.PaseoComponents.TaskState.Created;
        }

        protected override System.Collections.ArrayList GetHandledDataList()
        {
            ArrayList results = new ArrayList();

            // The two names are what the base form gets back as this wrapper's handled data, one
            // per entry.
            results.Add(HDBuilder.GetHandledData("InformationName"));
            results.Add(HDBuilder.GetHandledData("InformationValue"));

            return results;
        }

        protected override System.Collections.ArrayList GetRulesAttributeList()
        {
            ArrayList results = new ArrayList();

            // Only one rule attribute is produced, keyed by the PsTools rule type name and
            // covering all custom types.
            HandledData hdaGeneralParams = HDBuilder.CreateHandledDataObject(PsToolsRuleType.PsTools.ToString(), PaseoCustomType.All);
            PaseoRuleAttribute pra = new PaseoRuleAttribute(hdaGeneralParams, PaseoEditingControlType.TextBox, RuleAttributeBehavior.Pattern);
            results.Add(pra);

            return results;
        }

        protected override Mitanor.Wrappers.Runtime.PsToolsBaseTask GetSpecificPsToolsTask()
        {
            // Each call creates a separate task instance.
            return new PsToolsSystemInformationsTask();
		}

        protected override void Dispose(bool disposing)
        {
            // Container components are released only on explicit disposal; the base class is
            // disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "frmPsToolsSystemInformations";

        }
		#endregion
	}
}
