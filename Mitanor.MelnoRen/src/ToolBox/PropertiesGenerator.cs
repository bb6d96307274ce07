/*
 * Produces self-contained HTML pages that describe a scenario treatment or loop. Each page starts
 * with GetHeader's doctype and embedded stylesheet. Next come a title bar from GetTableHeader,
 * styled by the item's status, and a general table of fields and conditions. FillPropertiesBlock's
 * list of public properties comes last. Condition formulas and property values are passed through
 * FormulaConvertor against the whole scenario before output, and all members are static and share
 * one resource manager for the localized row labels.
 */
using System;
using System.Text;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.MelnoRen.ToolBox
{
    public class PropertiesGenerator
    {
        /// <summary>
        /// Status-named classes such as Complete, Error and Running supply the title bar background
        /// when GetTableHeader is given a status name like Error as its class.
        /// </summary>
        const string CSS_STYLE = "<style type=\"text/css\">body { background-color: none; margin-left: 5pt; margin-top: 0pt; font-family: Verdana; font-size: 8pt; }h4  { text-align: center; font-family: Verdana; font-size: 8 pt; margin-bottom: 0; font-style: italic; color: Navy; font-weight: normal; }hr { color: navy; }.Disable { background-color: #505050; }.Complete { background-color: green; }.Error { background-color: red; }.Pause { background-color: #E5E600; }.Running { background-color: lime; }.Standby { background-color: #DEDEDE; }.Waiting { background-color: #DEDEDE; }li { padding-top: 0; padding-bottom: 0; vertical-align: middle; list-style-type: none; }table { border: 0; font-family: Verdana; font-size: 8pt; width: 100%; }.group { border-bottom: thin solid navy; font-weight: bold; }.public {\tbackground-color: #8080FF;\tcolor: white; }.private {\tbackground-color: #DEDEDE; }tr#objectName { color: white; background-color: #8080FF; font-weight: bold; }th#objectName { border-bottom: thin solid silver; color: white; }</style>"; 

        /// <summary>
        /// The stylesheet goes in as an argument, not as part of this format string, so its braces
        /// are not read as placeholders.
        /// </summary>
        const string HTML_HEAD = @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN""><html xmlns=""http://www.w3.org/1999/xhtml""><head><title>{0}</title><style>{1}</style></head>";

        /// <summary>
        /// Private so no instance can be created; only the static members are used.
        /// </summary>
        private PropertiesGenerator()
        {
        }

        static PaseoRessourcesManager resMgr = new PaseoRessourcesManager();

        public static string GetHeader(string title)
        {
            return string.Format(HTML_HEAD, title, CSS_STYLE);
        }

        /// <summary>
        /// The class attribute selects a stylesheet rule; for example, className Error gives the
        /// red header background.
        /// </summary>
        public static string GetTableHeader(string title, string className)
        {
            return string.Format("<table>\n\t<tr>\n\t" +
                                 "<th id=\"objectName\" colspan=\"2\" class=\"{0}\">{1}</th></tr></table>",
                                 className, title);
        }

        /// <summary>
        /// Writes a group heading row, then one row per property. Each value is converted to
        /// formula text, but only public properties produce a row, so a source with no public
        /// properties shows just the heading.
        /// </summary>
        private static void FillPropertiesBlock(StringBuilder target, Scenario scenario, ScenarioItem source)
        {
            target.AppendFormat("<table>\n\t");
            target.AppendFormat(@"<tr><td colspan=""2"" class=""group"">{0}</td></tr>",
                resMgr.GetRessource("Common.Info.Properties"));
            string formula;
            foreach (Property property in source.Properties)
            {
                formula = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
                if (property.IsPublic)
                {
                    target.AppendFormat("<tr class=\"public\"><td>{0}</td><td>{1}</td></tr>", property.Name, formula);
                }
            }
            target.Append("<table>\n\t");
        }

        public static string GetTreatmentAsHtml(Scenario scenario, Guid treamentID)
        {
            // An unknown id gives null and an empty string result; an item that is not a Treatment
            // makes the cast throw.
            ScenarioItem item = scenario.GetChildren(treamentID);
            if (item != null)
            {
                Treatment t = (Treatment)item;

                StringBuilder result = new StringBuilder(GetHeader(t.Name));

                result.Append("<body>");
                result.Append(GetTableHeader(t.Name, t.Status.ToString()));

                result.AppendFormat("<table>\n\t");

                result.AppendFormat(@"<tr><td colspan=""2"" class=""group"">{0}</td></tr>",
                    resMgr.GetRessource("ScenarioDesigner.Info.General"));

                result.AppendFormat(@"<tr><td>{0}</td><td>{1}</td></tr>",
                    resMgr.GetRessource("ScenarioDesigner.Info.Status"), t.Status.ToString());
                result.AppendFormat(@"<tr><td>{0}</td><td>{1}</td></tr>",
                    resMgr.GetRessource("ScenarioDesigner.Info.Implemented"), t.Configured);
                result.AppendFormat(@"<tr><td>{0}</td><td>{1}</td></tr>",
                    resMgr.GetRessource("Common.Info.Description"), t.Description);
                result.AppendFormat(@"<tr><td>{0}</td><td>{1}</td></tr>",
                    resMgr.GetRessource("ScenarioDesigner.Info.Critical"), t.Critical);
                result.AppendFormat(@"<tr><td>{0}</td><td>{1}</td></tr>",
                    resMgr.GetRessource("Common.Info.TreatementTimeout"), t.TimeOut.ToString());
                // The treatment's own condition is labelled as the trigger condition, whereas a
                // loop's condition is labelled as the execution condition.
                string formula = FormulaConvertor.ConvertTo(t.Condition.Formula, scenario, ConvertMode.ToFormula);
                result.AppendFormat(@"<tr><td>{0}</td><td>{1}</td></tr>",
                    resMgr.GetRessource("ScenarioDesigner.TriggerCondition"), formula);
                string condition = string.Empty;
                // ExecutionCondition is optional: when the property is absent, the row is still
                // written with an empty value.
                if (t.Properties.ContainsKey("ExecutionCondition"))
                {
                    condition = FormulaConvertor.ConvertTo(t.Properties["ExecutionCondition"].Value, scenario, ConvertMode.ToFormula);
                }

                result.AppendFormat(@"<tr><td>{0}</td><td>{1}</td></tr>",
                    resMgr.GetRessource("ScenarioDesigner.ExecutionCondition"), condition);
                result.Append("<table>\n\t");

                // The properties block follows the general table within the same body.
                FillPropertiesBlock(result, scenario, t);

                result.Append("</body>\n</html>");

                return result.ToString();
            }
            return string.Empty;
        }

        public static string GetLoopAsHtml(Scenario scenario, Guid loopID)
        {
            // Same lookup as for treatments: an unknown id returns an empty string, and a non-Loop
            // item makes the cast throw.
            ScenarioItem item = scenario.GetChildren(loopID);
            if (item != null)
            {
                Loop l = (Loop)item;
                if (l == null)
                {
                    return string.Empty;
                }

                StringBuilder result = new StringBuilder(GetHeader(l.Name));

                result.Append("<body>");
                result.Append(GetTableHeader(l.Name, l.Status.ToString()));

                result.Append("<table>\n\t");

                result.AppendFormat(@"<tr><td colspan=""2"" class=""group"">{0}</td></tr>",
                    resMgr.GetRessource("ScenarioDesigner.Info.General"));
                result.AppendFormat(@"<tr><td>{0}</td><td>{1}</td></tr>",
                    resMgr.GetRessource("ScenarioDesigner.Info.Status"), l.Status.ToString());
                // Here the loop's Condition is the one shown under the execution condition label.
                string formula = FormulaConvertor.ConvertTo(l.Condition.Formula, scenario, ConvertMode.ToFormula);
                result.AppendFormat(@"<tr><td>{0}</td><td>{1}</td></tr>",
                    resMgr.GetRessource("ScenarioDesigner.ExecutionCondition"), formula);
                // The repeat condition gets its own row and is converted the same way as the other
                // formulas.
                string repeatCondContent = FormulaConvertor.ConvertTo(l.RepeatCondition.Formula, scenario, ConvertMode.ToFormula);
                result.AppendFormat(@"<tr><td>{0}</td><td>{1}</td></tr>",
                    resMgr.GetRessource("ScenarioDesigner.RepeatCondition"), repeatCondContent);
                result.AppendFormat(@"<tr><td>{0}</td><td>{1}</td></tr>",
                    resMgr.GetRessource("Common.Info.Description"), l.Description);
                result.Append("<table>\n\t");

                FillPropertiesBlock(result, scenario, l);

                result.Append("</body>\n</html>");

                return result.ToString();
            }

            return string.Empty;
        }

    }
}
