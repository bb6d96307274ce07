/*
 * Builds HTML reports of scenario objects on HtmlReport. Each class keeps its object and calls
 * BuildReport from its constructor, so a report is complete once it is constructed. Reports that
 * start their own page copy a BlankReport head before opening the body. The two collection reports
 * take a StringBuilder through the base constructor and only append to it, so they write no head.
 * LoopReport and TreatmentReport each produce a whole page on their own.
 */
using System;
using System.Text;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.ToolBox
{
    /// <summary>
    /// HTML report of a scenario: the page head and the scenario's general information. The body
    /// is left open so that a VariableCollectionReport and then a TableCollectionReport built on
    /// the same content can add their parts; the table report closes the page.
    /// </summary>
    public class ScenarioReport : HtmlReport
    {
        private Scenario scenario;

        public ScenarioReport(Scenario scenario)
        {
            this.scenario = scenario;
            // The field must be set before this call, because BuildReport reads it.
            BuildReport();
        }

        public override void BuildReport()
        {
            // The BlankReport supplies the page head, titled with the scenario name; its text is
            // copied in before the body starts.
            BlankReport head = new BlankReport(scenario.Name);
            this.htmlContent.Append(head.HtmlContent.ToString());
            this.StartBody();
            this.AddFormatedText(HtmlTextStyle.H1, scenario.Name);
            this.StartTable(0, 0);
            AddLine(resMgr.GetRessource("ScenarioDesigner.Info.Status"), scenario.Status.ToString());
            AddLine(resMgr.GetRessource("Common.Info.Description"), scenario.Description);
            // The condition goes through FormulaConvertor in ToFormula mode, whereas LoopReport
            // writes its formulas as stored.
            AddLine(resMgr.GetRessource("ScenarioDesigner.ExecutionCondition"), FormulaConvertor.ConvertTo(scenario.Condition.Formula, scenario, ConvertMode.ToFormula));
            // Only the table is closed; the body and document stay open for the collection
            // reports.
            this.CloseTable();
        }

        /// <summary>
        /// Writes a two-cell row: a label cell with the width COLUMN_WIDTH_PERCENT, then a value
        /// cell.
        /// </summary>
        private void AddLine(string label, string value)
        {
            this.StartTableLine();
            this.AddTableCell(label, TableStyleOption.SetColumnWidth, COLUMN_WIDTH_PERCENT);
            this.AddTableCell(value);
            this.CloseTableLine();
        }
    }

    /// <summary>
    /// Appends the variables of a scenario (name, type, value) to a report being built.
    /// </summary>
    public class VariableCollectionReport : HtmlReport
    {
        private VariableCollection variables;

        /// <summary>
        /// Passing partialContent to the base makes every Add call append to the builder the caller
        /// already holds.
        /// </summary>
        public VariableCollectionReport(StringBuilder partialContent, VariableCollection variables)
            : base(partialContent)
        {
            this.variables = variables;
            BuildReport();
        }

        public override void BuildReport()
        {
            this.AddFormatedText(HtmlTextStyle.H2, resMgr.GetRessource("Common.Info.Variables"));
            this.StartTable(0, 0);
            // The flag is passed by ref so that GetNextColorized can update it from one row to the
            // next; it starts at false for each report.
            bool colorized = false;
            foreach (Variable variable in variables)
            {
                this.StartTableLine(this.GetNextColorized(ref colorized));
                this.AddTableCell(variable.Name);
                this.AddTableCell(variable.Type.ToString());
                // A password is never written in a report.
                this.AddTableCell(variable.Type == PaseoCustomType.Password ? "****" : variable.Value);
                this.CloseTableLine();
            }
            this.CloseTable();
        }
    }

    /// <summary>
    /// Appends the tables of a scenario (name and columns) to a report being built and closes
    /// the page.
    /// </summary>
    public class TableCollectionReport : HtmlReport
    {
        private TableCollection tables;

        public TableCollectionReport(StringBuilder partialContent, TableCollection tables)
            : base(partialContent)
        {
            this.tables = tables;
            BuildReport();
        }

        public override void BuildReport()
        {
            this.AddFormatedText(HtmlTextStyle.H2, resMgr.GetRessource("Common.Info.Tables"));
            this.StartTable(0, 0);
            bool colorized = false;
            foreach (Table table in tables)
            {
                // System tables are left out of the report.
                if (table.SystemTable)
                    continue;
                // Joins the column names with ", ", so Id and Name give "Id, Name"; a table with
                // no columns gets an empty cell.
                StringBuilder columns = new StringBuilder();
                foreach (Column column in table.Columns)
                {
                    if (columns.Length > 0)
                        columns.Append(", ");
                    columns.Append(column.Name);
                }
                this.StartTableLine(this.GetNextColorized(ref colorized));
                this.AddTableCell(table.Name, TableStyleOption.SetColumnWidth, COLUMN_WIDTH_PERCENT);
                this.AddTableCell(columns.ToString());
                this.CloseTableLine();
            }
            this.CloseTable();
            // Ends the page, so this report must be the last one to append to the shared content.
            this.CloseBody();
            this.CloseDocument();
        }
    }

    /// <summary>
    /// HTML report of one treatment of a command's scenario.
    /// </summary>
    public class TreatmentReport : HtmlReport
    {
        private PaseoCommand command;
        private Guid treatmentID;

        public TreatmentReport(PaseoCommand command, Guid treatmentID)
        {
            this.command = command;
            this.treatmentID = treatmentID;
            BuildReport();
        }

        public override void BuildReport()
        {
            // The whole content comes from PropertiesGenerator; this class adds no head or body of
            // its own.
            this.htmlContent.Append(PropertiesGenerator.GetTreatmentAsHtml(command.Scenario, treatmentID));
        }
    }

    /// <summary>
    /// HTML report of a loop: its conditions, description and public properties.
    /// </summary>
    public class LoopReport : HtmlReport
    {
        private Loop loop;

        public LoopReport(Loop loop)
        {
            this.loop = loop;
            BuildReport();
        }

        public override void BuildReport()
        {
            BlankReport head = new BlankReport(loop.Name);
            this.htmlContent.Append(head.HtmlContent.ToString());
            this.StartBody();
            this.AddFormatedText(HtmlTextStyle.H1, loop.Name);
            this.StartTable(0, 0);
            AddLine(resMgr.GetRessource("ScenarioDesigner.Info.Status"), loop.Status.ToString());
            // Both formulas are written as stored, without conversion.
            AddLine(resMgr.GetRessource("ScenarioDesigner.ExecutionCondition"), loop.Condition.Formula);
            AddLine(resMgr.GetRessource("ScenarioDesigner.RepeatCondition"), loop.RepeatCondition.Formula);
            AddLine(resMgr.GetRessource("Common.Info.Description"), loop.Description);
            // Only public properties are listed, each as a label and value row after the fixed
            // lines.
            foreach (Property property in loop.Properties)
            {
                if (property.IsPublic)
                    AddLine(property.Name, property.Value);
            }
            this.CloseTable();
            this.CloseBody();
            this.CloseDocument();
        }

        /// <summary>
        /// Writes the same two-cell row as ScenarioReport.AddLine.
        /// </summary>
        private void AddLine(string label, string value)
        {
            this.StartTableLine();
            this.AddTableCell(label, TableStyleOption.SetColumnWidth, COLUMN_WIDTH_PERCENT);
            this.AddTableCell(value);
            this.CloseTableLine();
        }
    }
}
