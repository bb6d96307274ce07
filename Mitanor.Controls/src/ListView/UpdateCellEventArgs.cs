/*
 * Carries the position, editor type and result of one cell edit to event handlers; each value is
 * fixed at construction except CancelEdit, which a handler may set.
 */
using System;
using System.Windows.Forms;
using Mitanor.Controls.ListView;

namespace Mitanor.Controls.ListView
{
	public class UpdateCellEventArgs : EventArgs
	{
		#region Variables

		private int itemIndex;
		private int subItemIndex;
		private PaseoEditingControlType columHeaderType;
		private string newText;
		private int comboBoxSelectedItem;
		private bool cancelEdit;

		#endregion
		#region Properties

		public int ItemIndex
		{
			get { return itemIndex; }
		}

		public int SubItemIndex
		{
			get { return subItemIndex; }
		}

		public PaseoEditingControlType ColumHeaderType
		{
			get { return columHeaderType; }
		}

		public string NewText
		{
			get { return newText; }
		}

		public int ComboBoxSelectedItem
		{
			get { return comboBoxSelectedItem; }
		}

		public bool CancelEdit
		{
			get { return this.cancelEdit; }
			set { this.cancelEdit = value; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// These defaults point at no cell: both indexes and the selected item are -1, the text is
		/// empty and the type is TextBox. CancelEdit starts false in both constructors.
		/// </summary>
		public UpdateCellEventArgs()
			: this(-1, -1, PaseoEditingControlType.TextBox, "", -1)
		{
		}

		public UpdateCellEventArgs(int itemIndex, int subItemIndex, PaseoEditingControlType columHeaderType, string newText, int comboBoxSelectedItem)
		{
			this.itemIndex = itemIndex;
			this.subItemIndex = subItemIndex;
			this.columHeaderType = columHeaderType;
			this.newText = newText;
			this.comboBoxSelectedItem = comboBoxSelectedItem;
		}

		#endregion
	}
}
