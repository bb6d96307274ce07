/*
 * Runs the file delete task and the directory move task on real files in a scratch folder, then
 * checks both the disk and the counters each task writes back into its step. Every test builds a
 * step with FileTaskRunner and sets all properties and tables before running it. Completes is used
 * where success is expected, and Run where an Error status is expected. DeleteStep supplies the
 * whole delete configuration, and AddRule appends filter rows to a rules table that must already
 * be in the scenario.
 */
using System.IO;
using File = System.IO.File;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Wrappers.Runtime;
using Xunit;

namespace Mitanor.Tests.Wrappers.Files
{
    public class FileSystemTasksTests
    {
        /// <summary>
        /// Sets each property the delete task is given, with string values in their own double
        /// quotes and booleans bare; the mask goes through as is, so callers quote it. The counters
        /// start empty so the assertions only see values the task wrote. The runner is returned so
        /// that chained Set calls can override these defaults.
        /// </summary>
        private static FileTaskRunner DeleteStep(FileTaskRunner runner, string mask)
        {
            return runner.Set("FileOperationsCommand", "Delete").Set("SourceDirectory", runner.Quoted("src"))
                .Set("SourceFileMask", mask).Set("IncludeSubDirectory", "true").Set("CaseSensitive", "false")
                .Set("DeleteEmptyDirectory", "true").Set("TotalFilesCount", "").Set("FilesCountMatched", "")
                .Set("FilesCountUnMatched", "").Set("FilesCountProcessed", "").Set("FilesCountUnProcessed", "");
        }

        /// <summary>
        /// Appends one rule row to the table whose ID is stored in RulesTableId, so that property
        /// must be set and the table added to the scenario before the first call, or the Guid parse
        /// or the lookup fails.
        /// </summary>
        private static void AddRule(FileTaskRunner runner, string attribute, string ruleOperator, string value)
        {
            Table rules = runner.Scenario.Tables[new System.Guid(runner["RulesTableId"])];
            Row row = rules.AddNewRow();
            row.SetCellValue(PublicTableStructure.KEY_RULE_ATTRIBUTE, attribute);
            row.SetCellValue(PublicTableStructure.KEY_RULE_OPERATOR, ruleOperator);
            row.SetCellValue(PublicTableStructure.KEY_RULE_VALUE, value);
        }

        [Fact]
        public void MatchingFilesAreDeletedWithTheFoldersTheyEmptied()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Delete"))
            {
                Directory.CreateDirectory(runner.PathOf("src/sub"));
                Directory.CreateDirectory(runner.PathOf("src/kept"));
                // The upper-case extension is matched by the *.txt mask only because CaseSensitive
                // is false.
                File.WriteAllText(runner.PathOf("src/big.TXT"), "0123456789");
                // Reached through IncludeSubDirectory; deleting it empties sub, which
                // DeleteEmptyDirectory then removes.
                File.WriteAllText(runner.PathOf("src/sub/c.txt"), "0123456789");
                // One byte, so it fails the Size GreaterThan 5 rule; it passes the name rule but
                // still counts as unmatched, so passing one rule is not enough.
                File.WriteAllText(runner.PathOf("src/small.txt"), "0");
                // Fails the mask, so kept stays: only the folders the task empties are removed.
                File.WriteAllText(runner.PathOf("src/kept/b.log"), "0123456789");
                Table rules = PublicTableStructure.CreateRulesTable();
                runner.Scenario.Tables.Add(rules);
                DeleteStep(runner, "\"*.txt\"").Set("RulesTableId", rules.ID.ToString()).Set("OutputActivated", "true");
                AddRule(runner, "Size", "GreaterThan", "5");
                AddRule(runner, "FileName", "NotEqualTo", "\"x*\"");
                Table output = runner.MapOutputs("OutputTableId", "SourceFile", "ProcessStatus");

                runner.Completes(new FileOperationsDeleteTask());
                Assert.False(File.Exists(runner.PathOf("src/big.TXT")));
                Assert.False(Directory.Exists(runner.PathOf("src/sub")));
                Assert.True(File.Exists(runner.PathOf("src/small.txt")));
                Assert.True(File.Exists(runner.PathOf("src/kept/b.log")));
                // The total counts all four files under src, subfolders included. big.TXT and
                // sub/c.txt match, while small.txt and kept/b.log do not, and both matches are
                // processed with none left over.
                Assert.Equal(new[] { "4", "2", "2", "2", "0" }, new[] { runner["TotalFilesCount"], runner["FilesCountMatched"],
                    runner["FilesCountUnMatched"], runner["FilesCountProcessed"], runner["FilesCountUnProcessed"] });
                Assert.Equal(2, output.Rows.Count);
                Assert.Equal("Complete", output.Rows[0].GetCellValue("ProcessStatus"));
            }
        }

        [Fact]
        public void CaseSensitiveMaskAndMissingSourceDirectory()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Delete"))
            {
                Directory.CreateDirectory(runner.PathOf("src"));
                File.WriteAllText(runner.PathOf("src/A.TXT"), "x");
                // Overrides the false from DeleteStep: A.TXT no longer matches, and a run that
                // deletes nothing still completes.
                DeleteStep(runner, "\"*.txt\"").Set("CaseSensitive", "true");
                runner.Completes(new FileOperationsDeleteTask());
                Assert.True(File.Exists(runner.PathOf("src/A.TXT")));

                // Only the source changes on the same step. Run reports Error both when set-up
                // leaves the task uninitialized and when execution fails, so this shows only that
                // the task does not complete.
                runner.Set("SourceDirectory", runner.Quoted("nowhere"));
                Assert.Equal(PaseoStatus.Error, runner.Run(new FileOperationsDeleteTask()));
            }
        }

        [Fact]
        public void DirectoryTreeIsMoved()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Move"))
            {
                Directory.CreateDirectory(runner.PathOf("src/sub"));
                File.WriteAllText(runner.PathOf("src/a.txt"), "a");
                File.WriteAllText(runner.PathOf("src/sub/b.txt"), "b");
                runner.Set("SourceDirectory", runner.Quoted("src")).Set("DestinationDirectory", runner.Quoted("dst"))
                    .Set("Overwrite", "false").Set("FilesCount", "").Set("DirectoriesCount", "");

                runner.Completes(new DirectoryMoveTask());
                Assert.False(Directory.Exists(runner.PathOf("src")));
                Assert.Equal("b", File.ReadAllText(runner.PathOf("dst/sub/b.txt")));
                // a.txt and sub/b.txt are counted; sub is the only directory counted, and the
                // moved root src itself is not.
                Assert.Equal("2", runner["FilesCount"]);
                Assert.Equal("1", runner["DirectoriesCount"]);
            }
        }

        [Fact]
        public void ExistingDestinationIsReplacedOnlyWithOverwrite()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Move"))
            {
                Directory.CreateDirectory(runner.PathOf("src"));
                Directory.CreateDirectory(runner.PathOf("dst"));
                File.WriteAllText(runner.PathOf("src/a.txt"), "new");
                File.WriteAllText(runner.PathOf("dst/a.txt"), "old");
                runner.Set("SourceDirectory", runner.Quoted("src")).Set("DestinationDirectory", runner.Quoted("dst"))
                    .Set("Overwrite", "false").Set("FilesCount", "").Set("DirectoriesCount", "");

                // The second run below needs src/a.txt, so the refused move must leave the source
                // in place as well as the old destination file.
                Assert.Equal(PaseoStatus.Error, runner.Run(new DirectoryMoveTask()));
                Assert.Equal("old", File.ReadAllText(runner.PathOf("dst/a.txt")));

                runner.Set("Overwrite", "true");
                runner.Completes(new DirectoryMoveTask());
                Assert.Equal("new", File.ReadAllText(runner.PathOf("dst/a.txt")));
            }
        }
    }
}
