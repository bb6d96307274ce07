using System.IO;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Base of the directory tasks (form frmDirectoryCopy and its subclasses): SourceDirectory,
    /// DestinationDirectory (the path the directory gets) and Overwrite; the files and directories
    /// handled are counted in FilesCount and DirectoriesCount.
    /// </summary>
    public abstract class DirectoryBaseTask : FileBaseTask
    {
        protected string sourceDirectory;
        protected string destinationDirectory;
        protected bool overwrite;
        protected int filesCount;
        protected int directoriesCount;

        protected override void ReadProperties()
        {
            this.sourceDirectory = this.Resolve("SourceDirectory");
            this.destinationDirectory = this.Resolve("DestinationDirectory");
            this.overwrite = this.ReadBoolean("Overwrite");
        }

        protected override void Run()
        {
            this.filesCount = 0;
            this.directoriesCount = 0;
            if (!Directory.Exists(this.sourceDirectory))
                throw new DirectoryNotFoundException(string.Format("Directory '{0}' not found", this.sourceDirectory));
            string source = Path.GetFullPath(this.sourceDirectory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if ((Path.GetFullPath(this.destinationDirectory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar).StartsWith(source))
                throw new IOException(string.Format("Directory '{0}' is inside '{1}'", this.destinationDirectory, this.sourceDirectory));
            if (!this.overwrite && Directory.Exists(this.destinationDirectory))
                throw new IOException(string.Format("Directory '{0}' already exists", this.destinationDirectory));
            try
            {
                this.Process(new DirectoryInfo(this.sourceDirectory), new DirectoryInfo(this.destinationDirectory));
            }
            finally
            {
                this.SetOutput("FilesCount", this.filesCount.ToString());
                this.SetOutput("DirectoriesCount", this.directoriesCount.ToString());
            }
        }

        /// <summary>
        /// Handles the source tree into the destination, counting what it handles.
        /// </summary>
        protected abstract void Process(DirectoryInfo source, DirectoryInfo destination);
    }
}
