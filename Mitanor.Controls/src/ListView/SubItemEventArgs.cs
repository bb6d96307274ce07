using System;
using System.Windows.Forms;

namespace Mitanor.Controls.ListView
{
	/// <summary>
	/// Identifies the list item and the index of the sub item being edited.
	/// </summary>
	public class SubItemEventArgs : EventArgs
	{
		private ListViewItem item;
		public int SubItem
		{
			get {return this.subItemIndex;}
		}

		public ListViewItem Item
		{
			get {return this.item;}
		}

		/// <summary>
		/// -1 means no sub item.
		/// </summary>
		private int subItemIndex = -1;

		public SubItemEventArgs(ListViewItem item, int subItem)
		{
			this.subItemIndex = subItem;
			this.item = item;
		}
	}

	/// <summary>
	/// Specialized version of the <see cref="SubItemEventArgs"/> if used when a user
	/// is leaving edit mode and is viewing the actual text for the control sub item.
	/// </summary>
	public class SubItemEndEditingEventArgs : SubItemEventArgs
	{
		private string text = string.Empty;
		/// <summary>
		/// Cancel defaults to true.
		/// </summary>
		private bool cancel = true;

		public string DisplayText
		{
			get {return this.text;}
			set {this.text = value;}
		}

		public bool Cancel
		{
			get {return this.cancel;}
			set {this.cancel = value;}
		}

		public SubItemEndEditingEventArgs(ListViewItem item, int subItem, string display, bool cancel)
			:base(item, subItem)
		{
			this.text = display;
			this.cancel = cancel;
		}
	}
}
