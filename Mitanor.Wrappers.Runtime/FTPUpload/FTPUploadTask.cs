using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses.FTP;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Uploads the selected local files to RemoteDirectory on the FTP site (form frmFTPUpload),
    /// each renamed by RemoteFileMask. An existing remote file is replaced only with Overwrite; with
    /// CreateSubDirectory the local sub-folders are mirrored under RemoteDirectory (created when
    /// missing), otherwise every file lands in RemoteDirectory itself.
    /// </summary>
    public class FTPUploadTask : FTPBaseTask
    {
        public const string WRAPPER_ID = "8601da50-03ce-4c20-b6b2-37e4a84c17cd";

        private string remoteFileMask;
        private bool overwrite;
        private bool createSubDirectory;
        private FTPClient client;
        private List<string> createdDirectories = new List<string>();

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            base.ReadProperties();
            this.remoteFileMask = this.Resolve("RemoteFileMask").Trim();
            this.overwrite = this.ReadBoolean("Overwrite");
            this.createSubDirectory = this.ReadBoolean("CreateSubDirectory");
            this.client = null;
            this.createdDirectories.Clear();
        }

        protected override void ProcessFile(FileInfo file, IDictionary outputValues)
        {
            if (this.client == null)
                this.client = this.CreateClient();

            string directory = this.remoteDirectory;
            if (this.createSubDirectory)
            {
                string relative = this.RelativeDirectory(file);
                if (relative.Length > 0)
                    directory = directory.Length == 0 ? relative : directory + "/" + relative;
                if (directory.Length > 0 && !this.createdDirectories.Contains(directory))
                {
                    // A folder that already exists is refused by the server and left as it is.
                    this.client.MakeDirectory(directory);
                    this.createdDirectories.Add(directory);
                }
            }
            string name = RemoteName(file.Name, this.remoteFileMask);
            this.client.UploadFile(file.FullName, directory.Length == 0 ? name : directory + "/" + name, this.overwrite);
            outputValues[HandledDataBuilder.OUTPUT_DEST_DIR] = directory;
            outputValues[HandledDataBuilder.OUTPUT_DEST_FILE] = name;
        }

        /// <summary>
        /// The file's folder below LocalDirectory, with '/' separators; empty for a file directly in it.
        /// </summary>
        private string RelativeDirectory(FileInfo file)
        {
            string root = Path.GetFullPath(this.sourceDirectory).TrimEnd(Path.DirectorySeparatorChar);
            string folder = file.DirectoryName.TrimEnd(Path.DirectorySeparatorChar);
            if (folder.Length <= root.Length)
                return string.Empty;
            return folder.Substring(root.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
        }

        /// <summary>
        /// The remote name of a file: an empty mask keeps the name. Otherwise the name and the mask
        /// are each split at their last '.', and in each part of the mask '*' stands for the whole
        /// part of the name and '?' for its character at that place ("*.bak" renames a.txt to a.bak;
        /// a mask without '.' applies to the whole name, "old_*" gives old_a.txt).
        /// </summary>
        private static string RemoteName(string name, string mask)
        {
            if (mask.Length == 0)
                return name;
            int maskDot = mask.LastIndexOf('.');
            if (maskDot < 0)
                return ApplyMask(name, mask);
            int nameDot = name.LastIndexOf('.');
            string baseName = nameDot < 0 ? name : name.Substring(0, nameDot);
            string extension = nameDot < 0 ? string.Empty : name.Substring(nameDot + 1);
            string newExtension = ApplyMask(extension, mask.Substring(maskDot + 1));
            return ApplyMask(baseName, mask.Substring(0, maskDot)) + (newExtension.Length > 0 ? "." + newExtension : string.Empty);
        }

        private static string ApplyMask(string part, string mask)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < mask.Length; i++)
            {
                if (mask[i] == '*')
                    result.Append(part);
                else if (mask[i] == '?')
                {
                    if (i < part.Length)
                        result.Append(part[i]);
                }
                else
                    result.Append(mask[i]);
            }
            return result.ToString();
        }
    }
}
