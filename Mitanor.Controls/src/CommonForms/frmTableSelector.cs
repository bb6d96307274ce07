/*
 * Dialog that lets the user pick one Table from a PaseoTableSelector combo and exposes the choice
 * through SelectedTable, which reads and writes the combo's selected value. The default
 * constructor builds the controls and then replaces the designer's placeholder title and label
 * with resource strings. The scenario constructor chains to it, so the combo exists before it
 * receives the scenario. When the form loads, keyboard focus goes to the combo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Controls.CommonForms
{
    /// <summary>
    /// This form allows to select a table
    /// </summary>
    public class frmTableSelector : frmSmoothBase
    {
        #region - Variables declarations -

        #region - Private -

        /// <summary>
        /// Owns the components created with it, including ptsTable, so Dispose releases them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Mitanor.Controls.ComboBox.PaseoTableSelector ptsTable;
        private System.Windows.Forms.Label lblSelectedTable;

        #endregion

        #region - Public -

        /// <summary>
        /// SelectedTable. Contains the selected table after validating the form
        /// </summary>
        public Table SelectedTable
        {
            // The 'as' cast yields null when nothing is selected or the selected value is not a
            // Table.
            get { return ptsTable.SelectedValue as Table; }
            set { ptsTable.SelectedValue = value; }
        }
        #endregion

        #endregion

        #region - Constructors -

        /// <summary>
        /// Default constructor
        /// </summary>
        public frmTableSelector()
        {
            // Must run first: ptsTable and lblSelectedTable are only created here, so setting
            // their text earlier would throw a NullReferenceException.
            InitializeComponent();
            // Set lexical stuff
            this.Text = resMgr.GetRessource("Controls.TableSelector");
            lblSelectedTable.Text = resMgr.GetRessource("Controls.Tables.SelectTable");
        }
        /// <summary>
        /// Constructor 2
        /// </summary>
        /// <param name="scenario"></param>
        public frmTableSelector(Scenario scenario)
            : this()
        {
            // Set scenario
            this.ptsTable.UpdateScenarioCommand(scenario);
        }
        #endregion

        #region - Events -
        /// <summary>
        /// Wired to Load in InitializeComponent, so the user can type or browse tables straight
        /// away.
        /// </summary>
        private void frmTableSelector_Load(object sender, EventArgs e)
        {
            // Set focus on combo
            this.ActiveControl = this.ptsTable;
        }

        #region - Overrided methods -

        /// <summary>
        /// Clean the components container if any exists
        /// </summary>
        /// <param name="disposing">Are we disposing managed ressources ?</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposing the container also disposes ptsTable, which was registered in it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion - Overrided methods -
        #endregion

        #region - Private methods -

        #region - Windows form designer generated code -
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ptsTable = new Mitanor.Controls.ComboBox.PaseoTableSelector(this.components);
            this.lblSelectedTable = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
            this.uiBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // uiBackground
            // 
            this.uiBackground.Controls.Add(this.ptsTable);
            this.uiBackground.Controls.Add(this.lblSelectedTable);
            this.uiBackground.Size = new System.Drawing.Size(307, 93);
            this.uiBackground.Controls.SetChildIndex(this.lblSelectedTable, 0);
            this.uiBackground.Controls.SetChildIndex(this.ptsTable, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            // 
            // uiButtonsPanel
            // 
            this.uiButtonsPanel.Location = new System.Drawing.Point(0, 54);
            this.uiButtonsPanel.Size = new System.Drawing.Size(307, 39);
            // 
            // ptsTable
            // 
            this.ptsTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ptsTable.Location = new System.Drawing.Point(3, 31);
            this.ptsTable.Name = "ptsTable";
            this.ptsTable.Size = new System.Drawing.Size(300, 21);
            this.ptsTable.TabIndex = 0;
            this.ptsTable.VisualStyle = Janus.Windows.UI.VisualStyle.Windows2000;
            // 
            // lblSelectedTable
            // 
            this.lblSelectedTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectedTable.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectedTable.Location = new System.Drawing.Point(3, 9);
            this.lblSelectedTable.Name = "lblSelectedTable";
            this.lblSelectedTable.Size = new System.Drawing.Size(300, 13);
            this.lblSelectedTable.TabIndex = 2;
            this.lblSelectedTable.Text = "<Please select a table>";
            // 
            // frmTableSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(307, 93);
            this.Name = "frmTableSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmTableSelector";
            this.Load += new System.EventHandler(this.frmTableSelector_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
            this.uiBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion - Windows form designer generated code -
        #endregion
    }
}
