using System;
using System.Collections.Generic;
using System.IO;
using File = System.IO.File;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Deletes from the archive the entries the include table names, less those the exclude table
    /// names (form frmSevenZipDelete): 7z d [-t&lt;ArchiveType&gt;] [-m0=/-mm=&lt;CompressionMethod&gt;]
    /// [-mx=&lt;CompressionLevel&gt;] [-ms=on] [-mmt=on] [-w&lt;WorkingDirectory&gt;], the method and
    /// level applying to what 7-Zip packs again. The entries gone from the archive are the processed
    /// ones.
    /// </summary>
    public class SevenZipDeleteTask : SevenZipBaseTask
    {
        public const string WRAPPER_ID = "ce6727cb-8546-4628-a99d-dd918bd6c64a";

        private string workingDirectory;
        private string archiveType;
        private string compressionMethod;
        private string compressionLevel;
        private bool createSolidArchive;
        private bool useMultiThread;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            base.ReadProperties();
            this.workingDirectory = this.Resolve("WorkingDirectory");
            this.archiveType = this.Resolve("ArchiveType").Trim().ToLower();
            this.compressionMethod = this.Resolve("CompressionMethod").Trim();
            this.compressionLevel = this.Resolve("CompressionLevel").Trim();
            this.createSolidArchive = this.ReadBoolean("CreateSolidArchive");
            this.useMultiThread = this.ReadBoolean("UseMultiThread");
        }

        /// <summary>
        /// 7-Zip would create a missing archive: there is nothing to delete from, so that fails.
        /// </summary>
        protected override void Run()
        {
            if (!File.Exists(this.archiveFileName))
                throw new FileNotFoundException(string.Format("Archive '{0}' not found", this.archiveFileName));
            base.Run();
        }

        protected override string GetCommand()
        {
            return "d";
        }

        protected override void AddSwitches(List<string> arguments)
        {
            if (this.archiveType.Length > 0)
                arguments.Add("-t" + this.archiveType);
            if (this.compressionMethod.Length > 0)
                arguments.Add((this.archiveType == "7z" ? "-m0=" : "-mm=") + this.compressionMethod);
            if (this.compressionLevel.Length > 0)
                arguments.Add("-mx=" + this.compressionLevel);
            if (this.createSolidArchive)
                arguments.Add("-ms=on");
            if (this.useMultiThread)
                arguments.Add("-mmt=on");
            if (this.workingDirectory.Length > 0)
                arguments.Add("-w" + this.workingDirectory);
        }

        protected override List<ArchiveEntry> GetProcessedEntries(List<ArchiveEntry> before, List<ArchiveEntry> after)
        {
            HashSet<string> kept = new HashSet<string>();
            foreach (ArchiveEntry entry in after)
                kept.Add(entry.Path);
            return before.FindAll(delegate(ArchiveEntry entry) { return !kept.Contains(entry.Path); });
        }
    }
}
