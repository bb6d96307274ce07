using System;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses.FTP;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Base of the FTP tasks (form frmFTPBase and its subclasses). It reads the FTP site
    /// (FtpServerHost, FtpServerPort, FtpSecured with FtpLogin/FtpPassword, FtpPassiveMode,
    /// FtpBinaryMode, FtpUseSSL, RemoteDirectory), the optional proxy (ProxyServerHost,
    /// ProxyServerPort, ProxySecured with ProxyLogin/ProxyPassword) and the local files to handle
    /// (LocalDirectory, LocalFileMask, IncludeSubDirectory, CaseSensitive), which are selected,
    /// filtered by the rules and the size cap, counted and written to the output table as the file
    /// operations do. Without FtpSecured the site is logged into anonymously.
    /// </summary>
    public abstract class FTPBaseTask : FileOperationsTask
    {
        private const int DEFAULT_PORT = 21;

        protected string remoteDirectory;
        private string host;
        private int port;
        private bool secured;
        private string login;
        private string password;
        private bool passiveMode;
        private bool binaryMode;
        private bool useSSL;
        private string proxyHost;
        private int proxyPort;
        private bool proxySecured;
        private string proxyLogin;
        private string proxyPassword;

        protected override void ReadProperties()
        {
            this.sourceDirectory = this.Resolve("LocalDirectory");
            this.sourceFileMask = this.Resolve("LocalFileMask");
            this.includeSubDirectory = this.ReadBoolean("IncludeSubDirectory");
            this.caseSensitive = this.ReadBoolean("CaseSensitive");

            this.host = this.Resolve("FtpServerHost").Trim();
            this.port = this.ReadPort("FtpServerPort", DEFAULT_PORT);
            this.secured = this.ReadBoolean("FtpSecured");
            this.login = this.Resolve("FtpLogin");
            this.password = this.ResolveSecret("FtpPassword");
            this.passiveMode = this.ReadBoolean("FtpPassiveMode");
            this.binaryMode = this.ReadBoolean("FtpBinaryMode");
            this.useSSL = this.ReadBoolean("FtpUseSSL");
            this.remoteDirectory = this.Resolve("RemoteDirectory").Trim().Trim('/');

            this.proxyHost = this.Resolve("ProxyServerHost").Trim();
            this.proxyPort = this.ReadPort("ProxyServerPort", 8080);
            this.proxySecured = this.ReadBoolean("ProxySecured");
            this.proxyLogin = this.Resolve("ProxyLogin");
            this.proxyPassword = this.ResolveSecret("ProxyPassword");

            if (this.host.Length == 0)
                this.AddError(string.Format("{0} '{1}' {2}", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                    "FtpServerHost", resMgr.GetRessource("Wrappers.Messages.IsMissing")));
        }

        /// <summary>
        /// A password property resolved without writing its value to the debug log.
        /// </summary>
        private string ResolveSecret(string propertyName)
        {
            string value = this.ResolveProperty(propertyName, false);
            if (FormulaComputor.LastError != null && this.Properties[propertyName] != null)
                this.AddError(string.Format("{0}: {1}", propertyName, FormulaComputor.LastError.GetErrorMessage()));
            return value;
        }

        private int ReadPort(string propertyName, int defaultPort)
        {
            string value = this.Resolve(propertyName).Trim();
            int result = defaultPort;
            if (value.Length > 0 && !Int32.TryParse(value, out result))
                this.AddError(string.Format("{0}: '{1}' is not a port number", propertyName, value));
            return result;
        }

        /// <summary>
        /// A client for the step's FTP site, with its transfer modes and proxy.
        /// </summary>
        protected FTPClient CreateClient()
        {
            FTPClient client = this.secured
                ? new FTPClient(this.host, this.port, this.login, this.password)
                : new FTPClient(this.host, this.port);
            client.UsePassiveMode = this.passiveMode;
            client.UseBinaryMode = this.binaryMode;
            client.UseSSL = this.useSSL;
            if (this.proxyHost.Length > 0)
            {
                client.Proxy = new PaseoProxy(this.proxyHost, this.proxyPort, this.proxyLogin, this.proxyPassword);
                client.Proxy.Secured = this.proxySecured;
            }
            return client;
        }
    }
}
