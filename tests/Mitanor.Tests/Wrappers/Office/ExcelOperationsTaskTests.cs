/*
 * Runs ExcelOperationsBaseTask against a workbook that NPOI writes into the runner's folder.
 * MakeWorkbook must run before the task, because the task reads book.xlsx from disk. ExcelStep
 * sets the file, sheet, selection and header settings and zeroes the three counters, then each
 * test maps output columns and runs the task. The tests check the copied rows, the counters left
 * behind and the worksheet list the task reports, and they expect an Error status for an unknown
 * name, a broken range or an absent file.
 */
using System;
using System.IO;
using File = System.IO.File;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Tests.Wrappers.Files;
using Mitanor.Wrappers.Design;
using Mitanor.Wrappers.Runtime;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Mitanor.Tests.Wrappers.Office
{
    public class ExcelOperationsTaskTests
    {
        /// <summary>
        /// book.xlsx: sheet Data with Name/Age/Born in B2:D2, two people below, the name People on
        /// B2:D4; an empty sheet Other.
        /// </summary>
        private static void MakeWorkbook(FileTaskRunner runner)
        {
            IWorkbook book = new XSSFWorkbook();
            ISheet data = book.CreateSheet("Data");
            book.CreateSheet("Other");
            // Each row is written one row down and one column right (CreateRow(r + 1),
            // CreateCell(c + 1)), so the header lands in B2 and the block fills B2:D4, the same
            // cells the name People covers.
            object[][] cells = { new object[] { "Name", "Age", "Born" }, new object[] { "Grace", 36.0, new DateTime(1906, 12, 9) },
                new object[] { "Alan", 41.0, new DateTime(1912, 6, 23) } };
            ICellStyle date = book.CreateCellStyle();
            date.DataFormat = book.CreateDataFormat().GetFormat("yyyy-mm-dd");
            for (int r = 0; r < cells.Length; r++)
            {
                IRow row = data.CreateRow(r + 1);
                for (int c = 0; c < 3; c++)
                {
                    ICell cell = row.CreateCell(c + 1);
                    // Any value that is neither a string nor a double is cast to DateTime and
                    // given the date style.
                    if (cells[r][c] is string)
                        cell.SetCellValue((string)cells[r][c]);
                    else if (cells[r][c] is double)
                        cell.SetCellValue((double)cells[r][c]);
                    else
                    {
                        cell.SetCellValue((DateTime)cells[r][c]);
                        // With the yyyy-mm-dd format on the cell, the first test expects the Born
                        // column to read back in that same form.
                        cell.CellStyle = date;
                    }
                }
            }
            IName name = book.CreateName();
            name.NameName = "People";
            name.RefersToFormula = "Data!$B$2:$D$4";
            using (FileStream stream = File.Create(runner.PathOf("book.xlsx")))
                book.Write(stream);
        }

        /// <summary>
        /// The file path and sheet go in as quoted expressions, while the selection type and header
        /// flag are bare words. Each counter restarts at 0, so a step reused within a test starts
        /// from the top.
        /// </summary>
        private static FileTaskRunner ExcelStep(FileTaskRunner runner, string type, string range, string header)
        {
            return runner.Set("ExcelFilePath", runner.Quoted("book.xlsx")).Set("ExcelWorksheet", "\"Data\"")
                .Set("ExcelSelectionType", type).Set("ExcelSelectionRange", range).Set("ExcelColumnsNameOnFirstRow", header)
                .Set("CurrentSourceIndex", "0", true).Set("CurrentDestinationIndex", "0", true).Set("ProcessedRowsNumber", "0", true);
        }

        [Fact]
        public void SelectedCellsAreCopiedIntoTheMappedTable()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Excel"))
            {
                MakeWorkbook(runner);
                // With the header flag True, B2:D2 supplies the column names, so only the two rows
                // below it are data.
                ExcelStep(runner, "ByCoordinates", "\"B2:D4\"", "True");
                // Only Name and Born are mapped, so Age is read but not copied.
                Table output = runner.MapOutputs("OutputTableId", "Name", "Born");
                using (ExcelOperationsBaseTask task = new ExcelOperationsBaseTask())
                {
                    runner.Completes(task);
                    Assert.Equal(new[] { "Data", "Other" }, task.GetWorksheetNames().ToArray());
                }
                Assert.Equal(2, output.Rows.Count);
                Assert.Equal("Alan", output.Rows[1].GetCellValue("Name"));
                Assert.Equal("1906-12-09", output.Rows[0].GetCellValue("Born"));
                // Source index 4 is the last sheet row of B2:D4 in one-based terms, destination
                // index 1 is the zero-based index of the second output row, and two rows were
                // processed.
                Assert.Equal(new[] { "4", "1", "2" }, new[] { runner["CurrentSourceIndex"], runner["CurrentDestinationIndex"], runner["ProcessedRowsNumber"] });
            }
        }

        [Fact]
        public void NamedRangeWithoutHeaderUsesColumnLettersAndBadSelectionsFail()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Excel"))
            {
                MakeWorkbook(runner);
                // Without a header row, the columns take their letters as names, so the output
                // maps B and C.
                ExcelStep(runner, "ByNamedRange", "\"People\"", "False");
                Table output = runner.MapOutputs("OutputTableId", "B", "C");
                using (ExcelOperationsBaseTask task = new ExcelOperationsBaseTask())
                    runner.Completes(task);
                // The header row counts as data here, so the output holds 3 rows instead of 2.
                Assert.Equal(3, output.Rows.Count);
                Assert.Equal("Name", output.Rows[0].GetCellValue("B"));
                // The stored double 41.0 is expected back as the text "41".
                Assert.Equal("41", output.Rows[2].GetCellValue("C"));

                // The first case names a range that does not exist in the workbook, and the second
                // gives a range with no end cell.
                foreach (string[] bad in new[] { new[] { "ByNamedRange", "\"Nobody\"" }, new[] { "ByCoordinates", "\"B2:\"" } })
                {
                    runner.Set("ExcelSelectionType", bad[0]).Set("ExcelSelectionRange", bad[1]);
                    using (ExcelOperationsBaseTask task = new ExcelOperationsBaseTask())
                        Assert.Equal(PaseoStatus.Error, runner.Run(task));
                }
                runner.Set("ExcelFilePath", runner.Quoted("none.xlsx"));
                using (ExcelOperationsBaseTask task = new ExcelOperationsBaseTask())
                {
                    Assert.Equal(PaseoStatus.Error, runner.Run(task));
                    // A task that failed to open its file reports no worksheets.
                    Assert.Empty(task.GetWorksheetNames());
                }
            }
        }

        // frmExcelOperationsBase: an error the step's task logs to the form, as in a test run
        // before the Outputs page was opened, is taken in without failing.
        [Fact]
        public void ExcelFormTakesTheErrorsOfItsTaskBeforeTheOutputsPageIsOpened()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Excel"))
            using (frmExcelOperationsBase form = new frmExcelOperationsBase())
            {
                // MakeWorkbook is never called here, so book.xlsx does not exist and the task
                // finds no sheets.
                ExcelStep(runner, "ByCoordinates", "\"B2:D4\"", "True");
                form.SetProperties(runner.Step.InstanceID, runner.Scenario);
                using (ExcelOperationsBaseTask task = new ExcelOperationsBaseTask())
                {
                    // The form is registered before SetProperties, so whatever the task logs while
                    // loading goes to a form whose Outputs page has never been shown.
                    task.RegisterLogCollector(form);
                    task.SetProperties(runner.Step.InstanceID, runner.Scenario);
                    Assert.Empty(task.GetWorksheetNames());
                }
            }
        }
    }
}
