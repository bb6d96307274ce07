/*
 * Lists a directory's files, keeps those whose bare name matches the mask and that pass every
 * rule, and hands each one to the subclass's ProcessFile. ReadProperties must fill the four fields
 * before Run uses them. Run builds the mask regex and the rule predicates once with MaskExpression
 * and ReadRules. It then walks the file list, describes each matched file with Describe and sends
 * that Hashtable to OutputRows.Add. It then writes the five counters and throws if any file
 * failed. Subclasses add only the per-file command and, if they need it, the EndProcessing hook.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Rules;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Base of the file operations tasks (form 030 and its subclasses). It lists the files of
    /// SourceDirectory matching SourceFileMask (masks separated by ';', in subdirectories when
    /// IncludeSubDirectory is set, case-sensitive when CaseSensitive is set), keeps those passing
    /// every rule of the rules table (Size, CreateDate, ModificationDate, FileAttribute, FileName)
    /// within the maximum size to process, hands each to ProcessFile, counts them and writes one
    /// output row per matched file. A file that fails to be processed makes the run end in Error.
    /// </summary>
    public abstract class FileOperationsTask : FileBaseTask
    {
        /// <summary>
        /// Filled by ReadProperties and read by Run. caseSensitive is also read by ReadRules, so
        /// FileName rules follow the same case setting as the main mask.
        /// </summary>
        protected string sourceDirectory;
        protected string sourceFileMask;
        protected bool includeSubDirectory;
        protected bool caseSensitive;

        protected override void ReadProperties()
        {
            this.sourceDirectory = this.Resolve("SourceDirectory");
            this.sourceFileMask = this.Resolve("SourceFileMask");
            this.includeSubDirectory = this.ReadBoolean("IncludeSubDirectory");
            this.caseSensitive = this.ReadBoolean("CaseSensitive");
        }

        /// <summary>
        /// Carries out the step's command on one matched file; throws when it fails.
        /// </summary>
        protected abstract void ProcessFile(FileInfo file, IDictionary outputValues);

        /// <summary>
        /// Called once every file has been handed to ProcessFile.
        /// </summary>
        protected virtual void EndProcessing()
        {
        }

        protected override void Run()
        {
            // Checked first, so a missing directory ends the run before any rule is parsed or any
            // counter output is written.
            if (!Directory.Exists(this.sourceDirectory))
                throw new DirectoryNotFoundException(string.Format("Directory '{0}' not found", this.sourceDirectory));
            // Both the mask and the rules are built once, before listing. A malformed rule throws
            // here, before any file is touched and before the finally block that writes the
            // counters is entered.
            Regex mask = MaskExpression(this.sourceFileMask, this.caseSensitive);
            List<Predicate<FileInfo>> rules = this.ReadRules();

            // Every file is listed with "*", and filtering is left to the regex, so ';'-separated
            // masks and the case setting apply. With subdirectories, the mask sees only the bare
            // file name, not its relative path.
            FileInfo[] files = new DirectoryInfo(this.sourceDirectory).GetFiles("*",
                this.includeSubDirectory ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            int matched = 0, processed = 0, unprocessed = 0, failed = 0;
            try
            {
                foreach (FileInfo file in files)
                {
                    // An empty rules list passes every file, because TrueForAll on an empty list
                    // is true. Files failing the mask or any rule count only toward the unmatched
                    // total.
                    if (!mask.IsMatch(file.Name) || !rules.TrueForAll(delegate(Predicate<FileInfo> rule) { return rule(file); }))
                        continue;
                    matched++;
                    // The row values are taken before ProcessFile runs, so they describe the file
                    // as it was, even if the command removes it.
                    Hashtable values = Describe(file);
                    // A file over the size limit is left alone with status Standby. It counts as
                    // unprocessed but not as failed, so it does not turn the run into Error.
                    if (this.IsMaxSizeReached(file.Length))
                    {
                        unprocessed++;
                        values[HandledDataBuilder.OUTPUT_PROCESS_STATUS] = PaseoStatus.Standby.ToString();
                    }
                    else
                    {
                        // Catching here lets the loop go on to the next file. The failure is kept
                        // as a warning, an Error status and its message in the output row.
                        try
                        {
                            this.ProcessFile(file, values);
                            processed++;
                            values[HandledDataBuilder.OUTPUT_PROCESS_STATUS] = PaseoStatus.Complete.ToString();
                        }
                        catch (Exception ex)
                        {
                            unprocessed++;
                            failed++;
                            this.AddWarning(string.Format("{0}: {1}", file.FullName, ex.Message));
                            values[HandledDataBuilder.OUTPUT_PROCESS_STATUS] = PaseoStatus.Error.ToString();
                            values[HandledDataBuilder.OUTPUT_PROCESS_ERROR_MESSAGE] = ex.Message;
                        }
                    }
                    // One row is written per matched file, whatever its status, and only when
                    // output is activated and a mapping table exists.
                    if (this.outputActivated && this.outputTable != null)
                        OutputRows.Add(this.scenario, this.outputTable, values);
                }
                // Reached only when the whole loop finishes without an exception escaping it.
                // Per-file failures are caught, so they do not stop it.
                this.EndProcessing();
            }
            finally
            {
                // Runs even when an exception escapes the loop. Example: of 10 files, 4 match, 1
                // is over the size limit and 1 throws, giving Total 10, Matched 4, UnMatched 6,
                // Processed 2 and UnProcessed 2.
                this.SetOutput("TotalFilesCount", files.Length.ToString());
                this.SetOutput("FilesCountMatched", matched.ToString());
                this.SetOutput("FilesCountUnMatched", (files.Length - matched).ToString());
                this.SetOutput("FilesCountProcessed", processed.ToString());
                this.SetOutput("FilesCountUnProcessed", unprocessed.ToString());
            }
            // Thrown only after the counters are set. In the example above, failed is 1, so the
            // run ends with this IOException.
            if (failed > 0)
                throw new IOException(string.Format("{0} file(s) could not be processed", failed));
        }

        /// <summary>
        /// The keys are HandledDataBuilder output keys, the same ones OutputRows.Add looks up for
        /// HandledData mappings. Dates pass through DateTimeConvertor.FormatDate, and attributes
        /// use the FileAttributes name list.
        /// </summary>
        private static Hashtable Describe(FileInfo file)
        {
            DateTimeConvertor dates = new DateTimeConvertor();
            Hashtable values = new Hashtable();
            values[HandledDataBuilder.OUTPUT_SOURCE_DIR] = file.DirectoryName;
            values[HandledDataBuilder.OUTPUT_SOURCE_FILE] = file.Name;
            values[HandledDataBuilder.OUTPUT_SIZE] = file.Length.ToString();
            values[HandledDataBuilder.OUTPUT_DATE_CREATE] = dates.FormatDate(file.CreationTime);
            values[HandledDataBuilder.OUTPUT_DATE_MODIF] = dates.FormatDate(file.LastWriteTime);
            values[HandledDataBuilder.OUTPUT_DATE_ACCESS] = dates.FormatDate(file.LastAccessTime);
            values[HandledDataBuilder.OUTPUT_ATTRIBUTES] = file.Attributes.ToString();
            return values;
        }

        /// <summary>
        /// One test per row of the rules table (RuleAttribute, RuleOperator, RuleValue). The value
        /// is a formula giving a size in bytes, a date (yyyy-MM-dd HH:mm:ss), a FileAttributes name or a file name
        /// pattern (EqualTo/NotEqualTo match wildcards).
        /// </summary>
        private List<Predicate<FileInfo>> ReadRules()
        {
            // With no rules table the list stays empty, so every file that matches the mask is
            // kept.
            List<Predicate<FileInfo>> rules = new List<Predicate<FileInfo>>();
            if (this.rulesTable == null)
                return rules;
            foreach (Row row in this.rulesTable.Rows)
            {
                string attribute = row.GetCellValue(PublicTableStructure.KEY_RULE_ATTRIBUTE);
                // Parsed without ignoring case, so the operator cell must hold an exact
                // RuleOperator name. Otherwise Enum.Parse throws.
                RuleOperator ruleOperator = (RuleOperator)Enum.Parse(typeof(RuleOperator), row.GetCellValue(PublicTableStructure.KEY_RULE_OPERATOR));
                string value = FormulaComputor.Resolve(row.GetCellValue(PublicTableStructure.KEY_RULE_VALUE), this.scenario);
                if (FormulaComputor.LastError != null)
                    throw new FormatException(string.Format("Rule on {0}: {1}", attribute, FormulaComputor.LastError.GetErrorMessage()));
                // Declared inside the loop body, so each delegate captures its own rule rather
                // than the last one built.
                PaseoRule rule;
                switch (attribute)
                {
                    case HandledDataBuilder.OUTPUT_SIZE:
                        rule = new RuleNumeric(ruleOperator, Double.Parse(value, CultureInfo.InvariantCulture));
                        rules.Add(delegate(FileInfo file) { return rule.Apply(file.Length); });
                        break;
                    case HandledDataBuilder.OUTPUT_DATE_CREATE:
                        rule = new RuleDate(ruleOperator, DateTime.Parse(value, CultureInfo.InvariantCulture));
                        rules.Add(delegate(FileInfo file) { return rule.Apply(file.CreationTime); });
                        break;
                    case HandledDataBuilder.OUTPUT_DATE_MODIF:
                        rule = new RuleDate(ruleOperator, DateTime.Parse(value, CultureInfo.InvariantCulture));
                        rules.Add(delegate(FileInfo file) { return rule.Apply(file.LastWriteTime); });
                        break;
                    // The attribute value is parsed ignoring case. The whole FileInfo goes to
                    // RuleFileAttributes, which makes the comparison itself.
                    case "FileAttribute":
                        rule = new RuleFileAttributes(ruleOperator, (FileAttributes)Enum.Parse(typeof(FileAttributes), value, true));
                        rules.Add(delegate(FileInfo file) { return rule.Apply(file); });
                        break;
                    case "FileName":
                        // Equality uses the same wildcard matcher as the source mask. Example:
                        // "*.tmp;*.bak" with NotEqualTo keeps every file whose name ends in
                        // neither extension. Other operators compare the name as plain text.
                        if (ruleOperator == RuleOperator.EqualTo || ruleOperator == RuleOperator.NotEqualTo)
                        {
                            Regex pattern = MaskExpression(value, this.caseSensitive);
                            bool equal = ruleOperator == RuleOperator.EqualTo;
                            rules.Add(delegate(FileInfo file) { return pattern.IsMatch(file.Name) == equal; });
                        }
                        else
                        {
                            rule = new RuleText(ruleOperator, value);
                            rules.Add(delegate(FileInfo file) { return rule.Apply(file.Name); });
                        }
                        break;
                    default:
                        throw new FormatException(string.Format("Unknown rule attribute '{0}'", attribute));
                }
            }
            return rules;
        }

        /// <summary>
        /// A file name mask ('*' and '?' wildcards, several masks separated by ';'); an empty mask
        /// matches every name.
        /// </summary>
        private static Regex MaskExpression(string masks, bool caseSensitive)
        {
            // Regex.Escape turns '*' into "\*" and '?' into "\?", which are then swapped for ".*"
            // and ".". Example: "report?.csv" becomes "report.\.csv".
            List<string> patterns = new List<string>();
            foreach (string mask in masks.Split(';'))
            {
                if (mask.Trim().Length > 0)
                    patterns.Add(Regex.Escape(mask.Trim()).Replace(@"\*", ".*").Replace(@"\?", "."));
            }
            // An empty mask, or one holding only ';' and blanks, falls back to matching any name.
            if (patterns.Count == 0)
                patterns.Add(".*");
            // The ^( )$ anchors make each alternative match the whole name, so "*.txt" does not
            // match "a.txt.bak".
            return new Regex("^(" + string.Join("|", patterns.ToArray()) + ")$",
                caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
        }
    }
}
