/*
 * Renders a license as an HTML page. The head comes from a BlankReport. The body lists the
 * customer and purchase summary fields, a purchase link, and a table with one row per purchased
 * component. The constructor builds the report straight away, so the license must be assigned
 * before that call.
 */
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.SettingsObjects;

namespace Mitanor.MelnoRen.ToolBox
{
    public class LicenseReport : HtmlReport
    {
        LicenseInfo license;

        public LicenseReport(LicenseInfo license)
        {
            this.license = license;
            BuildReport();
        }

        public override void BuildReport()
        {
            // Uses the blank report's head markup as the starting content, so this body is
            // appended after a complete header.
            BlankReport bReport = new BlankReport("<License Info>");
            this.htmlContent = bReport.HtmlContent;
            this.StartBody();

            this.AddFormatedText(HtmlTextStyle.H1, "Summary");

            this.AddFormatedText(HtmlTextStyle.Simple, string.Format("Customer ID : {0}", license.CustomerID));
            this.AddFormatedText(HtmlTextStyle.Simple, string.Format("Organization : {0}", license.Organization));
            this.AddFormatedText(HtmlTextStyle.Simple, string.Format("Contact Mail : {0}", license.Email));
            this.AddSeparator();
            this.AddFormatedText(HtmlTextStyle.Simple, string.Format("Purchase Date : {0}", license.PurchaseDate));
            this.AddFormatedText(HtmlTextStyle.Simple, string.Format("Last Update Date : {0}", license.LastUpdateDate));
            this.AddSeparator();
            this.AddFormatedText(HtmlTextStyle.Simple, string.Format("Licensed Designers : {0}", license.DesignerNumber));
            this.AddFormatedText(HtmlTextStyle.Simple, string.Format("Licensed Engines : {0}", license.EngineNumber));
            this.StartParagraph();
            // The link target is the website address read from the designer parameters; an unset
            // parameter gives an empty target.
            this.AddLink(HtmlTextStyle.None, PaseoAssistance.GetMitanorWebSiteUrl(), string.Empty, PaseoStatus.Error.ToString(), string.Empty, "Buy more license");
            this.CloseParagraph();
            this.AddFormatedText(HtmlTextStyle.H1, "Purchased Components");

            this.StartTable(0, 0);
            this.StartTableLine("header");
            this.AddTableCell("Component Name");
            this.AddTableCell("Component Version");
            this.AddTableCell("Purchase Date");
            this.AddTableCell("Component Description");
            this.CloseTableLine();

            // Passed by reference so GetNextColorized can carry the row alternation from one
            // component to the next.
            bool isWhite = true;

            // With no purchased components, the table holds only its header row.
            foreach (PurchasedComponent comp in license.PurchasedComponents)
            {
                this.StartTableLine(this.GetNextColorized(ref isWhite));
                this.AddTableCell(comp.Name);
                this.AddTableCell(comp.Version);
                // ToLongDateString follows the current culture, so this column differs between
                // locales.
                this.AddTableCell(comp.PurchaseDate.ToLongDateString());
                this.AddTableCell(comp.Description);
                this.CloseTableLine();
            }

            this.CloseBody();
            this.CloseDocument();
        }

    }
}
