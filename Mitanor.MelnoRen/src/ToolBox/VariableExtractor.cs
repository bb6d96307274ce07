using System.Text.RegularExpressions;
using System;
namespace Mitanor.MelnoRen.ToolBox {
	/// <summary>
	/// Summary description for VariableExtractor.
	/// </summary>
	public class VariableExtractor {
		#region private constructor
		private VariableExtractor() {
		}
		#endregion

		#region pattern

		/// <summary>
		/// The optional property follows an optional dot, so "abc" alone may be split by
		/// backtracking into name "ab" and property "c".
		/// </summary>
		public const string PATTERN_VARIABLE_NAME = @"(?<VarName>[_\+\w$#*\/\s-]+)\.?(?<Property>\w+)?";
        public const string PATTERN_ARRAYITEM = @"(?<VarName>[_\+\w$#*\/\s-]+)\[(?<Index>\d+)\]";

		#endregion

		#region public static methods

		/// <summary>
		/// Récupère le nom de la variable contenu entre les @ 
		/// </summary>
		/// <param name="fullVariableName">De la forme @xxx@</param>
		/// <returns>la partie xxx: nom de la variable</returns>
		public static string GetVariableName(string fullVariableName) {
            // Property and variable checks are unanchored searches, so they pass whenever a known
            // property name or a single allowed character appears in the text.
            if (fullVariableName != null) {
			    Match m = PaseoRegexObjects.PaseoVariableNameOnly.Match(fullVariableName);
			    if (m.Success) {
				    Group varName = m.Groups["VarName"];
				    Group prop = m.Groups["Property"];
				    Capture propVarName = varName.Captures[0];
				    // Property is an optional group; when it matched empty, this branch returns
				    // nothing and falls through to the final empty string.
				    if (prop.Captures.Count > 0) {
					    Capture propValue = prop.Captures[0];
					    if (propValue.ToString() != string.Empty) {
						    if (IsValidProperty(propValue.ToString())) {
							    return propVarName.ToString();
						    } else {
							    return string.Empty;
						    }
					    }
				    } else {
					    if (IsValidVariable(propVarName.ToString())) {
						    return propVarName.ToString();
					    } else {
						    return string.Empty;
					    }
                    }
				}
			}
            return string.Empty;
		}

		/// <summary>
		/// Récupère la propriété suivant un nom complet de variable
		/// </summary>
		/// <param name="fullVariableName">De la forme truc.prop</param>
		/// <returns>La propriété prop</returns>
		public static string GetPropertyName(string fullVariableName) {
			Regex regexPaseoTreatmentStatus = new Regex(PATTERN_VARIABLE_NAME);
            if (fullVariableName != null) {
			    Match m = regexPaseoTreatmentStatus.Match(fullVariableName);
			    if (m.Success) {
				    Group prop = m.Groups["Property"];
				    if (prop.Captures.Count > 0) {
					    Capture propValue = prop.Captures[0];
					    if (propValue.ToString() != string.Empty) {
						    if (IsValidProperty(propValue.ToString())) {
							    return propValue.ToString();
						    } else {
							    return string.Empty;
						    }
                        }
				    }
			    }
            }
			return string.Empty;
		}

        /// <summary>
        /// Get index between bracket for an array item
        /// </summary>
        /// <param name="arrayItemName">ParamName[index]</param>
        /// <returns>[the index]</returns>
        public static string GetArrayItemIndex(string arrayItemName) {
			// Throws on null, unlike the other extractors. The index is returned with its
			// brackets, e.g. "Items[4]" gives "[4]".
			Regex regexArrayItem = new Regex(PATTERN_ARRAYITEM);
			Match m = regexArrayItem.Match(arrayItemName);
			if (m.Success) {
				Group prop = m.Groups["Index"];
				if (prop.Captures.Count > 0) {
					Capture propValue = prop.Captures[0];
					if (propValue.ToString() != string.Empty) {
                        return string.Format("[{0}]", propValue.ToString());
                    }
                }
			}
			return string.Empty;
        }

		/// <summary>
		/// <para>Le nom de la propriété est-elle valide ?</para>
		/// Que le nom soit en minuscule ou majuscule cela n'a pas d'importance
		/// </summary>
		/// <param name="prop">nom de la propriété</param>
		/// <returns>true si c'est une propriété repertoriée</returns>
		public static bool IsValidProperty(string prop) {
            // Case does not matter because each letter is matched in both cases by the generated
            // pattern.
            return RegExpTools.RegexEvaluate(PaseoRegexObjects.Property, prop);
		}

		/// <summary>
		/// <para>Le nom de la variable est-elle valide ?</para>
		/// Ce qui est contenu entre les @
		/// </summary>
		/// <param name="expression">nom de la variable</param>
		/// <returns>true si le nom de la variable est valide</returns>
		public static bool IsValidVariable(string expression) {
			return RegExpTools.RegexEvaluate(PaseoRegexObjects.PaseoVariableNameOnly, expression);
		}
		#endregion
	}
}
