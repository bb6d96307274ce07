using System;
using System.Collections.Generic;
using System.IO;
using File = System.IO.File;
using BO = busobj;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Exports BusinessObjects reports to files (form frmBusinessObjectsExport), in ExportFormat, to
    /// the folder ExportFolderPath. Without a report selection the whole document goes into one file
    /// named ExportFileName; a selection of one report goes into ExportFileName too, and each report
    /// of a larger selection into a file named after it. The format's extension is added to a name
    /// without one. An existing file is deleted first when DeleteExportFileIfExists is set, and is
    /// otherwise an error. HTML uses HtmlLayout (a BoHTMLLayout name) and HtmlCharacteristics (the sum
    /// of the BoHTMLCharacteristic flags).
    /// </summary>
    public class BusinessObjectsExportTask : BusinessObjectsBaseTask
    {
        public const string WRAPPER_ID = "b69a7224-cf24-4a60-9138-754f66950dde";

        /// <summary>
        /// The export formats, named as the form's file type images are.
        /// </summary>
        public enum BoExportFormat
        {
            Excel,
            Htm,
            Pdf,
            Rtf,
            Text,
            Xml
        }

        private static readonly string[] Extensions = { ".xls", ".htm", ".pdf", ".rtf", ".txt", ".xml" };

        [Flags]
        public enum BoHTMLCharacteristic
        {
            Foreground = 1,
            Background = 2,
            Borders = 4,
            Graphs = 8,
            Frames = 16,
            FreeForm = 32,
            Font = 64
        }

        private BoExportFormat exportFormat;
        private string exportFileName;
        private string exportFolderPath;
        private bool deleteExportFileIfExists;
        private BO.BoHTMLLayout htmlLayout;
        private int htmlCharacteristics;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            this.exportFileName = this.Resolve("ExportFileName").Trim();
            this.exportFolderPath = this.Resolve("ExportFolderPath").Trim();
            try
            {
                this.exportFormat = (BoExportFormat)Enum.Parse(typeof(BoExportFormat), this.Raw("ExportFormat"), true);
                this.deleteExportFileIfExists = this.ReadBoolean("DeleteExportFileIfExists");
                string layout = this.Raw("HtmlLayout");
                this.htmlLayout = layout.Length == 0 ? BO.BoHTMLLayout.boHTMLOnePage : (BO.BoHTMLLayout)Enum.Parse(typeof(BO.BoHTMLLayout), layout, true);
                string characteristics = this.Raw("HtmlCharacteristics");
                this.htmlCharacteristics = characteristics.Length == 0 ? 0 : Convert.ToInt32(characteristics);
            }
            catch (Exception ex)
            {
                this.AddError(ex.Message);
            }
        }

        protected override void ProcessReports(BO.Document document, List<BO.Report> reports)
        {
            if (!Directory.Exists(this.exportFolderPath))
                throw new DirectoryNotFoundException(string.Format("The folder '{0}' does not exist", this.exportFolderPath));
            if (!this.reportSelectionActivated)
            {
                string fileName = this.PrepareFile(this.exportFileName.Length > 0 ? this.exportFileName : document.Name);
                this.Export(document, null, fileName);
                return;
            }
            foreach (BO.Report report in reports)
            {
                string name = reports.Count == 1 && this.exportFileName.Length > 0 ? this.exportFileName : report.Name;
                this.Export(document, report, this.PrepareFile(name));
            }
        }

        /// <summary>
        /// The full name of the file to write, with the format's extension; an existing file is
        /// deleted, or throws when it may not be.
        /// </summary>
        private string PrepareFile(string name)
        {
            string fileName = Path.Combine(this.exportFolderPath, name);
            if (Path.GetExtension(fileName).Length == 0)
                fileName += Extensions[(int)this.exportFormat];
            if (File.Exists(fileName))
            {
                if (!this.deleteExportFileIfExists)
                    throw new IOException(string.Format("The file '{0}' already exists", fileName));
                File.Delete(fileName);
            }
            return fileName;
        }

        /// <summary>
        /// Exports one report, or the whole document when report is null.
        /// </summary>
        private void Export(BO.Document document, BO.Report report, string fileName)
        {
            switch (this.exportFormat)
            {
                case BoExportFormat.Htm:
                    if (report == null)
                        document.ExportAsHtml(fileName, this.htmlLayout, this.htmlCharacteristics);
                    else
                        report.ExportAsHtml(fileName, this.htmlLayout, this.htmlCharacteristics);
                    break;
                case BoExportFormat.Pdf:
                    if (report == null)
                        document.ExportAsPDF(fileName);
                    else
                        report.ExportAsPDF(fileName);
                    break;
                case BoExportFormat.Rtf:
                    if (report == null)
                        document.ExportAsRtf(fileName);
                    else
                        report.ExportAsRtf(fileName);
                    break;
                case BoExportFormat.Excel:
                    if (report == null)
                        document.ExportAsExcel(fileName);
                    else
                        report.ExportAsExcel(fileName);
                    break;
                case BoExportFormat.Xml:
                    if (report == null)
                        document.ExportAsXml(fileName);
                    else
                        report.ExportAsXml(fileName);
                    break;
                default:
                    if (report == null)
                        document.ExportAsText(fileName);
                    else
                        report.ExportAsText(fileName);
                    break;
            }
            this.AddInformation(string.Format("{0} exported to {1}", report == null ? document.Name : report.Name, fileName));
        }
    }
}
