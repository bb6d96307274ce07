namespace Mitanor.Controls.CommonForms
{
	/// <summary>
	/// Buttons shown by CustomMessageBox.
	/// </summary>
	public enum CustomMessageBoxButtons
	{
		Ok,
		OkCancel
	}

	/// <summary>
	/// The three buttons of frmSmoothBase, for SetAcceptButton and SetCancelButton.
	/// </summary>
	public enum CommonButton
	{
		Accept,
		Apply,
		Cancel
	}
}
