namespace Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections
{
	/// <summary>
	/// Base of the database connection panels (PaseoSQLServerConnection).
	/// </summary>
	public class PaseoDatabaseConnection : System.Windows.Forms.UserControl
	{
	}
}
