using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.XPath;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Evaluates the XPath query on the XML file sourceFile and writes the values found (the
    /// value of each selected node, or the single value of a number, text or boolean expression),
    /// joined by the separator, to targetFile; an existing target is replaced only when overwrite
    /// is set.
    /// </summary>
    public class XPathTask : SystemBaseTask
    {
        public const string WRAPPER_ID = "93a48602-365b-4c8a-8569-bd4c4d62e39d";

        private string sourceFile;
        private string query;
        private string targetFile;
        private string separator;
        private bool overwrite;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            sourceFile = ResolveProperty("sourceFile", true).Trim();
            query = ResolveProperty("query", true);
            targetFile = ResolveProperty("targetFile", true).Trim();
            separator = ResolveProperty("separator", true);
            overwrite = Convert.ToBoolean(ResolveProperty("overwrite", true));
        }

        protected override bool Run()
        {
            if (!File.Exists(sourceFile))
            {
                Fail(string.Format("File '{0}' not found.", sourceFile));
                return false;
            }
            if (File.Exists(targetFile) && !overwrite)
            {
                Fail(string.Format("File '{0}' already exists.", targetFile));
                return false;
            }

            XPathNavigator navigator = new XPathDocument(sourceFile).CreateNavigator();
            object result = navigator.Evaluate(query);
            List<string> values = new List<string>();
            XPathNodeIterator nodes = result as XPathNodeIterator;
            if (nodes != null)
            {
                while (nodes.MoveNext())
                    values.Add(nodes.Current.Value);
            }
            else if (result is bool)
            {
                values.Add(result.ToString().ToLower());
            }
            else
            {
                values.Add(Convert.ToString(result, CultureInfo.InvariantCulture));
            }

            File.WriteAllText(targetFile, string.Join(separator, values.ToArray()));
            AddInformation(string.Format("{0} value(s) of '{1}' written to '{2}'.", values.Count, query, targetFile));
            return true;
        }
    }
}
