using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.Rules;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Wrappers.Runtime.Rules;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// What the PsTools steps share (forms 042-049, base frmPsToolsBase): the computers they work
    /// on (MachineName: names separated by commas, none for this computer), the account that
    /// reaches them (Login, Password), the folder of the PsTools programs (PsToolsDirectory, else
    /// the PaseoTools folder of the registry), one run of a PsTools program per computer with its
    /// output kept in ExecutionOutput, and the rows the listing steps write through their output
    /// mapping when the rules of the rules table let them pass.
    /// </summary>
    public abstract class PsToolsBaseTask : SystemBaseTask
    {
        protected List<string> computers;
        protected string login;
        protected string password;
        protected string toolsDirectory;

        /// <summary>
        /// The text the PsTools programs printed during the run.
        /// </summary>
        protected readonly StringBuilder executionOutput = new StringBuilder();

        private List<KeyValuePair<string, PaseoRule>> rules;

        /// <summary>
        /// Does the step's job on one computer (null: this computer); returns false, after Fail,
        /// when it failed there.
        /// </summary>
        protected abstract bool RunOn(string computer);

        protected override void ReadProperties()
        {
            computers = new List<string>();
            foreach (string name in ResolveProperty("MachineName", true).Split(','))
            {
                string computer = name.Trim().TrimStart('\\');
                if (computer.Length > 0)
                    computers.Add(computer);
            }
            login = ResolveProperty("Login", true).Trim();
            password = ResolveProperty("Password", false);
            toolsDirectory = ResolveProperty("PsToolsDirectory", true).Trim();
            if (toolsDirectory.Length == 0)
                toolsDirectory = RegistryManager.GetPaseoTools();
            rules = ReadRules();
        }

        /// <summary>
        /// A property the form writes only once it has been opened: "" when the step lacks it.
        /// </summary>
        protected string ResolveOptional(string propertyName)
        {
            return this.Properties[propertyName] == null ? string.Empty : ResolveProperty(propertyName, true);
        }

        /// <summary>
        /// A value the form stores as it is (an enum name, "True"/"False"): "" when absent.
        /// </summary>
        protected string RawValue(string propertyName)
        {
            Property p = this.Properties[propertyName];
            return p == null ? string.Empty : FormulaConvertor.UnQuoteValue(p.Value.Trim());
        }

        protected bool RawBoolean(string propertyName)
        {
            return string.Equals(RawValue(propertyName), bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        protected override bool Run()
        {
            executionOutput.Length = 0;
            SetOutput("ExecutionOutput", string.Empty, PaseoCustomType.Text);
            bool ok = true;
            try
            {
                List<string> targets = computers.Count > 0 ? computers : new List<string> { null };
                foreach (string computer in targets)
                {
                    if (!RunOn(computer))
                        ok = false;
                }
            }
            finally
            {
                SetOutput("ExecutionOutput", executionOutput.ToString(), PaseoCustomType.Text);
            }
            return ok;
        }

        /// <summary>
        /// The name a computer is shown by: this computer's name for null.
        /// </summary>
        protected static string ComputerName(string computer)
        {
            return computer ?? Environment.MachineName;
        }

        /// <summary>
        /// Runs a PsTools program of the tools folder on a computer: [\\computer] [-u login
        /// [-p password]] -accepteula -nobanner, then the step's arguments, then rawArguments as they are.
        /// Returns its exit code, with what it printed (output and errors) in output.
        /// </summary>
        protected int RunTool(string tool, string computer, List<string> arguments, string rawArguments, out string output)
        {
            string path = Path.Combine(toolsDirectory, tool + ".exe");
            if (!System.IO.File.Exists(path))
                throw new FileNotFoundException(string.Format("The PsTools program '{0}' was not found.", path), path);

            List<string> all = new List<string>();
            if (computer != null)
                all.Add(@"\\" + computer);
            if (login.Length > 0)
            {
                all.AddRange(new[] { "-u", login });
                if (password.Length > 0)
                    all.AddRange(new[] { "-p", password });
            }
            all.AddRange(new[] { "-accepteula", "-nobanner" });
            all.AddRange(arguments);
            string line = JoinArguments(all);
            if (!string.IsNullOrEmpty(rawArguments))
                line += " " + rawArguments;
            AddDebugInformation(path + " " + (password.Length > 0 ? line.Replace(password, "****") : line));

            ProcessStartInfo info = new ProcessStartInfo(path, line);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.RedirectStandardInput = true;
            info.CreateNoWindow = true;
            StringBuilder text = new StringBuilder();
            using (Process process = Process.Start(info))
            {
                process.StandardInput.Close();
                process.ErrorDataReceived += delegate(object sender, DataReceivedEventArgs e) { if (e.Data != null) lock (text) text.AppendLine(e.Data); };
                process.BeginErrorReadLine();
                string outputLine;
                while ((outputLine = process.StandardOutput.ReadLine()) != null)
                {
                    lock (text)
                        text.AppendLine(outputLine);
                    AddComponentOutput(outputLine);
                }
                process.WaitForExit();
                output = text.ToString();
                executionOutput.Append(output);
                return process.ExitCode;
            }
        }

        /// <summary>
        /// A command line from its arguments. On Windows each argument holding a space, a quote or
        /// nothing is quoted; Mono on Unix splits the line as a shell does, so there each argument
        /// is single-quoted.
        /// </summary>
        private static string JoinArguments(List<string> arguments)
        {
            StringBuilder line = new StringBuilder();
            bool unix = Path.DirectorySeparatorChar == '/';
            foreach (string argument in arguments)
            {
                if (line.Length > 0)
                    line.Append(' ');
                if (unix)
                    line.Append('\'').Append(argument.Replace("'", "'\\''")).Append('\'');
                else if (argument.Length > 0 && argument.IndexOfAny(new[] { ' ', '\t', '"' }) < 0)
                    line.Append(argument);
                else
                    line.Append('"').Append(argument.Replace("\"", "\\\"")).Append('"');
            }
            return line.ToString();
        }

        /// <summary>
        /// Ends the run on one computer in error: the message is logged and kept with the code as
        /// the step's return.
        /// </summary>
        protected bool Fail(string computer, int code, string message)
        {
            string text = string.Format("{0}: {1}", ComputerName(computer), message.Trim());
            AddError(text);
            SetReturn(code, text);
            return false;
        }

        /// <summary>
        /// One test per row of the rules table (RuleAttribute, RuleOperator, RuleValue): the text
        /// a row gives for the attribute (a handled data key, HostsRule for its computer, PsTools
        /// for the name of a psinfo field) against the value, a formula; sizes and free space are
        /// compared as numbers, the installation date as a date.
        /// </summary>
        private List<KeyValuePair<string, PaseoRule>> ReadRules()
        {
            List<KeyValuePair<string, PaseoRule>> list = new List<KeyValuePair<string, PaseoRule>>();
            if (this.rulesTable == null)
                return list;
            foreach (Row row in this.rulesTable.Rows)
            {
                string attribute = row.GetCellValue(PublicTableStructure.KEY_RULE_ATTRIBUTE);
                RuleOperator ruleOperator = (RuleOperator)Enum.Parse(typeof(RuleOperator), row.GetCellValue(PublicTableStructure.KEY_RULE_OPERATOR));
                string value = FormulaComputor.Resolve(row.GetCellValue(PublicTableStructure.KEY_RULE_VALUE), this.scenario);
                if (FormulaComputor.LastError != null)
                    throw new FormatException(string.Format("Rule on {0}: {1}", attribute, FormulaComputor.LastError.GetErrorMessage()));
                PaseoRule rule = new RuleText(ruleOperator, value);
                if (attribute == HandledDataBuilder.OUTPUT_PSTOOLS_VOLUME_SIZE || attribute == HandledDataBuilder.OUTPUT_DRIVE_FREE_SPACE
                    || attribute == HandledDataBuilder.OUTPUT_DRIVE_FREE_SPACE_PERCENT)
                    rule = new RuleNumeric(ruleOperator, Double.Parse(value, CultureInfo.InvariantCulture));
                else if (attribute == HandledDataBuilder.OUTPUT_PSTOOLS_INSTALL_DATE)
                    rule = new RuleDate(ruleOperator, DateTime.Parse(value, CultureInfo.InvariantCulture));
                list.Add(new KeyValuePair<string, PaseoRule>(attribute, rule));
            }
            return list;
        }

        /// <summary>
        /// Writes one output row (through the output mapping, when it is active) if the row passes
        /// every rule; returns whether it did.
        /// </summary>
        protected bool AddRow(string computer, IDictionary values)
        {
            values[PsToolsRuleType.HostsRule.ToString()] = ComputerName(computer);
            foreach (KeyValuePair<string, PaseoRule> rule in rules)
            {
                if (!values.Contains(rule.Key))
                    throw new FormatException(string.Format("Unknown rule attribute '{0}'", rule.Key));
                if (!rule.Value.Apply(values[rule.Key]))
                    return false;
            }
            if (this.outputActivated && this.outputTable != null)
                OutputRows.Add(this.scenario, this.outputTable, values);
            return true;
        }
    }
}
