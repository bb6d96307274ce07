using System;
namespace Mitanor.MelnoRen.SyntaxParser
{
	/// <summary>
	/// Represents the rule constants of the expression grammar.
	/// </summary>
	public enum RuleConstants : int 
	{
		/// <summary>
		/// Values are the rule indices of the compiled grammar table. When the parser reduces a
		/// rule it reports that index, so these numbers must match the table exactly.
		/// </summary>
		RULE_MEMBER_NUMERIC                               = 0, // <Member> ::= <Numeric>
		RULE_MEMBER_TEXT                                  = 1, // <Member> ::= <Text>
		RULE_MEMBER_BOOLEAN                               = 2, // <Member> ::= <Boolean>
		RULE_MEMBER_DATE                                  = 3, // <Member> ::= <Date>
		RULE_MEMBER_TABLE                                 = 4, // <Member> ::= <Table>
		RULE_MEMBER_FUNCTION                              = 5, // <Member> ::= <Function>
		RULE_MEMBER_VARIABLE                              = 6, // <Member> ::= <Variable>
		RULE_MEMBER_PROPERTY                              = 7, // <Member> ::= <Property>
		RULE_NUMERIC_INTEGER                              = 8, // <Numeric> ::= INTEGER
		RULE_NUMERIC_FLOAT                                = 9, // <Numeric> ::= FLOAT
		RULE_TEXT_STRING                                  = 10, // <Text> ::= STRING
		RULE_TEXT_VERBATIMSTRING                          = 11, // <Text> ::= VERBATIMSTRING
		RULE_BOOLEAN_TRUE                                 = 12, // <Boolean> ::= TRUE
		RULE_BOOLEAN_FALSE                                = 13, // <Boolean> ::= FALSE
		RULE_DATE_TIME                                    = 14, // <Date> ::= '#' DATE '#'
		RULE_DATE                                         = 15, // <Date> ::= '#' DATE '#'
		/// <summary>
		/// A GUID is accepted wherever an identifier part is. This lets a formula reference objects
		/// by GUID as well as by name.
		/// </summary>
		RULE_SIMPLEID_IDENTIFIER                          = 16, // <SimpleID> ::= IDENTIFIER
		RULE_SIMPLEID_GUID                                = 17, // <SimpleID> ::= GUID
		/// <summary>
		/// Left recursion builds dotted paths from left to right. For example, a.b.c reduces a,
		/// then a.b, then a.b.c.
		/// </summary>
		RULE_COMPOUNDID_IDENTIFIER                        = 18, // <CompoundID> ::= <CompoundID> '.' IDENTIFIER
		RULE_COMPOUNDID_GUID                              = 19, // <CompoundID> ::= <CompoundID> '.' GUID
		/// <summary>
		/// Example: $total reduces to &lt;Variable&gt; with the identifier total.
		/// </summary>
		RULE_VARIABLE                                     = 20, // <Variable> ::= '$' IDENTIFIER
		RULE_PROPERTY                                     = 21, // <Property> ::= <CompoundID> '.' IDENTIFIER
		/// <summary>
		/// The bracketed expression comes before the property path it applies to.
		/// </summary>
		RULE_TABLE                                        = 22, // <Table> ::= '[' <Expression> ']' <Property>
		/// <summary>
		/// The function name is reduced to &lt;FunctionID&gt; first, then its parenthesised
		/// arguments.
		/// </summary>
		RULE_FUNCTION                                     = 23, // <Function> ::= <FunctionID> '(' <ParameterList> ')'
		/// <summary>
		/// Rules 24 to 96 map one keyword each to &lt;FunctionID&gt;. Adding a function means
		/// adding both a symbol and a rule, and both tables must be regenerated.
		/// </summary>
		RULE_FUNCTIONID_SIN                               = 24, // <FunctionID> ::= SIN
		RULE_FUNCTIONID_COS                               = 25, // <FunctionID> ::= COS
		RULE_FUNCTIONID_TAN                               = 26, // <FunctionID> ::= TAN
		RULE_FUNCTIONID_SEC                               = 27, // <FunctionID> ::= SEC
		RULE_FUNCTIONID_CSC                               = 28, // <FunctionID> ::= CSC
		RULE_FUNCTIONID_COT                               = 29, // <FunctionID> ::= COT
		RULE_FUNCTIONID_ASIN                              = 30, // <FunctionID> ::= ASIN
		RULE_FUNCTIONID_ACOS                              = 31, // <FunctionID> ::= ACOS
		RULE_FUNCTIONID_ATAN                              = 32, // <FunctionID> ::= ATAN
		RULE_FUNCTIONID_SINH                              = 33, // <FunctionID> ::= SINH
		RULE_FUNCTIONID_COSH                              = 34, // <FunctionID> ::= COSH
		RULE_FUNCTIONID_TANH                              = 35, // <FunctionID> ::= TANH
		RULE_FUNCTIONID_ABS                               = 36, // <FunctionID> ::= ABS
		RULE_FUNCTIONID_SQRT                              = 37, // <FunctionID> ::= SQRT
		RULE_FUNCTIONID_CEIL                              = 38, // <FunctionID> ::= CEIL
		RULE_FUNCTIONID_FLOOR                             = 39, // <FunctionID> ::= FLOOR
		RULE_FUNCTIONID_EXP                               = 40, // <FunctionID> ::= EXP
		RULE_FUNCTIONID_LOG10                             = 41, // <FunctionID> ::= LOG10
		RULE_FUNCTIONID_LOG                               = 42, // <FunctionID> ::= LOG
		RULE_FUNCTIONID_MAX                               = 43, // <FunctionID> ::= MAX
		RULE_FUNCTIONID_MIN                               = 44, // <FunctionID> ::= MIN
		RULE_FUNCTIONID_POW                               = 45, // <FunctionID> ::= POW
		RULE_FUNCTIONID_ROUND                             = 46, // <FunctionID> ::= ROUND
		RULE_FUNCTIONID_E                                 = 47, // <FunctionID> ::= E
		RULE_FUNCTIONID_PI                                = 48, // <FunctionID> ::= PI
		RULE_FUNCTIONID_NOW                               = 49, // <FunctionID> ::= NOW
		RULE_FUNCTIONID_TODAY                             = 50, // <FunctionID> ::= TODAY
		RULE_FUNCTIONID_YEAR                              = 51, // <FunctionID> ::= YEAR
		RULE_FUNCTIONID_MONTH                             = 52, // <FunctionID> ::= MONTH
		RULE_FUNCTIONID_DAY                               = 53, // <FunctionID> ::= DAY
		RULE_FUNCTIONID_TIME                              = 54, // <FunctionID> ::= TIME
		RULE_FUNCTIONID_HOURS                             = 55, // <FunctionID> ::= HOURS
		RULE_FUNCTIONID_MINUTES                           = 56, // <FunctionID> ::= MINUTES
		RULE_FUNCTIONID_SECONDS                           = 57, // <FunctionID> ::= SECONDS
		RULE_FUNCTIONID_MILISECONDS                       = 58, // <FunctionID> ::= MILISECONDS
		RULE_FUNCTIONID_DAYOFWEEK                         = 59, // <FunctionID> ::= DAYOFWEEK
		RULE_FUNCTIONID_DAYOFYEAR                         = 60, // <FunctionID> ::= DAYOFYEAR
		RULE_FUNCTIONID_MINDATE                           = 61, // <FunctionID> ::= MINDATE
		RULE_FUNCTIONID_MAXDATE                           = 62, // <FunctionID> ::= MAXDATE
		RULE_FUNCTIONID_MONTHNAME                         = 63, // <FunctionID> ::= MONTHNAME
		RULE_FUNCTIONID_DAYNAME                           = 64, // <FunctionID> ::= DAYNAME
		RULE_FUNCTIONID_FMTDATE                           = 65, // <FunctionID> ::= FMTDATE
		RULE_FUNCTIONID_ADDDAYS                           = 66, // <FunctionID> ::= ADDDAYS
		RULE_FUNCTIONID_ADDMONTHS                         = 67, // <FunctionID> ::= ADDMONTHS
		RULE_FUNCTIONID_ADDYEARS                          = 68, // <FunctionID> ::= ADDYEARS
		RULE_FUNCTIONID_ADDHOURS                          = 69, // <FunctionID> ::= ADDHOURS
		RULE_FUNCTIONID_ADDMINUTES                        = 70, // <FunctionID> ::= ADDMINUTES
		RULE_FUNCTIONID_ADDSECONDS                        = 71, // <FunctionID> ::= ADDSECONDS
		RULE_FUNCTIONID_EVALUATE                          = 72, // <FunctionID> ::= EVALUATE
		RULE_FUNCTIONID_CDBL                              = 73, // <FunctionID> ::= CDBL
		RULE_FUNCTIONID_CINT                              = 74, // <FunctionID> ::= CINT
		RULE_FUNCTIONID_CLONG                             = 75, // <FunctionID> ::= CLONG
		RULE_FUNCTIONID_CUINT                             = 76, // <FunctionID> ::= CUINT
		RULE_FUNCTIONID_CULONG                            = 77, // <FunctionID> ::= CULONG
		RULE_FUNCTIONID_CDATETIME                         = 78, // <FunctionID> ::= CDATETIME
		RULE_FUNCTIONID_COADATE                           = 79, // <FunctionID> ::= COADATE
		RULE_FUNCTIONID_CSTR                              = 80, // <FunctionID> ::= CSTR
		RULE_FUNCTIONID_SUBSTRING                         = 81, // <FunctionID> ::= SUBSTRING
		RULE_FUNCTIONID_LEFT                              = 82, // <FunctionID> ::= LEFT
		RULE_FUNCTIONID_RIGHT                             = 83, // <FunctionID> ::= RIGHT
		RULE_FUNCTIONID_TRIM                              = 84, // <FunctionID> ::= TRIM
		RULE_FUNCTIONID_LTRIM                             = 85, // <FunctionID> ::= LTRIM
		RULE_FUNCTIONID_RTRIM                             = 86, // <FunctionID> ::= RTRIM
		RULE_FUNCTIONID_CHR                               = 87, // <FunctionID> ::= CHR
		RULE_FUNCTIONID_ASCII                             = 88, // <FunctionID> ::= ASCII
		RULE_FUNCTIONID_INDEXOF                           = 89, // <FunctionID> ::= INDEXOF
		RULE_FUNCTIONID_UCASE                             = 90, // <FunctionID> ::= UCASE
		RULE_FUNCTIONID_LCASE                             = 91, // <FunctionID> ::= LCASE
		RULE_FUNCTIONID_REPLACE                           = 92, // <FunctionID> ::= REPLACE
		RULE_FUNCTIONID_LENGTH                            = 93, // <FunctionID> ::= LENGTH
		RULE_FUNCTIONID_IIF                               = 94, // <FunctionID> ::= IIF
		RULE_FUNCTIONID_GETTABLESIZE                      = 95, // <FunctionID> ::= GETTABLESIZE
		RULE_FUNCTIONID_GETTABLELASTINDEX                 = 96, // <FunctionID> ::= GETTABLELASTINDEX
		/// <summary>
		/// The list is left recursive, so parameters are reduced in source order: for f(a, b, c), a
		/// comes first.
		/// </summary>
		RULE_PARAMETERLIST_MULTIPLE                       = 97, // <ParameterList> ::= <ParameterList> ',' <Parameter>
		RULE_PARAMETERLIST_SINGLE                         = 98, // <ParameterList> ::= <Parameter>
		RULE_PARAMETER_EXPRESSION                         = 99, // <Parameter> ::= <Expression>
		/// <summary>
		/// The empty alternative means f() carries one empty parameter and f(a,,b) carries three,
		/// the middle one empty.
		/// </summary>
		RULE_PARAMETER_EMPTY                              = 100, // <Parameter> ::= 
		/// <summary>
		/// Precedence runs from lowest to highest down these rules: || and &amp;&amp;, then
		/// equality, comparison, additive, multiplicative, unary, negation and parentheses.
		/// </summary>
		RULE_EXPRESSION_LOGICAL_OR                        = 101, // <Expression> ::= <Expression> '||' <Expression>
		RULE_EXPRESSION_LOGICAL_AND                       = 102, // <Expression> ::= <Expression> '&&' <Expression>
		RULE_EXPRESSION                                   = 103, // <Expression> ::= <Equality>
		/// <summary>
		/// "=" and "==" are separate rules, and both are equality tests here.
		/// </summary>
		RULE_EQUALITY_EQUAL                               = 104, // <Equality> ::= <Equality> '=' <Equality>
		RULE_EQUALITY_DOUBLE_EQUAL                        = 105, // <Equality> ::= <Equality> '==' <Equality>
		RULE_EQUALITY_NOT_EQUAL                           = 106, // <Equality> ::= <Equality> '!=' <Equality>
		RULE_EQUALITY                                     = 107, // <Equality> ::= <Inequality>
		RULE_INEQUALITY_LOWER                             = 108, // <Inequality> ::= <Inequality> '<' <Inequality>
		RULE_INEQUALITY_GREATER                           = 109, // <Inequality> ::= <Inequality> '>' <Inequality>
		RULE_INEQUALITY_LOWER_OR_EQUAL                    = 110, // <Inequality> ::= <Inequality> '<=' <Inequality>
		RULE_INEQUALITY_GREATER_OR_EQUAL                  = 111, // <Inequality> ::= <Inequality> '>=' <Inequality>
		RULE_INEQUALITY                                   = 112, // <Inequality> ::= <Add>
		/// <summary>
		/// Example: 1 + 2 * 3 reduces 2 * 3 as &lt;Multiply&gt; before the addition, giving 7.
		/// </summary>
		RULE_ADD_ADDITION                                 = 113, // <Add> ::= <Add> '+' <Add>
		RULE_ADD_SUBSTRACT                                = 114, // <Add> ::= <Add> '-' <Add>
		RULE_ADD                                          = 115, // <Add> ::= <Multiply>
		RULE_MULTIPLY_STAR                                = 116, // <Multiply> ::= <Multiply> '*' <Multiply>
		RULE_MULTIPLY_DIVIDE                              = 117, // <Multiply> ::= <Multiply> '/' <Multiply>
		/// <summary>
		/// "%" has the same precedence as "*" and "/".
		/// </summary>
		RULE_MULTIPLY_PERCENT                             = 118, // <Multiply> ::= <Multiply> '%' <Multiply>
		RULE_MULTIPLY                                     = 119, // <Multiply> ::= <Unary>
		/// <summary>
		/// Unary operators nest, so !!x reduces twice.
		/// </summary>
		RULE_UNARY_NOT                                    = 120, // <Unary> ::= '!' <Unary>
		RULE_UNARY_PLUSPLUS                               = 121, // <Unary> ::= '++' <Unary>
		RULE_UNARY_MINUSMINUS                             = 122, // <Unary> ::= '--' <Unary>
		RULE_UNARY                                        = 123, // <Unary> ::= <Negate>
		/// <summary>
		/// The minus applies only to a &lt;Value&gt;. To negate a compound expression, it has to be
		/// in parentheses, as in -(a + b).
		/// </summary>
		RULE_NEGATE_MINUS                                 = 124, // <Negate> ::= '-' <Value>
		RULE_NEGATE                                       = 125, // <Negate> ::= <Value>
		/// <summary>
		/// Parentheses restart at &lt;Expression&gt;, which resets precedence for the enclosed
		/// part.
		/// </summary>
		RULE_VALUE                                        = 126, // <Value> ::= '(' <Expression> ')'
		RULE_VALUE_HIGH_PRIORITY                          = 127, // <Value> ::= <Member>
	}
}
