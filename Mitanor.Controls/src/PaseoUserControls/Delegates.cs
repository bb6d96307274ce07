using System.Windows.Forms;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Controls.PaseoUserControls
{
	/// <summary>A table was changed (grid, table manager) or deleted.</summary>
	public delegate void TableEventHandler(object sender, Table table);

	/// <summary>A table, column or variable was renamed from oldName to newName.</summary>
	public delegate void AfterRenameEventHandler(object sender, string oldName, string newName);

	/// <summary>A column was removed.</summary>
	public delegate void ColumnEventHandler(object sender, Column column);

	/// <summary>Asked before a table is deleted; setting cancel keeps it.</summary>
	public delegate void BeforeDeleteTableEventHandler(object sender, Table table, ref bool cancel);

	/// <summary>Asked before a column is removed; setting cancel keeps it.</summary>
	public delegate void BeforeRemoveColumnEventHandler(object sender, Column column, ref bool cancel);

	/// <summary>The table mapper asks its owner to add a new table to the scenario.</summary>
	public delegate void CreateTableRequestEventHandler(Table table);

	/// <summary>Asked before a variable is deleted; setting cancel keeps it.</summary>
	public delegate void BeforeDeleteVariableEventHandler(object sender, Variable variable, ref bool cancel);

	/// <summary>A variable was deleted.</summary>
	public delegate void AfterDeleteVariableEventHandler(object sender, Variable variable);

	/// <summary>The variables of a variable manager changed.</summary>
	public delegate void VariableChangedEventHandler(object sender, VariableChangedEventArgs e);

	/// <summary>A row was added (or inserted) in a parameters grid.</summary>
	public delegate void AfterAddRowEventHandler(object sender, Row row, ListViewItem item);

	/// <summary>The row at index was removed from a parameters grid.</summary>
	public delegate void AfterRemoveRowEventHandler(object sender, int index);

	/// <summary>Another row of a parameters grid was selected.</summary>
	public delegate void SelectedRowChangedEventHandler(object sender, Row row, ListViewItem item);
}

namespace Mitanor.Controls.PaseoUserControls
{
	/// <summary>The table mapper's wizard button asks its owner to build the mapping.</summary>
	public delegate void CustomMappingEventHandler();

	/// <summary>The table mapper's clear button asks its owner to clear the mapping.</summary>
	public delegate void ClearEventHandler();

	/// <summary>Asked before the table mapper maps the columns by itself; cancel stops it.</summary>
	public delegate void AutoMappingEventHandler(out bool cancel);

	/// <summary>
	/// Who does the work of a table mapper button: the mapper itself (System) or its owner,
	/// through an event (Relative).
	/// </summary>
	public enum ComponentBehavior
	{
		System,
		Relative
	}
}
