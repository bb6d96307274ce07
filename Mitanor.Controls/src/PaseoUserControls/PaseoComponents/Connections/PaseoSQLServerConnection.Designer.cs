namespace Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections
{
    public partial class PaseoSQLServerConnection
    {
        #region Disposition du composant

        /// <summary> 
        /// Code généré par le Concepteur de composants
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Code généré par le Concepteur de composant

        /// <summary> 
        /// Méthode necessaire au support du designer - ne pas modifier 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PaseoSQLServerConnection
            // 
            this.Name = "PaseoSQLServerConnection";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
