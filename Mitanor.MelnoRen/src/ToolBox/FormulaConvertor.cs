using System;
using System.Text;
using System.Text.RegularExpressions;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.ToolBox
{
	/// <summary>
	/// Rewrites the references of a formula between the names the user sees and the GUIDs the
	/// scenario stores (variables @name@, item properties {Item.Property}, table cells
	/// #Table.Column[index]#), and handles the quotes of text values. Text between quotes is never
	/// rewritten.
	/// </summary>
	public sealed class FormulaConvertor
	{
		private static readonly Regex quotedText = new Regex("\"[^\"]*\"", RegexOptions.Compiled);
		private static readonly Regex variable = new Regex("@(?<VarName>[^@\"]+)@", RegexOptions.Compiled);
		private static readonly Regex property = new Regex(@"\{(?<TreatmentName>[^{}""]+)\.(?<Property>\w+)\}", RegexOptions.Compiled);
		private static readonly Regex table = new Regex(@"\#(?<Table>[^#.\[\]""]+)\.(?<Column>[^#\[\]""]+)\[", RegexOptions.Compiled);

		private FormulaConvertor() { }

		/// <summary>
		/// ToGuid replaces the names of existing variables, scenario items, tables and columns by
		/// their GUIDs; ToFormula replaces known GUIDs by the names. A reference that matches
		/// nothing is left as it is.
		/// </summary>
		public static string ConvertTo(string formula, Scenario scenario, ConvertMode mode)
		{
			if (formula == null || scenario == null)
				return formula;

			StringBuilder result = new StringBuilder();
			int last = 0;
			foreach (Match text in quotedText.Matches(formula))
			{
				result.Append(ConvertReferences(formula.Substring(last, text.Index - last), scenario, mode));
				result.Append(text.Value);
				last = text.Index + text.Length;
			}
			result.Append(ConvertReferences(formula.Substring(last), scenario, mode));
			return result.ToString();
		}

		private static string ConvertReferences(string part, Scenario scenario, ConvertMode mode)
		{
			bool toGuid = mode == ConvertMode.ToGuid;

			part = variable.Replace(part, delegate(Match m)
			{
				string name = m.Groups["VarName"].Value;
				Guid id;
				Variable v = toGuid ? scenario.Variables[name] : (TryGuid(name, out id) ? scenario.Variables[id] : null);
				return v == null ? m.Value : string.Format("@{0}@", toGuid ? v.ID.ToString() : v.Name);
			});

			part = property.Replace(part, delegate(Match m)
			{
				string name = m.Groups["TreatmentName"].Value;
				ScenarioItem item = toGuid ? FindItemByName(scenario, name) : FindItemByID(scenario, name);
				return item == null ? m.Value : string.Format("{{{0}.{1}}}", toGuid ? item.InstanceID.ToString() : item.Name, m.Groups["Property"].Value);
			});

			part = table.Replace(part, delegate(Match m)
			{
				string tableName = m.Groups["Table"].Value;
				string columnName = m.Groups["Column"].Value;
				Guid id;
				Table t = toGuid ? scenario.Tables[tableName] : (TryGuid(tableName, out id) ? scenario.Tables[id] : null);
				Column c = t == null ? null : (toGuid ? t.Columns[columnName] : (TryGuid(columnName, out id) ? t.Columns[id] : null));
				if (c == null)
					return m.Value;
				return toGuid ? string.Format("#{0}.{1}[", t.ID, c.ID) : string.Format("#{0}.{1}[", t.Name, c.Name);
			});

			return part;
		}

		private static ScenarioItem FindItemByID(Scenario scenario, string value)
		{
			Guid id;
			return TryGuid(value, out id) ? scenario.GetChildren(id) : null;
		}

		private static ScenarioItem FindItemByName(ScenarioItem item, string name)
		{
			if (item.Name == name)
				return item;
			TreatmentCollection collection = item as TreatmentCollection;
			if (collection != null && collection.Children != null)
			{
				foreach (ScenarioItem child in collection.Children)
				{
					ScenarioItem found = FindItemByName(child, name);
					if (found != null)
						return found;
				}
			}
			return null;
		}

		private static bool TryGuid(string value, out Guid id)
		{
			id = Guid.Empty;
			try
			{
				id = new Guid(value);
				return true;
			}
			catch (FormatException)
			{
				return false;
			}
		}

		/// <summary>
		/// Puts a value between double quotes, as a text value of a formula. A value already quoted
		/// is returned as it is unless forceQuote is true.
		/// </summary>
		public static string QuoteValue(string value, bool forceQuote = false)
		{
			if (value == null)
				value = string.Empty;
			if (!forceQuote && value.Length >= 2 && value.StartsWith("\"") && value.EndsWith("\""))
				return value;
			return string.Format("\"{0}\"", value);
		}

		/// <summary>
		/// Removes the double quotes around a text value; any other value is returned as it is.
		/// </summary>
		public static string UnQuoteValue(string value)
		{
			if (value != null && value.Length >= 2 && value.StartsWith("\"") && value.EndsWith("\""))
				return value.Substring(1, value.Length - 2);
			return value;
		}

		/// <summary>
		/// Throws BracketNumberException when the opening and closing parentheses outside the text
		/// values do not pair up; its delta is positive when '(' are in excess, negative for ')'.
		/// </summary>
		public static void VerifyBrackets(string formula)
		{
			if (formula == null)
				return;
			int delta = 0;
			foreach (string part in quotedText.Split(formula))
			{
				foreach (char c in part)
				{
					if (c == '(')
						delta++;
					else if (c == ')')
					{
						delta--;
						// A ')' before its '(' is an excess of ')' whatever follows.
						if (delta < 0)
							throw new BracketNumberException(delta);
					}
				}
			}
			if (delta != 0)
				throw new BracketNumberException(delta);
		}
	}
}
