/*
 * Static helpers that evaluate, validate and inspect formula strings against a scenario. Resolve
 * and the IsValidFormula overloads build a new SyntaxAnalyzer on every call. Resolve then copies
 * that analyzer's error into the shared static LastError, so a caller must read it right after the
 * call, before another Resolve overwrites it. FindVariables lists the distinct variable names in a
 * formula. ReverseAnalysis checks brackets first, then strips finish, success and error link
 * references off a working copy, in that order, into a table keyed by treatment id.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.SyntaxParser;

namespace Mitanor.MelnoRen.ToolBox
{
	public static class FormulaComputor
	{
		#region Variables

		/// <summary>
		/// Written only by Resolve, which IsBooleanFormula also uses. IsValidFormula leaves it
		/// untouched.
		/// </summary>
		public static ParsingErrorEventArgs		LastError;

		#endregion

		public static string Resolve(Condition condition, Scenario scenario)
		{
			return Resolve(condition.Formula, scenario);
		}

		public static string Resolve(string expression, Scenario scenario)
		{
			// An empty formula returns at once with no analyzer, so LastError keeps whatever the
			// previous call left.
			if(expression == string.Empty)
			{
				return string.Empty;
			}

			SyntaxAnalyzer analyzer = new SyntaxAnalyzer(scenario);
			string result = analyzer.Evaluate(expression);

			LastError = analyzer.LastError;

			return result;
		}

		public static ArrayList FindVariables(string expression)
		{
			ArrayList VariablesList = new ArrayList();

			if(expression == null)
				throw new ApplicationException("Le moteur d'expression régulière a reçu une entrée nulle a analyser. Cela provient probablement d'une erreur XML.");

			PaseoRegexObjects regExObjects = new PaseoRegexObjects();

			// A name found more than once is kept once, at the position where it first appeared.
			for(Match m = regExObjects.PaseoVariable.Match(expression); m.Success; m = m.NextMatch())
			{
				if(!VariablesList.Contains(m.Groups["VarName"].Value))
					VariablesList.Add(m.Groups["VarName"].Value);
			}

			return VariablesList;
		}

		/// <summary>
		/// Se basant sur la formule logique, la décortique selon les modèles de
		/// scénarios existant. Les modèles utilisés ici permettent de retrouver
		/// s'il y a des references aux enchainements (fin, succès, erreur)
		/// ou les variables des sources de données.
		/// </summary>
		/// <param name="formula"></param>
		/// <returns></returns>
		public static Hashtable ReverseAnalysis(string formula)
		{
			// On teste au préalable la syntaxe, elle lance les exceptions appropiées
			FormulaConvertor.VerifyBrackets(formula);

			Hashtable ht = new Hashtable();
			string copyFormula = formula;

			Match m = PaseoRegexObjects.LinkFinish.Match(copyFormula);

			while(m.Success)
			{
				ExtractLink(m, LinkModelType.Finish, ref ht);

				// Replace drops every copy of the matched text, not only the first, so the loop
				// ends once the pattern finds nothing left. The success and error patterns then
				// run only on what the finish pass left behind.
				copyFormula = copyFormula.Replace(m.ToString(), string.Empty);
				m = PaseoRegexObjects.LinkFinish.Match(copyFormula);
			}

			m = PaseoRegexObjects.LinkSuccess.Match(copyFormula);

			while(m.Success)
			{
				ExtractLink(m, LinkModelType.Success, ref ht);

				copyFormula = copyFormula.Replace(m.ToString(), string.Empty);
				m = PaseoRegexObjects.LinkSuccess.Match(copyFormula);
			}

			m = PaseoRegexObjects.LinkError.Match(copyFormula);

			while(m.Success)
			{
				ExtractLink(m, LinkModelType.Error, ref ht);

				copyFormula = copyFormula.Replace(m.ToString(), string.Empty);
				m = PaseoRegexObjects.LinkError.Match(copyFormula);
			}

			return ht;
		}

		static private void ExtractLink(Match m, LinkModelType type, ref Hashtable results)
		{
			// On recupere le groupe TreatmentName de la regex trouvée
            System.Text.RegularExpressions.Group g = m.Groups["TreatmentName"];
			// Only the first capture of TreatmentName is used. The Guid constructor throws on text
			// that is not in a Guid format.
			Capture c = g.Captures[0];

			Guid origin = new Guid(c.ToString());
			LinkDescriptor lnk = new LinkDescriptor(type, origin);

			// The key is the raw captured text, so the same id written in two different ways gives
			// two entries. An id seen again, for example under both finish and success, has its
			// stored descriptor marked Unknown.
			if(results.ContainsKey(c.ToString()))
			{
				lnk = (LinkDescriptor)results[c.ToString()];
				lnk.Model = LinkModelType.Unknown;
				lnk.Origin = origin;
			}
			else
				results.Add(c.ToString(), lnk);
		}

		public static bool IsValidFormula(string expression, Scenario scenario)
		{
			try
			{
				SyntaxAnalyzer analyzer = new SyntaxAnalyzer(scenario);
				return analyzer.ValidExpression(expression);
			}
			catch
			{
				// Any exception from building or running the analyzer is reported as an invalid
				// formula.
				return false;
			}
		}

		public static bool IsValidFormula(string expression, PaseoCommand command)
		{
			return IsValidFormula(expression, command.Scenario);
		}

		public static bool IsValidFormula(Condition condition, PaseoCommand command)
		{
			return IsValidFormula(condition.Formula, command);
		}

		public static bool IsBooleanFormula(string expression, Scenario scenario)
		{
			try
			{
				// An empty formula counts as boolean. Otherwise the resolved string must be
				// accepted by Convert.ToBoolean, such as "True" or "false", or the catch returns
				// false.
				if (expression != string.Empty)
				{
					Convert.ToBoolean(Resolve(expression, scenario));
				}
				else
					return true;
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}
	}
}
