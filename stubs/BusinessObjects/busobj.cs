// Stand-in for SAP BusinessObjects Desktop Intelligence's COM interop (namespace busobj): BusinessObjects is
// a host program that can't run here. Written from the suite's calls, not from the vendor's code.
//
// A document (.rep) is an XML file:
//   <document name="Sales">
//     <prompt name="Year" />                          prompts, answered before a refresh
//     <report name="Summary">                         reports, in order
//       <page>Sales for {Year}</page>                 pages of text; a refresh puts each prompt's answer in
//     </report>                                       place of {name}
//   </document>
// Users are listed in busobj.users beside this assembly ("login=password" or "domain\login=password").
// Logged in, a document can be refreshed (every prompt must have an answer); offline it can't. Reports export
// as text, RTF, HTML (layout and characteristics), PDF, Excel (SpreadsheetML 2003, one worksheet per report,
// one row per line) or XML (the document format above); a document exports all its reports into one file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace busobj
{
    public enum BoHTMLLayout
    {
        boHTMLOnePage,
        boHTMLSectionBySection,
        boHTMLBoth
    }

    /// <summary>
    /// The BusinessObjects application: a login, then the documents it opens.
    /// </summary>
    public class ApplicationClass
    {
        private readonly Documents documents;
        private bool loggedIn;
        private bool offline;

        public ApplicationClass()
        {
            this.documents = new Documents(this);
        }

        public bool Interactive { get; set; }

        public bool Visible { get; set; }

        public Documents Documents
        {
            get { return this.documents; }
        }

        public bool IsLoggedIn
        {
            get { return this.loggedIn; }
        }

        public bool IsOffline
        {
            get { return this.offline; }
        }

        /// <summary>
        /// Logs in against the users file; an unknown login or a wrong password throws.
        /// </summary>
        public void LoginAs(string user, string password, bool offline, string domain)
        {
            string usersFile = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ApplicationClass).Assembly.CodeBase).LocalPath), "busobj.users");
            bool known = false;
            if (File.Exists(usersFile))
            {
                foreach (string line in File.ReadAllLines(usersFile))
                {
                    string entry = line.Trim();
                    int equal = entry.IndexOf('=');
                    if (entry.StartsWith("#") || equal < 0)
                        continue;
                    string login = entry.Substring(0, equal);
                    if ((login == user || (!string.IsNullOrEmpty(domain) && login == domain + "\\" + user)) && entry.Substring(equal + 1) == password)
                        known = true;
                }
            }
            if (!known)
                throw new UnauthorizedAccessException(string.Format("Login failed for user '{0}': unknown user or wrong password.", user));
            this.loggedIn = true;
            this.offline = offline;
        }

        public void Quit()
        {
            this.documents.CloseAll();
            this.loggedIn = false;
        }
    }

    public class Documents
    {
        private readonly ApplicationClass application;
        private readonly List<Document> open = new List<Document>();

        internal Documents(ApplicationClass application)
        {
            this.application = application;
        }

        public int Count
        {
            get { return this.open.Count; }
        }

        /// <summary>
        /// Opens a document file; it needs a login first. A missing file throws
        /// FileNotFoundException, a file that is not a document throws FormatException.
        /// </summary>
        public Document Open(string fileName)
        {
            if (!this.application.IsLoggedIn)
                throw new InvalidOperationException("Log in before opening a document.");
            if (!File.Exists(fileName))
                throw new FileNotFoundException(string.Format("The document '{0}' could not be found.", fileName), fileName);
            Document document = new Document(this.application, fileName);
            this.open.Add(document);
            return document;
        }

        internal void CloseAll()
        {
            this.open.Clear();
        }
    }

    /// <summary>
    /// A prompt of the document and its answer.
    /// </summary>
    public class Variable
    {
        public Variable(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }

        public string Value { get; set; }
    }

    public class Document
    {
        private readonly ApplicationClass application;
        private readonly List<Report> reports = new List<Report>();
        private readonly List<Variable> variables = new List<Variable>();

        internal Document(ApplicationClass application, string fileName)
        {
            this.application = application;
            this.FullName = fileName;
            XmlDocument xml = new XmlDocument();
            try
            {
                xml.Load(fileName);
            }
            catch (XmlException ex)
            {
                throw new FormatException(string.Format("'{0}' is not a BusinessObjects document: {1}", fileName, ex.Message));
            }
            if (xml.DocumentElement == null || xml.DocumentElement.Name != "document")
                throw new FormatException(string.Format("'{0}' is not a BusinessObjects document.", fileName));
            this.Name = xml.DocumentElement.GetAttribute("name");
            if (this.Name.Length == 0)
                this.Name = Path.GetFileNameWithoutExtension(fileName);
            foreach (XmlElement prompt in xml.DocumentElement.SelectNodes("prompt"))
                this.variables.Add(new Variable(prompt.GetAttribute("name")));
            foreach (XmlElement report in xml.DocumentElement.SelectNodes("report"))
            {
                List<string> pages = new List<string>();
                foreach (XmlElement page in report.SelectNodes("page"))
                    pages.Add(page.InnerText);
                this.reports.Add(new Report(report.GetAttribute("name"), pages));
            }
        }

        public string Name { get; private set; }

        public string FullName { get; private set; }

        public List<Report> Reports
        {
            get { return this.reports; }
        }

        /// <summary>
        /// The document's prompts.
        /// </summary>
        public List<Variable> Variables
        {
            get { return this.variables; }
        }

        /// <summary>
        /// Runs the document's queries again: each prompt's answer replaces {name} in the pages.
        /// Offline, or with a prompt left without an answer, it throws.
        /// </summary>
        public void Refresh()
        {
            if (this.application.IsOffline)
                throw new InvalidOperationException("The document can't be refreshed offline.");
            foreach (Variable variable in this.variables)
            {
                if (variable.Value == null)
                    throw new InvalidOperationException(string.Format("The prompt '{0}' has no answer.", variable.Name));
            }
            foreach (Report report in this.reports)
            {
                for (int i = 0; i < report.Pages.Count; i++)
                {
                    string page = report.Pages[i];
                    foreach (Variable variable in this.variables)
                        page = page.Replace("{" + variable.Name + "}", variable.Value);
                    report.Pages[i] = page;
                }
            }
        }

        public void ExportAsText(string fileName)
        {
            Report.WriteText(fileName, this.reports);
        }

        public void ExportAsRtf(string fileName)
        {
            Report.WriteRtf(fileName, this.reports);
        }

        public void ExportAsPDF(string fileName)
        {
            Report.WritePdf(fileName, this.reports);
        }

        public void ExportAsHtml(string fileName, BoHTMLLayout layout, int characteristics)
        {
            Report.WriteHtml(fileName, this.reports, layout, characteristics);
        }

        public void ExportAsExcel(string fileName)
        {
            Report.WriteExcel(fileName, this.reports);
        }

        public void ExportAsXml(string fileName)
        {
            Report.WriteXml(fileName, this.Name, this.reports);
        }

        public void Close()
        {
        }
    }

    public class Report
    {
        private readonly List<string> pages;

        internal Report(string name, List<string> pages)
        {
            this.Name = name;
            this.pages = pages;
        }

        public string Name { get; private set; }

        public int NumberOfPages
        {
            get { return this.pages.Count; }
        }

        public List<string> Pages
        {
            get { return this.pages; }
        }

        public void ExportAsText(string fileName)
        {
            WriteText(fileName, new List<Report> { this });
        }

        public void ExportAsRtf(string fileName)
        {
            WriteRtf(fileName, new List<Report> { this });
        }

        public void ExportAsPDF(string fileName)
        {
            WritePdf(fileName, new List<Report> { this });
        }

        /// <summary>
        /// characteristics: the sum of the HTML characteristics wanted (the caller's flags); it is
        /// written in the page's head.
        /// </summary>
        public void ExportAsHtml(string fileName, BoHTMLLayout layout, int characteristics)
        {
            WriteHtml(fileName, new List<Report> { this }, layout, characteristics);
        }

        public void ExportAsExcel(string fileName)
        {
            WriteExcel(fileName, new List<Report> { this });
        }

        public void ExportAsXml(string fileName)
        {
            WriteXml(fileName, this.Name, new List<Report> { this });
        }

        internal static void WriteExcel(string fileName, List<Report> reports)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            using (XmlWriter xml = XmlWriter.Create(fileName, settings))
            {
                xml.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                xml.WriteStartElement("Workbook", ss);
                xml.WriteAttributeString("xmlns", "ss", null, ss);
                foreach (Report report in reports)
                {
                    xml.WriteStartElement("Worksheet", ss);
                    xml.WriteAttributeString("Name", ss, report.Name);
                    xml.WriteStartElement("Table", ss);
                    foreach (string page in report.pages)
                    {
                        foreach (string line in page.Split('\n'))
                        {
                            xml.WriteStartElement("Row", ss);
                            xml.WriteStartElement("Cell", ss);
                            xml.WriteStartElement("Data", ss);
                            xml.WriteAttributeString("Type", ss, "String");
                            xml.WriteString(line.TrimEnd('\r'));
                            xml.WriteEndElement();
                            xml.WriteEndElement();
                            xml.WriteEndElement();
                        }
                    }
                    xml.WriteEndElement();
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
        }

        internal static void WriteXml(string fileName, string documentName, List<Report> reports)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter xml = XmlWriter.Create(fileName, settings))
            {
                xml.WriteStartElement("document");
                xml.WriteAttributeString("name", documentName);
                foreach (Report report in reports)
                {
                    xml.WriteStartElement("report");
                    xml.WriteAttributeString("name", report.Name);
                    foreach (string page in report.pages)
                        xml.WriteElementString("page", page);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
        }

        internal static void WriteText(string fileName, List<Report> reports)
        {
            StringBuilder text = new StringBuilder();
            foreach (Report report in reports)
            {
                text.AppendLine(report.Name);
                foreach (string page in report.pages)
                    text.AppendLine(page);
            }
            File.WriteAllText(fileName, text.ToString());
        }

        internal static void WriteRtf(string fileName, List<Report> reports)
        {
            StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}");
            foreach (Report report in reports)
            {
                rtf.Append(@"{\b ").Append(RtfEscape(report.Name)).Append(@"}\par ");
                for (int i = 0; i < report.pages.Count; i++)
                    rtf.Append(RtfEscape(report.pages[i])).Append(i + 1 < report.pages.Count ? @"\page " : @"\par ");
            }
            rtf.Append("}");
            File.WriteAllText(fileName, rtf.ToString(), Encoding.ASCII);
        }

        private static string RtfEscape(string text)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}')
                    escaped.Append('\\').Append(c);
                else if (c == '\n')
                    escaped.Append(@"\line ");
                else if (c > 127)
                    escaped.Append(@"\u").Append(((int)c).ToString(CultureInfo.InvariantCulture)).Append('?');
                else if (c != '\r')
                    escaped.Append(c);
            }
            return escaped.ToString();
        }

        /// <summary>
        /// OnePage: every page in one block; SectionBySection: one block per page; Both: both.
        /// </summary>
        internal static void WriteHtml(string fileName, List<Report> reports, BoHTMLLayout layout, int characteristics)
        {
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\">");
            html.AppendFormat("<meta name=\"layout\" content=\"{0}\"><meta name=\"characteristics\" content=\"{1}\"></head><body>",
                layout, characteristics);
            foreach (Report report in reports)
            {
                html.Append("<h1>").Append(System.Net.WebUtility.HtmlEncode(report.Name)).Append("</h1>");
                if (layout != BoHTMLLayout.boHTMLSectionBySection)
                    html.Append("<div class=\"onepage\"><pre>").Append(System.Net.WebUtility.HtmlEncode(string.Join("\n", report.pages.ToArray()))).Append("</pre></div>");
                if (layout != BoHTMLLayout.boHTMLOnePage)
                {
                    foreach (string page in report.pages)
                        html.Append("<div class=\"section\"><pre>").Append(System.Net.WebUtility.HtmlEncode(page)).Append("</pre></div>");
                }
            }
            html.Append("</body></html>");
            File.WriteAllText(fileName, html.ToString());
        }

        /// <summary>
        /// A PDF with one page per report page, its lines in Helvetica.
        /// </summary>
        internal static void WritePdf(string fileName, List<Report> reports)
        {
            List<string> contents = new List<string>();
            foreach (Report report in reports)
            {
                foreach (string page in report.pages)
                {
                    StringBuilder stream = new StringBuilder("BT /F1 11 Tf 50 800 Td 14 TL ");
                    stream.Append("(").Append(PdfEscape(report.Name)).Append(") Tj T* ");
                    foreach (string line in page.Split('\n'))
                        stream.Append("(").Append(PdfEscape(line.TrimEnd('\r'))).Append(") Tj T* ");
                    stream.Append("ET");
                    contents.Add(stream.ToString());
                }
            }
            List<string> objects = new List<string>();
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            StringBuilder kids = new StringBuilder();
            for (int i = 0; i < contents.Count; i++)
                kids.AppendFormat("{0} 0 R ", 4 + 2 * i);
            objects.Add(string.Format("<< /Type /Pages /Kids [{0}] /Count {1} >>", kids, contents.Count));
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>");
            for (int i = 0; i < contents.Count; i++)
            {
                objects.Add(string.Format("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {0} 0 R >>", 5 + 2 * i));
                objects.Add(string.Format("<< /Length {0} >>\nstream\n{1}\nendstream", Encoding.ASCII.GetByteCount(contents[i]), contents[i]));
            }
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.AppendFormat("{0} 0 obj\n{1}\nendobj\n", i + 1, objects[i]);
            }
            int xref = pdf.Length;
            pdf.AppendFormat("xref\n0 {0}\n0000000000 65535 f \n", objects.Count + 1);
            foreach (int offset in offsets)
                pdf.AppendFormat("{0:D10} 00000 n \n", offset);
            pdf.AppendFormat("trailer\n<< /Size {0} /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", objects.Count + 1, xref);
            File.WriteAllText(fileName, pdf.ToString(), Encoding.ASCII);
        }

        private static string PdfEscape(string text)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\\' || c == '(' || c == ')')
                    escaped.Append('\\').Append(c);
                else
                    escaped.Append(c < 128 ? c : '?');
            }
            return escaped.ToString();
        }
    }
}
