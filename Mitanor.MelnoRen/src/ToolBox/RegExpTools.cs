using System;
using System.Text.RegularExpressions;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.ToolBox {
	/// <summary>
	/// Summary description for RegExpTools.
	/// </summary>
	public class RegExpTools {
		#region private constructor
		private RegExpTools() {
		}
		#endregion
		#region public static constant
        // DateTime related
		private const double OA_YEAR  = 365.0;
		private const double OA_MONTH = 30.0;
		private const double OA_DAY   = 1.0;

		// patterns de reconnaissance de chaîne
        public const string PATTERN_TEXT = "([\\w\\s]+)";
        public const string PATTERN_NUMBER = "([-+]?[0-9]*[,\\.]?[0-9]+)"; // séparateur décimal , ou . optionnel
        public const string PATTERN_BOOL = "([Tt][Rr][Uu][Ee]|[Ff][Aa][Ll][Ss][Ee])";
        public const string PATTERN_NUMBER_DATE = "(\\d+[\\.,]?\\d*)"; // Fait parti de l'ancienne fonction de calcul de date
        public const string PATTERN_VARIABLE = @"(@(?<VarName>[\w\s]+)@)";
        public const string PATTERN_SPECIAL_TEXT = @"([\w\d \""\\:\.%$,;#*\?!()@/]+)";
        public const string PATTERN_DATE_SEPARATOR = @"[-/.]";
        public const string PATTERN_YEAR = @"((19|20)\d\d)";
        public const string PATTERN_MONTH = @"(0[1-9]|1[012])";
        public const string PATTERN_DAY = @"(0[1-9]|[12][0-9]|3[01])";
        public const string PATTERN_TIME = @"(([01]\d|2[0-3]):[0-5]\d:[0-5]\d)?";

        #region Helpers Declarartions

        public const string FORBIDDEN_CHARS_FOR_NAME_PATTERN = @"[<>\?!,;|'""&%:{}~\[\]@\.\/()\+\-\*]";

        public const string FORBIDDEN_CHARS_FOR_VALUE_PATTERN = @"[<>\+\-*]";
        
        #endregion
		#endregion

		#region public static methods
		/// <summary>
		/// Vérifie que la chaîne est d'un type souhaité
		/// </summary>
		/// <param name="type">Type souhaité</param>
		/// <param name="Value">chaîne à tester</param>
		/// <returns>true si la chaîne est du type souhaité</returns>
		public static bool IsMatchingType(PaseoCustomType type, string Value) {
            // A value type never equals null, so this test is always false when the type is an
            // enum.
            if (type.Equals(null))
                return false;
			// Null or empty values are accepted for every type, so mandatory checks must be done
			// by the caller.
			if (Value == null || Value == string.Empty) {
				// Value empty : no check ! :-p
				return true;
			}

			// Regex construction errors are swallowed and reported as a non-match; types not
			// listed in the switch also end in false.
			try {
				switch (type) {
					case PaseoCustomType.All:
						return true;
					case PaseoCustomType.Text:
						return true;
					case PaseoCustomType.Boolean:
						return RegexEvaluate("^" + PATTERN_BOOL + "$", Value);
					case PaseoCustomType.Date:
						return RegexEvaluate(PaseoRegexObjects.GetDateTimeRegularExp(), Value);
					case PaseoCustomType.Numeric:
						// The number pattern is anchored, so the whole value must be a number.
						return RegexEvaluate("^" + PATTERN_NUMBER + "$", Value);
                    case PaseoCustomType.Password:
						return true;
				}
			} catch (Exception) {}
			return false;
		}

		/// <summary>
		/// Découpe une ligne de données tabulaires en champs
		/// </summary>
		public static string[] SplitTabularData(string expression, string fieldDelimiter, string textQualifier) {
			// GroupCollection m.Groups pour recupérer le groupe "TextDelimited" ou "Field"
			// pour récuperer la longueur d'un groupe g.Length ou l'indice du 1er caractère g.Index

			// Operator OR |
			string PATTERN_DELIMITEDFIELD = @"^(?=" + @"¤FieldDelimiter¤" + ")" +
				"|(?<TextDelimited>" + @"¤TextQualifier¤" + @"[^" + @"¤TextQualifier¤" + @"\r\n]*" + @"¤TextQualifier¤" + ")" +
				"|(?<Field>" + @"[^" + @"¤FieldDelimiter¤" + @"]+)" +
				"|(?<=" + @"¤FieldDelimiter¤" + ")(?=" + @"¤FieldDelimiter¤" + ")" +
				"|(?<=" + @"¤FieldDelimiter¤" + ")";

			// The alternatives yield one match per field, plus an empty match at the start when
			// the line begins with a delimiter and between two adjacent delimiters, so empty
			// fields keep their place. With "a;;b" and ";" the result is "a", "", "b".
			string PATTERN_FIELD = @"^(?=" + @"¤FieldDelimiter¤" + ")" +
				"|(?<Field>" + @"[^" + @"¤FieldDelimiter¤" + @"]+)" +
				"|(?<=" + @"¤FieldDelimiter¤" + ")(?=" + @"¤FieldDelimiter¤" + ")" +
				"|(?<=" + @"¤FieldDelimiter¤" + ")";
			
			string searchPattern = String.Empty;
            if (String.IsNullOrEmpty(textQualifier)) {
                // The delimiter is escaped, so a regex metacharacter such as "|" or "."
                // is matched literally.
                searchPattern = PATTERN_FIELD.Replace("¤FieldDelimiter¤", Regex.Escape(fieldDelimiter));
            } else {
                searchPattern = PATTERN_DELIMITEDFIELD;
                searchPattern = searchPattern.Replace("¤FieldDelimiter¤", Regex.Escape(fieldDelimiter));
                searchPattern = searchPattern.Replace("¤TextQualifier¤", textQualifier);
            }

			Regex regexSplit = new Regex(searchPattern);
			MatchCollection matches = regexSplit.Matches(expression);
			if (matches.Count > 0) {
				int nbrResult = matches.Count;

				string[] result = new string[nbrResult];

				for (int i = 0; i < nbrResult; i++) {
					Match match = matches[i];
					Group mDelimited = match.Groups["TextDelimited"];
					Group mField = match.Groups["Field"];
					// Qualified text is returned with its qualifiers still around it; empty
					// matches give an empty string.
					if (mDelimited.Success) {
						result[i] = mDelimited.Value;
					} else {
						if (mField.Success) {
							result[i] = mField.Value;
						} else {
							result[i] = string.Empty;
						}
					}
				}
				return result;
			} else {
				return new string[0];
			}
		}

		/// <summary>
		/// A new Regex is built on each call; null expression gives false instead of throwing.
		/// </summary>
		public static bool RegexEvaluate(string pattern, string expression) {
			Regex regexParser = new Regex(pattern);
			if (expression != null) {
				Match mResultat = regexParser.Match(expression);

				return mResultat.Success;
			} else {
				return false;
			}
		}

        public static bool RegexEvaluate(Regex parser, string expression) {
            if (expression != null) {
                Match mResultat = parser.Match(expression);

                return mResultat.Success;
            } else
                return false;
        }

        #region Helpers Methods

        /// <summary>
        /// Helpers methods
        /// </summary>
        public static bool HasForbiddenCharacters(ExpressionValidation type, string expression) {
            switch (type) {
                case ExpressionValidation.Name:
                    return RegexEvaluate(FORBIDDEN_CHARS_FOR_NAME_PATTERN, expression);
                case ExpressionValidation.Value:
                    return RegexEvaluate(FORBIDDEN_CHARS_FOR_VALUE_PATTERN, expression);
                case ExpressionValidation.Type:
                    return false;
                default:
                    return false;
            }
        }
        
        #endregion

		#endregion
	}
}
