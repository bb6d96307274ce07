/*
 * Builds the shared HTML head for reports: doctype, metadata, title, script, and a stylesheet
 * reference made from the inherited CSS format filled with the product home path.
 */
namespace Mitanor.MelnoRen.ToolBox
{
    public class BlankReport : HtmlReport
    {
        string title;

        public BlankReport(string title)
        {
            this.title = title;
            BuildReport();
        }

        public override void BuildReport()
        {
            this.AddDocType();
            this.StartDocument();
            this.StartHeader();
            this.AddMetaData();
            this.AddTitle(title);
            this.AddScript();
            // Example: home C:\Paseo Home becomes C|/Paseo%20Home. The next two replacements act
            // on the whole formatted string.
            string cssStyle = string.Format(CSS, RegistryOps.RegistryManager.GetPaseoHome().Replace(":", "|"));
            cssStyle = cssStyle.Replace(" ", "%20");
            cssStyle = cssStyle.Replace(@"\", "/");
            this.AddStyleSheet(cssStyle);
            this.CloseHeader();
        }
    }
}
