namespace Mitanor.Controls.Buttons
{
	/// <summary>
	/// Common dialog opened by a PaseoEllipsisButton (and by the "..." button of the formula boxes).
	/// </summary>
	public enum CommonDialogSelection
	{
		OpenFile,
		SaveFile,
		SelectDirectory,
		NetworkBrowser,
		SelectTable
	}

	/// <summary>
	/// Raised by PaseoEllipsisButton when the user confirms a choice in its dialog.
	/// </summary>
	public delegate void SelectedNamesChanged(object sender, PaseoEllipsisButtonEventArgs e);
}
