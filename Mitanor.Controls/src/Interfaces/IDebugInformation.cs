using Mitanor.Controls.Toolbox;

namespace Mitanor.Controls.Interfaces
{
	/// <summary>
	/// A window that collects debug lines (the designer's Infos panel).
	/// </summary>
	public interface IDebugInformation
	{
		void DebugInformation(string message);
		void DebugInformation(string message, DebugItemType type);
	}
}
