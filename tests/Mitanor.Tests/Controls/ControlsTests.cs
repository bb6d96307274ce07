/*
 * Tests for the Paseo controls and the wrapper base form. They cover the parameter grid bound to a
 * Table, cell editing in the advanced list view, and the wrapper form keeping a task's advanced
 * properties when accepted. They also cover the formula combo and edit boxes, the encoding chooser
 * and the IntelliSense list. Many tests reach private fields and handlers through reflection. Key
 * presses go through PressKey, which sends a key down through the control's pre-processing.
 * Dialogs that block a call (the exception box, the IntelliSense list) are answered by a Windows
 * Forms timer, which ticks while that call's message loop runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Mitanor.Controls.ComboBox;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.Controls.EditBox.Timeout;
using Mitanor.Controls.ListView;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using Xunit;

namespace Mitanor.Tests.Controls
{
    public class ControlsTests
    {
        [Fact]
        public void ParametersGridAddsAndRemovesRowsOfItsTable()
        {
            // Both columns are text. KeyName's default "Key" is what a new row shows in the grid's
            // first column, which the assertion on Items[0] checks.
            Table table = new Table("Registry");
            table.Columns.Add(new Column("KeyName", ColumnType.Text));
            table.Columns.Add(new Column("Value", ColumnType.Text));
            table.Columns["KeyName"].DefaultValue = "Key";
            List<string> events = new List<string>();

            using (PaseoParametersGrid grid = new PaseoParametersGrid())
            {
                // The table is bound before the handlers are attached, so binding it adds no
                // entries to the events list.
                grid.CurrentTable = table;
                grid.AfterAddRow += (s, row, item) => events.Add("add " + row.Index);
                grid.AfterRemoveRow += (s, index) => events.Add("remove " + index);
                grid.OnTableChanged += (s, t) => events.Add("changed");

                // Each AddRow raises AfterAddRow with the new row's index and then OnTableChanged,
                // giving "add 0", "changed", "add 1", "changed".
                grid.AddRow();
                grid.AddRow();
                // The assertion after the removal shows this writes "second" into row 1's Value
                // column.
                grid.SetCellValue(1, 1, "second");
                // Each added row adds one cell to every column, so two rows give two cells in
                // column 0.
                Assert.Equal(2, table.Columns[0].Cells.Count);
                Assert.Equal("Key", grid.Items[0].Text);

                grid.Items[0].Selected = true;
                // The removed row is the selected item 0, so row 1 moves up to index 0. That is
                // why its "second" is then found at Value cell 0.
                grid.RemoveRow();

                Assert.Single(table.Columns[0].Cells);
                Assert.Equal("second", table.Columns["Value"].Cells[0].CellValue);
                Assert.Single(grid.Items);
                // The removal adds "remove 0" and one more "changed", so each grid change is
                // followed by exactly one OnTableChanged.
                Assert.Equal(new[] { "add 0", "changed", "add 1", "changed", "remove 0", "changed" }, events);
            }
        }

        [Fact]
        public void ParametersGridKeepsTheRunningEditWhenARowIsAdded()
        {
            Table table = new Table("Rules");
            table.Columns.Add(new Column("Attribute", ColumnType.Text));
            // The default is a quoted formula, the form every cell value takes here.
            table.Columns["Attribute"].DefaultValue = "\"Name\"";

            using (PaseoParametersGrid grid = new PaseoParametersGrid())
            {
                grid.CurrentTable = table;
                // Refreshing on each table change rebuilds the list while a cell edit may still be
                // open, which is the case this test checks.
                grid.OnTableChanged += (s, t) => grid.RefreshManager();
                grid.AddRow();
                ((PaseoAdvancedListView)grid.Items[0].ListView).EditCell(grid.Items[0], 0);
                ((PaseoColumnHeader)grid.ColumnHeaders[0]).EditingControl.Text = "\"Size\"";

                // The second row is added while the editor still holds uncommitted text. The
                // assertions require "Size" to reach both the table cell and the item, not be lost
                // or replaced by the default.
                grid.AddRow();

                Assert.Equal("\"Size\"", table.Columns[0].Cells[0].CellValue);
                Assert.Equal("\"Size\"", grid.Items[0].Text);
            }
        }

        [Fact]
        public void ListViewEmptyDropDownCellOpenedAndLeftStaysEmpty()
        {
            using (PaseoAdvancedListView list = new PaseoAdvancedListView())
            {
                // A combo column offers "FileName" and "Size". Item 0 starts as "FileName" and
                // item 1 starts empty.
                PaseoColumnHeader column = new PaseoColumnHeader(PaseoEditingControlType.ComboBox);
                column.ItemList = new[] { new UIComboBoxItem("FileName"), new UIComboBoxItem("Size") };
                list.Columns.Add(column);
                list.Items.Add("FileName");
                list.Items.Add(string.Empty);

                // Choosing index 1 ("Size") and then moving the edit to item 1 commits "Size" to
                // item 0.
                list.EditCell(list.Items[0], 0);
                ((UIComboBox)column.EditingControl).SelectedIndex = 1;
                list.EditCell(list.Items[1], 0);
                // Ending the edit of the empty item must not write the combo's last selection into
                // it, so item 1 stays empty.
                list.EndEdit(true);

                Assert.Equal("Size", list.Items[0].Text);
                Assert.Equal(string.Empty, list.Items[1].Text);
            }
        }

        [Fact]
        public void ListViewEscapeDropsTheCellEditAndEnterEndsAFormulaCellEdit()
        {
            using (Form form = new Form())
            using (Button cancel = new Button())
            using (PaseoAdvancedListView list = new PaseoAdvancedListView())
            {
                // Column 0 edits with a combo box and column 1 with a variable box. The field read
                // below shows that the variable box editor is a PaseoAdvancedEditBox.
                PaseoColumnHeader attribute = new PaseoColumnHeader(PaseoEditingControlType.ComboBox);
                attribute.ItemList = new[] { new UIComboBoxItem("FileName"), new UIComboBoxItem("Size") };
                PaseoColumnHeader value = new PaseoColumnHeader(PaseoEditingControlType.VariableBox);
                list.Columns.AddRange(new ColumnHeader[] { attribute, value });
                list.Items.Add(new ListViewItem(new[] { "FileName", "\"a\"" }));
                cancel.Click += delegate { form.Close(); };
                form.Controls.Add(cancel);
                form.Controls.Add(list);
                // The cancel button closes the form, so Escape that reaches the form's cancel
                // handling hides it.
                form.CancelButton = cancel;
                // The form is shown so that Visible tells whether an Escape closed it.
                form.Show();

                list.EditCell(list.Items[0], 0);
                ((UIComboBox)attribute.EditingControl).SelectedIndex = 1;
                // Escape inside the combo editor drops the edit: the form stays open and the
                // "Size" choice is not written.
                PressKey(attribute.EditingControl, Keys.Escape);
                Assert.True(form.Visible);
                Assert.Equal("FileName", list.Items[0].Text);

                list.EditCell(list.Items[0], 1);
                TextBox formula = (TextBox)typeof(PaseoAdvancedEditBox).GetField("txtFormula", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(value.EditingControl);
                formula.Text = "\"b\"";
                // Enter in the formula text box ends the cell edit. The editor is hidden and
                // "\"b\"" is written to sub-item 1.
                PressKey(formula, Keys.Enter);
                Assert.False(value.EditingControl.Visible);
                Assert.Equal("\"b\"", list.Items[0].SubItems[1].Text);

                // With no edit open, Escape reaches the form's cancel button and closes the form.
                PressKey(list, Keys.Escape);
                Assert.False(form.Visible);
            }
        }

        // A key down goes first through the key handling of the control that has the focus and
        // its form, as the message loop does.
        private static void PressKey(Control control, Keys key)
        {
            // 0x100 is the Windows key-down message, with the key code as wParam. The handle is
            // created here if the control has none yet.
            Message message = Message.Create(control.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            control.PreProcessControlMessage(ref message);
        }

        // A task opened in its form and accepted keeps the description, criticality, timeout and
        // log settings it had.
        [Fact]
        public void WrapperFormAcceptedKeepsTheTasksAdvancedProperties()
        {
            // The step is in the scenario before the form opens, because SetProperties finds it by
            // InstanceID in that scenario.
            Scenario scenario = new Scenario();
            Treatment step = new Treatment("Export");
            scenario.Children.Add(step);
            step.Description = "Nightly export";
            step.Critical = PaseoCriticality.High;
            step.TimeOut = new Delay(5, TimeUnit.Hours);
            step.AppendToExternalFile = true;
            step.IncludeToPaseoLog = false;
            step.ExternalFilePath = "\"/tmp/export.log\"";

            using (frmNewWrapperBase form = new frmNewWrapperBase())
            {
                form.SetProperties(step.InstanceID, scenario);
                form.Show();
                // Accept writes the form's fields back to the step. The form is disposed before
                // the asserts, so the values must already be stored on the step.
                form.Accept();
            }

            Assert.Equal("Nightly export", step.Description);
            Assert.Equal(PaseoCriticality.High, step.Critical);
            // The five-hour timeout must keep both its value and its unit.
            Assert.Equal(5, step.TimeOut.DelayValue);
            Assert.Equal(TimeUnit.Hours, step.TimeOut.DelayUnit);
            Assert.True(step.AppendToExternalFile);
            Assert.False(step.IncludeToPaseoLog);
            Assert.Equal("\"/tmp/export.log\"", step.ExternalFilePath);
        }

        // A task accepted with a timeout of 1.5, which is no whole number: the form tells the
        // user its advanced properties could not all be saved.
        [Fact]
        public void WrapperFormAcceptedWithATimeoutItCannotSaveReportsIt()
        {
            Scenario scenario = new Scenario();
            Treatment step = new Treatment("Export");
            scenario.Children.Add(step);
            int reports = 0;

            using (frmNewWrapperBase form = new frmNewWrapperBase())
            using (Timer answer = new Timer())
            {
                form.SetProperties(step.InstanceID, scenario);
                form.Show();
                ((PaseoTimeoutBox)typeof(frmNewWrapperBase).GetField("ptbTreatmentTimeout", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).StringValue = "1.5";
                answer.Tick += delegate
                {
                    // OpenForms is copied first because closing a box removes it from that
                    // collection during the loop.
                    foreach (Form box in new ArrayList(Application.OpenForms))
                        if (box.GetType().Name == "frmExceptionBox")
                        {
                            reports++;
                            box.Close();
                        }
                };
                answer.Start();
                // The timer's ticks can only find the box while Accept is still running, so the
                // box is counted and closed from inside Accept.
                form.Accept();
            }

            // Exactly one report: one exception box for the whole Accept.
            Assert.Equal(1, reports);
        }

        // The mouse wheel over a formula combo box that has no items yet.
        [Fact]
        public void AdvancedComboBoxWheelWithoutItemsSelectsNothing()
        {
            using (PaseoAdvancedComboBox box = new PaseoAdvancedComboBox())
            {
                // OnMouseWheel is protected, so it is invoked through reflection and dispatches to
                // the box's override. A delta of -120 is one notch down.
                typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(box, new object[] { new MouseEventArgs(MouseButtons.None, 0, 5, 5, -120) });

                // With no items there is nothing to move to, so no item is selected.
                Assert.Equal(-1, box.ComboBox.SelectedIndex);
            }
        }

        [Fact]
        public void EncodingChooserItemsHoldTheEncodingTheirTextNames()
        {
            using (PaseoEncodingChooser chooser = new PaseoEncodingChooser())
            {
                // The first item, Default, is named by the language of the resources.
                for (int i = 1; i < chooser.ComboBox.Items.Count; i++)
                {
                    UIComboBoxItem item = chooser.ComboBox.Items[i];
                    // Each value is its item's text in quotes. Case is ignored and '-' and '_'
                    // count as equal, so a text utf-8 matches a value "\"UTF_8\"".
                    Assert.Equal("\"" + item.Text.Replace('-', '_') + "\"", ((string)item.Value).Replace('-', '_'), true);
                }
            }
        }

        [Fact]
        public void AdvancedEditBoxChecksItsFormula()
        {
            using (PaseoAdvancedEditBox box = new PaseoAdvancedEditBox())
            {
                box.Text = "\"ab\" + \"cd\"";
                Assert.True(box.HasValidSyntax);

                // An unclosed parenthesis with a missing operand fails the syntax check.
                box.Text = "(1 + ";
                Assert.False(box.HasValidSyntax);
            }
        }

        [Fact]
        public void RenameChangesVariableReferencesButNotQuotedText()
        {
            using (PaseoAdvancedEditBox box = new PaseoAdvancedEditBox())
            {
                box.Text = "@count@ + \" @count@\"";
                // The old name is given bare and the new one with its @ marks. Only the reference
                // outside the string literal changes.
                box.ApplyRename(PaseoElement.Variable, "count", "@total@");

                Assert.Equal("@total@ + \" @count@\"", box.Text);
                // The "@count@" left inside quotes does not count as a reference to the variable.
                Assert.False(box.Contains(PaseoElement.Variable, "count"));
            }
        }

        [Theory]
        [InlineData(Keys.Return, "@count@")]
        [InlineData(Keys.Escape, "")]
        public void IntelliSenseListLeavesItsFormUsableAfterAPickOrEscape(Keys key, string text)
        {
            Scenario scenario = new Scenario();
            // A numeric variable named count is listed in the IntelliSense tree as "@count@".
            scenario.Variables.Add(new Variable("count", "0", PaseoCustomType.Numeric));
            using (Form form = new Form())
            using (PaseoAdvancedEditBox box = new PaseoAdvancedEditBox())
            using (Timer press = new Timer())
            {
                form.Controls.Add(box);
                box.UpdateScenarioCommand(scenario);
                form.Show();
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                press.Tick += delegate
                {
                    // The timer handles the first visible frmIntelliSense it finds. It selects the
                    // @count@ node and sends the key to the tree's KeyDown handler.
                    foreach (Form list in Application.OpenForms)
                        if (list is frmIntelliSense && list.Visible)
                        {
                            TreeView tree = (TreeView)typeof(frmIntelliSense).GetField("tvVariables", flags).GetValue(list);
                            tree.SelectedNode = tree.Nodes.Find("@count@", true)[0];
                            typeof(frmIntelliSense).GetMethod("tvVariables_KeyDown", flags).Invoke(list, new object[] { tree, new KeyEventArgs(key) });
                            return;
                        }
                };
                press.Start();
                ((Button)typeof(PaseoFormulaManager).GetField("btnHelp", flags).GetValue(box)).PerformClick();
                press.Stop();

                // The host form must be enabled again after the list closes, whether an item was
                // picked with Return or dismissed with Escape.
                Assert.True(form.Enabled);
                Assert.Equal(text, box.Text);
            }
        }
    }
}
