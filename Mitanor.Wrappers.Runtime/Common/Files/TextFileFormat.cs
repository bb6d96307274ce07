using System;
using System.Collections.Generic;
using System.Text;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// The text layout chosen in the file/table forms (032, 057): the row delimiter ({CR}, {LF}
    /// tokens), the field delimiter and the text qualifier. The delimiter and qualifier combos hold
    /// one of their localized names (PointComma, Comma, Tabulation, VerticalBar, QuotationMark,
    /// Quote, None), as it is or quoted as a formula (the combo quotes the item picked), or a
    /// formula giving the character.
    /// </summary>
    public static class TextFileFormat
    {
        private static readonly string[,] FIELD_DELIMITERS = new string[,] {
            { "Wrappers.FileToTable.None", "" }, { "Wrappers.FileToTable.PointComma", ";" },
            { "Wrappers.FileToTable.Comma", "," }, { "Wrappers.FileToTable.Tabulation", "\t" },
            { "Wrappers.FileToTable.VerticalBar", "|" } };

        private static readonly string[,] TEXT_QUALIFIERS = new string[,] {
            { "Wrappers.FileToTable.QuotationMark", "\"" }, { "Wrappers.FileToTable.Quote", "'" },
            { "Wrappers.FileToTable.None", "" } };

        /// <summary>
        /// The row delimiter: the combo's text as it is ({CR}{LF}) or, once an item is picked, the
        /// formula quoting it ("{CR}{LF}"); the tokens become the characters.
        /// </summary>
        public static string ReadRowDelimiter(string stored, Scenario scenario)
        {
            string text = stored;
            if (!(stored.StartsWith("{CR}") || stored.StartsWith("{LF}")))
                text = ReadCharacters(stored, scenario, "row delimiter");
            return text.Replace("{CR}", "\r").Replace("{LF}", "\n");
        }

        public static string ReadFieldDelimiter(string stored, Scenario scenario, PaseoRessourcesManager resMgr)
        {
            return ReadNamed(stored, scenario, resMgr, FIELD_DELIMITERS, "field delimiter");
        }

        public static string ReadTextQualifier(string stored, Scenario scenario, PaseoRessourcesManager resMgr)
        {
            return ReadNamed(stored, scenario, resMgr, TEXT_QUALIFIERS, "text qualifier");
        }

        private static string ReadNamed(string stored, Scenario scenario, PaseoRessourcesManager resMgr, string[,] names, string what)
        {
            string value = FindName(stored, resMgr, names);
            if (value != null)
                return value;
            value = ReadCharacters(stored, scenario, what);
            string named = FindName(value, resMgr, names);
            return named != null ? named : value;
        }

        private static string FindName(string text, PaseoRessourcesManager resMgr, string[,] names)
        {
            for (int i = 0; i < names.GetLength(0); i++)
            {
                if (string.Equals(text.Trim(), resMgr.GetRessource(names[i, 0]), StringComparison.OrdinalIgnoreCase))
                    return names[i, 1];
            }
            return null;
        }

        /// <summary>
        /// A formula's value; a single character typed as it is is taken as it is.
        /// </summary>
        private static string ReadCharacters(string stored, Scenario scenario, string what)
        {
            if (stored.Length == 1)
                return stored;
            string value = FormulaComputor.Resolve(stored, scenario);
            if (FormulaComputor.LastError != null)
                throw new FormatException(string.Format("Invalid {0} '{1}': {2}", what, stored, FormulaComputor.LastError.GetErrorMessage()));
            return value;
        }

        /// <summary>
        /// The rows of a text, split on the row delimiter; a delimiter ending the text opens no
        /// further row.
        /// </summary>
        public static string[] SplitRows(string text, string rowDelimiter)
        {
            if (text.Length == 0)
                return new string[0];
            string[] rows = text.Split(new string[] { rowDelimiter }, StringSplitOptions.None);
            if (rows[rows.Length - 1].Length == 0)
                Array.Resize(ref rows, rows.Length - 1);
            return rows;
        }

        /// <summary>
        /// The fields of a delimited row. A field starting with the qualifier runs to the closing
        /// qualifier (a doubled qualifier inside it is one qualifier character).
        /// </summary>
        public static List<string> SplitFields(string row, string fieldDelimiter, string qualifier)
        {
            List<string> fields = new List<string>();
            if (fieldDelimiter.Length == 0)
            {
                fields.Add(Unqualify(row, qualifier));
                return fields;
            }
            int position = 0;
            while (true)
            {
                StringBuilder field = new StringBuilder();
                if (qualifier.Length > 0 && string.CompareOrdinal(row, position, qualifier, 0, qualifier.Length) == 0)
                {
                    position += qualifier.Length;
                    while (position < row.Length)
                    {
                        if (string.CompareOrdinal(row, position, qualifier, 0, qualifier.Length) == 0)
                        {
                            position += qualifier.Length;
                            if (string.CompareOrdinal(row, position, qualifier, 0, qualifier.Length) != 0)
                                break;
                        }
                        field.Append(row[position]);
                        position++;
                    }
                }
                int next = row.IndexOf(fieldDelimiter, position, StringComparison.Ordinal);
                field.Append(row, position, (next < 0 ? row.Length : next) - position);
                fields.Add(field.ToString());
                if (next < 0)
                    return fields;
                position = next + fieldDelimiter.Length;
            }
        }

        private static string Unqualify(string text, string qualifier)
        {
            if (qualifier.Length > 0 && text.Length >= 2 * qualifier.Length && text.StartsWith(qualifier) && text.EndsWith(qualifier))
                return text.Substring(qualifier.Length, text.Length - 2 * qualifier.Length).Replace(qualifier + qualifier, qualifier);
            return text;
        }

        public static string Qualify(string value, string qualifier)
        {
            if (qualifier.Length == 0)
                return value;
            return qualifier + value.Replace(qualifier, qualifier + qualifier) + qualifier;
        }
    }
}
