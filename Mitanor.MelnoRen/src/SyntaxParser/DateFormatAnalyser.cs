/*
 * Checks a date-time format string against a compiled GOLD grammar, then uses an accepted format
 * to read an input date and return it in the standard form produced by DateTimeConvertor. The
 * constructor loads the grammar table into an LALR parser and hooks its events. During Parse,
 * every token read and every reduction gets a user object from the CreateObject overloads, and a
 * format counts as valid only when the root token carries true. Exceptions inside these hooks stop
 * the parse, and errors are only written to the console.
 */
using System;
using com.calitha.goldparser;
using System.IO;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Exceptions;
using System.Globalization;

namespace Mitanor.MelnoRen.SyntaxParser
{
    public class DateFormatAnalyser
    {

        /// <summary>
        /// Grammar filename used to parse a DateFormat.
        /// </summary>
        private const string GRAMMER_FILE_NAME = "DateFormat.cgt";

        /// <summary>
        /// Built once by Initialize and reused by every Parse call on this instance.
        /// </summary>
        private LALRParser parser;

        #region constructors
        /// <summary>
        /// Default constructor. Load default grammar file.
        /// </summary>
        public DateFormatAnalyser()
            : this(Path.Combine(RegistryManager.GetPaseoHome(), String.Format(@"grammars\{0}", GRAMMER_FILE_NAME)))
        { 
        }
        #endregion

        #region constructors
        /// <summary>
        /// Specify grammar file.
        /// </summary>
        /// <param name="filename">Grammar file.</param>
        public DateFormatAnalyser(string filename)
        {
            // The grammar file is opened read-only and shared for reading, so other readers are
            // not blocked. The stream is closed once Initialize returns.
            System.IO.FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            this.Initialize(fs);
            fs.Close();
        }
        #endregion

        /// <summary>
        /// Builds the parser from the compiled grammar and wires all five event handlers. The
        /// handlers are the only place user objects are set, so they must be attached before any
        /// Parse call.
        /// </summary>
        private void Initialize(Stream stream)
        {
            CGTReader cGTReader = new CGTReader(stream);
            this.parser = cGTReader.CreateNewParser();
            this.parser.TrimReductions = true;
            // Keeps the child tokens on each reduction, which CreateObject(NonterminalToken) reads
            // through token.Tokens[0].
            this.parser.StoreTokens = LALRParser.StoreTokensMode.Always;
            this.parser.OnReduce += new LALRParser.ReduceHandler(this.ReduceEvent);
            this.parser.OnTokenRead += new LALRParser.TokenReadHandler(this.TokenReadEvent);
            this.parser.OnAccept += new LALRParser.AcceptHandler(this.AcceptEvent);
            this.parser.OnTokenError += new LALRParser.TokenErrorHandler(this.TokenErrorEvent);
            this.parser.OnParseError += new LALRParser.ParseErrorHandler(this.ParseErrorEvent);
        }

        #region public methods

        /// <summary>
        /// Returns an empty string both for a format the grammar rejects and for an input the
        /// format cannot read, so callers cannot tell the two cases apart.
        /// </summary>
        public string ConvertToPaseoDate(string dateTimeInputFormat, string inputDate)
        {
            bool isValid = Parse(dateTimeInputFormat);
            if (isValid)
            {
                // InvariantCulture is read-only, so a clone is made before its date patterns are
                // replaced. All other culture settings stay invariant.
                CultureInfo formatProvider = (CultureInfo)CultureInfo.InvariantCulture.Clone();
                // analyze inputDate from given DateTime Input format.
                formatProvider.DateTimeFormat.ShortDatePattern = dateTimeInputFormat;
                formatProvider.DateTimeFormat.LongDatePattern = dateTimeInputFormat;
                DateTimeConvertor dtConvertor = new DateTimeConvertor();
                // parsing inputDate with input Format
                DateTime resultDate;
                // TryParse does not throw on bad input; a false result falls through to the empty
                // string below.
                if (DateTime.TryParse(inputDate, formatProvider.DateTimeFormat, DateTimeStyles.None, out resultDate))
                    return dtConvertor.FormatDate(resultDate); // inputDate correctly parsed, returning inputDate to Paseo standard date format.
                return String.Empty;
            }
            return string.Empty;        // dateTime Input Format not correct.
        }

        /// <summary>
        /// Parse a given dateTimeFormat.
        /// </summary>
        /// <param name="dateTimeFormat">DateTime format expression.</param>
        /// <returns>If format is valid, return <see cref="Boolean.True"/>, otherwise, return <see cref="Boolean.False"/></returns>
        public bool Parse(string dateTimeFormat)
        {
            //Parse the expression text (if any)

            NonterminalToken token = this.parser.Parse(dateTimeFormat);
            // A null result, or a root whose user object is not the boolean true, means the format
            // is invalid. An accepted pattern reduces through a pattern rule, which CreateObject
            // maps to true.
            return token != null && token.UserObject is bool && (bool)token.UserObject;
        }

        #endregion
        #region protected methods

        /// <summary>
        /// Maps a terminal to its user object. Nonterminal names and the EOF, error and whitespace
        /// symbols get null, while pattern letters, separators and literals keep their text. An ID
        /// missing from both lists throws SymbolException, which TokenReadEvent turns into a
        /// stopped parse.
        /// </summary>
        private object CreateObject(TerminalToken token)
        {
            switch (token.Symbol.Id)
            {
                case (int)SymbolConstants.SYMBOL_EOF:
                case (int)SymbolConstants.SYMBOL_ERROR:
                case (int)SymbolConstants.SYMBOL_WHITESPACE:
                case (int)SymbolConstants.SYMBOL_AMPM:
                case (int)SymbolConstants.SYMBOL_DATETIME:
                case (int)SymbolConstants.SYMBOL_DAY:
                case (int)SymbolConstants.SYMBOL_HOUR:
                case (int)SymbolConstants.SYMBOL_MONTH:
                case (int)SymbolConstants.SYMBOL_PATTERN:
                case (int)SymbolConstants.SYMBOL_SECOND:
                case (int)SymbolConstants.SYMBOL_SEPARATORS:
                case (int)SymbolConstants.SYMBOL_SHARED:
                case (int)SymbolConstants.SYMBOL_YEAR:
                    return null;
                case (int)SymbolConstants.SYMBOL_D:
                case (int)SymbolConstants.SYMBOL_DD:
                case (int)SymbolConstants.SYMBOL_DDD:
                case (int)SymbolConstants.SYMBOL_DDDD:
                case (int)SymbolConstants.SYMBOL_H:
                case (int)SymbolConstants.SYMBOL_HH:
                case (int)SymbolConstants.SYMBOL_M:
                case (int)SymbolConstants.SYMBOL_MM:
                case (int)SymbolConstants.SYMBOL_MMM:
                case (int)SymbolConstants.SYMBOL_MMMM:
                case (int)SymbolConstants.SYMBOL_S:
                case (int)SymbolConstants.SYMBOL_SEPARATORSCHARS:
                case (int)SymbolConstants.SYMBOL_SS:
                case (int)SymbolConstants.SYMBOL_STRINGLITERAL:
                case (int)SymbolConstants.SYMBOL_T:
                case (int)SymbolConstants.SYMBOL_TT:
                case (int)SymbolConstants.SYMBOL_Y:
                case (int)SymbolConstants.SYMBOL_YY:
                case (int)SymbolConstants.SYMBOL_YYYY:
                    return token.Text;
            }
            throw new SymbolException("Unknown symbol");
        }

        /// <summary>
        /// Structural rules such as the pattern, day or year rules return true. Rules for single
        /// pattern elements return the text of their first child token, or null when the reduction
        /// has no children. Any other rule ID throws RuleException.
        /// </summary>
        public object CreateObject(NonterminalToken token)
        {
            switch (token.Rule.Id)
            {
                // The composite rule falls through to the simple one, so both return true.
                case (int)RuleConstants.RULE_PATTERN_COMPOSIT:

                case (int)RuleConstants.RULE_PATTERN_SIMPLE:
                case (int)RuleConstants.RULE_DAY:
                case (int)RuleConstants.RULE_SHARED:
                case (int)RuleConstants.RULE_MONTH:
                case (int)RuleConstants.RULE_YEAR:
                case (int)RuleConstants.RULE_HOUR:
                case (int)RuleConstants.RULE_SECOND:
                case (int)RuleConstants.RULE_AMPM:
                    return true;
                case (int)RuleConstants.RULE_AMPM_T:
                case (int)RuleConstants.RULE_AMPM_TT:
                case (int)RuleConstants.RULE_DAY_D:
                case (int)RuleConstants.RULE_DAY_DD:
                case (int)RuleConstants.RULE_DAY_DDD:
                case (int)RuleConstants.RULE_DAY_DDDD:
                case (int)RuleConstants.RULE_HOUR_H:
                case (int)RuleConstants.RULE_HOUR_HH:
                case (int)RuleConstants.RULE_MONTH_MMM:
                case (int)RuleConstants.RULE_MONTH_MMMM:
                case (int)RuleConstants.RULE_SECOND_S:
                case (int)RuleConstants.RULE_SECOND_SS:
                case (int)RuleConstants.RULE_SHARED_M:
                case (int)RuleConstants.RULE_SHARED_MM:
                case (int)RuleConstants.RULE_YEAR_Y:
                case (int)RuleConstants.RULE_YEAR_YY:
                case (int)RuleConstants.RULE_YEAR_YYYY:
                case (int)RuleConstants.RULE_STRINGLITERAL:
                case (int)RuleConstants.RULE_SEPARATORSCHARS:
                case (int)RuleConstants.RULE_SEPARATORS_EMPTY:
                    // For example, RULE_SEPARATORS_EMPTY can reduce with no children, which is why
                    // a zero length yields null instead of an index error.
                    if (token.Tokens.Length > 0)
                        return token.Tokens[0].ToString();
                    return null;
            }
            throw new RuleException("Unknown rule");
        }

        #endregion
        #region events methods

        /// <summary>
        /// Stores the terminal's user object. On any exception, Continue is set to false so the
        /// parser stops at this token.
        /// </summary>
        private void TokenReadEvent(object sender, TokenReadEventArgs args)
        {
            try
            {
                args.Token.UserObject = CreateObject(args.Token);
            }
            catch (Exception ex)
            {
                //Stop the parse
                args.Continue = false;

                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Same handling as TokenReadEvent, applied to each reduction.
        /// </summary>
        private void ReduceEvent(object sender, ReduceEventArgs args)
        {
            try
            {
                args.Token.UserObject = CreateObject(args.Token);
            }
            catch (Exception ex)
            {
                //Stop the parse
                args.Continue = false;

                System.Console.WriteLine(ex.Message);
            }
        }

        private void AcceptEvent(object sender, AcceptEventArgs args)
        {
            System.Console.WriteLine("Parse successful");
        }

        /// <summary>
        /// Token and parse errors are only logged; no exception leaves these handlers.
        /// </summary>
        private void TokenErrorEvent(object sender, TokenErrorEventArgs args)
        {
            System.Console.WriteLine("Token error with input: '{0}'", args.Token.ToString());
        }

        private void ParseErrorEvent(object sender, ParseErrorEventArgs args)
        {
            System.Console.WriteLine("Parse error caused by token: '{0}'", args.UnexpectedToken.ToString());
        }
        #endregion

        #region private constants

        /// <summary>
        /// Terminalsymbols constants
        /// </summary>
        private enum SymbolConstants : int
        {
            /// <summary>
            /// These values must equal the symbol indices in the compiled grammar table, because
            /// CreateObject switches on token.Symbol.Id. A grammar rebuilt with a different symbol
            /// order needs these renumbered.
            /// </summary>
            SYMBOL_EOF = 0,
            SYMBOL_ERROR = 1,
            SYMBOL_WHITESPACE = 2,
            SYMBOL_D = 3,
            SYMBOL_DD = 4,
            SYMBOL_DDD = 5,
            SYMBOL_DDDD = 6,
            SYMBOL_H = 7,
            SYMBOL_HH = 8,
            SYMBOL_M = 9,
            SYMBOL_MM = 10,
            SYMBOL_MMM = 11,
            SYMBOL_MMMM = 12,
            SYMBOL_S = 13,
            SYMBOL_SEPARATORSCHARS = 14,
            SYMBOL_SS = 15,
            SYMBOL_STRINGLITERAL = 16,
            SYMBOL_T = 17,
            SYMBOL_TT = 18,
            SYMBOL_Y = 19,
            SYMBOL_YY = 20,
            SYMBOL_YYYY = 21,
            SYMBOL_AMPM = 22,
            SYMBOL_DATETIME = 23,
            SYMBOL_DAY = 24,
            SYMBOL_HOUR = 25,
            SYMBOL_MONTH = 26,
            SYMBOL_PATTERN = 27,
            SYMBOL_SECOND = 28,
            SYMBOL_SEPARATORS = 29,
            SYMBOL_SHARED = 30,
            SYMBOL_YEAR = 31
        }

        /// <summary>
        /// Rules constants
        /// </summary>
        private enum RuleConstants : int
        {
            /// <summary>
            /// These values must equal the rule indices in the grammar table, since
            /// CreateObject(NonterminalToken) switches on token.Rule.Id.
            /// </summary>
            RULE_PATTERN_COMPOSIT = 0,
            RULE_PATTERN_SIMPLE = 1,
            RULE_DAY = 2,
            RULE_SHARED = 3,
            RULE_MONTH = 4,
            RULE_YEAR = 5,
            RULE_HOUR = 6,
            RULE_SECOND = 7,
            RULE_AMPM = 8,
            RULE_YEAR_Y = 9,                 // <year> ::= 'Y'
            RULE_YEAR_YY = 10,                 // <year> ::= 'YY'
            RULE_YEAR_YYYY = 11,                // <year> ::= 'YYYY'
            RULE_SHARED_M = 12,                // <shared> ::= 'M'
            RULE_SHARED_MM = 13,                // <shared> ::= 'MM'
            RULE_MONTH_MMM = 14,                // <month> ::= 'MMM'
            RULE_MONTH_MMMM = 15,                // <month> ::= 'MMMM'
            RULE_DAY_D = 16,                  // <day> ::= 'D'
            RULE_DAY_DD = 17,                  // <day> ::= 'DD'
            RULE_DAY_DDD = 18,                 // <day> ::= 'DDD'
            RULE_DAY_DDDD = 19,                // <day> ::= 'DDDD'
            RULE_HOUR_H = 20,                 // <hour> ::= 'H'
            RULE_HOUR_HH = 21,                 // <hour> ::= 'HH'
            RULE_SECOND_S = 22,                // <second> ::= 'S'
            RULE_SECOND_SS = 23,                // <second> ::= 'SS'
            RULE_AMPM_T = 24,                 // <ampm> ::= 'T'
            RULE_AMPM_TT = 25,                // <ampm> ::= 'TT'
            RULE_STRINGLITERAL = 26,
            RULE_SEPARATORSCHARS = 27,
            RULE_SEPARATORS_EMPTY = 28,
        }

        #endregion
    }
}
