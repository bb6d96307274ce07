/*
 * Supplies a designer form for a database connection-check task on top of frmDatabaseBase, which
 * gets its task object from GetTask and otherwise defers mostly to base behaviour. The "Edited"
 * property links the two property methods: UpdateProperties sets it to "true", and a later
 * SetProperties then keeps the saved values and moves the state to Initialized. If it holds
 * anything else, SetProperties rebuilds the properties and reloads their defaults. A stored Done
 * state is never moved back by either method.
 */
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Wrappers.Runtime;
using Mitanor.Wrappers.Design;
using System;
using System.Windows.Forms;

namespace Mitanor.Wrappers.Design
{
    public partial class frmDatabaseConnectionCheckPostgreSQL : frmDatabaseBase
    {
        public const string WRAPPER_ID = "e2ed136f-9ff3-448d-a1df-836d160c22fc";
        private const string WRAPPER_VERSION = "1.0";

        public frmDatabaseConnectionCheckPostgreSQL()
            : base()
        {
            this.componentID = new Guid(WRAPPER_ID);
            // Size is read before InitializeComponent runs, so the minimum is whatever size the
            // base constructor left.
            this.MinimumSize = this.Size;
            InitializeComponent();

            this.ShowRulesNode = false;
            this.ShowOutputsNode = false;

            // Stays Created until saved properties or an edit move it.
            this.state = TaskState.Created;
        }

        protected override DatabaseBaseTask GetTask()
        {
            return new DatabaseConnectionCheckPostgreSQLTask();
        }

        protected override void InitializeText()
        {
            base.InitializeText();
        }

        public override void ResetToDefault()
        {
            base.ResetToDefault();
        }

        public override void CreateProperties()
        {
            base.CreateProperties();
        }

        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            // Imposta la proprietà del componente
            base.SetProperties(treatmentID, scenario);

            // Imposta il comando del componente in base allo scenario
            this.UpdateScenarioCommand(scenario);

            // Imposta lo stato del task in base alle proprietà
            PropertyCollection properties = this.Properties;
            Property edited = properties["Edited"];
            if (edited != null)
            {
                // The string comparison is case-sensitive, so a stored "True" takes the reset
                // branch.
                if (edited.Value == bool.TrueString.ToLower())
                {
                    // Done is never downgraded; any other state becomes Initialized.
                    if (this.state != TaskState.Done)
                        this.state = TaskState.Initialized;
                }
                else
                {
                    // Effettua il reset del wrapper se edited è falso
                    this.CreateProperties();
                    // CreateProperties rebuilds the collection, so the defaults must be loaded
                    // afterwards to refill it.
                    this.InitializeDefaultValue();
                }
            }

            // Reset testi del wrapper
            this.InitializeText();
        }

        public override void UpdateProperties()
        {
            PropertyCollection properties = this.Properties;
            // A collection without an "Edited" key is left unmarked, so SetProperties skips both
            // branches for it.
            if (properties.ContainsKey("Edited"))
                properties["Edited"].Value = bool.TrueString.ToLower();

            base.UpdateProperties();

            base.PopulatePublicProperties();

            if (this.state != TaskState.Done)
                this.state = TaskState.Initialized;
        }

        public override void ShowComponent(bool topMost)
        {
            base.ShowComponent(topMost);
            
            // The reset runs only after base.ShowComponent returns.
            this.ResetToDefault();
        }

        protected override void InitializeDefaultValue()
        {
            base.InitializeDefaultValue();
        }
    }
}
