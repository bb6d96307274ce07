using System.Text.RegularExpressions;

using Mitanor.MelnoRen.Interfaces;

namespace Mitanor.Controls.PaseoUserControls
{
	/// <summary>
	/// Finds and renames the references a formula makes to scenario elements: variables are
	/// written @name@, table cells #table.column[index]# and properties {item.property}. Text
	/// between double quotes is a value, never a reference.
	/// </summary>
	internal static class FormulaReferences
	{
		private const string OUTSIDE_QUOTES = "(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)";

		/// <summary>
		/// True when formula refers to the element.
		/// </summary>
		public static bool Contains(string formula, PaseoElement element, string name)
		{
			if (string.IsNullOrEmpty(formula) || string.IsNullOrEmpty(name))
				return false;
			return GetReferenceRegex(element, name).IsMatch(formula);
		}

		/// <summary>
		/// The formula with every reference to oldName turned into newName.
		/// </summary>
		public static string Rename(string formula, PaseoElement element, string oldName, string newName)
		{
			if (!Contains(formula, element, oldName))
				return formula;
			string bareNewName = GetBareName(element, newName);
			return GetReferenceRegex(element, oldName).Replace(formula, delegate(Match m)
			{
				Group name = m.Groups["Name"];
				int start = name.Index - m.Index;
				return m.Value.Substring(0, start) + bareNewName + m.Value.Substring(start + name.Length);
			});
		}

		/// <summary>
		/// A variable name may come bare or as written in formulas (@var@); the bare name is used.
		/// </summary>
		private static string GetBareName(PaseoElement element, string name)
		{
			if (element == PaseoElement.Variable && name != null && name.Length > 1 && name.StartsWith("@") && name.EndsWith("@"))
				return name.Substring(1, name.Length - 2);
			return name;
		}

		private static Regex GetReferenceRegex(PaseoElement element, string name)
		{
			string bare = Regex.Escape(GetBareName(element, name));
			string pattern;
			switch (element)
			{
				case PaseoElement.Variable:
					pattern = "@(?<Name>" + bare + ")@";
					break;
				case PaseoElement.Table:
					pattern = "#(?<Name>" + bare + @")\.";
					break;
				case PaseoElement.Column:
					pattern = @"#[^#.\[\]""]+\.(?<Name>" + bare + @")\[";
					break;
				default:
					pattern = @"\{[^{}""]+\.(?<Name>" + bare + @")\}";
					break;
			}
			return new Regex(pattern + OUTSIDE_QUOTES);
		}
	}
}
