/*
 * Runs the line-and-character count task and the raw file import task on files in a scratch
 * folder. The tests check the values written back into the step and the output rows. They also
 * check the error properties or the task state when the input can't be used.
 */
using System.IO;
using File = System.IO.File;
using System.Text;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Wrappers.Runtime;
using Xunit;

namespace Mitanor.Tests.Wrappers.Files
{
    public class TextFileTasksTests
    {
        [Fact]
        public void LinesAndCharactersAreCounted()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Count"))
            {
                // Written in Latin-1 and read with that same FileType, so é is one character:
                // "héllo" 5 + CRLF 2 + "world" 5 + CRLF 2 gives 14 characters over 2 lines, with a
                // newline 2 characters long.
                File.WriteAllText(runner.PathOf("in.txt"), "héllo\r\nworld\r\n", Encoding.GetEncoding("iso-8859-1"));
                runner.Set("FileName", runner.Quoted("in.txt")).Set("FileType", "\"iso-8859-1\"")
                    .Set("CountLines", "true").Set("CountCharacters", "true").Set("CountLineBreak", "true")
                    .Set("NumberOfLines", "0").Set("NumberOfCharacters", "0").Set("NewLineText", "").Set("NewLineLength", "0");

                runner.Completes(new FileCountLinesAndCharactersTask());
                Assert.Equal("2", runner["NumberOfLines"]);
                Assert.Equal("14", runner["NumberOfCharacters"]);
                Assert.Equal("2", runner["NewLineLength"]);

                // Run is used instead of Completes, so only the count is checked: dropping the two
                // 2-character line breaks leaves 14 − 4 = 10.
                runner.Set("CountLineBreak", "false");
                runner.Run(new FileCountLinesAndCharactersTask());
                Assert.Equal("10", runner["NumberOfCharacters"]);
            }
        }

        [Fact]
        public void MissingFileEndsInError()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Count"))
            {
                runner.Set("FileName", runner.Quoted("none.txt")).Set("FileType", "\"utf-8\"")
                    .Set("CountLines", "true").Set("CountCharacters", "false").Set("CountLineBreak", "false");

                Assert.Equal(PaseoStatus.Error, runner.Run(new FileCountLinesAndCharactersTask()));
                // A missing file sets the error code to 1 and names the file in the error message.
                Assert.Equal("1", runner[PublicProperties.PARAM_ERR_CODE]);
                Assert.Contains("none.txt", runner[PublicProperties.PARAM_ERR_MSG]);
            }
        }

        [Fact]
        public void SelectedLinesAreImportedAsOutputRows()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Import"))
            {
                // The range is 1-based and inclusive: "2-3" selects "two" and "three", which gives
                // two rows and NumberOfLines 2, with the first row numbered 2.
                File.WriteAllLines(runner.PathOf("raw.txt"), new[] { "one", "two", "three", "four" });
                runner.Set("FileName", runner.Quoted("raw.txt")).Set("FileType", "\"Default\"")
                    .Set("SelectionType", "Range").Set("RangeText", "\"2-3\"").Set("NumberOfLines", "")
                    .Set("OutputActivated", "true");
                Table output = runner.MapOutputs("OutputTableId", "LineNumber", "LineText");

                runner.Completes(new ImportRawFileTask());
                Assert.Equal("2", runner["NumberOfLines"]);
                Assert.Equal(2, output.Rows.Count);
                Assert.Equal("2", output.Rows[0].GetCellValue("LineNumber"));
                Assert.Equal("three", output.Rows[1].GetCellValue("LineText"));
            }
        }

        [Fact]
        public void UnknownEncodingLeavesTheTaskUninitialized()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Import"))
            {
                runner.Set("FileName", runner.Quoted("raw.txt")).Set("FileType", "\"no-such-charset\"")
                    .Set("SelectionType", "All").Set("RangeText", "");
                ImportRawFileTask task = new ImportRawFileTask();
                // Run returns Error without calling Execute when set-up leaves the task in any
                // state other than Initialized. The state assertion shows the task stopped at
                // set-up with rejected parameters rather than failing while running.
                Assert.Equal(PaseoStatus.Error, runner.Run(task));
                Assert.Equal(Mitanor.MelnoRen.PaseoComponents.TaskState.ParametersErrors, task.GetState());
            }
        }
    }
}
