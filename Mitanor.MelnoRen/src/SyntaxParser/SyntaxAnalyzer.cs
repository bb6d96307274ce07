using System;
using System.Collections;
using System.Globalization;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.SyntaxParser
{
	/// <summary>
	/// Formula engine: parses a formula into the Expression classes and evaluates it against a
	/// scenario. The syntax is the one the scenarios store: variables @name@, item properties
	/// {Item.Property}, table cells #Table.Column[index]#, functions $Name(p1;p2), "text", numbers,
	/// true/false, dates #yyyy-MM-dd HH:mm:ss#. Operators, from the lowest precedence up:
	/// ||, &amp;&amp;, = == !=, &lt; &gt; &lt;= &gt;=, + -, * / %, unary ! ++ -- and -, then ( ).
	/// Names or GUIDs are both accepted inside references.
	/// </summary>
	public class SyntaxAnalyzer
	{
		private Scenario scenario;
		private ParsingErrorEventArgs lastError;
		private string text;
		private int pos;

		/// <summary>
		/// Syntax error raised while reading, turned into LastError by Parse.
		/// </summary>
		private class SyntaxError : Exception
		{
			public SyntaxError(string message) : base(message) { }
		}

		public SyntaxAnalyzer(Scenario scenario)
		{
			this.scenario = scenario;
		}

		/// <summary>
		/// Null after a call without syntax error, otherwise the error of the last call.
		/// </summary>
		public ParsingErrorEventArgs LastError
		{
			get { return lastError; }
		}

		public Scenario Scenario
		{
			get { return scenario; }
		}

		/// <summary>
		/// Returns the result as text, or an empty string when the formula has a syntax error (see
		/// LastError). Unknown references and type errors are thrown as PaseoExceptions.
		/// </summary>
		public string Evaluate(string expression)
		{
			Expression tree = Parse(expression);
			if (tree == null)
				return string.Empty;
			Expression result = tree.Evaluate();
			return result == null ? string.Empty : result.ToString();
		}

		/// <summary>
		/// True when the formula parses and all its references exist; nothing is evaluated. An empty
		/// formula is valid.
		/// </summary>
		public bool ValidExpression(string expression)
		{
			if (expression == null || expression.Trim().Length == 0)
			{
				lastError = null;
				return true;
			}
			return Parse(expression) != null;
		}

		#region Parser
		private Expression Parse(string expression)
		{
			lastError = null;
			text = expression == null ? string.Empty : expression;
			pos = 0;
			if (text.Trim().Length == 0)
				return null;
			try
			{
				Expression tree = ParseOr();
				SkipSpaces();
				if (pos < text.Length)
					throw Unexpected();
				return tree;
			}
			catch (SyntaxError error)
			{
				lastError = new ParsingErrorEventArgs(error.Message);
				return null;
			}
		}

		// <Expression> ::= <Expression> '||' <Expression>
		private Expression ParseOr()
		{
			Expression left = ParseAnd();
			while (Accept("||"))
				left = new OrExpression(left, ParseAnd());
			return left;
		}

		// <Expression> ::= <Expression> '&&' <Expression>
		private Expression ParseAnd()
		{
			Expression left = ParseEquality();
			while (Accept("&&"))
				left = new AndExpression(left, ParseEquality());
			return left;
		}

		// <Equality> ::= <Equality> '=' | '==' | '!=' <Equality>
		private Expression ParseEquality()
		{
			Expression left = ParseInequality();
			while (true)
			{
				if (Accept("=="))
					left = new EqualExpression(left, ParseInequality());
				else if (Accept("!="))
					left = new NotEqualExpression(left, ParseInequality());
				else if (Accept("="))
					left = new EqualExpression(left, ParseInequality());
				else
					return left;
			}
		}

		// <Inequality> ::= <Inequality> '<' | '>' | '<=' | '>=' <Inequality>
		private Expression ParseInequality()
		{
			Expression left = ParseAdd();
			while (true)
			{
				if (Accept("<="))
					left = new LowerOrEqualExpression(left, ParseAdd());
				else if (Accept(">="))
					left = new GreaterOrEqualExpression(left, ParseAdd());
				else if (Accept("<"))
					left = new LowerExpression(left, ParseAdd());
				else if (Accept(">"))
					left = new GreaterExpression(left, ParseAdd());
				else
					return left;
			}
		}

		// <Add> ::= <Add> '+' | '-' <Add>
		private Expression ParseAdd()
		{
			Expression left = ParseMultiply();
			while (true)
			{
				if (!Peek("++") && Accept("+"))
					left = new AddExpression(left, ParseMultiply());
				else if (!Peek("--") && Accept("-"))
					left = new SubstractExpression(left, ParseMultiply());
				else
					return left;
			}
		}

		// <Multiply> ::= <Multiply> '*' | '/' | '%' <Multiply>
		private Expression ParseMultiply()
		{
			Expression left = ParseUnary();
			while (true)
			{
				if (Accept("*"))
					left = new MultiplyExpression(left, ParseUnary());
				else if (Accept("/"))
					left = new DivideExpression(left, ParseUnary());
				else if (Accept("%"))
					left = new ModuloExpression(left, ParseUnary());
				else
					return left;
			}
		}

		// <Unary> ::= '!' | '++' | '--' <Unary> | <Negate>
		private Expression ParseUnary()
		{
			if (!Peek("!=") && Accept("!"))
				return new InvertExpression(ParseUnary());
			if (Accept("++"))
				return new IncreaseExpression(ParseUnary());
			if (Accept("--"))
				return new DecreaseExpression(ParseUnary());
			// <Negate> ::= '-' <Value>
			if (Accept("-"))
			{
				SkipSpaces();
				if (pos < text.Length && Char.IsDigit(text[pos]))
					return ParseNumber(true);
				return new MultiplyExpression(new IntegerValue(-1), ParseValue());
			}
			return ParseValue();
		}

		// <Value> ::= '(' <Expression> ')' | <Member>
		private Expression ParseValue()
		{
			SkipSpaces();
			if (pos >= text.Length)
				throw new SyntaxError(string.Format("Unexpected end of formula '{0}'", text));

			char c = text[pos];
			if (c == '(')
			{
				pos++;
				Expression inner = ParseOr();
				Expect(")");
				return inner;
			}
			if (c == '"')
				return new StringValue(ReadDelimited('"', '"'));
			if (c == '@')
				return GetVariable(ReadDelimited('@', '@'));
			if (c == '{')
				return GetProperty(ReadDelimited('{', '}'));
			if (c == '#')
				return ParseDateOrTable();
			if (c == '$')
				return ParseFunction();
			if (Char.IsDigit(c) || (c == '.' && pos + 1 < text.Length && Char.IsDigit(text[pos + 1])))
				return ParseNumber(false);
			if (Char.IsLetter(c))
			{
				string word = ReadWord();
				if (string.Compare(word, "true", true, CultureInfo.InvariantCulture) == 0)
					return new BooleanValue(true);
				if (string.Compare(word, "false", true, CultureInfo.InvariantCulture) == 0)
					return new BooleanValue(false);
				pos -= word.Length;
			}
			throw Unexpected();
		}

		// <Numeric> ::= INTEGER | FLOAT
		private Expression ParseNumber(bool negative)
		{
			int start = pos;
			while (pos < text.Length && Char.IsDigit(text[pos]))
				pos++;
			bool isFloat = false;
			if (pos < text.Length - 1 && text[pos] == '.' && Char.IsDigit(text[pos + 1]))
			{
				isFloat = true;
				pos++;
				while (pos < text.Length && Char.IsDigit(text[pos]))
					pos++;
			}
			string number = (negative ? "-" : "") + text.Substring(start, pos - start);
			int integer;
			if (!isFloat && Int32.TryParse(number, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out integer))
				return new IntegerValue(integer);
			return new DoubleValue(Double.Parse(number, NumberStyles.Float, CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// '#' opens either a date literal #yyyy-MM-dd[ HH:mm[:ss]]# or a table cell
		/// #Table.Column[index]#, whose index is an expression.
		/// </summary>
		private Expression ParseDateOrTable()
		{
			int close = text.IndexOf('#', pos + 1);
			if (close > 0)
			{
				DateTime date;
				string content = text.Substring(pos + 1, close - pos - 1).Trim();
				if (DateTime.TryParseExact(content, new string[] { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd" },
					CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
				{
					pos = close + 1;
					return new DateValue(date);
				}
			}

			int bracket = text.IndexOf('[', pos + 1);
			string reference = bracket < 0 ? string.Empty : text.Substring(pos + 1, bracket - pos - 1);
			int dot = reference.IndexOf('.');
			if (dot <= 0 || dot == reference.Length - 1 || reference.IndexOfAny(new char[] { '#', '"' }) >= 0)
				throw Unexpected();
			pos = bracket + 1;
			Expression index = ParseOr();
			Expect("]");
			Expect("#");
			return GetCell(reference.Substring(0, dot).Trim(), reference.Substring(dot + 1).Trim(), index);
		}

		// <Function> ::= '$' <FunctionID> '(' <ParameterList> ')'
		private Expression ParseFunction()
		{
			int start = pos;
			pos++;
			string name = ReadWord();
			RuleConstants rule;
			if (name.Length == 0 || !Enum.IsDefined(typeof(RuleConstants), "RULE_FUNCTIONID_" + name.ToUpperInvariant()))
			{
				pos = start;
				throw new SyntaxError(string.Format("Unknown function '${0}' at position {1}", name, start));
			}
			rule = (RuleConstants)Enum.Parse(typeof(RuleConstants), "RULE_FUNCTIONID_" + name.ToUpperInvariant());
			Expect("(");

			// <ParameterList> ::= <ParameterList> ';' <Parameter> | <Parameter>; an empty
			// parameter is kept as null, so $Now() carries one null parameter.
			ParameterList parameters = new ParameterList();
			while (true)
			{
				SkipSpaces();
				if (Peek(";") || Peek(",") || Peek(")"))
					parameters.Add(null);
				else
					parameters.Add(ParseOr());
				if (!Accept(";") && !Accept(","))
					break;
			}
			Expect(")");

			Function function = CreateFunction(rule);
			function.Parameters = parameters;
			return function;
		}

		/// <summary>
		/// Rules 24 to 96 list the functions group by group, in FunctionContextCollection order.
		/// </summary>
		private Function CreateFunction(RuleConstants rule)
		{
			if (rule <= RuleConstants.RULE_FUNCTIONID_PI)
				return new MathFunction(rule);
			if (rule <= RuleConstants.RULE_FUNCTIONID_ADDSECONDS)
				return new DateFunction(rule);
			if (rule >= RuleConstants.RULE_FUNCTIONID_CDBL && rule <= RuleConstants.RULE_FUNCTIONID_CSTR)
				return new ConvertFunction(rule);
			if (rule >= RuleConstants.RULE_FUNCTIONID_SUBSTRING && rule <= RuleConstants.RULE_FUNCTIONID_LENGTH)
				return new TextFunction(rule);
			return new SystemFunction(rule, this);
		}
		#endregion

		#region Scenario references
		private Expression GetVariable(string name)
		{
			Variable variable = null;
			if (scenario != null)
			{
				variable = scenario.Variables[name];
				Guid id;
				if (variable == null && TryGuid(name, out id))
					variable = scenario.Variables[id];
			}
			if (variable == null)
				throw new MissingVariableException(scenario == null ? string.Empty : scenario.Name, name);
			return new SysarelValue(variable);
		}

		private Expression GetProperty(string reference)
		{
			int dot = reference.LastIndexOf('.');
			if (dot <= 0)
				throw new SyntaxError(string.Format("Property expected in '{{{0}}}'", reference));
			ScenarioItem item = FindItem(reference.Substring(0, dot).Trim());
			Property property = item == null ? null : item.Properties[reference.Substring(dot + 1).Trim()];
			if (property == null)
				throw new FormulaSyntaxException(text, "{" + reference + "}");
			if (!property.IsPublic)
				throw new FormulaPrivatePropertyException(property.Name);
			return new SysarelValue(property);
		}

		private Expression GetCell(string tableName, string columnName, Expression index)
		{
			Table table = FindTable(tableName);
			Column column = null;
			if (table != null)
			{
				Guid id;
				column = table.Columns[columnName];
				if (column == null && TryGuid(columnName, out id))
					column = table.Columns[id];
			}
			if (column == null)
				throw new FormulaSyntaxException(text, string.Format("#{0}.{1}#", tableName, columnName));
			return new CellValue(column, index);
		}

		/// <summary>
		/// A table cell, read when evaluated so that its index can be an expression.
		/// </summary>
		private class CellValue : SysarelValue
		{
			private Column column;
			private Expression index;

			public CellValue(Column column, Expression index)
				: base(new Property(column.Name, string.Empty, column.GetPaseoCustomType()))
			{
				this.column = column;
				this.index = index;
			}

			public override Expression Evaluate()
			{
				int row = index.Evaluate();
				if (row < 0 || row >= column.Cells.Count)
					throw new IndexOutOfRangeException(string.Format("Row {0} does not exist in column '{1}'", row, column.Name));
				obj.Value = column.Cells[row].CellValue;
				return base.Evaluate();
			}
		}

		/// <summary>
		/// Table by name or by GUID, or null.
		/// </summary>
		public Table FindTable(string nameOrID)
		{
			if (scenario == null)
				return null;
			Guid id;
			Table table = scenario.Tables[nameOrID];
			if (table == null && TryGuid(nameOrID, out id))
				table = scenario.Tables[id];
			return table;
		}

		/// <summary>
		/// Scenario item (the scenario itself, a treatment or a loop, at any depth) by name or by
		/// GUID, or null.
		/// </summary>
		private ScenarioItem FindItem(string nameOrID)
		{
			if (scenario == null)
				return null;
			Guid id;
			if (TryGuid(nameOrID, out id))
			{
				ScenarioItem byID = scenario.GetChildren(id);
				if (byID != null)
					return byID;
			}
			return FindItemByName(scenario, nameOrID);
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
				id = new Guid(value.Trim());
				return true;
			}
			catch (FormatException)
			{
				return false;
			}
		}
		#endregion

		#region Scanner
		private void SkipSpaces()
		{
			while (pos < text.Length && Char.IsWhiteSpace(text[pos]))
				pos++;
		}

		private bool Peek(string token)
		{
			SkipSpaces();
			return string.CompareOrdinal(text, pos, token, 0, token.Length) == 0;
		}

		private bool Accept(string token)
		{
			if (!Peek(token))
				return false;
			pos += token.Length;
			return true;
		}

		private void Expect(string token)
		{
			if (!Accept(token))
				throw new SyntaxError(pos < text.Length
					? string.Format("'{0}' expected at position {1} instead of '{2}'", token, pos, text[pos])
					: string.Format("'{0}' expected at the end of formula '{1}'", token, text));
		}

		private string ReadWord()
		{
			int start = pos;
			while (pos < text.Length && (Char.IsLetterOrDigit(text[pos]) || text[pos] == '_'))
				pos++;
			return text.Substring(start, pos - start);
		}

		/// <summary>
		/// Reads from the opening character to the closing one and returns what lies between.
		/// </summary>
		private string ReadDelimited(char open, char close)
		{
			int end = text.IndexOf(close, pos + 1);
			if (end < 0)
				throw new SyntaxError(string.Format("'{0}' opened at position {1} is not closed", open, pos));
			string content = text.Substring(pos + 1, end - pos - 1);
			pos = end + 1;
			return content;
		}

		private SyntaxError Unexpected()
		{
			return new SyntaxError(string.Format("Unexpected '{0}' at position {1}", text[pos], pos));
		}
		#endregion
	}
}
