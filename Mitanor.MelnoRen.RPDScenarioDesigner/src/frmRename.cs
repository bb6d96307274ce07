/*
 * Shows a dialog that asks for a new name and checks it before accepting. The caller sets
 * ResultName to the current name and reads ResultName back afterwards. The window title comes from
 * a resource keyed by the mode. Accept goes ahead only for a non-empty name with no forbidden
 * characters.
 */
using System;
using System.Windows.Forms;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    public partial class frmRename : Mitanor.Controls.CommonForms.frmSmoothBase
    {
        private RenameFormMode renameMode;

        /// <summary>
        /// The setter fills both the edit box and lblOldName, so one assignment shows the old name
        /// and pre-fills it; the getter returns only the edited text.
        /// </summary>
        public string ResultName
        {
            get { return txtNewName.Text; }
            set
            {
                txtNewName.Text = value;
                lblOldName.Text = value;
            }
        }

        public frmRename(RenameFormMode mode)
        {
            //
            // Requis pour la prise en charge de Windows Form Designer.
            //
            InitializeComponent();
            this.Text = string.Empty;

            renameMode = mode;
            txtNewName.Text = string.Empty;
            this.InitializeText();
        }

        protected override void InitializeText()
        {
            // The resource key is built from the mode's name, so each mode value needs its own
            // "ScenarioDesigner.Info.<mode>" entry.
            this.Text = resMgr.GetRessource("ScenarioDesigner.Info." + renameMode.ToString());
            this.lblRename.Text = resMgr.GetRessource("ScenarioDesigner.Info.Rename");
            this.lblIn.Text = resMgr.GetRessource("ScenarioDesigner.Info.Into");
        }

        public override void Accept()
        {
            // An empty name returns without a message and without calling base.Accept.
            if (txtNewName.Text == string.Empty)
                return;

            if (RegExpTools.HasForbiddenCharacters(ExpressionValidation.Name, txtNewName.Text))
            {
                // The forbidden-character list is passed as the format argument; the box then gets
                // focus back for correction.
                MessageBox.Show
                    (string.Format(resMgr.GetRessource("Common.Messages.HasForbiddenCharacters"),
                        @"[<>\?!,;|'""&%:{}~\[\]@\.\/()\+\-\*]"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtNewName.Select();
                    return;
            }
            base.Accept();
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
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

        private void frmRename_Load(object sender, EventArgs e)
        {
            this.ActiveControl = txtNewName;
        }

        private void txtNewName_TextChanged(object sender, EventArgs e)
        {
            // Keeps the accept button disabled while the box is empty, matching the guard in
            // Accept.
            this.AcceptButtonEnabled = txtNewName.Text != string.Empty;
        }

    }
}
