using System;
using System.Collections.Generic;
using System.Globalization;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.SyntaxParser
{
	/// <summary>
	/// Reads a list of row indexes written like a print range: items separated by ';' or ',', each
	/// a single index ("7") or an inclusive range ("0-5"). "0-5;7" gives 0, 1, 2, 3, 4, 5, 7, in
	/// the order written. The text may be quoted, as the formula editor stores it.
	/// </summary>
	public class PrintRangeAnalyser : IDisposable
	{
		private List<int> results = new List<int>();

		public List<int> Results
		{
			get { return results; }
		}

		/// <summary>
		/// Replaces Results with the indexes of the range. A malformed item, a negative index or a
		/// range whose end is before its start throws FormatException.
		/// </summary>
		public void Parse(string range)
		{
			results = new List<int>();
			string text = FormulaConvertor.UnQuoteValue(range == null ? string.Empty : range.Trim());

			foreach (string item in text.Split(new char[] { ';', ',' }))
			{
				if (item.Trim().Length == 0)
					continue;
				string[] bounds = item.Split('-');
				if (bounds.Length > 2)
					throw new FormatException(string.Format("Invalid range '{0}'", item));
				int start = ReadIndex(bounds[0]);
				int end = bounds.Length == 2 ? ReadIndex(bounds[1]) : start;
				if (end < start)
					throw new FormatException(string.Format("Invalid range '{0}': its end is before its start", item));
				for (int index = start; index <= end; index++)
					results.Add(index);
			}
		}

		private static int ReadIndex(string value)
		{
			return Int32.Parse(value.Trim(), NumberStyles.None, CultureInfo.InvariantCulture);
		}

		public void Dispose()
		{
		}
	}
}
