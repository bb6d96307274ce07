/*
 * Runs the 7-Zip delete task and its form against real archives made with the 7z command line.
 * MakeArchive builds a fixed tree under src and packs it. DeleteStep adds include and exclude
 * tables with the column names the task reads and sets every step property, and AddMask adds one
 * row to one of those tables. Text values are formula literals and keep their quotes, while
 * numbers and flags are plain. Calling DeleteStep again makes new tables and replaces their IDs in
 * the step, so rows from an earlier run are not used.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using File = System.IO.File;
using Janus.Windows.EditControls;
using Mitanor.Controls.ComboBox;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Tests.Wrappers.Files;
using Mitanor.Wrappers.Design;
using Mitanor.Wrappers.Runtime;
using Xunit;

namespace Mitanor.Tests.Wrappers.Archives
{
    public class SevenZipTasksTests
    {
        /// <summary>
        /// src/a.txt, src/b.log, src/sub/c.txt, src/sub/d.log packed (with 7z itself) into name.
        /// </summary>
        private static void MakeArchive(FileTaskRunner runner, string name, string options)
        {
            Directory.CreateDirectory(runner.PathOf("src/sub"));
            File.WriteAllText(runner.PathOf("src/a.txt"), "a");
            File.WriteAllText(runner.PathOf("src/b.log"), "bb");
            File.WriteAllText(runner.PathOf("src/sub/c.txt"), "ccc");
            File.WriteAllText(runner.PathOf("src/sub/d.log"), "dddd");
            // "a" adds to the archive and -bd turns off the progress indicator. Because "." is
            // packed from inside src, entries are stored relative to it: a.txt, b.log, sub/c.txt,
            // sub/d.log.
            ProcessStartInfo info = new ProcessStartInfo("7z", "a -bd " + options + " '" + runner.PathOf(name) + "' .");
            info.WorkingDirectory = runner.PathOf("src");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                // Output is read to the end before waiting, so 7z never blocks on a full pipe.
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        private static void AddMask(FileTaskRunner runner, string property, string directory, string mask, string recurse)
        {
            // The step property holds the table's ID as text, and the table is found by that Guid.
            Table table = runner.Scenario.Tables[new System.Guid(runner[property])];
            Row row = table.AddNewRow();
            row.SetCellValue("SevenZipSourceDirectory", directory);
            row.SetCellValue("SevenZipFileMask", mask);
            row.SetCellValue("SevenZipOptionRecurse", recurse);
        }

        /// <summary>
        /// The step as frmSevenZipDelete saves it: include and exclude tables, archive, options.
        /// </summary>
        private static FileTaskRunner DeleteStep(FileTaskRunner runner, string archive, string type)
        {
            foreach (string property in new[] { "SevenZipIncludeFilesTableId", "SevenZipExcludeFilesTableId" })
            {
                Table table = new Table(property);
                table.Columns.Add(new Column("SevenZipSourceDirectory", ColumnType.Text));
                table.Columns.Add(new Column("SevenZipFileMask", ColumnType.Text));
                table.Columns.Add(new Column("SevenZipOptionRecurse", ColumnType.Text));
                runner.Scenario.Tables.Add(table);
                // Each table's ID goes into its property, which is how the task finds the table.
                runner.Set(property, table.ID.ToString());
            }
            // The counters start at 0, and the task fills them.
            return runner.Set("ArchiveFileName", runner.Quoted(archive)).Set("ArchiveSecured", "false").Set("ArchivePassword", "")
                .Set("WorkingDirectory", "").Set("ArchiveType", "\"" + type + "\"").Set("CompressionMethod", "")
                .Set("CompressionLevel", "5").Set("CreateSfxArchive", "false").Set("CreateSolidArchive", "false")
                .Set("UseMultiThread", "true").Set("ArchiveSize", "0").Set("ArchiveNumberOfFolders", "0")
                .Set("ArchiveNumberOfFiles", "0").Set("ArchiveTotalFileSize", "0").Set("ArchiveFilesCountProcessed", "0");
        }

        [Fact]
        public void IncludedEntriesLessExcludedOnesAreDeletedAndReported()
        {
            using (FileTaskRunner runner = new FileTaskRunner("7-Zip delete"))
            {
                MakeArchive(runner, "t.zip", "-tzip");
                DeleteStep(runner, "t.zip", "zip").Set("CompressionMethod", "\"Deflate\"").Set("OutputActivated", "true");
                // Include *.txt from the root, recursively, which matches a.txt and sub/c.txt.
                // Include *.log in sub only, which matches sub/d.log. Exclude sub/c.txt. That
                // leaves a.txt (1 byte) and sub/d.log (4 bytes) to delete, while b.log and
                // sub/c.txt remain.
                AddMask(runner, "SevenZipIncludeFilesTableId", "", "\"*.txt\"", "true");
                AddMask(runner, "SevenZipIncludeFilesTableId", "\"sub\"", "\"*.log\"", "false");
                AddMask(runner, "SevenZipExcludeFilesTableId", "\"sub\"", "\"c.txt\"", "false");
                Table output = runner.MapOutputs("OutputTableId", "SourceFile", "Size", "ProcessStatus");

                runner.Completes(new SevenZipDeleteTask());
                Assert.Equal(new[] { "2", "1", "2", "5" }, new[] { runner["ArchiveFilesCountProcessed"],
                    runner["ArchiveNumberOfFolders"], runner["ArchiveNumberOfFiles"], runner["ArchiveTotalFileSize"] });
                // ArchiveSize must match the archive's length on disk after the deletion.
                Assert.Equal(new FileInfo(runner.PathOf("t.zip")).Length.ToString(), runner["ArchiveSize"]);
                Assert.Equal(2, output.Rows.Count);
                // Deleted entries are listed in order: a.txt first, then d.log with its 4 bytes.
                Assert.Equal("a.txt", output.Rows[0].GetCellValue("SourceFile"));
                Assert.Equal("4", output.Rows[1].GetCellValue("Size"));
                Assert.Equal("Complete", output.Rows[1].GetCellValue("ProcessStatus"));
            }
        }

        private static UIComboBox Combo(frmSevenZipDelete form, string name)
        {
            // The private field holds the wrapper control; its inner ComboBox is what the user
            // picks from.
            return ((PaseoAdvancedComboBox)typeof(frmSevenZipDelete).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).ComboBox;
        }

        // frmSevenZipDelete: the archive type picked lists its compression methods at once, the
        // first of them chosen, so the step has a method to test and save.
        [Fact]
        public void DeleteFormListsTheMethodsOfThePickedArchiveType()
        {
            using (frmSevenZipDelete form = new frmSevenZipDelete())
            {
                UIComboBox type = Combo(form, "cbxArchiveType"), method = Combo(form, "cbxCompressionMethod");
                // Items are keyed by their quoted text.
                type.SelectedItem = type.Items["\"zip\""];
                // For zip, four methods are listed and the first, Copy, is already chosen.
                Assert.Equal(4, method.Items.Count);
                Assert.Equal("\"Copy\"", method.Text);
            }
        }

        // frmSevenZipDelete: a tar archive, which offers no compression method, passes the form's
        // checks.
        [Fact]
        public void DeleteFormAcceptsATarArchive()
        {
            using (FileTaskRunner runner = new FileTaskRunner("7-Zip delete"))
            using (frmSevenZipDelete form = new frmSevenZipDelete())
            {
                form.SetProperties(runner.Step.InstanceID, runner.Scenario);
                UIComboBox type = Combo(form, "cbxArchiveType");
                type.SelectedItem = type.Items["\"tar\""];
                BindingFlags member = BindingFlags.NonPublic | BindingFlags.Instance;
                ((PaseoAdvancedEditBox)typeof(frmSevenZipBase).GetField("txtArchiveFileName", member).GetValue(form)).Text = runner.Quoted("t.tar");
                ((Table)typeof(frmSevenZipBase).GetField("includeFilesTable", member).GetValue(form)).AddNewRow().SetCellValue("SevenZipFileMask", "\"*.txt\"");
                // CheckEntries has an out string parameter. Invoke writes it back into this array,
                // so message[0] carries the failure text into the assertion.
                object[] message = { string.Empty };
                Assert.True((bool)typeof(frmSevenZipDelete).GetMethod("CheckEntries", member).Invoke(form, message), (string)message[0]);
            }
        }

        [Fact]
        public void MissingArchiveAndWrongPasswordEndInError()
        {
            using (FileTaskRunner runner = new FileTaskRunner("7-Zip delete"))
            {
                DeleteStep(runner, "none.7z", "7z");
                AddMask(runner, "SevenZipIncludeFilesTableId", "", "\"*.txt\"", "true");
                Assert.Equal(PaseoStatus.Error, runner.Run(new SevenZipDeleteTask()));
                // The task must not create the archive it was asked to delete from.
                Assert.False(File.Exists(runner.PathOf("none.7z")));

                // A row naming nothing is left out, and with no name left nothing is deleted.
                MakeArchive(runner, "t.zip", "-tzip");
                DeleteStep(runner, "t.zip", "zip");
                // Empty directory and mask: the row names nothing.
                AddMask(runner, "SevenZipIncludeFilesTableId", "", "", "true");
                Assert.Equal(PaseoStatus.Error, runner.Run(new SevenZipDeleteTask()));
                Assert.Equal("No file to include is named", runner["ReturnMessage"]);

                // -mhe=on encrypts the file names as well, so the wrong password fails the whole
                // run instead of a single entry.
                MakeArchive(runner, "s.7z", "-t7z -mhe=on -psecret");
                DeleteStep(runner, "s.7z", "7z");
                AddMask(runner, "SevenZipIncludeFilesTableId", "", "\"*.txt\"", "true");
                runner.Set("ArchiveFileName", runner.Quoted("s.7z")).Set("ArchiveSecured", "true").Set("ArchivePassword", "\"wrong\"");
                Assert.Equal(PaseoStatus.Error, runner.Run(new SevenZipDeleteTask()));
                // Exit code 2 is 7-Zip's fatal-error code, and it opens the return message.
                Assert.StartsWith("7-Zip ended with code 2", runner["ReturnMessage"]);
                runner.Set("ArchivePassword", "\"secret\"");
                runner.Completes(new SevenZipDeleteTask());
                // With the right password, *.txt taken recursively matches a.txt and sub/c.txt: 2
                // entries.
                Assert.Equal("2", runner["ArchiveFilesCountProcessed"]);
            }
        }
    }
}
