using System;
using System.Collections;
using System.Collections.Generic;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Excel = Microsoft.Office.Interop.Excel;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Base of the Excel tasks (form frmExcelOperationsBase). Opens the workbook ExcelFilePath in
    /// Excel, selects ExcelSelectionRange: cell coordinates on the worksheet ExcelWorksheet
    /// (ByCoordinates) or a workbook name (ByNamedRange), and copies each row of the selection
    /// through the step's output mapping (OutputTableId) into the destination table. The columns
    /// are named by the selection's first row when ExcelColumnsNameOnFirstRow is set (that row is
    /// then not copied), otherwise by their column letters. CurrentSourceIndex is the worksheet row
    /// being copied, CurrentDestinationIndex the index of the row it becomes, ProcessedRowsNumber
    /// the number of rows copied. Disposing the task quits Excel.
    /// </summary>
    public class ExcelOperationsBaseTask : OfficeBaseTask
    {
        public const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";

        public enum SelectionType
        {
            ByCoordinates,
            ByNamedRange
        }

        private string filePath;
        private string worksheetName;
        private SelectionType selectionType;
        private string selectionRange;
        private bool columnsNameOnFirstRow;
        private Excel.Workbook workbook;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        #region Excel application
        public override object GetApplicationInstance()
        {
            return new Excel.Application();
        }

        public override string GetApplicationName()
        {
            return "Microsoft Office Excel";
        }

        public override string GetApplicationProcessName()
        {
            return "EXCEL";
        }

        public override void QuitApplication()
        {
            ((Excel.Application)this.Application).Quit();
            this.workbook = null;
        }
        #endregion

        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            // A task set up again starts from a clean state, with the workbook read again.
            this.state = TaskState.Created;
            this.workbook = null;
            base.SetProperties(treatmentID, scenario);
            this.filePath = this.Resolve("ExcelFilePath");
            this.worksheetName = this.Resolve("ExcelWorksheet");
            this.selectionRange = this.Resolve("ExcelSelectionRange");
            try
            {
                Property type = this.Properties["ExcelSelectionType"];
                this.selectionType = type == null ? SelectionType.ByCoordinates : (SelectionType)Enum.Parse(typeof(SelectionType), type.Value, true);
                Property header = this.Properties["ExcelColumnsNameOnFirstRow"];
                this.columnsNameOnFirstRow = header != null && header.Value.Length > 0 && Convert.ToBoolean(header.Value);
            }
            catch (Exception ex)
            {
                this.AddError(ex.Message);
            }
            if (this.Application == null)
                this.AddError(string.Format("{0} could not be started", this.GetApplicationName()));
            if (this.state != TaskState.ParametersErrors)
                this.state = TaskState.Initialized;
        }

        private string Resolve(string propertyName)
        {
            string value = this.ResolveProperty(propertyName, true);
            if (FormulaComputor.LastError != null && this.Properties[propertyName] != null && this.Properties[propertyName].Value.Length > 0)
                this.AddError(string.Format("{0}: {1}", propertyName, FormulaComputor.LastError.GetErrorMessage()));
            return value;
        }

        private Excel.Workbook OpenWorkbook()
        {
            if (this.workbook == null)
                this.workbook = ((Excel.Application)this.Application).Workbooks.Open(this.filePath);
            return this.workbook;
        }

        /// <summary>
        /// The names of the workbook's worksheets; a workbook that can't be read is logged as an
        /// error and gives an empty list.
        /// </summary>
        public List<string> GetWorksheetNames()
        {
            List<string> names = new List<string>();
            try
            {
                foreach (Excel.Worksheet sheet in this.OpenWorkbook().Worksheets)
                    names.Add(sheet.Name);
            }
            catch (Exception ex)
            {
                this.AddError(ex.Message);
            }
            return names;
        }

        /// <summary>
        /// The selected cells; a failure is logged as an error and gives null.
        /// </summary>
        public Excel.Range GetRange()
        {
            try
            {
                return this.SelectRange();
            }
            catch (Exception ex)
            {
                this.AddError(ex.Message);
                return null;
            }
        }

        private Excel.Range SelectRange()
        {
            Excel.Workbook book = this.OpenWorkbook();
            if (this.selectionType == SelectionType.ByNamedRange)
            {
                Excel.Range named = book.GetNamedRange(this.selectionRange);
                if (named == null)
                    throw new ArgumentException(string.Format("The name '{0}' is not defined in '{1}'", this.selectionRange, book.Name));
                return named;
            }
            Excel.Worksheet sheet = book.GetWorksheet(this.worksheetName);
            if (sheet == null)
                throw new ArgumentException(string.Format("The worksheet '{0}' is not in '{1}'", this.worksheetName, book.Name));
            return sheet.get_Range(this.selectionRange);
        }

        /// <summary>
        /// One name per column of the range: the text of its first row when the columns are named
        /// there (a blank or repeated one gives the column letter), else the column letter.
        /// </summary>
        public List<string> GetNamedColumns(Excel.Range range)
        {
            List<string> names = new List<string>();
            for (int column = 1; column <= range.Columns.Count; column++)
            {
                string name = this.columnsNameOnFirstRow ? range.Cells[1, column].Text.Trim() : string.Empty;
                if (name.Length == 0 || names.Contains(name))
                    name = ColumnLetters(range.Column + column - 1);
                names.Add(name);
            }
            return names;
        }

        private static string ColumnLetters(int column)
        {
            string letters = string.Empty;
            for (; column > 0; column = (column - 1) / 26)
                letters = (char)('A' + (column - 1) % 26) + letters;
            return letters;
        }

        protected override void Run()
        {
            if (this.outputTable == null || this.outputTable.Rows.Count == 0)
                throw new InvalidOperationException("No destination table is mapped");
            Table destination = this.scenario.Tables[new Guid(this.outputTable.Rows[0].GetCellValue(PublicTableStructure.KEY_TARGET_TABLE_ID))];
            if (destination == null)
                throw new InvalidOperationException("The destination table is not in the scenario");

            Excel.Range range = this.SelectRange();
            List<string> columns = this.GetNamedColumns(range);
            int processed = 0;
            for (int row = this.columnsNameOnFirstRow ? 2 : 1; row <= range.Rows.Count; row++)
            {
                Hashtable values = new Hashtable();
                for (int column = 1; column <= columns.Count; column++)
                    values[columns[column - 1]] = range.Cells[row, column].Text;
                this.SetOutput("CurrentSourceIndex", (range.Row + row - 1).ToString());
                this.SetOutput("CurrentDestinationIndex", destination.Rows.Count.ToString());
                OutputRows.Add(this.scenario, this.outputTable, values);
                processed++;
                this.SetOutput("ProcessedRowsNumber", processed.ToString());
            }
            this.AddInformation(string.Format("{0} row(s) copied from {1} ({2})", processed, this.workbook.Name, range.Address));
        }

        private void SetOutput(string propertyName, string value)
        {
            PublicProperties.UpdateProperty(this.Properties, propertyName, value, PaseoCustomType.Numeric, true);
        }
    }
}
