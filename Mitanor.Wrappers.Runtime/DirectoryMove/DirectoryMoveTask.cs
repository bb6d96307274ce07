using System;
using System.IO;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Moves the SourceDirectory tree to DestinationDirectory (form frmDirectoryMove). With
    /// Overwrite an existing destination is merged, its files of the same name replaced.
    /// </summary>
    public class DirectoryMoveTask : DirectoryBaseTask
    {
        public const string WRAPPER_ID = "ea8f5fe8-7574-470e-acfc-52ce8c7627c3";

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void Process(DirectoryInfo source, DirectoryInfo destination)
        {
            destination.Create();
            foreach (FileInfo file in source.GetFiles())
            {
                string target = Path.Combine(destination.FullName, file.Name);
                if (File.Exists(target))
                    File.Delete(target);
                file.MoveTo(target);
                this.filesCount++;
            }
            foreach (DirectoryInfo directory in source.GetDirectories())
            {
                this.Process(directory, new DirectoryInfo(Path.Combine(destination.FullName, directory.Name)));
                this.directoriesCount++;
            }
            source.Delete();
        }
    }
}
