/*
 * Builds regular expressions for an expression language: variables between @ signs, treatment
 * properties in braces, table cells between # signs, $ functions, quoted text, numbers, booleans,
 * status words, dates and binary operators grouped by priority. Patterns are private string
 * constants assembled from smaller fragments. The named groups they define are published as KEY_
 * constants, so callers can read match groups by name. The constructor compiles some of the
 * patterns once into instance fields, including one operator regex per priority level and a date
 * regex chosen from the current culture. Other getters build a new compiled Regex on every read,
 * and static helpers compose the date, known-property and operator patterns without needing an
 * instance.
 */
using System.Globalization;
using System;
using System.Text.RegularExpressions;
namespace Mitanor.MelnoRen.ToolBox {
	/// <summary>
	/// Fournit des méthode de vérification et d'extraction de données exploitables à l'aide d'expression régulières.
	/// <seealso cref="RegExpTools"/>
	/// </summary>
    public class PaseoRegexObjects {

		#region Named captures
        /// <summary>
        /// These strings spell the named groups used in the patterns below, so
        /// Match.Groups[KEY_CONTENT] reads the (?&lt;Content&gt;...) capture.
        /// </summary>
        public const string KEY_VARIABLE_NAME = "VarName";
        public const string KEY_TREATMENT_NAME = "TreatmentName";
        public const string KEY_PUBLIC_PROPERTY = "Property";
        public const string KEY_CONTENT = "Content";
        public const string KEY_OPERATOR = "Operator";
        public const string KEY_NUMBER = "Number";
        public const string KEY_BOOLEAN = "Boolean";
        public const string KEY_SYSTEM = "System";
        public const string KEY_DATE = "Date";
        public const string KEY_TIME = "Time";
        public const string KEY_YEAR = "Year";
        public const string KEY_MONTH = "Month";
        public const string KEY_DAY = "Day";
        public const string KEY_HOURS = "Hours";
        public const string KEY_MINUTES = "Minutes";
        public const string KEY_SECONDS = "Seconds";
        public const string KEY_FUNCTION = "Function";
        public const string KEY_PARAMETERS = "Parameters";
        public const string KEY_LEFT_MEMBER = "LeftMember";
        public const string KEY_RIGHT_MEMBER = "RightMember";
        public const string KEY_TABLE = "Table";
        public const string KEY_COLUMN = "Column";
        public const string KEY_CELL_INDEX_NUM = "NumericIndex";
        public const string KEY_CELL_INDEX_VAR = "VariableIndex";

		#endregion

		#region private static final attributes

        /// <summary>
        /// Content excludes both parentheses, so only an innermost pair matches: in "(a*(b+c))" the
        /// first match has Content "b+c". "()" never matches because Content needs at least one
        /// character.
        /// </summary>
        private const string PATTERN_DEEPEST_BRACKETS =
            "" +
			@"\(" +							// For parens
			"(?<Content>[^\\(\\)]+)" +		// Match anything but parens
			@"\)";

        /// <summary>
        /// Content needs at least one non-quote character, so an empty pair of quotes is not
        /// matched.
        /// </summary>
        private const string PATTERN_QUOTED_TEXT =
            "" +
            "\"" +						// Text foot print for matching
            @"(?<Content>[^""]+)" +		// Match anything but the quote
            "\"";						// Text foot print for matching

        // Liste des caractères autorisés dans un Texte
        private const string PATTERN_AUTHORIZED_CHARS =
            "" +
            "[\\w\\d \"\\\\:\\.$,;#\\?@£µ'}{¤~]+";

        /// <summary>
        /// The anchors make these match only a quote at the very start or the very end of the
        /// input.
        /// </summary>
        private const string PATTERN_START_QUOTE =
            "" +
            "(?<StartQuote>^\")";		// Commence par

        private const string PATTERN_END_QUOTE =
            "" +
            "(?<EndQuote>\"$)";			// Finit par

        /// <summary>
        /// Matches a literal caret followed by a quote, because the caret is escaped.
        /// </summary>
        private const string PATTERN_INSIDE_QUOTE =
            "" +
            "(?<InsideQuote>\\^\")";

        /// <summary>
        /// Anchored at both ends, so the whole input must be one quoted text without inner quotes
        /// or line breaks; "\"abc\"" gives Content "abc", and "\"\"" gives an empty Content.
        /// </summary>
        private const string PATTERN_SURROUNDED_TEXT =
            "" +
            "(?<StartQuote>^\")" +				// Commence par
            "(?<Content>[^\"\r\n]*)" +			// Contient
            "(?<EndQuote>\"$)";					// Finit par

        /// <summary>
        /// Ten levels, from 0 (multiplicative) to 9 (logical or), each putting the token in an
        /// Operator group.
        /// </summary>
        private const string PATTERN_OPERATORS_PRIORITY_0 =
            "" +
            "(?<Operator>\\*|/|%)";

        private const string PATTERN_OPERATORS_PRIORITY_1 =
            "" +
            "(?<Operator>\\+|\\-)";

        private const string PATTERN_OPERATORS_PRIORITY_2 =
            "" +
            "(?<Operator>>>|<<)";

        private const string PATTERN_OPERATORS_PRIORITY_3 =
            "" +
            "(?<Operator><|<=|>|>=)";

        private const string PATTERN_OPERATORS_PRIORITY_4 =
            "" +
            "(?<Operator>==|=|!=)";

        private const string PATTERN_OPERATORS_PRIORITY_5 =
            "" +
            "(?<Operator>&)";

        private const string PATTERN_OPERATORS_PRIORITY_6 =
            "" +
            @"(?<Operator>\^)";

        private const string PATTERN_OPERATORS_PRIORITY_7 =
            "" +
            @"(?<Operator>\|)";

        private const string PATTERN_OPERATORS_PRIORITY_8 =
            "" +
            "(?<Operator>&&)";

        private const string PATTERN_OPERATORS_PRIORITY_9 =
            "" +
            @"(?<Operator>\|\|)";

        private const string PATTERN_MEMBER = "[\\w\\d]+";

        private const string PATTERN_WHITE_SPACE = "\\s*";

        private const string PATTERN_VARIABLE = @"@(?<VarName>[_\+\w*\/\s-]+)@";
        /// <summary>
        /// Not anchored; "Counter.Status" gives VarName "Counter" and Property "Status", because
        /// the dot is outside the VarName class and Property is optional.
        /// </summary>
        private const string PATTERN_VARIABLE_NAME = @"(?<VarName>[_\+\w*\/\s-]+)\.?(?<Property>\w+)?";

        /// <summary>
        /// "{Load.Status}" gives TreatmentName "Load" and Property "Status"; unlike the variable
        /// name, the treatment name may also contain $.
        /// </summary>
        public const string PATTERN_PUBLIC_PROPERTY = @"\{(?<TreatmentName>[_\+\w$*\/\s-]+)\.?(?<Property>\w+)?\}";
        /// <summary>
        /// Only the opening brace and the name are required, so "{Load" already matches.
        /// </summary>
        private const string PATTERN_TREATMENT = @"{(?<TreatmentName>[\w\s\-]+)";

        /// <summary>
        /// The sign comes before the lookbehind, so the lookbehind checks the character just before
        /// the digits. "x = -3.5" yields "-3.5". "12 " yields nothing: "12" fails the no-space
        /// lookahead, and "1" fails because "2" is a word character.
        /// </summary>
        private const string PATTERN_NUMBER =
            "" +
            "(?<Number>" +
            @"[\-\+]?" +
            "(?<![\\w\"])" +          // Commence par un '+' ou un '-' ou rien  mais pas un texte devant le nombre
            @"[0-9]*\.?[0-9]+" +     // Virgule optionnelle, au moins 1 chiffre doit suivre la virgule
            "(?![\\w\"])" +           // Pas de texte après le nombre
            @"(?!\s)" +               // Pas d'espace après le nombre
            ")";

        /// <summary>
        /// Letters are matched case by case, so "TRUE" and "false" both match, while "\"true\""
        /// does not, because the lookarounds reject a quote before or after the word across
        /// whitespace.
        /// </summary>
        private const string PATTERN_BOOL =
            "" +
            "(?<!\"\\s*)" +				// N'est pas précédé d'un texte séparé par des espaces
            @"(?<Boolean>[Tt][Rr][Uu][Ee]|[Ff][Aa][Ll][Ss][Ee])" +
            @"(?!\s*"")";

        /// <summary>
        /// One of six status words, each matched without regard to letter case.
        /// </summary>
        private const string PATTERN_SYSTEM =
            "" +
            "(?<System>[Ss][Tt][Aa][Nn][Dd][Bb][Yy]|[Rr][Uu][Nn][Nn][Ii][Nn][Gg]|[Cc][Oo][Mm][Pp][Ll][Ee][Tt][Ee]|[Ee][Rr][Rr][Oo][Rr]|[Dd][Ii][Ss][Aa][Bb][Ll][Ee]|[Pp][Aa][Uu][Ss][Ee])";

        // Modèle de reconnaissance des références direct ou indirect à des cellules de table
        public const string PATTERN_TABLE_IDENTIFIERS = @"\#(?<Table>[\w\s]+).(?<Column>[\w\s]+)\[";
        private const string PATTERN_TABLE = @"\#(?<Table>[\w\s]+).(?<Column>[\w\s]+)\[((?<NumericIndex>\d+)|@(?<VariableIndex>[^@]+)@)\]\#";

        /// <summary>
        /// Groups of 8, 4, 4, 4 and 12 word characters separated by hyphens; the variants below
        /// wrap this shape in the @, {, # and property syntaxes.
        /// </summary>
        private const string PATTERN_GUID = @"[\d\w]{8,8}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{12,12}";
        private const string PATTERN_GUID_TREATMENT = @"{(?<TreatmentName>[\d\w]{8,8}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{12,12})";
        private const string PATTERN_GUID_VARIABLE = @"@(?<VarName>[\d\w]{8,8}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{12,12})@";
        private const string PATTERN_GUID_TABLE = @"\#(?<Table>[\d\w]{8,8}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{12,12})\.(?<Column>[\d\w]{8,8}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{12,12})\[((?<NumericIndex>\d+)|@(?<VariableIndex>[\d\w]{8,8}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{12,12})@)\]\#";
        private const string PATTERN_GUID_PROPERTY = @"\{(?<TreatmentName>[\d\w]{8,8}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{12,12})\.?(?<Property>\w+)?\}";

        #region Separators (French version)
        /// <summary>
        /// The separator is either a hyphen or the literal token "¤dash¤"; the time pattern
        /// likewise accepts ":" or "¤colon¤", or nothing, between its parts.
        /// </summary>
        private const string PATTERN_DATE_SEPARATOR = @"(-|¤dash¤)";
        private const string PATTERN_YEAR = @"(?<Year>(19|20)\d\d)";
        private const string PATTERN_MONTH = @"(?<Month>0[1-9]|1[012])";
        private const string PATTERN_DAY = @"(?<Day>0[1-9]|[12][0-9]|3[01])";

        private const string PATTERN_TIME = @"(?<Time>" +
                                            @"(?<Hours>[01]\d|2[0-3])" +
                                            "(:|¤colon¤)?" +
                                            @"(?<Minutes>[0-5]\d)" +
                                            "(:|¤colon¤)?" +
                                            @"(?<Seconds>[0-5]\d)" +
                                            ")?";

        // MS-Windows Instrumentation
        // 20051031150753.000000+120
        private const string PATTERN_MILLISECOND = @"(?<millisecond>\d\d\d\d\d\d)";

        /// <summary>
        /// The sign group accepts any single character, followed by exactly three digits.
        /// </summary>
        private const string PATTERN_TIMEZONE = @"(?<sign>.)(?<timezone>\d\d\d)";

        #endregion
        // MS-Windows
        // C:\Program Files\Fichier application.exe
        private const string PATTERN_FILE = @"^(?<Drive>[a-zA-Z]:)?(\\[^\/\:*?""<>|]+)+|(\\(?<Server>[\w\d]*))?(\\[^\/\:*?""<>|]+)+";

        /// <summary>
        /// "$Sum(1;2)" gives Function "Sum" and Parameters "1;2". Parameters exclude parentheses
        /// and may be empty, so in "$A($B(x))" only "$B(x)" matches.
        /// </summary>
        private const string PATTERN_FUNCTIONS =
            "" +
                @"\$" +
                    @"(?<Function>\w+)" +
                @"\(" +
                @"(?<Parameters>[^\(\)]*)" + 					// Liste des paramètres séparé par des ';'
                @"\)";
        /// <summary>
        /// Matches "{guid.Status} = \"Complete\"" with optional spaces around "="; only the first
        /// letters of Status and Complete accept either case.
        /// </summary>
        private const string PATTERN_SUCCESS_LINK =
            @"{(?<TreatmentName>[\d\w]{8,8}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{12,12}).[Ss]tatus}" +
            @"\s*" +
            @"=" +
            @"\s*" +
            "\"" +
            "[Cc]omplete" +
            "\"";
        private const string PATTERN_ERROR_LINK =
            @"{(?<TreatmentName>[\d\w]{8,8}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{12,12}).[Ss]tatus}" +
            @"\s*" +
            @"=" +
            @"\s*" +
            "\"" +
            "[Ee]rror" +
            "\"";
        /// <summary>
        /// TreatmentName appears twice, so Groups["TreatmentName"].Value is the second GUID, and
        /// its Captures hold both.
        /// </summary>
        private const string PATTERN_FINISH_LINK =
            @"{(?<TreatmentName>[\d\w]{8,8}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{12,12}).[Ss]tatus}" +
            @"\s*" +
            @"=" +
            @"\s*" +
            "\"" +
            "[Cc]omplete" +
            "\"" +
            @"\s*" +
            @"\|\|" +
            @"\s*" +
            @"{(?<TreatmentName>[\d\w]{8,8}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{4,4}-[\d\w]{12,12}).[Ss]tatus}" +
            @"\s*" +
            @"=" +
            @"\s*" +
            "\"" +
            "[Ee]rror" +
            "\"";

        /// <summary>
        /// "¤name¤" gives Attribute "name"; the content may be empty.
        /// </summary>
        private const string PATTERN_MAPPING_ATTRIBUTE = @"¤(?<Attribute>[\w\s]*)¤";

        #endregion

		#region private attributes

        /// <summary>
        /// These are compiled once per instance by the constructor and returned as-is by the
        /// getters below.
        /// </summary>
        private Regex regexTable;
        private Regex regexBoolean;
        private Regex regexDate;
        private Regex regexDeepestBracketPair;
        private Regex regexFunctions;
        private Regex regexMember;
        private Regex regexNumber;
        private Regex regexPaseoVariable;
        private Regex regexSystemEnumeration;
        private Regex regexText;

        /// <summary>
        /// Indexed by priority: entry i is the binary expression regex for Operators[i].
        /// </summary>
        private Regex[] regexExpressions;

        #endregion

        #region public static Regex objects

        public Regex Boolean {
			get {return regexBoolean;}
        }

        public Regex Date {
			get {return regexDate;}
        }

        public Regex DeepestBracketPair {
			get {return regexDeepestBracketPair;}
        }

        public Regex[] Expressions {
			get {return regexExpressions;}
        }

        /// <summary>
        /// This getter and the others that call new Regex build a fresh object on each read instead
        /// of reusing one.
        /// </summary>
        public Regex EndQuote {
			get {return new Regex(PATTERN_END_QUOTE);}
        }

        public Regex File {
			get {return new Regex(PATTERN_FILE, RegexOptions.Compiled);}
        }

        public Regex Functions {
			get {return regexFunctions;}
        }

        public Regex Guid {
			get {return new Regex(PATTERN_GUID, RegexOptions.Compiled);}
        }

        public Regex GuidVariable {
			get {return new Regex(PATTERN_GUID_VARIABLE, RegexOptions.Compiled);}
        }

        public Regex GuidTable {
			get {return new Regex(PATTERN_GUID_TABLE, RegexOptions.Compiled);}
        }

        public Regex GuidProperty {
			get {return new Regex(PATTERN_GUID_PROPERTY, RegexOptions.Compiled);}
        }

        public static Regex InsideQuote {
            get {return new Regex(PATTERN_INSIDE_QUOTE, RegexOptions.Compiled);}
        }

        public static Regex LinkError {
            get {return new Regex(PATTERN_ERROR_LINK, RegexOptions.Compiled);}
        }

        public static Regex LinkFinish {
            get {return new Regex(PATTERN_FINISH_LINK, RegexOptions.Compiled);}
        }

        public static Regex LinkSuccess {
            get {return new Regex(PATTERN_SUCCESS_LINK, RegexOptions.Compiled);}
        }

        public static int LowestPriority {
            // Operators has six entries, so this is 5, the index of the "||" level.
            get {return Operators.Length - 1;}
        }

        public static Regex MappingAttribute {
            get {return new Regex(PATTERN_MAPPING_ATTRIBUTE);}
        }

        public Regex Member {
			get {return regexMember;}
        }

        public Regex Number {
			get {return regexNumber;}
        }

        public static string[] Operators {
            get {
                // Index is priority, 0 binding first: multiplicative, additive, comparison,
                // equality, "&&", "||". A new array is returned on each read.
                string[] tOperators = new string[]{
                        "\\*|/|%",					// * / %
						"\\+|-",					// + -
                        "<|<=|>|>=",				// < <= > >=
                        "==|=|!=",					// = == !=
                        "&&",		               	// &&
                        @"\|\|"};					// || Need "\" as escape_char before "|" (both keyword both char)

                
                // Each entry is a regex alternation inserted into the Operator group by
                // GetOperatorsRegexByPriority.
                return tOperators;
            }
        }

        public static string[] OperatorsShortList {
            get {
                // Only the last four levels, so index 0 here is comparison, not multiplicative.
                string[] tOperators = new string[]{
						"<|<=|>|>=",				// < <= > >=
						"==|=|!=",					// = == !=
                        "&&",		               	// &&
                        @"\|\|"};					// || Need "\" as escape_char before "|" (both keyword both char)

                return tOperators;
            }
        }

        public Regex PaseoVariable {
			get {return regexPaseoVariable;}
        }

        public static Regex PaseoVariableNameOnly {
            get {return new Regex(PATTERN_VARIABLE_NAME, RegexOptions.Compiled);}
        }

        /// <summary>
        /// Regex to check against the US datetime format.
        /// </summary>
        public static Regex PaseoDateTimeFormat {
            // Year, month, day order, whatever the current culture is.
            get {return new Regex(GetUSDateTime(), RegexOptions.Compiled);}
        }

        public static Regex Property {
            // The pattern is rebuilt from LIST_KNOWN_PROPERTIES on each read and has no anchors,
            // so it succeeds wherever a known name appears inside the input.
            get { return new Regex(GetKnownPropertiesPattern(), RegexOptions.Compiled); }
        }

        public Regex QuotedText {
			get {return new Regex(PATTERN_QUOTED_TEXT, RegexOptions.Compiled);}
        }

        public Regex StartQuote {
			get {return new Regex(PATTERN_START_QUOTE);}
        }

        public Regex SystemEnumeration {
			get {return regexSystemEnumeration;}
        }

        public Regex Table {
			get {return regexTable;}
        }

        public Regex Text {
			get {return regexText;}
        }

        /// <summary>
        /// Design for treatment public properties.
        /// <example>{Treatment_name.Property}</example>
        /// </summary>
        public Regex TreatmentPublicProperty {
            // Each read compiles a new Regex.
            get {return new Regex(PATTERN_PUBLIC_PROPERTY, RegexOptions.Compiled);}
        }

        public static Regex Treatment {
            get {return new Regex(PATTERN_TREATMENT, RegexOptions.Compiled);}
        }

        #endregion

        #region constructor

		/// <summary>
		/// The date regex reflects the culture current at construction; a later culture change does
		/// not affect this instance.
		/// </summary>
		public PaseoRegexObjects() {
            regexTable = new Regex(PATTERN_TABLE, RegexOptions.Compiled);
            regexBoolean = new Regex(PATTERN_BOOL, RegexOptions.Compiled);

            regexDate = new Regex(GetDateTimeRegularExp(), RegexOptions.Compiled);
            regexDeepestBracketPair = new Regex(PATTERN_DEEPEST_BRACKETS, RegexOptions.Compiled);
            regexFunctions = new Regex(PATTERN_FUNCTIONS, RegexOptions.Compiled);
            regexMember = new Regex(PATTERN_AUTHORIZED_CHARS, RegexOptions.Compiled);
            regexNumber = new Regex(PATTERN_NUMBER, RegexOptions.Compiled);
            regexPaseoVariable = new Regex(PATTERN_VARIABLE, RegexOptions.Compiled);
            regexSystemEnumeration = new Regex(PATTERN_SYSTEM, RegexOptions.Compiled);
            regexText = new Regex(PATTERN_SURROUNDED_TEXT, RegexOptions.Compiled);

            // The array is sized from the six-entry Operators list, so Expressions always has six
            // entries.
            regexExpressions = new Regex[Operators.Length];
            for (int iPriority = 0; iPriority < Operators.Length; iPriority++) {
                regexExpressions[iPriority] = GetOperatorsRegexByPriority(iPriority);
            }
        }

		#endregion

		#region public members
        #region static members
        public static Regex GetOperatorsRegexByPriority(int priority) {
            return GetOperatorsRegexByPriority(priority, true);
        }

        /// <summary>
        /// fullList picks the six-level list, otherwise the four-level list that starts at
        /// comparison.
        /// </summary>
        public static Regex GetOperatorsRegexByPriority(int priority, bool fullList) {
            string[] tOperators;
            
            if (fullList) {
                tOperators = Operators;
            } else {
                tOperators = OperatorsShortList;
            }

            // Valid range is 0 to length minus one of the chosen list; anything else throws
            // ArgumentException.
            if (priority < tOperators.Length && priority >= 0) {
                // For priority 0 and "a*b", LeftMember is "a", Operator "*" and RightMember "b".
                // Members use the authorized-character class, which includes the space, so a left
                // member can keep a trailing space.
                return new Regex("" +
                    "(?<LeftMember>" + PATTERN_AUTHORIZED_CHARS + ")" + PATTERN_WHITE_SPACE +
                    "(?<Operator>" + tOperators[priority] + ")" + PATTERN_WHITE_SPACE +
                    "(?<RightMember>" + PATTERN_AUTHORIZED_CHARS + ")", RegexOptions.Compiled);
            } else {
                throw new System.ArgumentException(String.Format("priority value '{0}' isn't correct", priority));
            }
        }

        /// <summary>
        /// Ensure reusability of this method in subclasses but cannot be override
        /// </summary>
        public static string GetKnownPropertiesPattern() {
            // Produces "(P1|P2|...|P9)", where each Pi is a known name turned into per-letter case
            // classes by ConvertStringToRegexProperty.
            System.Text.StringBuilder tBuilder = new System.Text.StringBuilder("(");

            for (int niProp = 0; niProp < LIST_KNOWN_PROPERTIES.Length; niProp ++) {
                // The last name gets no trailing "|", so the alternation has no empty branch.
                if (niProp == LIST_KNOWN_PROPERTIES.Length - 1) {
                    tBuilder.AppendFormat("{0}", ConvertStringToRegexProperty(LIST_KNOWN_PROPERTIES[niProp]));
                } else {
                    tBuilder.AppendFormat("{0}|", ConvertStringToRegexProperty(LIST_KNOWN_PROPERTIES[niProp]));
                }
            }
            tBuilder.Append(")");

            return tBuilder.ToString();
        }

        /// <summary>
        /// Returns FRA datetime format
        /// </summary>
        public static string GetFRDateTime() {
            // Day, month, year: "31-10-2005 15:07:53" gives Day 31, Month 10, Year 2005, Hours 15,
            // Minutes 07 and Seconds 53. The time part is optional, and so are its colons.
            return string.Format("(?<Date>{0}{1}{2}{1}{3}\\s*{4})",
				PATTERN_DAY, PATTERN_DATE_SEPARATOR, PATTERN_MONTH, PATTERN_YEAR, PATTERN_TIME);
        }

        /// <summary>
        /// Returns UK datetime format
        /// </summary>
        public static string GetUKDateTime() {
            // Month, day, year: "10-31-2005" gives Month 10 and Day 31.
            return string.Format("(?<Date>{0}{1}{2}{1}{3}\\s*{4})",
				PATTERN_MONTH, PATTERN_DATE_SEPARATOR, PATTERN_DAY, PATTERN_YEAR, PATTERN_TIME);
        }

        /// <summary>
        /// Returns US datetime format
        /// </summary>
        public static string GetUSDateTime() {
            // Year, month, day: "2005-10-31" gives Year 2005, Month 10 and Day 31.
            return string.Format("(?<Date>{0}{1}{2}{1}{3}\\s*{4})",
				PATTERN_YEAR, PATTERN_DATE_SEPARATOR, PATTERN_MONTH, PATTERN_DAY, PATTERN_TIME);
        }

        /// <summary>
        /// Returns a datetime format regular expression chosen according to the short date pattern of the current culture
        /// </summary>
        /// <returns>datetime regex pattern according to system culture</returns>
        public static string GetDateTimeRegularExp() {
            // The short date pattern is compared as an exact string, so "d/M/yyyy", for example,
            // matches no listed case.
            string shortDatePattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            string switchedPattern = shortDatePattern;

            // Day-first patterns select GetFRDateTime and month-first patterns select
            // GetUKDateTime; year-first and any unlisted pattern select GetUSDateTime.
            switch (switchedPattern) {
                case ("dd/MM/yyyy"):
                case ("dd/MM/yy"):
                case ("dd-MM-yyyy"):
                case ("dd-MM-yy"):
                case ("dd.MM.yyyy"):
                case ("dd.MM.yy"):
                    return GetFRDateTime();
                case ("MM/dd/yyyy"):
                case ("M/d/yyyy"):
                case ("MM-dd-yyyy"):
                case ("MM.dd.yyyy"):
                    return GetUKDateTime();
                case ("yyyy/MM/dd"):
                case ("yyyy-MM-dd"):
                case ("yyyy.MM.dd"):
                    return GetUSDateTime();
                default:
                    return GetUSDateTime();
            }
        }

        /// <summary>
        /// Ensure reusability of this method in subclasses but cannot be override
        /// </summary>
        public static string ConvertStringToRegexProperty(string propertyName) {
            // "Count" becomes "[Cc][Oo][Uu][Nn][Tt]", so the result matches the name in any letter
            // case; an empty string yields an empty pattern.
            System.Text.StringBuilder tBuilder = new System.Text.StringBuilder();

            // A null argument throws NullReferenceException here.
            char[] tChars = propertyName.ToCharArray();
            foreach (char cValue in tChars) {
                tBuilder.AppendFormat("[{0}{1}]", cValue.ToString().ToUpper(), cValue.ToString().ToLower());
            }

            return tBuilder.ToString();
        }

        /// <summary>
        /// Returns MS-Windows Instrumentation datetime format
        /// <remarks>20051031150753.000000+120</remarks>
        /// </summary>
        public static string GetWMIDateTime() {
            // No separators: "20051031150753.000000+120" gives Year 2005, Month 10, Day 31, Hours
            // 15, Minutes 07, Seconds 53, millisecond 000000, sign "+" and timezone 120.
            return string.Format("{0}{1}{2}{3}\\.{4}{5}",
				PATTERN_YEAR, PATTERN_MONTH, PATTERN_DAY, PATTERN_TIME, PATTERN_MILLISECOND, PATTERN_TIMEZONE);
        }
        #endregion
        #region instance members
        /// <summary>
        /// Compiles any caller-supplied pattern; an invalid pattern throws ArgumentException from
        /// the Regex constructor.
        /// </summary>
        public Regex GetRegex(string pattern) {
            return new Regex(pattern, RegexOptions.Compiled);
        }
        #endregion
        #endregion
    
        #region private variables

        /// <summary>
        /// Feeds GetKnownPropertiesPattern; the array is static and not readonly, so changes to its
        /// contents show up in the next Property regex built.
        /// </summary>
        private static string[] LIST_KNOWN_PROPERTIES = new string[] {
            "Status", "HasResult", "Iteration", "Count", "ExecutionStartDate", "ExecutionEndDate", "ErrorCode", "ErrorMessage", "HasTimedOut"
        };

        #endregion
    }
}
