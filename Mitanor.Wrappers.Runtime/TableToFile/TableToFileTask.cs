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
    /// Writes the rows of the scenario table sourceTableId to a delimited text file (form
    /// frmTableToFile). The rows written are all rows or the indexes (from 0) listed by indexRows,
    /// and with useCondition only those for which condition holds (CurrentIndex is the row being
    /// tested). Each row gives one file row, one field per row of the mapping table: a source
    /// column, a formula or nothing. Numbers take decimalSeparator; dates keep the default format
    /// unless defaultDateFormat is off, then dateFormat in dateCulture; text is put in
    /// textQualifier. With outputName the first row holds the field names. The file is replaced
    /// (overwrite) or appended to.
    /// </summary>
    public class TableToFileTask : FileBaseTask
    {
        public const string WRAPPER_ID = "cb60024f-c410-4be5-a2f4-3f6423598ffd";

        private Table sourceTable;
        private Table mappingTable;
        private Table workingTable;
        private List<int> selectedRows;
        private string condition;
        private string fileName;
        private bool overwrite;
        private Encoding encoding;
        private bool outputName;
        private string rowDelimiter;
        private string fieldDelimiter;
        private string textQualifier;
        private string decimalSeparator;
        private string dateFormat;
        private CultureInfo dateCulture;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            try
            {
                this.sourceTable = this.ReadTable("sourceTableId");
                this.mappingTable = this.ReadBoolean("mappingTableActivated") ? this.ReadTable("mappingTableId") : null;
                this.workingTable = this.ReadTable("workingTableId");
                if (this.sourceTable == null || this.mappingTable == null || this.workingTable == null)
                    this.AddError("The table or its mapping is not set");
                this.selectedRows = null;
                if (!this.ReadBoolean("allRows"))
                {
                    using (PrintRangeAnalyser analyser = new PrintRangeAnalyser())
                    {
                        analyser.Parse(this.Resolve("indexRows"));
                        this.selectedRows = analyser.Results;
                    }
                }
                this.condition = this.ReadBoolean("useCondition") ? this.Raw("condition") : null;
                this.fileName = this.Resolve("fileName");
                this.overwrite = this.ReadBoolean("overwrite");
                this.encoding = FileEncodings.Get(this.Resolve("encoding"));
                this.outputName = this.ReadBoolean("outputName");
                this.rowDelimiter = TextFileFormat.ReadRowDelimiter(this.Raw("rowDelimiter"), this.scenario);
                this.fieldDelimiter = TextFileFormat.ReadFieldDelimiter(this.Raw("fieldDelimiter"), this.scenario, resMgr);
                this.textQualifier = TextFileFormat.ReadTextQualifier(this.Raw("textQualifier"), this.scenario, resMgr);
                this.decimalSeparator = this.Raw("decimalSeparator");
                this.dateFormat = null;
                if (!this.ReadBoolean("defaultDateFormat"))
                {
                    this.dateFormat = this.Resolve("dateFormat");
                    this.dateCulture = GetCulture(this.Raw("dateCulture"));
                }
            }
            catch (Exception ex)
            {
                this.AddError(ex.Message);
            }
        }

        private static CultureInfo GetCulture(string paseoCulture)
        {
            switch (paseoCulture)
            {
                case "French":
                    return CultureInfo.GetCultureInfo("fr-FR");
                case "English":
                    return CultureInfo.GetCultureInfo("en-GB");
                case "American":
                    return CultureInfo.GetCultureInfo("en-US");
            }
            return CultureInfo.InvariantCulture;
        }

        protected override void Run()
        {
            StringBuilder text = new StringBuilder();
            if (this.outputName)
            {
                List<string> names = new List<string>();
                foreach (Row mapping in this.mappingTable.Rows)
                {
                    Column source = this.MappedColumn(mapping);
                    names.Add(TextFileFormat.Qualify(source != null ? source.Name
                        : this.workingTable.Columns[new Guid(mapping.GetCellValue(PublicTableStructure.KEY_TARGET_COLUMN_ID))].Name, this.textQualifier));
                }
                text.Append(string.Join(this.fieldDelimiter, names.ToArray())).Append(this.rowDelimiter);
            }

            int written = 0;
            foreach (Row row in this.sourceTable.Rows)
            {
                if (this.selectedRows != null && !this.selectedRows.Contains(row.Index))
                    continue;
                this.SetOutput("CurrentIndex", row.Index.ToString());
                if (this.condition != null)
                {
                    string holds = FormulaComputor.Resolve(this.condition, this.scenario);
                    if (FormulaComputor.LastError != null)
                        throw new FormatException(string.Format("Condition '{0}': {1}", this.condition, FormulaComputor.LastError.GetErrorMessage()));
                    if (!Convert.ToBoolean(holds))
                        continue;
                }
                List<string> fields = new List<string>();
                foreach (Row mapping in this.mappingTable.Rows)
                    fields.Add(this.FieldValue(mapping, row));
                text.Append(string.Join(this.fieldDelimiter, fields.ToArray())).Append(this.rowDelimiter);
                written++;
            }

            if (this.overwrite)
                File.WriteAllText(this.fileName, text.ToString(), this.encoding);
            else
                File.AppendAllText(this.fileName, text.ToString(), this.encoding);
            this.SetOutput("NumbersOfRow", written.ToString());
        }

        private Column MappedColumn(Row mapping)
        {
            if ((MappingType)Enum.Parse(typeof(MappingType), mapping.GetCellValue(PublicTableStructure.KEY_MAPPING_TYPE)) != MappingType.HandledData)
                return null;
            // The mapping built by the form holds the column ID; one edited in the mapper holds
            // the column name.
            string expression = mapping.GetCellValue(PublicTableStructure.KEY_EXPRESSION);
            Guid id;
            return Guid.TryParse(expression, out id) ? this.sourceTable.Columns[id] : this.sourceTable.Columns[expression];
        }

        private string FieldValue(Row mapping, Row row)
        {
            MappingType type = (MappingType)Enum.Parse(typeof(MappingType), mapping.GetCellValue(PublicTableStructure.KEY_MAPPING_TYPE));
            if (type == MappingType.Formula)
                return TextFileFormat.Qualify(FormulaComputor.Resolve(mapping.GetCellValue(PublicTableStructure.KEY_EXPRESSION), this.scenario), this.textQualifier);
            Column source = this.MappedColumn(mapping);
            if (source == null)
                return string.Empty;
            string value = source.Cells[row.Index].CellValue;
            decimal amount;
            DateTime date;
            switch (source.Type)
            {
                case ColumnType.Numeric:
                    if (Decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
                        return amount.ToString(CultureInfo.InvariantCulture).Replace(".", this.decimalSeparator);
                    return value;
                case ColumnType.Date:
                    if (this.dateFormat != null && DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                        return date.ToString(this.dateFormat, this.dateCulture);
                    return value;
            }
            return TextFileFormat.Qualify(value, this.textQualifier);
        }
    }
}
