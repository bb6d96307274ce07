using System.Windows.Forms;

namespace Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections
{
	/// <summary>
	/// Description résumée de PaseoSQLServerConnection.
	/// </summary>
	public partial class PaseoSQLServerConnection : PaseoDatabaseConnection
	{
		/// <summary>
		/// Adds nothing to PaseoDatabaseConnection beyond its own designer initialisation.
		/// </summary>
		public PaseoSQLServerConnection()
		{
			// 
			// Requis pour la prise en charge du Concepteur Windows Forms
			// 
			InitializeComponent();
		}
    }
}
