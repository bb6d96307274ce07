// Stand-in for Microsoft Excel's COM interop (namespace Microsoft.Office.Interop.Excel): Excel is a host
// program that can't run here. Written from the suite's calls, not from the vendor's code: an application
// that opens workbook files (.xls and .xlsx, read through NPOI), their worksheets, their named ranges and
// rectangular ranges of cells given as A1 addresses ("B2:D10", "A1", "Sheet1!A1:C3", "A:C").
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The Excel application: its open workbooks. Quit closes them.
    /// </summary>
    public class Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return this.workbooks; }
        }

        public void Quit()
        {
            this.workbooks.Close();
        }
    }

    public class Workbooks
    {
        private readonly List<Workbook> open = new List<Workbook>();

        /// <summary>
        /// Reads the workbook file; a missing file throws FileNotFoundException, a file that is not
        /// a workbook throws the reader's error.
        /// </summary>
        public Workbook Open(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException(string.Format("'{0}' could not be found.", fileName), fileName);
            IWorkbook book;
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                book = WorkbookFactory.Create(stream);
            Workbook workbook = new Workbook(book, Path.GetFileName(fileName));
            this.open.Add(workbook);
            return workbook;
        }

        public int Count
        {
            get { return this.open.Count; }
        }

        public void Close()
        {
            foreach (Workbook workbook in this.open)
                workbook.Close(false);
            this.open.Clear();
        }
    }

    public class Workbook
    {
        private IWorkbook book;
        private readonly string name;

        internal Workbook(IWorkbook book, string name)
        {
            this.book = book;
            this.name = name;
        }

        public string Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// The worksheets, in the workbook's order.
        /// </summary>
        public List<Worksheet> Worksheets
        {
            get
            {
                List<Worksheet> sheets = new List<Worksheet>();
                for (int i = 0; i < this.book.NumberOfSheets; i++)
                    sheets.Add(new Worksheet(this, this.book.GetSheetAt(i)));
                return sheets;
            }
        }

        /// <summary>
        /// The worksheet of that name, or null.
        /// </summary>
        public Worksheet GetWorksheet(string sheetName)
        {
            ISheet sheet = this.book.GetSheet(sheetName);
            return sheet == null ? null : new Worksheet(this, sheet);
        }

        /// <summary>
        /// The range a workbook name (defined name) refers to, or null when there is no such name.
        /// A name local to a sheet is found too.
        /// </summary>
        public Range GetNamedRange(string rangeName)
        {
            for (int i = 0; i < this.book.NumberOfNames; i++)
            {
                IName definedName = this.book.GetNameAt(i);
                if (!string.Equals(definedName.NameName, rangeName, StringComparison.OrdinalIgnoreCase))
                    continue;
                AreaReference area = new AreaReference(definedName.RefersToFormula);
                Worksheet sheet = this.GetWorksheet(area.FirstCell.SheetName);
                if (sheet == null)
                    return null;
                return new Range(sheet, area.FirstCell.Row, area.FirstCell.Col, area.LastCell.Row, area.LastCell.Col);
            }
            return null;
        }

        internal IWorkbook Book
        {
            get { return this.book; }
        }

        public void Close(bool saveChanges)
        {
            if (this.book != null)
                this.book.Close();
            this.book = null;
        }
    }

    public class Worksheet
    {
        private readonly Workbook workbook;
        private readonly ISheet sheet;

        internal Worksheet(Workbook workbook, ISheet sheet)
        {
            this.workbook = workbook;
            this.sheet = sheet;
        }

        public string Name
        {
            get { return this.sheet.SheetName; }
        }

        /// <summary>
        /// The cells of an A1 address on this sheet; whole columns ("A:C") stop at the sheet's last
        /// row. An address that is not one throws ArgumentException.
        /// </summary>
        public Range get_Range(string address)
        {
            string reference = address.Trim().Replace("$", string.Empty);
            if (reference.IndexOf('!') >= 0)
                reference = reference.Substring(reference.LastIndexOf('!') + 1);
            if (reference.Length == 0)
                throw new ArgumentException(string.Format("'{0}' is not a cell address.", address));
            string[] corners = reference.Split(':');
            if (corners.Length > 2)
                throw new ArgumentException(string.Format("'{0}' is not a cell address.", address));
            CellReference first = Corner(corners[0], true, address);
            CellReference last = corners.Length == 2 ? Corner(corners[1], false, address) : first;
            return new Range(this, Math.Min(first.Row, last.Row), Math.Min(first.Col, last.Col),
                Math.Max(first.Row, last.Row), Math.Max(first.Col, last.Col));
        }

        private CellReference Corner(string corner, bool isFirst, string address)
        {
            string text = corner.Trim().ToUpperInvariant();
            bool letters = text.Length > 0, digits = text.Length > 0;
            foreach (char c in text)
            {
                letters &= c >= 'A' && c <= 'Z';
                digits &= c >= '0' && c <= '9';
            }
            if (letters)
                return new CellReference(isFirst ? 0 : Math.Max(this.sheet.LastRowNum, 0), CellReference.ConvertColStringToIndex(text));
            if (digits)
                throw new ArgumentException(string.Format("'{0}' is not a cell address.", address));
            int split = 0;
            while (split < text.Length && text[split] >= 'A' && text[split] <= 'Z')
                split++;
            int row;
            if (split == 0 || split == text.Length || !int.TryParse(text.Substring(split), out row) || row < 1)
                throw new ArgumentException(string.Format("'{0}' is not a cell address.", address));
            return new CellReference(row - 1, CellReference.ConvertColStringToIndex(text.Substring(0, split)));
        }

        internal ISheet Sheet
        {
            get { return this.sheet; }
        }

        internal Workbook Workbook
        {
            get { return this.workbook; }
        }
    }

    /// <summary>
    /// A rectangle of cells. Cells[row, column] (1-based within the range) is a one-cell range whose
    /// Text is what Excel shows (number formats applied, formulas computed) and Value2 the raw value.
    /// </summary>
    public class Range
    {
        private readonly Worksheet worksheet;
        private readonly int firstRow, firstColumn, lastRow, lastColumn;

        internal Range(Worksheet worksheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            this.worksheet = worksheet;
            this.firstRow = firstRow;
            this.firstColumn = firstColumn;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        public Worksheet Worksheet
        {
            get { return this.worksheet; }
        }

        public int Row
        {
            get { return this.firstRow + 1; }
        }

        public int Column
        {
            get { return this.firstColumn + 1; }
        }

        public RangeCount Rows
        {
            get { return new RangeCount(this.lastRow - this.firstRow + 1); }
        }

        public RangeCount Columns
        {
            get { return new RangeCount(this.lastColumn - this.firstColumn + 1); }
        }

        public RangeCells Cells
        {
            get { return new RangeCells(this); }
        }

        /// <summary>
        /// The A1 address of the range ("B2:D4", or "B2" for one cell).
        /// </summary>
        public string Address
        {
            get
            {
                string first = new CellReference(this.firstRow, this.firstColumn).FormatAsString();
                if (this.firstRow == this.lastRow && this.firstColumn == this.lastColumn)
                    return first;
                return first + ":" + new CellReference(this.lastRow, this.lastColumn).FormatAsString();
            }
        }

        private ICell FirstCell
        {
            get
            {
                IRow row = this.worksheet.Sheet.GetRow(this.firstRow);
                return row == null ? null : row.GetCell(this.firstColumn);
            }
        }

        public string Text
        {
            get
            {
                ICell cell = this.FirstCell;
                if (cell == null)
                    return string.Empty;
                IFormulaEvaluator evaluator = this.worksheet.Workbook.Book.GetCreationHelper().CreateFormulaEvaluator();
                return new DataFormatter(System.Globalization.CultureInfo.InvariantCulture).FormatCellValue(cell, evaluator);
            }
        }

        public object Value2
        {
            get
            {
                ICell cell = this.FirstCell;
                if (cell == null)
                    return null;
                CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                switch (type)
                {
                    case CellType.Numeric:
                        return cell.NumericCellValue;
                    case CellType.Boolean:
                        return cell.BooleanCellValue;
                    case CellType.String:
                        return cell.StringCellValue;
                    default:
                        return null;
                }
            }
        }

        internal Range Cell(int row, int column)
        {
            int r = this.firstRow + row - 1, c = this.firstColumn + column - 1;
            return new Range(this.worksheet, r, c, r, c);
        }
    }

    public class RangeCount
    {
        private readonly int count;

        internal RangeCount(int count)
        {
            this.count = count;
        }

        public int Count
        {
            get { return this.count; }
        }
    }

    public class RangeCells
    {
        private readonly Range range;

        internal RangeCells(Range range)
        {
            this.range = range;
        }

        public Range this[int row, int column]
        {
            get { return this.range.Cell(row, column); }
        }
    }
}
