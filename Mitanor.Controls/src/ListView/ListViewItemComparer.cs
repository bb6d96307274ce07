#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace Mitanor.Controls.ListView
{
	/// <summary>
	/// This class is an implementation of the 'IComparer' interface.
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		private int col;
		private SortOrder order;
		/// <summary>
		/// Only the type's Name is compared, so any type named "DateTime" or "String" selects that
		/// comparison.
		/// </summary>
		private Type compareType;

		/// <summary>
		/// Comparator for a ListView column
		/// </summary>
		public ListViewItemComparer()
			: this(0, SortOrder.Ascending, typeof(String))
		{
		}

		/// <summary>
		/// Comparator for a ListView column
		/// </summary>
		/// <param name="column">Column Index</param>
		/// <param name="order">Order of sortingg</param>
		public ListViewItemComparer(int column, SortOrder order)
			: this(column, order, typeof(String))
		{
		}

		/// <summary>
		/// Comparator for a ListView column
		/// </summary>
		/// <param name="column">Column Index</param>
		/// <param name="order">Order of sortingg</param>
		/// <param name="type">Column type. DateTime columns are compared as dates, all others as strings.</param>
		public ListViewItemComparer(int column, SortOrder order, Type type)
		{
			this.col = column;
			this.order = order;
			this.compareType = type;
		}

		/// <summary>
		/// Every item must have a subitem at the configured column index. Both arguments are cast
		/// to ListViewItem.
		/// </summary>
		public int Compare(object x, object y)
		{
			String string1 = ((ListViewItem)x).SubItems[col].Text;
			String string2 = ((ListViewItem)y).SubItems[col].Text;

			switch (this.compareType.Name)
			{
				case "DateTime":
					// The texts are parsed with the current culture, so text that cannot be parsed
					// as a date throws.
					return CompareDates(Convert.ToDateTime(string1), Convert.ToDateTime(string2));
				case "String":
				default:
					// Any type other than DateTime falls back to plain string comparison. For
					// example, "10" sorts before "9".
					return CompareStrings(string1, string2);
			}

		}

		private int CompareDates(DateTime date1, DateTime date2)
		{
			switch (order)
			{
				case SortOrder.Ascending:
					return DateTime.Compare(date1, date2);
				case SortOrder.Descending:
					return DateTime.Compare(date2, date1);
				// With SortOrder.None, every pair compares as equal, so the sort imposes no order.
				default:
					return 0;
			}
		}

		private int CompareStrings(String string1, String string2)
		{
			switch (order)
			{
				case SortOrder.Ascending:
					// This is a culture-sensitive, case-sensitive comparison. A null text sorts
					// before any other text.
					return string.Compare(string1, string2);
				case SortOrder.Descending:
					return string.Compare(string2, string1);
				default:
					return 0;
			}
		}
	}
}
