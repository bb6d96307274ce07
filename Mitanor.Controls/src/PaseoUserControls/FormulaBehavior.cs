namespace Mitanor.Controls.PaseoUserControls
{
	/// <summary>
	/// What the check button of a formula box does: Validate checks the syntax, Resolve shows the
	/// value the formula gives, Password hides the text and neither checks nor shows it.
	/// </summary>
	public enum FormulaBehavior
	{
		Validate,
		Resolve,
		Password
	}
}
