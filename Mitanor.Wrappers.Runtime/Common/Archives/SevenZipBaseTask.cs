using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using File = System.IO.File;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Base of the 7-Zip tasks (form frmSevenZipBase and its subclasses). The include and exclude
    /// tables (SevenZipSourceDirectory, SevenZipFileMask, SevenZipOptionRecurse, all formulas) become
    /// 7-Zip's -i!/-ir! and -x!/-xr! wildcards (directory/mask, recursive when the row says so; at least
    /// one include is needed), the subclass gives the command and its switches, and the 7-Zip program (`7z`) is run on
    /// ArchiveFileName, with ArchivePassword when ArchiveSecured. The archive is listed before and
    /// after the run; the archive statistics come from the second listing, and the entries the
    /// subclass reports as processed are counted and written as output rows.
    /// </summary>
    public abstract class SevenZipBaseTask : FileBaseTask
    {
        /// <summary>
        /// The 7-Zip program, found on the PATH (Debian's p7zip-full).
        /// </summary>
        public static string SevenZipProgram = "7z";

        protected string archiveFileName;
        protected bool archiveSecured;
        protected string archivePassword;
        protected List<string> includeFiles;
        protected List<string> excludeFiles;

        /// <summary>
        /// One entry of an archive listing.
        /// </summary>
        public class ArchiveEntry
        {
            public string Path;
            public long Size;
            public string Modified;
            public bool IsFolder;
        }

        /// <summary>
        /// The 7-Zip command letter (a, d, u...).
        /// </summary>
        protected abstract string GetCommand();

        /// <summary>
        /// The switches of the subclass's options, placed before the archive name.
        /// </summary>
        protected virtual void AddSwitches(List<string> arguments)
        {
        }

        /// <summary>
        /// The entries the command processed, from the listings taken before and after it.
        /// </summary>
        protected abstract List<ArchiveEntry> GetProcessedEntries(List<ArchiveEntry> before, List<ArchiveEntry> after);

        protected override void ReadProperties()
        {
            this.archiveFileName = this.Resolve("ArchiveFileName");
            this.archiveSecured = this.ReadBoolean("ArchiveSecured");
            this.archivePassword = this.archiveSecured ? this.Resolve("ArchivePassword") : string.Empty;
            this.includeFiles = this.ReadMasks("SevenZipIncludeFilesTableId", "-i");
            this.excludeFiles = this.ReadMasks("SevenZipExcludeFilesTableId", "-x");
        }

        /// <summary>
        /// One 7-Zip wildcard switch per row of the table: prefix + ("r" when recursive) + "!" +
        /// directory/mask. A row whose formulas do not resolve is logged as an error.
        /// </summary>
        private List<string> ReadMasks(string propertyName, string prefix)
        {
            List<string> masks = new List<string>();
            Table table = this.ReadTable(propertyName);
            if (table == null)
                return masks;
            foreach (Row row in table.Rows)
            {
                string directory = this.ResolveCell(row, "SevenZipSourceDirectory");
                string mask = this.ResolveCell(row, "SevenZipFileMask");
                string recurse = this.ResolveCell(row, "SevenZipOptionRecurse");
                bool recursive = recurse.Length == 0 || recurse.Equals(Boolean.TrueString, StringComparison.OrdinalIgnoreCase);
                // A directory without a mask names the directory with all it holds; a row naming
                // nothing is left out.
                string path = directory.Length == 0 ? mask : mask.Length == 0 ? directory : directory.TrimEnd('/', '\\') + "/" + mask;
                if (path.Length == 0)
                    continue;
                masks.Add(prefix + (recursive ? "r" : string.Empty) + "!" + path);
            }
            return masks;
        }

        private string ResolveCell(Row row, string column)
        {
            string value = FormulaComputor.Resolve(row.GetCellValue(column) ?? string.Empty, this.scenario);
            if (FormulaComputor.LastError != null && (row.GetCellValue(column) ?? string.Empty).Length > 0)
                this.AddError(string.Format("{0}: {1}", column, FormulaComputor.LastError.GetErrorMessage()));
            return value.Trim();
        }

        protected override void Run()
        {
            // Without a name 7-Zip takes every file (of the archive, or of the current folder).
            if (this.includeFiles.Count == 0)
                throw new ArgumentException("No file to include is named");
            List<ArchiveEntry> before = File.Exists(this.archiveFileName) ? this.ListArchive() : new List<ArchiveEntry>();

            List<string> arguments = new List<string>();
            arguments.Add(this.GetCommand());
            arguments.Add("-bd");
            arguments.Add("-y");
            this.AddSwitches(arguments);
            if (this.archivePassword.Length > 0)
                arguments.Add("-p" + this.archivePassword);
            arguments.Add(this.archiveFileName);
            arguments.AddRange(this.includeFiles);
            arguments.AddRange(this.excludeFiles);
            this.AddInformation(this.RunSevenZip(arguments));

            List<ArchiveEntry> after = this.ListArchive();
            List<ArchiveEntry> processed = this.GetProcessedEntries(before, after);

            long folders = 0, files = 0, totalSize = 0;
            foreach (ArchiveEntry entry in after)
            {
                if (entry.IsFolder)
                    folders++;
                else
                {
                    files++;
                    totalSize += entry.Size;
                }
            }
            this.SetOutput("ArchiveSize", new FileInfo(this.archiveFileName).Length.ToString());
            this.SetOutput("ArchiveNumberOfFolders", folders.ToString());
            this.SetOutput("ArchiveNumberOfFiles", files.ToString());
            this.SetOutput("ArchiveTotalFileSize", totalSize.ToString());
            this.SetOutput("ArchiveFilesCountProcessed", processed.Count.ToString());

            foreach (ArchiveEntry entry in processed)
            {
                this.AddInformation(entry.Path);
                if (this.outputActivated && this.outputTable != null)
                {
                    Hashtable values = new Hashtable();
                    values[HandledDataBuilder.OUTPUT_SOURCE_FILE] = entry.Path;
                    values[HandledDataBuilder.OUTPUT_DEST_DIR] = this.archiveFileName;
                    values[HandledDataBuilder.OUTPUT_DATE] = entry.Modified;
                    values[HandledDataBuilder.OUTPUT_SIZE] = entry.Size.ToString();
                    values[HandledDataBuilder.OUTPUT_PROCESS_STATUS] = PaseoStatus.Complete.ToString();
                    values[HandledDataBuilder.OUTPUT_PROCESS_ERROR_CODE] = "0";
                    values[HandledDataBuilder.OUTPUT_PROCESS_ERROR_MESSAGE] = string.Empty;
                    OutputRows.Add(this.scenario, this.outputTable, values);
                }
            }
        }

        /// <summary>
        /// The entries of the archive (7z l -slt): path, size, modification date and whether it is
        /// a folder.
        /// </summary>
        protected List<ArchiveEntry> ListArchive()
        {
            List<string> arguments = new List<string>(new string[] { "l", "-slt", "-ba" });
            if (this.archivePassword.Length > 0)
                arguments.Add("-p" + this.archivePassword);
            arguments.Add(this.archiveFileName);
            List<ArchiveEntry> entries = new List<ArchiveEntry>();
            ArchiveEntry entry = null;
            foreach (string line in this.RunSevenZip(arguments).Split('\n'))
            {
                int equal = line.IndexOf(" = ");
                string key = equal < 0 ? line.Trim() : line.Substring(0, equal);
                string value = equal < 0 ? string.Empty : line.Substring(equal + 3).Trim();
                if (key == "Path")
                {
                    entry = new ArchiveEntry();
                    entry.Path = value;
                    entries.Add(entry);
                }
                else if (entry == null)
                    continue;
                else if (key == "Size")
                    long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out entry.Size);
                else if (key == "Modified")
                    entry.Modified = value;
                else if (key == "Folder")
                    entry.IsFolder = value == "+";
                else if (key == "Attributes" && value.StartsWith("D"))
                    entry.IsFolder = true;
            }
            return entries;
        }

        /// <summary>
        /// Runs 7-Zip with the arguments and returns what it printed; a non-zero exit code throws
        /// with 7-Zip's message. The standard input is closed, so 7-Zip never waits for a password.
        /// </summary>
        protected string RunSevenZip(List<string> arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(SevenZipProgram, JoinArguments(arguments));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.RedirectStandardInput = true;
            info.CreateNoWindow = true;
            this.AddDebugInformation(SevenZipProgram + " " + JoinArguments(arguments.ConvertAll(
                delegate(string a) { return a.StartsWith("-p") && a.Length > 2 ? "-p****" : a; })));

            StringBuilder errors = new StringBuilder();
            string output;
            int exitCode;
            using (Process process = Process.Start(info))
            {
                process.StandardInput.Close();
                process.ErrorDataReceived += delegate(object sender, DataReceivedEventArgs e) { if (e.Data != null) lock (errors) errors.AppendLine(e.Data); };
                process.BeginErrorReadLine();
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                exitCode = process.ExitCode;
            }
            if (exitCode != 0)
            {
                string message = errors.ToString().Trim();
                throw new IOException(string.Format("7-Zip ended with code {0}: {1}", exitCode,
                    message.Length > 0 ? message : output.Trim()));
            }
            return output;
        }

        /// <summary>
        /// A command line from its arguments: Mono on Unix splits it as a shell does, so each
        /// argument is single-quoted there; on Windows each is double-quoted.
        /// </summary>
        private static string JoinArguments(List<string> arguments)
        {
            bool unix = Path.DirectorySeparatorChar == '/';
            List<string> quoted = new List<string>();
            foreach (string argument in arguments)
                quoted.Add(unix ? "'" + argument.Replace("'", "'\\''") + "'" : "\"" + argument.Replace("\"", "\\\"") + "\"");
            return string.Join(" ", quoted.ToArray());
        }
    }
}
