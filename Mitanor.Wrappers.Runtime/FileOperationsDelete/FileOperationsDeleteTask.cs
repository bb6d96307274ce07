using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Deletes the matched files (form frmFileOperationsDelete); with DeleteEmptyDirectory the
    /// folders below SourceDirectory that the deletions left empty are removed too.
    /// </summary>
    public class FileOperationsDeleteTask : FileOperationsTask
    {
        public const string WRAPPER_ID = "6f4b3ec5-ec12-4af1-b936-4147eed85323";

        private bool deleteEmptyDirectory;
        private List<string> emptiedDirectories = new List<string>();

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            base.ReadProperties();
            this.deleteEmptyDirectory = this.ReadBoolean("DeleteEmptyDirectory");
            this.emptiedDirectories.Clear();
        }

        protected override void ProcessFile(FileInfo file, IDictionary outputValues)
        {
            file.Delete();
            if (!this.emptiedDirectories.Contains(file.DirectoryName))
                this.emptiedDirectories.Add(file.DirectoryName);
        }

        /// <summary>
        /// Deepest folders first, so a folder holding only emptied folders goes as well; the source
        /// directory itself stays.
        /// </summary>
        protected override void EndProcessing()
        {
            if (!this.deleteEmptyDirectory)
                return;
            string root = Path.GetFullPath(this.sourceDirectory).TrimEnd(Path.DirectorySeparatorChar);
            this.emptiedDirectories.Sort(delegate(string a, string b) { return b.Length.CompareTo(a.Length); });
            foreach (string emptied in this.emptiedDirectories)
            {
                DirectoryInfo directory = new DirectoryInfo(emptied);
                while (directory != null && directory.FullName.TrimEnd(Path.DirectorySeparatorChar) != root
                    && directory.FullName.StartsWith(root) && directory.Exists
                    && directory.GetFileSystemInfos().Length == 0)
                {
                    directory.Delete();
                    directory = directory.Parent;
                }
            }
        }
    }
}
