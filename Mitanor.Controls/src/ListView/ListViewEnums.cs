namespace Mitanor.Controls.ListView
{
	/// <summary>
	/// Control that PaseoColumnHeader builds to edit the cells of its column.
	/// </summary>
	public enum PaseoEditingControlType
	{
		None,
		TextBox,
		Password,
		VariableBox,
		ComboBox,
		AdvancedComboBox,
		PaseoVariableType,
		ColorPicker,
		DateTimePicker,
		NumericUpDown,
		RealEditBox
	}

	/// <summary>
	/// Combo style of a column's combo editor: a free text combo or a drop-down list.
	/// </summary>
	public enum PaseoEditingStyle
	{
		Dropdown,
		Combo
	}

	/// <summary>
	/// Visual style given to a column's editing control.
	/// </summary>
	public enum PaseoVisualStyle
	{
		Default,
		Office2003,
		Standard,
		Office2007
	}
}
