using System;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.SyntaxParser
{
	/// <summary>
	/// System functions (FunctionGroup.System), which read the scenario of the analyzer:
	/// Evaluate(expression) resolves a formula held as text, Iif(condition; valueIfTrue;
	/// valueIfFalse) evaluates only the branch chosen, GetTableSize(table) gives the row count of a
	/// table and GetTableLastIndex(table) its last row index (-1 when empty); tables are given by
	/// name or by GUID.
	/// </summary>
	public class SystemFunction : Function
	{
		private SyntaxAnalyzer analyzer;

		public SystemFunction(RuleConstants rule, SyntaxAnalyzer analyzer) : base(rule)
		{
			this.analyzer = analyzer;
		}

		public override Expression Evaluate()
		{
			if (rule == RuleConstants.RULE_FUNCTIONID_IIF)
				return EvaluateIif();

			Expression[] p = EvaluateParameters();
			if (HasPassword(p))
				return new StringValue(ERROR_SECURITY);

			if (rule == RuleConstants.RULE_FUNCTIONID_EVALUATE)
			{
				StringValue error = CheckParameters(p, FunctionName, "expression");
				if (error != null)
					return error;
				SyntaxAnalyzer inner = new SyntaxAnalyzer(analyzer.Scenario);
				string result = inner.Evaluate(p[0].ToString());
				if (inner.LastError != null)
					throw new FormulaSyntaxException(p[0].ToString());
				return new StringValue(result);
			}

			StringValue missing = CheckParameters(p, FunctionName, "TableName");
			if (missing != null)
				return missing;
			Table table = analyzer.FindTable(p[0].ToString());
			if (table == null)
				throw new FormulaSyntaxException(p[0].ToString(), p[0].ToString());
			int size = table.Rows.Count;
			if (rule == RuleConstants.RULE_FUNCTIONID_GETTABLESIZE)
				return new IntegerValue(size);
			return new IntegerValue(size - 1);
		}

		private Expression EvaluateIif()
		{
			Expression condition = Parameters.Count > 0 && Parameters[0] != null ? Parameters[0].Evaluate() : null;
			Expression[] p = new Expression[] { condition };
			StringValue error = CheckParameters(p, FunctionName, "condition");
			if (error != null)
				return error;
			int chosen = (bool)condition ? 1 : 2;
			if (Parameters.Count <= chosen || Parameters[chosen] == null)
				return chosen == 1 ? GetSecondParameterErrorMessage(FunctionName, "ValueIfTrue") : GetThirdParameterErrorMessage(FunctionName, "ValueIfFalse");
			Expression value = Parameters[chosen].Evaluate();
			if (HasPassword(new Expression[] { condition, value }))
				return new StringValue(ERROR_SECURITY);
			return value;
		}
	}
}
