/*
 * A dialog for picking a computer on the network. After the designer setup, the constructor builds
 * a tree browser control in code and fills it with the domain list. The selected computer name and
 * IP are read straight from that control. The title and description come from resource keys and
 * replace the designer placeholders. The Accept and Cancel buttons are inherited and only placed
 * by the designer.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Mitanor.MelnoRen;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.Exceptions;

namespace Mitanor.Controls.CommonForms
{
    /// <summary>
    /// Form to browse user machine in particular windows domains
    /// </summary>
    public class frmNetworkBrowser : frmBase
    {
        /// <summary>
        /// The resource manager is used only in the constructor, to localise the title and the
        /// description label.
        /// </summary>
        private PaseoRessourcesManager RessMgr;

        private Mitanor.Controls.TreeView.PaseoNetworkBrowser sysarelNetworkBrowser1;
        private System.Windows.Forms.Label lblDescription;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Selected computer name
        /// </summary>
        public string SelectedComputerName
        {
            get
            {
                // The property holds no copy of its own. Each read returns the browser's current
                // selection, so reading it after the dialog closes gives the last choice.
                return sysarelNetworkBrowser1.SelectedComputerName; 
            }
        }

        /// <summary>
        /// Selected IP of the selected computer
        /// </summary>
        public string SelectedComputerIP
        {
            get 
            {
                return sysarelNetworkBrowser1.SelectedIP;
            }
        }

        /// <summary>
        /// Initialize new instance of frmNetworkBrowser class
        /// </summary>
        public frmNetworkBrowser()
        {
            //Initialize component
            InitializeComponent();

            //Load ressources
            RessMgr = new PaseoRessourcesManager();
            if (RessMgr != null)
            {
                // These replace the placeholder texts that InitializeComponent put on the title
                // and the label.
                this.Text = RessMgr.GetRessource("Controls.NetworkBrowser.Title");
                lblDescription.Text = RessMgr.GetRessource("Controls.NetworkBrowser.Description");
            }
            else
            {
                MessageBox.Show("Erreur de lecture du fichier ressource, contactez le support support@vendor.example");
            }

            //Create server browser
            sysarelNetworkBrowser1 = new Mitanor.Controls.TreeView.PaseoNetworkBrowser();
            // The browser is created here rather than in InitializeComponent. Its bounds (8,52 and
            // 304x304) place it under the description label, which ends at y=40, and above the
            // buttons at y=371.
            sysarelNetworkBrowser1.Location = new System.Drawing.Point(8, 52);
            sysarelNetworkBrowser1.Name = "sysarelNetworkBrowser1";
            sysarelNetworkBrowser1.Size = new System.Drawing.Size(304, 304);
            sysarelNetworkBrowser1.TabIndex = 0;
            this.Controls.Add(sysarelNetworkBrowser1);

            // Only DomainNotFoundException is caught and shown. The constructor still finishes, so
            // the dialog opens with whatever list the browser holds. Any other exception leaves
            // the constructor unhandled.
            try
            {
                //Load Domains
                sysarelNetworkBrowser1.PopulateDomainList();
            }
            catch (DomainNotFoundException ex)
            {
                ExceptionBox.Show(ex);
            }       
        }

        /// <summary>
        /// Clean memory
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The browser is in Controls, so the
            // form's own disposal disposes it along with the other child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }



        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmNetworkBrowser));
            this.lblDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(226, 371);
            this.btnCancel.Name = "btnCancel";
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(130, 371);
            this.btnAccept.Name = "btnAccept";
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.ForeColor = System.Drawing.Color.Blue;
            this.lblDescription.Location = new System.Drawing.Point(8, 8);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(304, 32);
            this.lblDescription.TabIndex = 22;
            this.lblDescription.Text = "<Controls.NetworkBrowser.Description>";
            // 
            // frmNetworkBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 13F);
            this.ClientSize = new System.Drawing.Size(318, 404);
            this.Controls.Add(this.lblDescription);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmNetworkBrowser";
            this.Text = "<Controls.NetworkBrowser.Title>";
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
