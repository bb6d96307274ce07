namespace Mitanor.Controls.EditBox.Timeout
{
	/// <summary>
	/// Units offered by the unit list of PaseoTimeoutBox.
	/// </summary>
	public enum TimeUnitsDisplayed
	{
		All,
		OnlySeconds,
		OnlyMinutes,
		OnlyHours,
		SecondsAndMinutes,
		SecondsAndHours,
		MinutesAndHours
	}
}
