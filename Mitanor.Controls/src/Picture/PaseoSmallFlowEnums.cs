namespace Mitanor.Controls.Picture
{
	/// <summary>
	/// Direction of a mouse move over PaseoSmallFlow.
	/// </summary>
	internal enum MouseDirection
	{
		None,
		Up,
		Down,
		Left,
		Right
	}

	/// <summary>
	/// Mouse button held down over PaseoSmallFlow.
	/// </summary>
	internal enum MouseButtonsState
	{
		NoButtonPushed,
		LeftButtonPushed,
		RightButtonPushed
	}

	/// <summary>
	/// What a drag over PaseoSmallFlow does.
	/// </summary>
	internal enum MouseActions
	{
		None,
		Move,
		Zoom
	}
}
