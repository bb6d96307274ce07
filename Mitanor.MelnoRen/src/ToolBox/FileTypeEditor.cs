/*
 * Registers a file type in HKEY_CLASSES_ROOT. Create maps the extension key to the type name and
 * creates the type key. AddAction and SetDefaultIcon then add shell verbs and an icon under the
 * type key, and both skip silently when Exists finds either key missing. Delete removes both key
 * trees.
 */
using System;
using Microsoft.Win32;

namespace Mitanor.MelnoRen.ToolBox
{
    public class FileTypeEditor
    {
        string extension;

        public string Extension
        {
            get
            {
                return extension;
            }
            set
            {
                // Strips every dot and prepends one, so "txt" and ".txt" both give ".txt" and
                // "tar.gz" gives ".targz"; a null value throws.
                extension = string.Format(".{0}", value.Replace(".", ""));
            }
        }
        string fileTypeName;

        public string FileTypeName
        {
            get
            {
                return fileTypeName;
            }
            set
            {
                fileTypeName = value;
            }
        }

        public FileTypeEditor(string extension, string fileTypeName)
        {
            this.Extension = extension;
            // The extension goes through the property to get that normalisation, while the type
            // name is stored as given.
            this.fileTypeName = fileTypeName;
        }

        /// <summary>
        /// Does nothing unless both the extension key and the type key already exist; the shell
        /// default is set to actionName only when setDefault is true.
        /// </summary>
        public void AddAction(string actionName, string actionDescription, string commandLine, bool setDefault)
        {
            if (this.Exists())
            {
                RegistryKey set = Registry.ClassesRoot.OpenSubKey(fileTypeName, true);
                // CreateSubKey opens the key if it already exists, so repeated calls update the
                // same shell\actionName\command entries.
                RegistryKey sh = set.CreateSubKey("shell");
                if (setDefault)
                    sh.SetValue("", actionName);

                RegistryKey set2 = sh.CreateSubKey(actionName);
                set2.SetValue("", actionDescription);

                RegistryKey command = set2.CreateSubKey("command");
                command.SetValue("", commandLine);
            }
        }

        public void Create()
        {
            RegistryKey rkExt = Registry.ClassesRoot.CreateSubKey(extension);
            rkExt.SetValue("", fileTypeName);

            RegistryKey rkKey = Registry.ClassesRoot.CreateSubKey(fileTypeName);
            rkKey.SetValue("", fileTypeName);
        }

        public void Delete()
        {
            // DeleteSubKeyTree throws if the key is missing, so calling this before Create fails
            // on the extension.
            Registry.ClassesRoot.DeleteSubKeyTree(extension);
            Registry.ClassesRoot.DeleteSubKeyTree(fileTypeName);
        }

        public bool Exists()
        {
            return (Registry.ClassesRoot.OpenSubKey(extension) != null &&
                Registry.ClassesRoot.OpenSubKey(fileTypeName) != null);
        }

        public void SetDefaultIcon(string iconFilePath)
        {
            if (this.Exists())
            {
                RegistryKey set = Registry.ClassesRoot.OpenSubKey(fileTypeName, true);
                RegistryKey sh = set.CreateSubKey("DefaultIcon");
                sh.SetValue("", iconFilePath);
            }
        }
    }
}
