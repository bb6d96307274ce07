/*
 * Runs the FTP upload task and the FTP client against a local FTP server and checks each result by
 * reading the server's files straight from disk. UploadStep fills every property the task reads
 * and returns the on-disk path of the chosen remote folder. Each test then overrides a few
 * properties, runs the task through FileTaskRunner, and compares files, count properties and
 * output rows. Most tests upload into a folder with a unique name and delete it in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using File = System.IO.File;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses.FTP;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Tests.Wrappers.Files;
using Mitanor.Wrappers.Runtime;
using Xunit;

namespace Mitanor.Tests.Wrappers.Network
{
    /// <summary>
    /// Uploads to the FTP server of scripts/services/network.sh (vsftpd on 127.0.0.1:21, account
    /// mitanor / mitanor, whose files are under /srv/mitanor-ftp).
    /// </summary>
    public class FtpUploadTaskTests
    {
        /// <summary>
        /// Uploads are checked by reading this local folder rather than by listing over FTP, so the
        /// tests pass only on the machine that runs the server.
        /// </summary>
        private const string FtpHome = "/srv/mitanor-ftp";

        /// <summary>
        /// Gives the step a full set of upload properties so that each test sets only what differs,
        /// and creates the local src folder. Returns where the remote folder lands on disk:
        /// "up-1f2e" gives "/srv/mitanor-ftp/up-1f2e".
        /// </summary>
        private static string UploadStep(FileTaskRunner runner, string remoteDirectory)
        {
            // Values are expression text: strings are wrapped in double quotes, and numbers and
            // booleans are bare. The five count properties start empty and are read back after the
            // run.
            runner.Set("FtpServerHost", "\"127.0.0.1\"").Set("FtpServerPort", "21").Set("FtpSecured", "true")
                .Set("FtpLogin", "\"mitanor\"").Set("FtpPassword", "\"mitanor\"").Set("FtpPassiveMode", "true")
                .Set("FtpBinaryMode", "true").Set("FtpUseSSL", "false").Set("RemoteDirectory", "\"" + remoteDirectory + "\"")
                .Set("ProxyServerHost", "").Set("ProxyServerPort", "8080").Set("ProxySecured", "false")
                .Set("ProxyLogin", "").Set("ProxyPassword", "")
                .Set("LocalDirectory", runner.Quoted("src")).Set("LocalFileMask", "\"*.txt\"")
                .Set("IncludeSubDirectory", "false").Set("CaseSensitive", "false").Set("RemoteFileMask", "")
                .Set("Overwrite", "false").Set("CreateSubDirectory", "false")
                .Set("TotalFilesCount", "").Set("FilesCountMatched", "").Set("FilesCountUnMatched", "")
                .Set("FilesCountProcessed", "").Set("FilesCountUnProcessed", "");
            Directory.CreateDirectory(runner.PathOf("src"));
            // An empty remoteDirectory makes Path.Combine return FtpHome itself, which the
            // refused-login test uses to target the account root.
            return Path.Combine(FtpHome, remoteDirectory);
        }

        [Fact]
        public void MatchingFilesAreUploadedRenamedIntoMirroredFolders()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Upload"))
            {
                // Format "N" gives 32 hex digits with no hyphens, so each run writes into its own
                // new remote folder.
                string remote = UploadStep(runner, "up-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(runner.PathOf("src/sub"));
                File.WriteAllText(runner.PathOf("src/a.txt"), "alpha");
                // With CaseSensitive false, the upper-case extension is expected to match "*.txt",
                // while b.log is counted but does not match.
                File.WriteAllText(runner.PathOf("src/sub/c.TXT"), "gamma");
                File.WriteAllText(runner.PathOf("src/b.log"), "beta");
                // RemoteFileMask "*.bak" keeps the base name and swaps the extension, so a.txt
                // arrives as a.bak. IncludeSubDirectory picks up sub, and CreateSubDirectory makes
                // it on the server.
                runner.Set("IncludeSubDirectory", "true").Set("CreateSubDirectory", "true").Set("RemoteFileMask", "\"*.bak\"")
                    .Set("OutputActivated", "true");
                Table output = runner.MapOutputs("OutputTableId", "DestinationDirectory", "DestinationFile", "ProcessStatus");
                try
                {
                    runner.Completes(new FTPUploadTask());
                    Assert.Equal("alpha", File.ReadAllText(Path.Combine(remote, "a.bak")));
                    Assert.Equal("gamma", File.ReadAllText(Path.Combine(remote, "sub/c.bak")));
                    Assert.False(File.Exists(Path.Combine(remote, "b.bak")));
                    // Traced: three files are seen (a.txt, sub/c.TXT, b.log), two match the mask
                    // and both are uploaded.
                    Assert.Equal(new[] { "3", "2", "2" }, new[] { runner["TotalFilesCount"], runner["FilesCountMatched"], runner["FilesCountProcessed"] });
                    Assert.Equal(2, output.Rows.Count);
                    // Destination folders are relative to the FTP root, as "up-<guid>/sub", and
                    // the test does not fix row order, so both rows are searched.
                    Assert.Contains(Path.GetFileName(remote) + "/sub", new[] { output.Rows[0].GetCellValue("DestinationDirectory"), output.Rows[1].GetCellValue("DestinationDirectory") });
                    Assert.Equal("Complete", output.Rows[1].GetCellValue("ProcessStatus"));
                }
                finally
                {
                    if (Directory.Exists(remote))
                        Directory.Delete(remote, true);
                }
            }
        }

        [Fact]
        public void ExistingRemoteFileIsReplacedOnlyWithOverwriteInActiveMode()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Upload"))
            {
                string remote = UploadStep(runner, "ow-" + Guid.NewGuid().ToString("N"));
                File.WriteAllText(runner.PathOf("src/a.txt"), "old");
                runner.Set("FtpPassiveMode", "false").Set("CreateSubDirectory", "true").Set("Overwrite", "true");
                try
                {
                    runner.Completes(new FTPUploadTask());
                    File.WriteAllText(runner.PathOf("src/a.txt"), "new");
                    runner.Set("Overwrite", "false");
                    // With Overwrite false, the existing remote a.txt blocks the second upload:
                    // the step ends in Error, the remote content stays "old" and the one local
                    // file counts as unprocessed.
                    Assert.Equal(PaseoStatus.Error, runner.Run(new FTPUploadTask()));
                    Assert.Equal("old", File.ReadAllText(Path.Combine(remote, "a.txt")));
                    Assert.Equal("1", runner["FilesCountUnProcessed"]);

                    runner.Set("Overwrite", "true");
                    runner.Completes(new FTPUploadTask());
                    Assert.Equal("new", File.ReadAllText(Path.Combine(remote, "a.txt")));
                }
                finally
                {
                    Directory.Delete(remote, true);
                }
            }
        }

        [Fact]
        public void MissingLocalFileLeavesTheRemoteFileAsItIs()
        {
            // No remote folder is given, so names are relative to the account root and appear on
            // disk as FtpHome/name.
            FTPClient client = new FTPClient("127.0.0.1", 21, "mitanor", "mitanor");
            string local = Path.GetTempFileName();
            string name = "keep-" + Guid.NewGuid().ToString("N") + ".txt";
            File.WriteAllText(local, "kept");
            try
            {
                client.UploadFile(local, name, true);
                Assert.True(client.Exists(name));
                Assert.False(client.Exists("missing-" + name));
                // Assert.Throws needs the exact type, so a nonexistent local source must raise
                // System.Exception itself; the remote file of the same name keeps "kept".
                Assert.Throws<Exception>(() => client.UploadFile(local + ".missing", name, true));
                Assert.Equal("kept", File.ReadAllText(Path.Combine(FtpHome, name)));
            }
            finally
            {
                File.Delete(local);
                File.Delete(Path.Combine(FtpHome, name));
            }
        }

        [Fact]
        public void DosListingDirectoryLineIsReadWithoutSize()
        {
            // The listing text an IIS server sends; vsftpd here lists in unix style only.
            FTPClient client = new FTPClient("127.0.0.1", 21, "mitanor", "mitanor");
            // Looks up a non-public instance method by name and invokes it on the client; a
            // renamed method makes GetMethod return null and the call throw
            // NullReferenceException.
            Func<string, object[], object> parse = (name, args) =>
                typeof(FTPClient).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(client, args);
            // A directory line has "<DIR>" where a file line has its size, so the parsed size is
            // expected to be 0.
            FTPItem item = (FTPItem)parse("ParseItemInformations", new object[] { "", "07-17-08  10:08AM       <DIR>          Test" });
            Assert.Equal(new object[] { "Test", 0L }, new object[] { item.Name, item.Size });
            List<FTPItem> items = (List<FTPItem>)parse("ParseListInformations", new object[] { "", "07-17-08  10:08AM       <DIR>          Test\r\n07-17-08  10:09AM                 5 a.txt\r\n" });
            Assert.Equal(new object[] { "Test", 0L, "a.txt", 5L }, new object[] { items[0].Name, items[0].Size, items[1].Name, items[1].Size });
        }

        [Fact]
        public void RefusedLoginAndMissingLocalDirectoryEndInError()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Upload"))
            {
                UploadStep(runner, "");
                File.WriteAllText(runner.PathOf("src/a.txt"), "x");
                runner.Set("FtpPassword", "\"wrong\"");
                Assert.Equal(PaseoStatus.Error, runner.Run(new FTPUploadTask()));
                // The messages are expected to name the file that could not be sent, and nothing
                // reaches the root.
                Assert.Contains(runner.Messages, m => m.Contains("a.txt"));
                Assert.False(File.Exists(Path.Combine(FtpHome, "a.txt")));

                // The password is set right again, so only the nonexistent local folder can cause
                // the second Error.
                runner.Set("FtpPassword", "\"mitanor\"").Set("LocalDirectory", runner.Quoted("nowhere"));
                Assert.Equal(PaseoStatus.Error, runner.Run(new FTPUploadTask()));
            }
        }
    }
}
