using System.IO;
using System.Reflection;
using File = System.IO.File;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Wrappers.Design;
using Mitanor.Tests.Wrappers.Files;
using Mitanor.Wrappers.Runtime;
using Xunit;

namespace Mitanor.Tests.Wrappers.Office
{
    public class BusinessObjectsExportTaskTests
    {
        /// <summary>
        /// A document (the stand-in's XML form) with the prompt Year and two reports, and the step as
        /// frmBusinessObjectsExport saves it, answering Year with 2024 and logged in as the stand-in's
        /// user mitanor.
        /// </summary>
        private static FileTaskRunner ExportStep(FileTaskRunner runner)
        {
            File.WriteAllText(runner.PathOf("sales.rep"), "<document name=\"Sales\"><prompt name=\"Year\" />"
                + "<report name=\"Summary\"><page>Total {Year}: 10</page><page>Notes</page></report>"
                + "<report name=\"Detail\"><page>Rows of {Year}</page></report></document>");
            Directory.CreateDirectory(runner.PathOf("out"));
            Table prompts = PublicTableStructure.CreateComputingTable();
            Row answer = prompts.AddNewRow();
            answer.SetCellValue(PublicTableStructure.KEY_TARGET_VARIABLE_ID, "Year");
            answer.SetCellValue(PublicTableStructure.KEY_EXPRESSION, "\"20\"+\"24\"");
            runner.Scenario.Tables.Add(prompts);
            return runner.Set("DocumentPath", runner.Quoted("sales.rep")).Set("RefreshDocument", "True").Set("Login", "\"mitanor\"")
                .Set("Password", "\"mitanor\"").Set("SecurityDomain", "").Set("WorkOffline", "False")
                .Set("ReportSelectionActivated", "True").Set("ReportSelection", "2").Set("BoVariablesTableID", prompts.ID.ToString())
                .Set("ExportFormat", "Text").Set("ExportFileName", "\"detail\"").Set("ExportFolderPath", runner.Quoted("out"))
                .Set("DeleteExportFileIfExists", "False").Set("HtmlCharacteristics", "0").Set("HtmlLayout", "boHTMLOnePage");
        }

        [Fact]
        public void RefreshedReportsAreExportedByFormatAndName()
        {
            using (FileTaskRunner runner = new FileTaskRunner("BO export"))
            {
                ExportStep(runner);
                using (BusinessObjectsExportTask task = new BusinessObjectsExportTask())
                    runner.Completes(task);
                Assert.Equal("Detail\nRows of 2024\n", File.ReadAllText(runner.PathOf("out/detail.txt")).Replace("\r", ""));

                runner.Set("ReportSelection", "1;2").Set("ExportFormat", "Htm").Set("HtmlLayout", "boHTMLSectionBySection").Set("HtmlCharacteristics", "5");
                using (BusinessObjectsExportTask task = new BusinessObjectsExportTask())
                {
                    runner.Completes(task);
                    Assert.Equal(new[] { 2, 1 }, task.GetInnerReports().ConvertAll(r => r.NumberOfPages).ToArray());
                }
                string html = File.ReadAllText(runner.PathOf("out/Summary.htm"));
                Assert.Contains("<div class=\"section\"><pre>Total 2024: 10</pre></div>", html);
                Assert.Contains("content=\"5\"", html);
                Assert.True(File.Exists(runner.PathOf("out/Detail.htm")));

                runner.Set("ReportSelectionActivated", "False").Set("ExportFormat", "Pdf").Set("ExportFileName", "\"all.pdf\"");
                using (BusinessObjectsExportTask task = new BusinessObjectsExportTask())
                    runner.Completes(task);
                Assert.StartsWith("%PDF-1.4", File.ReadAllText(runner.PathOf("out/all.pdf")));
            }
        }

        [Fact]
        public void RefusedLoginExistingFileAndOfflineRefreshFail()
        {
            using (FileTaskRunner runner = new FileTaskRunner("BO export"))
            {
                ExportStep(runner).Set("Password", "\"wrong\"");
                using (BusinessObjectsExportTask task = new BusinessObjectsExportTask())
                    Assert.Equal(PaseoStatus.Error, runner.Run(task));
                Assert.Contains("Login failed", runner["ReturnMessage"]);

                File.WriteAllText(runner.PathOf("out/detail.txt"), "old");
                runner.Set("Password", "\"mitanor\"");
                using (BusinessObjectsExportTask task = new BusinessObjectsExportTask())
                    Assert.Equal(PaseoStatus.Error, runner.Run(task));
                Assert.Equal("old", File.ReadAllText(runner.PathOf("out/detail.txt")));
                runner.Set("DeleteExportFileIfExists", "True");
                using (BusinessObjectsExportTask task = new BusinessObjectsExportTask())
                    runner.Completes(task);

                runner.Set("WorkOffline", "True");
                using (BusinessObjectsExportTask task = new BusinessObjectsExportTask())
                    Assert.Equal(PaseoStatus.Error, runner.Run(task));
                Assert.Contains("offline", runner["ReturnMessage"]);
            }
        }

        // frmBusinessObjectsExport reopened on a saved step shows a prompt answer naming a variable
        // by the variable's name.
        [Fact]
        public void FormShowsSavedPromptAnswersByVariableName()
        {
            using (FileTaskRunner runner = new FileTaskRunner("BO export"))
            {
                Variable year = new Variable("Year", "2024", PaseoCustomType.Text);
                runner.Scenario.Variables.Add(year);
                Table prompts = PublicTableStructure.CreateComputingTable();
                Row answer = prompts.AddNewRow();
                answer.SetCellValue(PublicTableStructure.KEY_TARGET_VARIABLE_ID, "Year");
                answer.SetCellValue(PublicTableStructure.KEY_EXPRESSION, "@" + year.ID + "@");
                runner.Scenario.Tables.Add(prompts);
                ExportStep(runner).Set("Edited", "true").Set("BoVariablesTableID", prompts.ID.ToString());
                using (frmBusinessObjectsExport form = new frmBusinessObjectsExport())
                {
                    form.SetProperties(runner.Step.InstanceID, runner.Scenario);
                    PaseoParametersGrid grid = (PaseoParametersGrid)typeof(frmBusinessObjectsBase).GetField("pgVariables", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    Assert.Equal("@Year@", grid.CurrentTable.Rows[0].GetCellValue(PublicTableStructure.KEY_EXPRESSION));
                }
            }
        }
    }
}
