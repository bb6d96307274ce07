using System;
using System.Diagnostics;
using System.IO;
using Mitanor.MelnoRen.RegistryOps;

namespace Mitanor.MelnoRen.ToolBox
{
    /// <summary>
    /// Trace listener that appends what the process writes through System.Diagnostics.Trace to a
    /// daily file of the product home's logs folder (Trace_Y{year}M{month}D{day}.txt), one timestamped
    /// line per message. Without a product home the file goes to the temporary folder.
    /// </summary>
    public class TraceFileListener : TraceListener
    {
        private const string FORMAT_TRACEFILENAME = "Trace_Y{0}M{1}D{2}.txt";
        private static readonly object fileLock = new object();

        private string GetFileName()
        {
            string home = null;
            try
            {
                home = RegistryManager.GetPaseoHome();
            }
            catch (Exception)
            {
            }
            string folder = string.IsNullOrEmpty(home) ? Path.GetTempPath() : Path.Combine(home, "logs");
            DateTime today = DateTime.Today;
            return Path.Combine(folder, string.Format(FORMAT_TRACEFILENAME, today.Year, today.Month, today.Day));
        }

        public override void Write(string message)
        {
            lock (fileLock)
            {
                string fileName = this.GetFileName();
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                File.AppendAllText(fileName, message);
            }
        }

        public override void WriteLine(string message)
        {
            this.Write(string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, message, Environment.NewLine));
        }
    }
}
