using System;
using System.IO;
using File = System.IO.File;
using System.Text;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Exports to the data file of the step, with the bulk copy program, either a table or view
    /// (BCPUseDatabasObject: bcp object out datafile) or the rows of a query
    /// (BCPUseDatabasQuery: the text BCPDatabasQueryText or the content of the file
    /// BCPDatabasQueryFileName; bcp "query" queryout datafile). For a table or view,
    /// BCPOptionUseExportFormat also writes the format file of the data (bcp object format nul
    /// -f formatfile, -x for an XML one with BCPOptionUseExportXmlFormat).
    /// </summary>
    public class DatabaseBCPExportTask : DatabaseBCPBaseTask
    {
        public const string WRAPPER_ID = "ef973ee0-e439-4af0-af14-eab415217481";

        private bool useObject;
        private string query;
        private bool useExportFormat;
        private bool useExportXmlFormat;
        private string exportFormatFilePath;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            base.ReadProperties();
            this.useObject = this.ReadBoolean("BCPUseDatabasObject");
            if (!this.useObject && this.ReadBoolean("BCPUseDatabasQuery"))
            {
                if (this.ReadBoolean("BCPUseDatabasQueryFile"))
                    this.query = File.ReadAllText(this.Resolve("BCPDatabasQueryFileName").Trim(), Encoding.Default);
                else
                    this.query = this.Resolve("BCPDatabasQueryText");
            }
            this.useExportFormat = this.useObject && this.ReadBoolean("BCPOptionUseExportFormat");
            this.useExportXmlFormat = this.useExportFormat && this.ReadBoolean("BCPOptionUseExportXmlFormat");
            if (this.useExportFormat)
                this.exportFormatFilePath = this.Resolve("BCPFormatFilePath").Trim();
        }

        protected override void Run()
        {
            if (!this.useObject && string.IsNullOrEmpty(this.query))
                throw new ArgumentException(string.Format("{0} '{1}' {2}", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                    "BCPDatabasQueryText", resMgr.GetRessource("Wrappers.Messages.IsMissing")));

            string source = this.useObject ? this.objectName : this.query.Trim();
            // The format file written for the export is not read by it.
            this.RunBulkCopy(this.BuildArguments(source, this.useObject ? "out" : "queryout", this.dataFilePath,
                this.useExportFormat ? null : this.formatFilePath, true));
            if (this.useExportFormat)
            {
                var arguments = this.BuildArguments(source, "format", "nul", this.exportFormatFilePath, false);
                if (this.useExportXmlFormat)
                    arguments.Add("-x");
                this.RunBulkCopy(arguments);
            }
        }
    }
}
