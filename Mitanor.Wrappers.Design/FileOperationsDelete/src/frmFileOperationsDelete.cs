using System;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.Wrappers.Runtime;
using Mitanor.Controls.CommonForms;

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Form for new and edit Delete file operations Wrapper.
    /// </summary>
    public partial class frmFileOperationsDelete : frmFileOperationsBase
    {
        /// <summary>
        /// Parsed with new Guid in the constructor, so it must stay in a valid GUID format or
        /// construction throws.
        /// </summary>
        public const string WRAPPER_ID = "6f4b3ec5-ec12-4af1-b936-4147eed85323";

        /// <summary>
        /// Identify the wrapper version <see cref="PaseoComponent"/>
        /// </summary>
        private const string WRAPPER_VERSION = "1.0";

        #region Initializing
        /// <summary>
        /// Initialize a new instance of <see cref="frmFileOperationsDelete"/>
        /// </summary>
        public frmFileOperationsDelete()
        {
            this.componentID = new Guid(WRAPPER_ID);
            InitializeComponent();
            InitializeDefaultValue();
            this.state = TaskState.None;
        }

        /// <summary>
        /// Get an empty task for variables mapping <see cref="PaseoComponent"/>
        /// </summary>
        /// <returns>Return an empty task</returns>
        protected override FileOperationsTask GetTestCommand()
        {
            return new FileOperationsDeleteTask();
        }

        /// <summary>
        /// Initialize texts (title, labels, ...) <see cref="WrapperBaseForm"/>
        /// </summary>
        protected override void InitializeText()
        {
            // Base texts are set first, then the designer placeholders of the group and checkbox
            // are replaced.
            base.InitializeText();
            gbxCustomRules.Text = resMgr.GetRessource("Wrappers.FileOperations.Custom");
            chkDeleteEmptyDirectory.Text = resMgr.GetRessource("Wrappers.FileOperations.DeleteEmptyDirectory");
        }
        #endregion

        #region Paseo component
        /// <summary>
        /// Create all properties needded to store state of the form <see cref="WrapperBaseForm"/>
        /// </summary>
        public override void CreateProperties()
        {
            base.CreateProperties();

            PropertyCollection properties = this.Properties;

            #region DeleteEmptyDirectory
            // => Boolean
            if (!properties.ContainsKey("DeleteEmptyDirectory"))
            {
                // Saved as lowercase "true" or "false", the same form UpdateProperties writes. It
                // is only added when missing, so a value loaded from an existing step is never
                // overwritten by the checkbox state.
                Property deleteEmptyDirectory = new Property("DeleteEmptyDirectory", chkDeleteEmptyDirectory.Checked.ToString().ToLower(), PaseoCustomType.Boolean);
                properties.Add(deleteEmptyDirectory);
            }
            #endregion

            // Runs after DeleteEmptyDirectory is added, so the new property is included in the
            // public list.
            base.PopulatePublicProperties();
        }

        /// <summary>
        /// Update form data with properties <see cref="WrapperBaseForm"/>
        /// </summary>
        /// <param name="treatmentID">Treatment's Id which component belongs</param>
        /// <param name="scenario">Scenario to change</param>
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);

            // update scenario
            this.UpdateScenarioCommand(scenario);

            PropertyCollection properties = this.Properties;
            // command must be edited
            Property edited = properties["Edited"];
            // When Edited is absent, no property is loaded and only the texts are refreshed.
            if (edited != null)
            {
                // Edited is stored lowercase, so the comparison is against lowercase "true". Any
                // other value, such as "True", takes the else branch and resets the form to
                // defaults.
                if (edited.Value == bool.TrueString.ToLower())
                {
                    #region DeleteEmptyDirectory
                    Property overwriteOutputFile = properties["DeleteEmptyDirectory"];
                    if (overwriteOutputFile != null)
                    {
                        try
                        {
                            // Convert.ToBoolean accepts "true" or "false" in any case. Any other
                            // text throws FormatException, which is shown to the user, and the
                            // checkbox keeps its current value.
                            chkDeleteEmptyDirectory.Checked = Convert.ToBoolean(overwriteOutputFile.Value);
                        }
                        catch (PaseoException ex)
                        {
                            ExceptionBox.Show(ex);
                        }
                        catch (Exception ex)
                        {
                            // Wrapped so that ExceptionBox always receives a PaseoException.
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }
                    #endregion

                    // if state is not Created (component's state) set it to Initialized
                    if (this.state != TaskState.Created)
                        this.state = TaskState.Initialized;
                }
                else
                {
                    // must not happen

                    // reloads default properties
                    this.CreateProperties();

                    // sets default values
                    this.InitializeDefaultValue();
                }
            }

            // refreshes the form
            this.InitializeText();
        }

        /// <summary>
        /// Update properties with form data <see cref="PaseoComponent"/>
        /// </summary>
        public override void UpdateProperties()
        {
            // DeleteEmptyDirectory is indexed below without a presence check, so CreateProperties
            // must already have added it.
            PropertyCollection properties = this.Properties;

            // sets file operations
            base.SetFileOperations(properties, Runtime.FileOperations.Delete);

            // update properties
            properties["DeleteEmptyDirectory"].Value = chkDeleteEmptyDirectory.Checked.ToString().ToLower();

            #region BaseForm
            // command changed
            if (properties.ContainsKey("Edited"))
                properties["Edited"].Value = bool.TrueString.ToLower();
            #endregion

            // init local properties
            base.UpdateProperties();

            // reload return parameters
            base.PopulatePublicProperties();

            // sets state
            if (this.state != TaskState.Created)
                this.state = TaskState.Initialized;
        }
        #endregion


        #region WrapperBaseFrom
        /// <summary>
        /// Initialize form's processing on displaying <see cref="WrapperBaseForm"/>
        /// </summary>
        /// <param name="topMost">Indicate if form must be set as TopMost</param>
        public override void ShowComponent(bool topMost)
        {
            base.ShowComponent(topMost);

            this.ResetToDefault();
        }

        /// <summary>
        /// Initialize some variable value at initialization <see cref="WrapperBaseForm"/>
        /// </summary>
        protected override void InitializeDefaultValue()
        {
            base.InitializeDefaultValue();
            // CreateProperties copies this state, so a new step is saved with "false".
            chkDeleteEmptyDirectory.Checked = false;
        }
        #endregion
    }
}
