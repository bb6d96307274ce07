/*
 * Tests of the file-to-table and table-to-file wrappers, covering both their forms and their
 * runtime tasks. The helpers build each step's tables in the runner's scenario and fill the
 * mapping table through PublicTableStructure keys. They set the step's properties through chained
 * Set calls. Each test then runs a task with Completes or Run and compares the target table or the
 * written file. The form tests reach private fields and handlers through reflection. One of them
 * uses a timer to accept confirmation boxes shown while a handler runs.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using File = System.IO.File;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX.EditControls;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.Wrappers.Design;
using Mitanor.Wrappers.Runtime;
using Xunit;

namespace Mitanor.Tests.Wrappers.Files
{
    public class TableFileTasksTests
    {
        // The delimiter and qualifier combos of forms 032 and 057 store their localized names.
        private static readonly PaseoRessourcesManager Texts = new PaseoRessourcesManager();

        /// <summary>
        /// The table is added to the runner's scenario so the tasks can find it by the ID stored in
        /// the step's properties.
        /// </summary>
        private static Table NewTable(FileTaskRunner runner, string name, params Column[] columns)
        {
            Table table = new Table(name);
            table.Columns.AddRange(columns);
            runner.Scenario.Tables.Add(table);
            return table;
        }

        /// <summary>
        /// Adds one mapping row per target column, holding the target table ID, the column ID, type
        /// HandledData and expressions[i]. The two arrays are parallel, and columns decides how
        /// many rows there are.
        /// </summary>
        private static Table Mapping(FileTaskRunner runner, Table target, Column[] columns, string[] expressions)
        {
            Table mapping = PublicTableStructure.CreateMappingTable();
            for (int i = 0; i < columns.Length; i++)
            {
                Row row = mapping.AddNewRow();
                row.SetCellValue(PublicTableStructure.KEY_TARGET_TABLE_ID, target.ID.ToString());
                row.SetCellValue(PublicTableStructure.KEY_TARGET_COLUMN_ID, columns[i].ID.ToString());
                row.SetCellValue(PublicTableStructure.KEY_MAPPING_TYPE, MappingType.HandledData.ToString());
                row.SetCellValue(PublicTableStructure.KEY_EXPRESSION, expressions[i]);
            }
            runner.Scenario.Tables.Add(mapping);
            return mapping;
        }

        /// <summary>
        /// Field i is named "Field #i" in the structure table and fills target column "C" + i. Only
        /// the "Numeric" type gives a numeric column, so a "Date" field lands in a text column.
        /// Each field is mapped by its own name.
        /// </summary>
        private static FileTaskRunner FileToTableStep(string[] types, string[] starts, string[] lengths, out Table target)
        {
            FileTaskRunner runner = new FileTaskRunner("Import");
            Table structure = NewTable(runner, "Structure", new Column("FileField", ColumnType.Text), new Column("Type", ColumnType.Text),
                new Column("StartPosition", ColumnType.Text), new Column("Length", ColumnType.Text));
            Column[] columns = new Column[types.Length];
            string[] fields = new string[types.Length];
            for (int i = 0; i < types.Length; i++)
            {
                Row field = structure.AddNewRow();
                fields[i] = "Field #" + i;
                field.SetCellValue("FileField", fields[i]);
                field.SetCellValue("Type", types[i]);
                field.SetCellValue("StartPosition", starts[i]);
                field.SetCellValue("Length", lengths[i]);
                columns[i] = new Column("C" + i, types[i] == "Numeric" ? ColumnType.Numeric : ColumnType.Text);
            }
            target = NewTable(runner, "Target", columns);
            // These are delimited-format defaults: a semicolon between fields and the quotation
            // mark as qualifier, both named by their localized resource texts. Dates use
            // dd/MM/yyyy and the decimal separator is a comma.
            runner.Set("fileName", runner.Quoted("in.txt")).Set("encoding", "\"utf-8\"").Set("allRows", "true").Set("indexRows", "")
                .Set("delimitedFormat", "true").Set("rowDelimiter", "{CR}{LF}")
                .Set("fieldDelimiter", Texts.GetRessource("Wrappers.FileToTable.PointComma"))
                .Set("textQualifier", Texts.GetRessource("Wrappers.FileToTable.QuotationMark"))
                .Set("dateFormat", "\"dd/MM/yyyy\"").Set("decimalSeparator", ",").Set("fieldNumber", types.Length.ToString())
                .Set("structureTableId", structure.ID.ToString()).Set("mappingTableActivated", "true")
                .Set("mappingTableId", Mapping(runner, target, columns, fields).ID.ToString())
                .Set("sourceTableId", target.ID.ToString()).Set("CurrentIndex", "0", true).Set("NumbersOfRow", "0");
            return runner;
        }

        /// <summary>
        /// Reads a private field of the form by name.
        /// </summary>
        private static T Field<T>(frmFileToTable form, string name)
        {
            return (T)typeof(frmFileToTable).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // frmFileToTable: a number of fields typed in its box, then Refresh, gives the structure
        // that many fields.
        [Fact]
        public void FileToTableFormTakesATypedNumberOfFields()
        {
            using (frmFileToTable form = new frmFileToTable())
            {
                // The up-down's text box is typed into directly. Single() requires exactly one
                // inner TextBox.
                Field<IntegerUpDown>(form, "iupFieldNumber").Controls.OfType<TextBox>().Single().Text = "3";
                // OnClick is protected on Control, so the Refresh click is raised through
                // reflection.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<UIButton>(form, "btnRefresh"), new object[] { EventArgs.Empty });
                Assert.Equal(3, Field<PaseoParametersGrid>(form, "pgStructure").CurrentTable.Rows.Count);
            }
        }

        // frmFileToTable: a step with no Edited flag gets its defaults from CreateProperties at
        // each opening; saved and opened again, it holds each mapping property once.
        [Fact]
        public void FileToTableFormReopenedHoldsEachMappingPropertyOnce()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Import"))
            {
                // Without Edited, each of the two openings below applies the defaults again.
                runner.Step.Properties.Remove(runner.Step.Properties["Edited"]);
                for (int i = 0; i < 2; i++)
                    using (frmFileToTable form = new frmFileToTable())
                    {
                        form.SetProperties(runner.Step.InstanceID, runner.Scenario);
                        form.Accept();
                    }
                // Each of the five properties must appear once after two save cycles, not once per
                // opening.
                foreach (string name in new[] { "mappingTableId", "mappingTableActivated", "workingTableId", "sourceTableId", "sourceTableColumnNumber" })
                    Assert.Equal(1, runner.Step.Properties.Cast<Property>().Count(p => p.Name == name));
            }
        }

        [Fact]
        public void DelimitedFileIsReadIntoTheMappedTable()
        {
            Table target;
            // The fields are Text, Numeric and Date. Start and length are "0" because a delimited
            // file is cut by separators, not by position.
            using (FileTaskRunner runner = FileToTableStep(new[] { "Text", "Numeric", "Date" }, new[] { "0", "0", "0" }, new[] { "0", "0", "0" }, out target))
            {
                File.WriteAllText(runner.PathOf("in.txt"), "\"Smith; J\";12,5;25/12/2023\r\nDoe;abc;01/01/2024\r\nRoe;3;02/01/2024\r\n");

                runner.Completes(new FileToTableTask());
                Assert.Equal(2, target.Rows.Count);
                Assert.Equal("Smith; J", target.Rows[0].GetCellValue("C0"));
                // The decimal comma is read with the "," separator and stored as "12.5".
                Assert.Equal("12.5", target.Rows[0].GetCellValue("C1"));
                // The date 25/12/2023, read as dd/MM/yyyy, is stored starting with "2023-12-25".
                Assert.StartsWith("2023-12-25", target.Rows[0].GetCellValue("C2"));
                Assert.Equal("Roe", target.Rows[1].GetCellValue("C0"));
                Assert.Equal("2", runner["NumbersOfRow"]);
            }
        }

        [Fact]
        public void FixedWidthRowsAreCutByPosition()
        {
            Table target;
            // Field 0 spans characters 0 to 4 and field 1 starts at 5 with length 3.
            using (FileTaskRunner runner = FileToTableStep(new[] { "Text", "Numeric" }, new[] { "0", "5" }, new[] { "5", "3" }, out target))
            {
                File.WriteAllText(runner.PathOf("in.txt"), "HEAD LINE\r\nABC   42\r\nXYZ  7\r\n");
                // Only rows 2 to 3 are read, so "HEAD LINE" is skipped.
                runner.Set("delimitedFormat", "false").Set("allRows", "false").Set("indexRows", "\"2-3\"").Set("rowDelimiter", "\"{CR}{LF}\"");

                runner.Completes(new FileToTableTask());
                Assert.Equal(2, target.Rows.Count);
                // "ABC   42" gives "ABC  " for characters 0 to 4, trailing spaces kept. The
                // numeric field's " 42" is stored as "42".
                Assert.Equal("ABC  ", target.Rows[0].GetCellValue("C0"));
                Assert.Equal("42", target.Rows[0].GetCellValue("C1"));
                // "XYZ  7" has only one character from position 5, and "7" is read from it.
                Assert.Equal("7", target.Rows[1].GetCellValue("C1"));
            }
        }

        [Fact]
        public void TableRowsAreWrittenFormattedAndAppended()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Export"))
            {
                Column name = new Column("Name", ColumnType.Text), amount = new Column("Amount", ColumnType.Numeric), day = new Column("Day", ColumnType.Date);
                Table source = NewTable(runner, "Source", name, amount, day);
                string[][] rows = { new[] { "a;b", "1.5", "2024-03-01 00:00:00" }, new[] { "c", "2", "2024-03-02 00:00:00" }, new[] { "d", "3", "2024-03-03 00:00:00" } };
                foreach (string[] values in rows)
                {
                    Row row = source.AddNewRow();
                    for (int i = 0; i < values.Length; i++)
                        row.SetCellValue(i, values[i]);
                }
                Column[] fields = { new Column("Field #0", ColumnType.Text), new Column("Field #1", ColumnType.Text), new Column("Field #2", ColumnType.Text) };
                Table working = NewTable(runner, "TableToFile", fields);
                // The first two fields are mapped by column ID and the third by column name
                // ("Day").
                Table mapping = Mapping(runner, working, fields, new[] { name.ID.ToString(), amount.ID.ToString(), day.Name });
                // The condition skips the row whose CurrentIndex is 1, so row "c" is not written.
                runner.Set("sourceTableId", source.ID.ToString()).Set("workingTableId", working.ID.ToString())
                    .Set("mappingTableId", mapping.ID.ToString()).Set("mappingTableActivated", "true")
                    .Set("allRows", "true").Set("indexRows", "").Set("useCondition", "true").Set("condition", "{Export.CurrentIndex} != 1")
                    .Set("fileName", runner.Quoted("out.csv")).Set("overwrite", "true").Set("encoding", "\"utf-8\"").Set("outputName", "true")
                    .Set("rowDelimiter", "{LF}").Set("fieldDelimiter", Texts.GetRessource("Wrappers.FileToTable.PointComma"))
                    .Set("textQualifier", "\"" + Texts.GetRessource("Wrappers.FileToTable.QuotationMark") + "\"").Set("decimalSeparator", ",")
                    .Set("defaultDateFormat", "false").Set("dateFormat", "\"dd MMMM yyyy\"").Set("dateCulture", "French")
                    .Set("CurrentIndex", "0", true).Set("NumbersOfRow", "0");
                // outputName adds a header of source column names. Text is qualified, so "a;b"
                // keeps its semicolon inside quotes, while numbers are not. 1.5 becomes 1,5, and
                // dates use dd MMMM yyyy in French. {LF} ends each row.
                string expected = "\"Name\";\"Amount\";\"Day\"\n\"a;b\";1,5;01 mars 2024\n\"d\";3;03 mars 2024\n";

                runner.Completes(new TableToFileTask());
                Assert.Equal(expected, File.ReadAllText(runner.PathOf("out.csv")));
                // Two rows were written, a and d.
                Assert.Equal("2", runner["NumbersOfRow"]);

                runner.Set("overwrite", "false");
                // With overwrite off the same output, header included, is appended after the
                // first.
                runner.Run(new TableToFileTask());
                Assert.Equal(expected + expected, File.ReadAllText(runner.PathOf("out.csv")));
            }
        }

        // The Mapping page's Apply makes one field per column of the selected table (its two
        // confirmations accepted), OK saves the task as the designer's task form does, and the
        // runtime writes every column of every row.
        [Fact]
        public void MappingAppliedInTheFormIsSavedAndWritten()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Export"))
            using (frmTableToFile form = new frmTableToFile())
            using (Timer confirm = new Timer())
            {
                // Row strings "a1x" and "b2y" are split into one character per column, giving
                // a,1,x and b,2,y.
                Table source = NewTable(runner, "FileToTable", new Column("A", ColumnType.Text), new Column("B", ColumnType.Text), new Column("C", ColumnType.Text));
                foreach (string values in new[] { "a1x", "b2y" })
                {
                    Row row = source.AddNewRow();
                    for (int i = 0; i < 3; i++)
                        row.SetCellValue(i, values[i].ToString());
                }
                form.SetProperties(runner.Step.InstanceID, runner.Scenario);
                Func<string, object> field = name => typeof(frmTableToFile).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                ((PaseoAdvancedEditBox)field("txtFileName")).Text = runner.Quoted("out.csv");
                ((IntegerUpDown)field("iupFieldNumber")).Value = 3;
                // Every open form other than the task form gets OK, which accepts the mapping
                // handler's confirmations.
                confirm.Tick += delegate { foreach (Form box in new ArrayList(Application.OpenForms)) if (box != form) box.DialogResult = DialogResult.OK; };
                confirm.Start();
                // The handler behind the Mapping page's Apply is invoked directly, with a null
                // sender.
                typeof(frmTableToFile).GetMethod("TableName_SetMappingTable", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                confirm.Stop();
                form.Accept();

                runner.Completes(new TableToFileTask());
                // With the form's own settings each row is written as its three columns joined by
                // semicolons, with no header and CRLF row ends.
                Assert.Equal("a;1;x\r\nb;2;y\r\n", File.ReadAllText(runner.PathOf("out.csv")));
            }
        }
    }
}
