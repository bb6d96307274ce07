namespace Mitanor.Controls.Interfaces
{
	/// <summary>
	/// Marks the scenario designer's main window, so owned windows can tell it apart.
	/// </summary>
	public interface IScenarioDesigner
	{
	}
}
