/*
 * Gives each symbol of the expression grammar that RuleConstants builds its productions from a
 * fixed integer, covering both terminals and nonterminals. The values fall into four bands. 0 to 2
 * are the end-of-input, error and whitespace symbols, and 3 to 30 are punctuation and operator
 * tokens. 31 to 112 are word terminals in alphabetical order, and 113 to 134 are nonterminals,
 * also alphabetical. Symbol numbers are independent of rule numbers: RULE_FUNCTIONID_SIN is 24,
 * while the SIN terminal it matches is SYMBOL_SIN, 99. Every member has an explicit value, so
 * changing one changes which symbol that integer names.
 */
using System;
namespace Mitanor.MelnoRen.SyntaxParser
{
	/// <summary>
	/// Represents the symbol constants of the expression grammar.
	/// </summary>
	internal enum SymbolConstants : int 
	{
		/// <summary>
		/// No production in RuleConstants contains symbols 0, 1 or 2.
		/// </summary>
		SYMBOL_EOF                                        = 0,  // (EOF)
		SYMBOL_ERROR                                      = 1,  // (Error)
		SYMBOL_WHITESPACE                                 = 2,  // Whitespace
		/// <summary>
		/// One "-" token serves two roles: binary subtraction in RULE_ADD_SUBSTRACT and a prefix on
		/// a Value in RULE_NEGATE_MINUS; where it sits in the grammar decides which.
		/// </summary>
		SYMBOL_MINUS                                      = 3,  // "-"
		/// <summary>
		/// "--" is its own symbol, used only by RULE_UNARY_MINUSMINUS, and is kept apart from the
		/// single "-" above.
		/// </summary>
		SYMBOL_MINUSMINUS                                 = 4,  // "--"
		/// <summary>
		/// "!" prefixes a Unary in RULE_UNARY_NOT, while "!=" (6) is a separate token for
		/// RULE_EQUALITY_NOT_EQUAL.
		/// </summary>
		SYMBOL_EXCLAM                                     = 5,  // "!"
		SYMBOL_EXCLAMEQ                                   = 6,  // "!="
		/// <summary>
		/// "#" brackets the DATE terminal on both sides in RULE_DATE_TIME and RULE_DATE, so a date
		/// literal reads '#' DATE '#'.
		/// </summary>
		SYMBOL_NUM                                        = 7,  // "#"
		/// <summary>
		/// "$" opens a variable reference: RULE_VARIABLE is "$" followed by an IDENTIFIER.
		/// </summary>
		SYMBOL_DOLLAR                                     = 8,  // "$"
		/// <summary>
		/// "%" sits at the Multiply level (RULE_MULTIPLY_PERCENT), beside "*" and "/".
		/// </summary>
		SYMBOL_PERCENT                                    = 9,  // "%"
		/// <summary>
		/// "&amp;&amp;" and "||" (21) join whole Expressions in RULE_EXPRESSION_LOGICAL_AND and
		/// RULE_EXPRESSION_LOGICAL_OR, the outermost operator level of the grammar.
		/// </summary>
		SYMBOL_AMPAMP                                     = 10, // "&&"
		/// <summary>
		/// Parentheses both group a sub-expression (RULE_VALUE) and enclose a function's parameter
		/// list (RULE_FUNCTION).
		/// </summary>
		SYMBOL_LPARAN                                     = 11, // "("
		SYMBOL_RPARAN                                     = 12, // ")"
		SYMBOL_TIMES                                      = 13, // "*"
		/// <summary>
		/// "," separates parameters, and RULE_PARAMETER_EMPTY allows an empty Parameter, so "MAX(,
		/// 2)" still matches ParameterList ',' Parameter with an empty first Parameter.
		/// </summary>
		SYMBOL_COMMA                                      = 14, // ","
		/// <summary>
		/// "." chains parts in RULE_COMPOUNDID_IDENTIFIER and RULE_COMPOUNDID_GUID, and also comes
		/// before the final IDENTIFIER of a Property.
		/// </summary>
		SYMBOL_DOT                                        = 15, // "."
		SYMBOL_DIV                                        = 16, // "/"
		SYMBOL_AT                                         = 17, // "@"
		/// <summary>
		/// "[" and "]" (19) wrap the Expression at the start of a Table: RULE_TABLE is '['
		/// Expression ']' Property.
		/// </summary>
		SYMBOL_LBRACKET                                   = 18, // "["
		SYMBOL_RBRACKET                                   = 19, // "]"
		SYMBOL_LBRACE                                     = 20, // "{"
		SYMBOL_PIPEPIPE                                   = 21, // "||"
		SYMBOL_RBRACE                                     = 22, // "}"
		/// <summary>
		/// "+" and "++" (24) are distinct tokens: "+" is binary addition in RULE_ADD_ADDITION, and
		/// "++" is a prefix in RULE_UNARY_PLUSPLUS.
		/// </summary>
		SYMBOL_PLUS                                       = 23, // "+"
		SYMBOL_PLUSPLUS                                   = 24, // "++"
		/// <summary>
		/// "&lt;", "&lt;=", "&gt;" and "&gt;=" each feed one of the four RULE_INEQUALITY_
		/// productions.
		/// </summary>
		SYMBOL_LT                                         = 25, // "<"
		SYMBOL_LTEQ                                       = 26, // "<="
		/// <summary>
		/// "=" and "==" (28) both form Equality productions, RULE_EQUALITY_EQUAL and
		/// RULE_EQUALITY_DOUBLE_EQUAL.
		/// </summary>
		SYMBOL_EQ                                         = 27, // "="
		SYMBOL_EQEQ                                       = 28, // "=="
		SYMBOL_GT                                         = 29, // ">"
		SYMBOL_GTEQ                                       = 30, // ">="
		/// <summary>
		/// The alphabetical word terminals begin here. Most of them name a function, and each of
		/// those 73 is matched by exactly one RULE_FUNCTIONID_ rule: for example, ABS (31) is
		/// matched by RULE_FUNCTIONID_ABS (36).
		/// </summary>
		SYMBOL_ABS                                        = 31, // "ABS"
		SYMBOL_ACOS                                       = 32, // "ACOS"
		SYMBOL_ADDDAYS                                    = 33, // "ADDDAYS"
		SYMBOL_ADDHOURS                                   = 34, // "ADDHOURS"
		SYMBOL_ADDMINUTES                                 = 35, // "ADDMINUTES"
		SYMBOL_ADDMONTHS                                  = 36, // "ADDMONTHS"
		SYMBOL_ADDSECONDS                                 = 37, // "ADDSECONDS"
		SYMBOL_ADDYEARS                                   = 38, // "ADDYEARS"
		SYMBOL_ASCII                                      = 39, // "ASCII"
		SYMBOL_ASIN                                       = 40, // "ASIN"
		SYMBOL_ATAN                                       = 41, // "ATAN"
		SYMBOL_CDATETIME                                  = 42, // "CDATETIME"
		SYMBOL_CDBL                                       = 43, // "CDBL"
		SYMBOL_CEIL                                       = 44, // "CEIL"
		SYMBOL_CHR                                        = 45, // "CHR"
		SYMBOL_CINT                                       = 46, // "CINT"
		SYMBOL_CLONG                                      = 47, // "CLONG"
		SYMBOL_COADATE                                    = 48, // "COADATE"
		SYMBOL_COS                                        = 49, // "COS"
		SYMBOL_COSH                                       = 50, // "COSH"
		SYMBOL_COT                                        = 51, // "COT"
		SYMBOL_CSC                                        = 52, // "CSC"
		SYMBOL_CSTR                                       = 53, // "CSTR"
		SYMBOL_CUINT                                      = 54, // "CUINT"
		SYMBOL_CULONG                                     = 55, // "CULONG"
		/// <summary>
		/// This is the DATE terminal, which appears only between the two "#" symbols; the
		/// &lt;Date&gt; nonterminal is a different symbol, SYMBOL_DATE2 (116).
		/// </summary>
		SYMBOL_DATE                                       = 56, // "DATE"
		SYMBOL_DAY                                        = 57, // "DAY"
		SYMBOL_DAYNAME                                    = 58, // "DAYNAME"
		SYMBOL_DAYOFWEEK                                  = 59, // "DAYOFWEEK"
		SYMBOL_DAYOFYEAR                                  = 60, // "DAYOFYEAR"
		/// <summary>
		/// E and PI (91) are FunctionIDs like the rest, so they need RULE_FUNCTION's parentheses.
		/// "PI()" still parses, because its ParameterList is a single empty Parameter.
		/// </summary>
		SYMBOL_E                                          = 61, // "E"
		SYMBOL_EVALUATE                                   = 62, // "EVALUATE"
		SYMBOL_EXP                                        = 63, // "EXP"
		/// <summary>
		/// FALSE and TRUE (109) are the terminals of RULE_BOOLEAN_FALSE and RULE_BOOLEAN_TRUE.
		/// </summary>
		SYMBOL_FALSE                                      = 64, // "FALSE"
		/// <summary>
		/// FLOAT and INTEGER (75) are the two Numeric terminals.
		/// </summary>
		SYMBOL_FLOAT                                      = 65, // "FLOAT"
		SYMBOL_FLOOR                                      = 66, // "FLOOR"
		SYMBOL_FMTDATE                                    = 67, // "FMTDATE"
		SYMBOL_GETTABLELASTINDEX                          = 68, // "GETTABLELASTINDEX"
		SYMBOL_GETTABLESIZE                               = 69, // "GETTABLESIZE"
		/// <summary>
		/// GUID can stand in place of IDENTIFIER in a SimpleID or after a "." in a CompoundID. It
		/// cannot end a Property or follow "$" in a Variable, because those rules take only
		/// IDENTIFIER.
		/// </summary>
		SYMBOL_GUID                                       = 70, // "GUID"
		SYMBOL_HOURS                                      = 71, // "HOURS"
		SYMBOL_IDENTIFIER                                 = 72, // "IDENTIFIER"
		SYMBOL_IIF                                        = 73, // "IIF"
		SYMBOL_INDEXOF                                    = 74, // "INDEXOF"
		SYMBOL_INTEGER                                    = 75, // "INTEGER"
		SYMBOL_LCASE                                      = 76, // "LCASE"
		SYMBOL_LEFT                                       = 77, // "LEFT"
		SYMBOL_LENGTH                                     = 78, // "LENGTH"
		SYMBOL_LOG                                        = 79, // "LOG"
		SYMBOL_LOG10                                      = 80, // "LOG10"
		SYMBOL_LTRIM                                      = 81, // "LTRIM"
		SYMBOL_MAX                                        = 82, // "MAX"
		SYMBOL_MAXDATE                                    = 83, // "MAXDATE"
		SYMBOL_MILISECONDS                                = 84, // "MILISECONDS"
		SYMBOL_MIN                                        = 85, // "MIN"
		SYMBOL_MINDATE                                    = 86, // "MINDATE"
		SYMBOL_MINUTES                                    = 87, // "MINUTES"
		SYMBOL_MONTH                                      = 88, // "MONTH"
		SYMBOL_MONTHNAME                                  = 89, // "MONTHNAME"
		SYMBOL_NOW                                        = 90, // "NOW"
		SYMBOL_PI                                         = 91, // "PI"
		SYMBOL_POW                                        = 92, // "POW"
		SYMBOL_REPLACE                                    = 93, // "REPLACE"
		SYMBOL_RIGHT                                      = 94, // "RIGHT"
		SYMBOL_ROUND                                      = 95, // "ROUND"
		SYMBOL_RTRIM                                      = 96, // "RTRIM"
		SYMBOL_SEC                                        = 97, // "SEC"
		SYMBOL_SECONDS                                    = 98, // "SECONDS"
		SYMBOL_SIN                                        = 99, // "SIN"
		SYMBOL_SINH                                       = 100, // "SINH"
		SYMBOL_SQRT                                       = 101, // "SQRT"
		/// <summary>
		/// STRING and VERBATIMSTRING (111) are the two Text terminals.
		/// </summary>
		SYMBOL_STRING                                     = 102, // "STRING"
		SYMBOL_SUBSTRING                                  = 103, // "SUBSTRING"
		SYMBOL_TAN                                        = 104, // "TAN"
		SYMBOL_TANH                                       = 105, // "TANH"
		SYMBOL_TIME                                       = 106, // "TIME"
		SYMBOL_TODAY                                      = 107, // "TODAY"
		SYMBOL_TRIM                                       = 108, // "TRIM"
		SYMBOL_TRUE                                       = 109, // "TRUE"
		SYMBOL_UCASE                                      = 110, // "UCASE"
		SYMBOL_VERBATIMSTRING                             = 111, // "VERBATIMSTRING"
		SYMBOL_YEAR                                       = 112, // "YEAR"
		/// <summary>
		/// The nonterminals begin here in alphabetical order, one for each left-hand side in
		/// RuleConstants; &lt;Add&gt;, for example, heads RULE_ADD_ADDITION, RULE_ADD_SUBSTRACT and
		/// RULE_ADD.
		/// </summary>
		SYMBOL_ADD                                        = 113, // <Add>
		SYMBOL_BOOLEAN                                    = 114, // <Boolean>
		SYMBOL_COMPOUNDID                                 = 115, // <CompoundID>
		/// <summary>
		/// The suffix "2" keeps the &lt;Date&gt; nonterminal's name apart from the DATE terminal
		/// (56).
		/// </summary>
		SYMBOL_DATE2                                      = 116, // <Date>
		SYMBOL_EQUALITY                                   = 117, // <Equality>
		/// <summary>
		/// &lt;Expression&gt; heads the operator chain: Expression falls through to Equality, then
		/// Inequality, Add, Multiply, Unary, Negate and Value, each through its plain rule such as
		/// RULE_EXPRESSION or RULE_EQUALITY.
		/// </summary>
		SYMBOL_EXPRESSION                                 = 118, // <Expression>
		SYMBOL_FUNCTION                                   = 119, // <Function>
		SYMBOL_FUNCTIONID                                 = 120, // <FunctionID>
		SYMBOL_INEQUALITY                                 = 121, // <Inequality>
		SYMBOL_MEMBER                                     = 122, // <Member>
		SYMBOL_MULTIPLY                                   = 123, // <Multiply>
		SYMBOL_NEGATE                                     = 124, // <Negate>
		SYMBOL_NUMERIC                                    = 125, // <Numeric>
		SYMBOL_PARAMETER                                  = 126, // <Parameter>
		/// <summary>
		/// ParameterList is left-recursive through RULE_PARAMETERLIST_MULTIPLE, so "f(a, b, c)"
		/// groups as ((a, b), c).
		/// </summary>
		SYMBOL_PARAMETERLIST                              = 127, // <ParameterList>
		SYMBOL_PROPERTY                                   = 128, // <Property>
		SYMBOL_SIMPLEID                                   = 129, // <SimpleID>
		SYMBOL_TABLE                                      = 130, // <Table>
		SYMBOL_TEXT                                       = 131, // <Text>
		SYMBOL_UNARY                                      = 132, // <Unary>
		SYMBOL_VALUE                                      = 133, // <Value>
		/// <summary>
		/// This is the highest value, giving 135 symbols numbered 0 to 134 with no gaps.
		/// </summary>
		SYMBOL_VARIABLE                                   = 134, // <Variable>
	}
}
