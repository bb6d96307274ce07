/*
 * Imports a text file into a scenario table. ReadProperties gathers the file, format, row
 * selection and the structure, mapping and target tables, recording any failure as a step error;
 * Run does the import. Run reads the whole file, cuts it into rows and, for each kept row, builds
 * a dictionary from field name to text using the structure table, converting numeric and date
 * fields. A row with a failed conversion is skipped with a warning. Every other row gets a new
 * target row filled from the mapping rows aimed at that table.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using File = System.IO.File;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.SyntaxParser;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Reads a delimited or fixed-width text file into a scenario table (form frmFileToTable). The
    /// file (fileName, encoding) is cut into rows on rowDelimiter; the rows kept (all, or the row
    /// numbers from 1 listed by indexRows) are cut into the fields of the structure table
    /// (FileField, Type, StartPosition from 0, Length) on fieldDelimiter/textQualifier or by
    /// position. Numeric fields take decimalSeparator, Date fields are read with dateFormat. Each
    /// row becomes one row of the table sourceTableId through the mapping table; a row with a field
    /// that is not of its type is left out with a warning.
    /// </summary>
    public class FileToTableTask : FileBaseTask
    {
        public const string WRAPPER_ID = "d29c4089-38f5-4c37-a6fc-1cd6ac0d74c0";

        private string fileName;
        private Encoding encoding;
        /// <summary>
        /// Null means every row is imported; otherwise it holds the 1-based row numbers to keep.
        /// </summary>
        private List<int> selectedRows;
        private bool delimitedFormat;
        private string rowDelimiter;
        private string fieldDelimiter;
        private string textQualifier;
        private string dateFormat;
        private string decimalSeparator;
        /// <summary>
        /// One row per file field: the row's Index is the field's position in a delimited row, and
        /// StartPosition and Length cut a fixed-width row.
        /// </summary>
        private Table structureTable;
        private Table mappingTable;
        private Table targetTable;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            try
            {
                this.fileName = this.Resolve("fileName");
                this.encoding = FileEncodings.Get(this.Resolve("encoding"));
                // Reset to null first, so allRows true means no filter even if an earlier read had
                // set a list.
                this.selectedRows = null;
                if (!this.ReadBoolean("allRows"))
                {
                    using (PrintRangeAnalyser analyser = new PrintRangeAnalyser())
                    {
                        analyser.Parse(this.Resolve("indexRows"));
                        this.selectedRows = analyser.Results;
                    }
                }
                this.delimitedFormat = this.ReadBoolean("delimitedFormat");
                this.rowDelimiter = TextFileFormat.ReadRowDelimiter(this.Raw("rowDelimiter"), this.scenario);
                // The field delimiter and text qualifier are read only for the delimited format,
                // the only case in which Run uses them.
                if (this.delimitedFormat)
                {
                    this.fieldDelimiter = TextFileFormat.ReadFieldDelimiter(this.Raw("fieldDelimiter"), this.scenario, resMgr);
                    this.textQualifier = TextFileFormat.ReadTextQualifier(this.Raw("textQualifier"), this.scenario, resMgr);
                }
                this.dateFormat = this.Resolve("dateFormat");
                this.decimalSeparator = this.Raw("decimalSeparator");
                this.structureTable = this.ReadTable("structureTableId");
                // When the mapping is not activated the mapping table is null, and the check below
                // reports this like a missing table.
                this.mappingTable = this.ReadBoolean("mappingTableActivated") ? this.ReadTable("mappingTableId") : null;
                this.targetTable = this.ReadTable("sourceTableId");
                if (this.structureTable == null || this.mappingTable == null || this.targetTable == null)
                    this.AddError("The file structure, the table or its mapping is not set");
            }
            catch (Exception ex)
            {
                // Any exception thrown while these properties are read is recorded as a step error
                // with its message, not rethrown.
                this.AddError(ex.Message);
            }
        }

        protected override void Run()
        {
            if (!File.Exists(this.fileName))
                throw new FileNotFoundException(string.Format("File '{0}' not found", this.fileName), this.fileName);
            string[] rows = TextFileFormat.SplitRows(File.ReadAllText(this.fileName, this.encoding), this.rowDelimiter);
            // Created at the first date field met and reused for all later rows.
            DateFormatAnalyser dates = null;
            int imported = 0;
            // number is 1-based to match the selected row numbers; rows[number - 1] is that row's
            // text.
            for (int number = 1; number <= rows.Length; number++)
            {
                if (this.selectedRows != null && !this.selectedRows.Contains(number))
                    continue;
                List<string> fields = this.delimitedFormat
                    ? TextFileFormat.SplitFields(rows[number - 1], this.fieldDelimiter, this.textQualifier)
                    : null;
                Dictionary<string, string> values = new Dictionary<string, string>();
                string refused = null;
                foreach (Row field in this.structureTable.Rows)
                {
                    string name = field.GetCellValue("FileField");
                    string value;
                    if (this.delimitedFormat)
                    {
                        // A delimited row with fewer fields than the structure expects gives an
                        // empty value for each missing field, e.g. Index 4 on a row of 3 fields.
                        value = field.Index < fields.Count ? fields[field.Index] : string.Empty;
                    }
                    else
                    {
                        string row = rows[number - 1];
                        // Start and length are clamped to the row: on "ABCDEFG", StartPosition 5
                        // with Length 4 gives "FG", and StartPosition 10 gives "".
                        int start = Math.Min(Convert.ToInt32(field.GetCellValue("StartPosition")), row.Length);
                        value = row.Substring(start, Math.Min(Convert.ToInt32(field.GetCellValue("Length")), row.Length - start));
                    }
                    switch (field.GetCellValue("Type").ToLower())
                    {
                        case "numeric":
                            decimal amount;
                            // The separator is swapped for "." before an invariant parse, e.g. "
                            // 12,5 " with "," gives "12.5". On failure amount stays 0, but refused
                            // drops the row anyway.
                            if (!Decimal.TryParse(value.Trim().Replace(this.decimalSeparator, "."), NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
                                refused = string.Format("'{0}' is not a number", value);
                            value = amount.ToString(CultureInfo.InvariantCulture);
                            break;
                        case "date":
                            if (dates == null)
                                dates = new DateFormatAnalyser();
                            string date = dates.ConvertToPaseoDate(this.dateFormat, value.Trim());
                            // An empty result from the analyser is taken as a value that does not
                            // match dateFormat.
                            if (date.Length == 0)
                                refused = string.Format("'{0}' is not a date in the format '{1}'", value, this.dateFormat);
                            value = date;
                            break;
                    }
                    // The first refused field ends the row's field loop, and the message gets the
                    // row number and field name, e.g. "Row 4, Amount: '12x' is not a number".
                    if (refused != null)
                    {
                        refused = string.Format("Row {0}, {1}: {2}", number, name, refused);
                        break;
                    }
                    values[name] = value;
                }
                if (refused != null)
                {
                    this.AddWarning(refused);
                    continue;
                }

                // The target row is added only after every field has converted, so a refused row
                // leaves nothing in the table.
                Row target = this.targetTable.AddNewRow();
                foreach (Row mapping in this.mappingTable.Rows)
                {
                    // Mapping rows aimed at other tables are skipped.
                    if (new Guid(mapping.GetCellValue(PublicTableStructure.KEY_TARGET_TABLE_ID)) != this.targetTable.ID)
                        continue;
                    // A HandledData mapping takes the file field named in KEY_EXPRESSION, with an
                    // unknown name giving an empty cell; every other mapping type is filled by
                    // ParseRowMappingType.
                    if ((MappingType)Enum.Parse(typeof(MappingType), mapping.GetCellValue(PublicTableStructure.KEY_MAPPING_TYPE)) == MappingType.HandledData)
                    {
                        string value;
                        values.TryGetValue(mapping.GetCellValue(PublicTableStructure.KEY_EXPRESSION), out value);
                        target.SetCellValue(new Guid(mapping.GetCellValue(PublicTableStructure.KEY_TARGET_COLUMN_ID)), value == null ? string.Empty : value);
                    }
                    else
                    {
                        PublicTableStructure.ParseRowMappingType(this.scenario, mapping, target);
                    }
                }
                imported++;
                // Overwritten on each row, so CurrentIndex ends as the index of the last row
                // added.
                this.SetOutput("CurrentIndex", target.Index.ToString());
            }
            // NumbersOfRow counts only the rows added, not refused or unselected ones.
            this.SetOutput("NumbersOfRow", imported.ToString());
        }
    }
}
