namespace Mitanor.Controls.ListView
{
	/// <summary>
	/// Raised by the editable list views when a cell has been edited; a handler may set CancelEdit.
	/// </summary>
	public delegate void UpdateCellEventHandler(object sender, UpdateCellEventArgs e);
}
