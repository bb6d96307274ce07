/*
 * Runs the copy, remove and sort table tasks on small in-memory scenario tables, then checks rows,
 * counters and error properties. AddTable builds table T from name/amount pairs. Counter creates
 * the numeric properties that conditions and formulas name. Map adds rows to a mapping table that
 * tells the copy task which source column or formula feeds each target column. Ranges and
 * conditions are expressions that reach T's cells through the step's current index property. The
 * last tests fill the design forms, call Accept, and then run or inspect the saved step.
 */
using System;
using System.Linq;
using System.Reflection;
using Janus.Windows.EditControls;
using Mitanor.Controls.ComboBox;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Tests.Wrappers.Files;
using Mitanor.Wrappers.Design;
using Mitanor.Wrappers.Runtime;
using Xunit;

namespace Mitanor.Tests.Wrappers.Tables
{
    public class TableOperationsTasksTests
    {
        /// <summary>
        /// A scenario table T with columns Name (text) and Amount (numeric) holding the given rows.
        /// </summary>
        private static Table AddTable(FileTaskRunner runner, params object[] rows)
        {
            // Rows come as name/amount pairs, so ("a", 1, "b", 7) makes two rows; an odd count
            // would throw on rows[i + 1]. Amounts are stored as their ToString text.
            Table table = new Table("T");
            table.Columns.Add(new Column("Name", ColumnType.Text));
            table.Columns.Add(new Column("Amount", ColumnType.Numeric));
            for (int i = 0; i < rows.Length; i += 2)
            {
                Row row = table.AddNewRow();
                row.SetCellValue("Name", (string)rows[i]);
                row.SetCellValue("Amount", rows[i + 1].ToString());
            }
            runner.Scenario.Tables.Add(table);
            return table;
        }

        private static string[] Names(Table table)
        {
            return table.Rows.Cast<Row>().Select(r => r.GetCellValue("Name")).ToArray();
        }

        /// <summary>
        /// Sets the property to "0" as numeric on the step. Each test creates the counters its
        /// condition or formula names before the run.
        /// </summary>
        private static void Counter(FileTaskRunner runner, string name)
        {
            PublicProperties.UpdateProperty(runner.Step.Properties, name, "0", PaseoCustomType.Numeric, true);
        }

        /// <summary>
        /// One mapping row per target column: the target table and column by ID, how the value is
        /// made, and the expression. For HandledData the expression is the source column, which the
        /// copy test gives once by ID and once by name.
        /// </summary>
        private static void Map(Table mapping, Table target, string column, MappingType type, string expression)
        {
            Row row = mapping.AddNewRow();
            row.SetCellValue(PublicTableStructure.KEY_TARGET_TABLE_ID, target.ID.ToString());
            row.SetCellValue(PublicTableStructure.KEY_TARGET_COLUMN_ID, target.Columns[column].ID.ToString());
            row.SetCellValue(PublicTableStructure.KEY_MAPPING_TYPE, type.ToString());
            row.SetCellValue(PublicTableStructure.KEY_EXPRESSION, expression);
        }

        [Fact]
        public void SelectedRowsMatchingTheConditionAreCopiedAsMapped()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Copy"))
            {
                // Amounts 1, 7, 9, 8 with Index 0-2 and Amount > 5: a fails the condition, b and c
                // are copied, and d lies outside the range even though 8 > 5.
                Table source = AddTable(runner, "a", 1, "b", 7, "c", 9, "d", 8);
                Table target = new Table("Out");
                target.Columns.Add(new Column("Who", ColumnType.Text));
                target.Columns.Add(new Column("Note", ColumnType.Text));
                target.Columns.Add(new Column("Amount", ColumnType.Numeric));
                runner.Scenario.Tables.Add(target);
                Table mapping = PublicTableStructure.CreateMappingTable();
                Map(mapping, target, "Who", MappingType.HandledData, source.Columns["Name"].ID.ToString());
                // Concatenates text with the current source index, so c, source row 2, gets "row
                // 2".
                Map(mapping, target, "Note", MappingType.Formula, "\"row \" + {Copy.CurrentSourceIndex}");
                Map(mapping, target, "Amount", MappingType.HandledData, "Amount");
                runner.Scenario.Tables.Add(mapping);
                runner.Set("SourceTableID", source.ID.ToString()).Set("MappingTableId", mapping.ID.ToString())
                    .Set("Index", "0-2").Set("ConditionActivated", "True").Set("Condition", "#T.Amount[{Copy.CurrentSourceIndex}]# > 5");
                Counter(runner, "CurrentSourceIndex");
                Counter(runner, "CurrentTargetIndex");
                Counter(runner, "ProcessedRowsNumber");

                Assert.Equal(PaseoStatus.Complete, runner.Run(new TableOperationsCopyRowsTask()));
                Assert.Equal(new[] { "b", "c" }, target.Rows.Cast<Row>().Select(r => r.GetCellValue("Who")).ToArray());
                Assert.Equal("row 2", target.Rows[1].GetCellValue("Note"));
                Assert.Equal("9", target.Rows[1].GetCellValue("Amount"));
                // Two rows were copied, the second into target index 1, and the source keeps all
                // four rows.
                Assert.Equal("2", runner["ProcessedRowsNumber"]);
                Assert.Equal("1", runner["CurrentTargetIndex"]);
                Assert.Equal(4, source.Rows.Count);
            }
        }

        [Fact]
        public void RowsOfTheAllRowsRangeMatchingTheConditionAreRemoved()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Remove"))
            {
                Table table = AddTable(runner, "a", 1, "b", 7, "c", 2, "d", 8);
                // The range is a formula: with four rows $GetTableLastIndex gives 3, so the value
                // becomes "0-3". Amount < 5 then removes a (1) and c (2).
                runner.Set("SelectedTable", table.ID.ToString()).Set("SelectionValue", "\"0-\" + $GetTableLastIndex(\"" + table.ID + "\")")
                    .Set("ConditionActivated", "true").Set("Condition", "#T.Amount[{Remove.CurrentIndex}]# < 5");
                Counter(runner, "CurrentIndex");
                Counter(runner, "ProcessedRowsNumber");

                Assert.Equal(PaseoStatus.Complete, runner.Run(new TableOperationsRemoveRowTask()));
                Assert.Equal(new[] { "b", "d" }, Names(table));
                Assert.Equal("2", runner["ProcessedRowsNumber"]);

                // Without the condition the listed indexes go, and an index past the end is ignored.
                runner.Set("SelectionValue", "\"1;5\"").Set("ConditionActivated", "false");
                Assert.Equal(PaseoStatus.Complete, runner.Run(new TableOperationsRemoveRowTask()));
                Assert.Equal(new[] { "b" }, Names(table));
            }
        }

        [Fact]
        public void RowsAreSortedOnANumericColumnAsNumbers()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Sort"))
            {
                // Chosen so text and numeric order differ. As text, descending would give d, b, c,
                // a ("9.5" > "9" > "100" > "10"); as numbers it is 100, 10, 9.5, 9.
                Table table = AddTable(runner, "a", 10, "b", 9, "c", 100, "d", 9.5);
                runner.Set("SelectedTable", table.ID.ToString()).Set("ColumnToSort", table.Columns["Amount"].ID.ToString())
                    .Set("SortOder", "Descending");

                Assert.Equal(PaseoStatus.Complete, runner.Run(new TableOperationsSortRowsTask()));
                Assert.Equal(new[] { "c", "a", "d", "b" }, Names(table));

                runner.Set("SortOder", "Ascending");
                // Traced ascending: 9, 9.5, 10, 100 gives b, d, a, c. The status of this run is
                // not checked.
                runner.Run(new TableOperationsSortRowsTask());
                Assert.Equal(new[] { "b", "d", "a", "c" }, Names(table));
            }
        }

        [Fact]
        public void ARowWithTheSmallerValueComparesAsSmaller()
        {
            Table table = new Table("T");
            table.Columns.Add(new Column("Amount", ColumnType.Numeric));
            Row small = table.AddNewRow();
            small.SetCellValue("Amount", "1");
            Row large = table.AddNewRow();
            large.SetCellValue("Amount", "2");

            // Both rows hold only the numeric Amount column, so 1 must compare below 2.
            Assert.True(small.CompareTo(large) < 0);
        }

        [Fact]
        public void AConditionThatDoesNotResolveEndsInErrorWithNothingRemoved()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Remove"))
            {
                Table table = AddTable(runner, "a", 1, "b", 7);
                // The condition names column Missing, which T does not have.
                runner.Set("SelectedTable", table.ID.ToString()).Set("SelectionValue", "0-1")
                    .Set("ConditionActivated", "true").Set("Condition", "#T.Missing[{Remove.CurrentIndex}]# < 5");
                Counter(runner, "CurrentIndex");

                Assert.Equal(PaseoStatus.Error, runner.Run(new TableOperationsRemoveRowTask()));
                // Error code "1" and a message naming the column; both rows are still in the
                // table.
                Assert.Equal("1", runner[PublicProperties.PARAM_ERR_CODE]);
                Assert.Contains("Missing", runner[PublicProperties.PARAM_ERR_MSG]);
                Assert.Equal(2, table.Rows.Count);
            }
        }

        [Fact]
        public void UnsetTablesOrBadSettingsLeaveTheTasksWithParameterErrors()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Step"))
            {
                Table table = AddTable(runner, "a", 1);
                // One step carries the properties of all three tasks, each with one bad value.
                // Copy has no mapping table, remove points at a table ID not in the scenario, and
                // sort gets an order that is neither Ascending nor Descending.
                runner.Set("SourceTableID", table.ID.ToString()).Set("MappingTableId", "").Set("Index", "0")
                    .Set("ConditionActivated", "false").Set("Condition", "")
                    .Set("SelectedTable", System.Guid.NewGuid().ToString()).Set("SelectionValue", "0")
                    .Set("ColumnToSort", table.Columns["Name"].ID.ToString()).Set("SortOder", "Sideways");

                foreach (Task task in new Task[] { new TableOperationsCopyRowsTask(), new TableOperationsRemoveRowTask(), new TableOperationsSortRowsTask() })
                {
                    // The tasks are never run; their state is read right after SetProperties.
                    task.SetProperties(runner.Step.InstanceID, runner.Scenario);
                    Assert.Equal(TaskState.ParametersErrors, task.GetState());
                }

                // A range that is neither a range nor a formula giving one is refused too.
                runner.Set("SelectedTable", table.ID.ToString()).Set("SelectionValue", "\"2-1\"");
                Task remove = new TableOperationsRemoveRowTask();
                remove.SetProperties(runner.Step.InstanceID, runner.Scenario);
                Assert.Equal(TaskState.ParametersErrors, remove.GetState());
            }
        }

        // frmTableOperationsCopyRows: a new step saved before a source table is chosen is saved,
        // its mapping table with it.
        [Fact]
        public void CopyRowsFormSavesAStepWithNoSourceTableChosen()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Copy"))
            {
                AddTable(runner, "a", 1);
                using (frmTableOperationsCopyRows form = new frmTableOperationsCopyRows())
                {
                    form.SetProperties(runner.Step.InstanceID, runner.Scenario);
                    // Saves with no table chosen in the form.
                    form.Accept();
                }
                Assert.Equal("true", runner["Edited"]);
                // The saved value must parse as a Guid and name a table in the scenario.
                Assert.NotNull(runner.Scenario.Tables[new System.Guid(runner["MappingTableId"])]);
            }
        }

        // frmTableOperationsRemoveRow: the condition is saved with its references by ID, so the
        // step still removes the rows it names after the table is renamed.
        [Fact]
        public void RemoveRowFormConditionStillHoldsAfterTheTableIsRenamed()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Remove"))
            {
                Table table = AddTable(runner, "a", 1, "b", 7, "c", 2);
                using (frmTableOperationsRemoveRow form = new frmTableOperationsRemoveRow())
                {
                    form.SetProperties(runner.Step.InstanceID, runner.Scenario);
                    // Reads the form's private control fields by name so the test can fill them as
                    // a user would; a renamed field makes GetField return null.
                    Func<string, object> field = name => typeof(frmTableOperationsRemoveRow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    ((PaseoTableSelector)field("cbxTable")).SelectedValue = table;
                    ((PaseoAdvancedEditBox)field("txtIndex")).Text = "0-2";
                    ((UICheckBox)field("chkCondition")).Checked = true;
                    ((PaseoAdvancedEditBox)field("txtCondition")).Text = "#T.Amount[{Remove.CurrentIndex}]# < 5";
                    form.Accept();
                }
                // Renamed after saving, while the condition text typed above still reads T.
                table.Name = "Sales";

                Assert.Equal(PaseoStatus.Complete, runner.Run(new TableOperationsRemoveRowTask()));
                // Amounts 1, 7, 2 with Amount < 5 over the range 0-2 remove a and c.
                Assert.Equal(new[] { "b" }, Names(table));
            }
        }
    }
}
