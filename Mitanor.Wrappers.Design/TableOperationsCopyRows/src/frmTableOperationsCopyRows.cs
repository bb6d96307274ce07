using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Mitanor.MelnoRen;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Controls;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Wrappers.Runtime;
using PaseoObjects = Mitanor.MelnoRen.PaseoObjects;
using PaseoComponents = Mitanor.MelnoRen.PaseoComponents;
using ToolBox = Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Design
{
    /// <since>3.0.24</since>
    public partial class frmTableOperationsCopyRows : frmNewWrapperBase
    {
        /// <summary>
        /// The constructor parses this into componentID, so it must stay a valid GUID string.
        /// </summary>
        public const string WRAPPER_ID = "ed5931f6-f7f6-47a3-ad5f-bdc1c0614b6b";
        private PaseoObjects.Table mappingTable;
        private PaseoObjects.Table sourceTable;
        private Guid mappingTableID;
        private System.ComponentModel.IContainer components;
        private Janus.Windows.UI.Tab.UITabPage tpDestinationTable;
        private Mitanor.Controls.ComboBox.PaseoTableSelector cbxSourceTable;
        private Mitanor.Controls.PaseoUserControls.PaseoTableMapper ptmCopyMapper;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtCondition;
        private System.Windows.Forms.Label lblSourceTable;
        private Janus.Windows.EditControls.UICheckBox chkIndexCondition;
        private System.Windows.Forms.Label lblIndexes;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtIndexesToCopy;

        public frmTableOperationsCopyRows()
        {
            // Get the ID defined for this wrapper
            this.componentID = new Guid(WRAPPER_ID);
            // Set before InitializeComponent, so the minimum is the size the base form gives, not
            // the designer's 732x673 client size.
            this.MinimumSize = this.Size;
            this.InitializeComponent();
            // A "DestinationTable" node is added only if the base tree has a "Configuration" node.
            this.InitializeTreeview();

            // Must follow InitializeComponent, since these fields are null until the designer code
            // creates them.
            this.RegisterICommandUser(new ICommandUser[] { this.cbxSourceTable, this.txtIndexesToCopy, this.txtCondition, this.ptmCopyMapper });
            // The condition box starts disabled. chkIndexCondition_CheckedChanged keeps it in step
            // with the check box, including when a saved value is loaded.
            this.txtCondition.Enabled = false;

            // Do not select any item by default
            this.cbxSourceTable.SelectFirstItem = false;

            #region Set state

            // Set the status to "NO PARAMETER"
            this.state = TaskState.Created;

            #endregion
        }

        /// <summary>
        /// Fill the column list box from a table
        /// </summary>
        /// <since>2.0.0</since>
        private void GenerateColumnsAsHandledDataList()
        {
            // The type test also excludes null. Any other selection leaves sourceTable and the
            // mapper's column list unchanged.
            if (((UIComboBox)this.cbxSourceTable).SelectedValue != null && ((UIComboBox)this.cbxSourceTable).SelectedValue is PaseoObjects.Table)
            {
                ArrayList columns = new ArrayList();

                this.sourceTable = (PaseoObjects.Table)((UIComboBox)this.cbxSourceTable).SelectedValue;
                HandledData hdTemp;
                foreach (PaseoObjects.Column col in this.sourceTable.Columns)
                {
                    // The column ID is the key and the name the label. Every column is offered as
                    // String, whatever its own type.
                    hdTemp = new HandledData(col.ID.ToString(), col.Name, PaseoCustomType.Text);
                    columns.Add(hdTemp);
                }

                // Load columns in the list box
                ((PaseoTableMapper)this.ptmCopyMapper).SetHandledDataList(columns);
            }
        }

        #region Checking functions
        /// <summary>
        /// Check the fields contents
        /// </summary>
        /// <param name="msg"> Empty string if no error, error description otherwise </param>
        /// <returns> True if every entry is OK, false otherwise </returns>
        /// <since version="1.1.0"/>
        protected override bool CheckEntries(ref System.String msg)
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Delete the scenario resources of the current object 
        /// </summary>
        /// <since version="1.1.0"/>
        public override void DeleteSpecificResources()
        {
            base.DeleteSpecificResources();
            // Precondition: SetProperties has run, because mappingTable is assigned only there.
            this.scenario.Tables.RemoveByID(this.mappingTable.ID);
        }

        protected override void DoExecutionTest()
        {
            this.localTask = new TableOperationsCopyRowsTask();
            if (this.localTask != null)
            {
                this.localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(this.executionTester_OnTaskFinished);
                // Handlers run in subscription order, so the execution tester handles the result
                // before the task is reset.
                this.localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(this.OnTaskFinished);
                this.localTask.RegisterLogCollector(this);
                // The task reads its settings from the scenario by treatment ID, not from the
                // dialog controls.
                this.localTask.SetProperties(this.treatmentID, this.scenario);
                // Any other state means the task is not run, and no message is shown.
                if (this.localTask.GetState() == TaskState.Initialized)
                {
                    this.localTask.Execute();
                }
            }
        }

        #region IPaseoDockableContent Members

        /// <summary>
        /// Filling the properties table 
        /// </summary>
        /// <since>1.1.2</since>
        public override void CreateProperties()
        {
            // Call the base class method, which is mandatory
            base.CreateProperties();

            PaseoObjects.PropertyCollection propCol = this.Properties;
            // These keys must match the names read in SetProperties and written in
            // UpdateProperties.
            PublicProperties.CreateProperty(propCol, "MappingTableId", String.Empty, PaseoCustomType.Text, false);
            PublicProperties.CreateProperty(propCol, "SourceTableID", String.Empty, PaseoCustomType.Text, false);
            PublicProperties.CreateProperty(propCol, "Index", String.Empty, PaseoCustomType.Text, false);
            PublicProperties.CreateProperty(propCol, "ConditionActivated", String.Empty, PaseoCustomType.Boolean, false);
            PublicProperties.CreateProperty(propCol, "Condition", String.Empty, PaseoCustomType.Text, false);
        }

        protected override void InitializeText()
        {
            base.InitializeText();

            // Start initializing custom component

            #region Input Tabs

            this.lblSourceTable.Text = this.resMgr.GetRessource("Wrappers.Tables.SelectTableToCopyRows");
            this.lblIndexes.Text = this.resMgr.GetRessource("Wrappers.Tables.RangeRowToCopy");
            this.chkIndexCondition.Text = this.resMgr.GetRessource("Wrappers.Tabs.Inputs.ActivateCondition");
            this.txtCondition.Caption = this.resMgr.GetRessource("Common.Info.Condition");


            #endregion
        }

        private void InitializeTreeview()
        {
            TreeNode configurationNode = this.tvNavigation.Nodes["Configuration"];
            if (configurationNode != null)
            {
                TreeNode destinationTable = new TreeNode(this.resMgr.GetRessource("Wrappers.TargetTable"));
                destinationTable.Name = "DestinationTable";
                configurationNode.Nodes.Add(destinationTable);
            }
        }

        /// <summary>
        /// Filling the dialog content from the scenario
        /// </summary>
        /// <param name="scenario"> Scenario </param>
        /// <since>2.0.1</since>
        public override void SetProperties(Guid treatmentID, Mitanor.MelnoRen.PaseoObjects.Scenario scenario)
        {
            // Call the base class method, which is mandatory            
            base.SetProperties(treatmentID, scenario);

            // Mise à jour des variables de scenario
            this.UpdateScenarioCommand(scenario);

            // Get the properties collection
            PaseoObjects.PropertyCollection propCol = this.Properties;
            // If "Edited" is missing, nothing is loaded and CreateProperties is not called. The
            // runtime counters below are not reset either.
            PaseoObjects.Property prop = propCol["Edited"];
            // Vérifier si l'objet à déjà été modifié au preùmier passage 
            if (prop != null)
            {
                // The comparison ignores case. UpdateProperties writes the lowercase form of
                // bool.TrueString, which matches here.
                if (prop.Value.ToLower() == bool.TrueString.ToLower())
                {
                    //le wrapper est déjà édité
                    PaseoObjects.Property p2 = propCol["SourceTableID"];
                    if (p2 != null)
                    {
                        try
                        {
                            // An empty or malformed ID makes the Guid constructor throw. The
                            // message is shown and the combo box stays unselected.
                            Guid tmpID = new Guid(p2.Value);
                            // Recherche dans les tables et les types de table                        
                            PaseoObjects.Table currentTable = this.scenario.Tables[tmpID];
                            if (currentTable != null)
                            {
                                ((UIComboBox)this.cbxSourceTable).SelectedValue = (PaseoObjects.Table)currentTable;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    p2 = propCol["MappingTableId"];
                    if (p2 != null)
                    {
                        try
                        {
                            Guid tmpID = new Guid(p2.Value);
                            // Recherche dans les tables et les types de table                        
                            PaseoObjects.Table currentTable = this.scenario.Tables[tmpID];
                            if (currentTable != null)
                            {
                                // The dialog edits this clone. UpdateProperties later removes the
                                // scenario entry under mappingTableID and adds mappingTable in its
                                // place.
                                this.mappingTable = (PaseoObjects.Table)currentTable.Clone();
                            }
                            else
                            {
                                this.mappingTable = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    p2 = propCol["Index"];
                    if (p2 != null)
                    {
                        try
                        {
                            // The stored expression is converted to its readable form for editing.
                            // UpdateProperties converts it back with ToGuid, so both
                            // modes must stay paired.
                            this.txtIndexesToCopy.Text = FormulaConvertor.ConvertTo(p2.Value, this.scenario, ConvertMode.ToFormula);

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    p2 = propCol["ConditionActivated"];
                    if (p2 != null)
                    {
                        try
                        {
                            this.chkIndexCondition.Checked = Convert.ToBoolean(p2.Value);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    p2 = propCol["Condition"];
                    if (p2 != null)
                    {
                        try
                        {
                            this.txtCondition.Text = FormulaConvertor.ConvertTo(p2.Value, this.scenario, ConvertMode.ToFormula);

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    #region Set state

                    // Set the status to "PARAMETER DEFINED"
                    //le wrapper est completement défini 
                    //04/02/2008: Pas de test sur le nom du wrapper
                    if (this.state != TaskState.InProgress)
                    {
                        // ToBeExecuted is kept. Any other state becomes TaskDefined once saved
                        // settings are loaded.
                        this.state = TaskState.Initialized;
                    }

                    #endregion
                }
                else
                {
                    // Création des propriétés du wrapper
                    this.CreateProperties();
                }

                // Set prorposed default value
                PublicProperties.UpdateProperty(propCol, "CurrentSourceIndex", "0", PaseoObjects.PaseoCustomType.Numeric, true);
                PublicProperties.UpdateProperty(this.Properties, "CurrentTargetIndex", "0", PaseoObjects.PaseoCustomType.Numeric, true);
                PublicProperties.UpdateProperty(propCol, "ProcessedRowsNumber", "0", PaseoObjects.PaseoCustomType.Numeric, true);
            }

            // Reached when no mapping table is stored, its ID is not in the scenario, the Guid
            // failed to parse, or "Edited" is missing. A fresh table is created in each case.
            if (this.mappingTable == null)
            {
                this.mappingTable = PublicTableStructure.CreateMappingTable();
            }

            // Kept apart from mappingTable so UpdateProperties can find and remove the stored
            // entry by this ID before adding the edited table.
            this.mappingTableID = this.mappingTable.ID;
            ((PaseoTableMapper)this.ptmCopyMapper).SetMappingTable(this.mappingTable);


        }

        /// <summary>
        /// Fill the scenario with dialog content 
        /// </summary>
        /// <since version="1.2.0"/>
        public override void UpdateProperties()
        {
            // Get the wrapper property collection
            PaseoObjects.PropertyCollection propCol = this.Properties;

            if (propCol != null)
            {
                // The source table ID is stored only when a table is selected.
                PaseoObjects.Table selectedTable = ((UIComboBox)this.cbxSourceTable).SelectedValue as PaseoObjects.Table;
                if (selectedTable != null)
                    PublicProperties.UpdatePropertyValue(propCol, "SourceTableID", selectedTable.ID.ToString());
                PublicProperties.UpdatePropertyValue(propCol, "MappingTableId", this.mappingTable.ID.ToString());
                string indexExpression = ToolBox.FormulaConvertor.ConvertTo(this.txtIndexesToCopy.Text, this.scenario, ToolBox.ConvertMode.ToGuid);
                PublicProperties.UpdatePropertyValue(propCol, "Index", indexExpression);
                PublicProperties.UpdatePropertyValue(propCol, "ConditionActivated", this.chkIndexCondition.Checked.ToString());
                indexExpression = ToolBox.FormulaConvertor.ConvertTo(this.txtCondition.Text, this.scenario, ToolBox.ConvertMode.ToGuid);
                PublicProperties.UpdatePropertyValue(propCol, "Condition", indexExpression);

                PaseoObjects.Table t;
                // Remove before adding, so the scenario holds one mapping table under this ID.
                if (this.scenario.Tables.ContainsKey(this.mappingTableID))
                {
                    t = (PaseoObjects.Table)this.scenario.Tables[this.mappingTableID];
                    if (t != null)
                        this.scenario.Tables.Remove(t);
                }
                this.scenario.Tables.Add(this.mappingTable);
            }


            if (propCol.ContainsKey("Edited"))
            {
                // Lowercase to match the case-insensitive check in SetProperties.
                propCol["Edited"].Value = bool.TrueString.ToLower();
            }

            // Call the base class method (mandatory)
            base.UpdateProperties();

            // Fill the specific properties of the control
            base.PopulatePublicProperties();

            #region Set state

            // Set the status to "PARAMETER DEFINED"
            // Set the status to "PARAMETER DEFINED"
            //le wrapper est completement défini 
            //04/02/2008: Pas de test sur le nom du wrapper
            if (this.state != TaskState.InProgress)
            {
                this.state = TaskState.Initialized;
            }

            #endregion
        }

        #endregion

        private void cbxSourceTable_SelectedValueChanged(object sender, EventArgs e)
        {
            DialogResult choice = DialogResult.Yes;

            // Check for change of source table
            if (this.sourceTable != null && !this.sourceTable.Equals(((UIComboBox)this.cbxSourceTable).SelectedValue) && this.mappingTable != null && this.mappingTable.Rows.Count > 0)
            {
                choice = MessageBox.Show(this.resMgr.GetRessource("Wrappers.TableToFile.CancelMapping"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (choice == DialogResult.Yes)
                {
                    // Clear every column mapping
                    this.ptmCopyMapper.IgnoreAll();
                }

            }

            // Apply change
            if (choice == DialogResult.Yes)
            {
                this.GenerateColumnsAsHandledDataList();
            }
            else
            {
                // Change cancel, return to the old value
                ((UIComboBox)this.cbxSourceTable).SelectedValue = this.sourceTable;
            }

        }

        private void chkIndexCondition_CheckedChanged(object sender, EventArgs e)
        {
            this.txtCondition.Enabled = this.chkIndexCondition.Checked;
        }

        private void OnTaskFinished(object sender, EventArgs e)
        {
            // Reset the task status so that it can be run again
            PaseoComponents.Task t = (PaseoComponents.Task)sender;
            // Resetting lets the same test be run again.
            t.ResetStatus();
            base.PopulatePublicProperties();
            // Update references to the current table as it may have been changed                              
            this.paseoTableMgr.RefreshManager();
        }

    }
}
