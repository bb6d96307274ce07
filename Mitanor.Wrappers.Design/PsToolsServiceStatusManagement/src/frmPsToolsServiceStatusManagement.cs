namespace Mitanor.Wrappers.Design
{
    #region

    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Mitanor.MelnoRen.PaseoComponents;
    using Mitanor.Wrappers.Design;
    using Mitanor.Wrappers.Runtime;

    #endregion

    /// <summary>
    /// Dialoog for PSTools Service Status Management Wrapper(pserver)
    /// </summary>
    public class frmPsToolsServiceStatusManagement : frmPsToolsServiceStartupManagement
    {
        /// <summary>
        /// The wrapper's GUID
        /// </summary>
        public const string WRAPPER_ID = "f4ae7395-0312-4eb8-9a1f-d3642ba554a7";        

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructror
        /// </summary>
        public frmPsToolsServiceStatusManagement()
            : base()
        {
            // Set the Wrapper Designers GUID
            this.componentID = new Guid("f4ae7395-0312-4eb8-9a1f-d3642ba554a7");

            // Set the lower limit of the form size
            this.MinimumSize = this.Size;

            // required for Windows Form Designer support
            InitializeComponent();           

            // Set last, after the base constructor and InitializeComponent have run.
            this.state = TaskState.Created;
        }

        /// <summary>
        /// A Design class must instantiate the special task class 
        /// for the kind of wrapper it is. For instance a frmFileCopy
        /// must instantiate a FileCopyTask. This method is to
        /// be overridden in the sublcasses.
        /// </summary>
        protected override Runtime.PsToolsBaseTask GetSpecificPsToolsTask()
        {
            return new Runtime.PsToolsServiceStatusManagementTask();
        }

        /// <summary>
        /// UI Inititialization of texts
        /// </summary>
        protected override void InitializeText()
        {
            // Base texts are set before this dialog adds its own action label and list.
            base.InitializeText();

            lblServiceAction.Text = resMgr.GetRessource("Wrappers.PsTools.ServiceStatusAction");
            // Clearing first keeps a repeated call from listing every action twice.
            cbxServiceAction.Items.Clear();
            PsToolsServiceStatusAction[] actionValues = (PsToolsServiceStatusAction[]) Enum.GetValues(typeof(PsToolsServiceStatusAction));
            string actionString;
            foreach(PsToolsServiceStatusAction act in actionValues){
                // The resource key is built from the enum member name, so renaming a
                // PsToolsServiceStatusAction member also needs a matching resource key.
                actionString = resMgr.GetRessource(String.Format("Wrappers.PsTools.ServiceStatusAction.{0}", act.ToString()));
                cbxServiceAction.Items.Add(actionString, act);
            }
            // Sorting runs once after all entries are added, so the list order comes from the
            // sort, not from the enum declaration order.
            cbxServiceAction.Items.Sort();
        }

        /// <summary>
        /// Indicates whether the wrapper execution is a critical operation(eg. killing a process)
        /// </summary>
        /// <returns>bool</returns>
        protected override bool IsCriticalOperation()
        {
            // Always true, whichever status action the user picks.
            return true;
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
            // The base dispose runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Windows Form Designer Initialize Component
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "frmPsToolsServiceStatusManagement";
        }
        #endregion
    }
}
