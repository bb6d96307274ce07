/*
 * Holds the address, port and optional credentials of a proxy server and turns them into a
 * System.Net.WebProxy on demand. Every constructor leaves Secured false, so the user and password
 * are stored but reach the WebProxy only once Secured is set to true before CreateWebProxy is
 * called.
 */
using System.Net;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.FTP
{
	/// <summary>
	/// Summary description for PaseoProxy.
	/// </summary>
	public class PaseoProxy
	{
		private string host;
		private int    port;
		private string user;
		private string password;
		private bool   secured;

		/// <summary>
		/// Port the one-argument constructor falls back to when no port is given.
		/// </summary>
		private const int DEFAULT_PORT = 8080;

		/// <summary>
		/// Gets or sets the value of the secured property.
		/// The secured property determines wether or not to use the credentials specified
		/// </summary>
		public bool Secured
		{
			get { return this.secured; }
			set { this.secured = value; }
		}


		/// <summary>
		/// Constructor accepting a "host" parameter.
		/// The "host" parameter indicates the FQDN or IP of the proxy server.
		/// Port 8080 is used by default.
		/// Credentials are not used by default.
		/// </summary>
		/// <param name="host"></param>
		public PaseoProxy(string host) : this(host, DEFAULT_PORT, string.Empty, string.Empty) {}


		/// <summary>
		/// Constructor accepting "host" and "port" parameters.
		/// Credentials are not used by default.
		/// </summary>
		/// <param name="host"></param>
		/// <param name="port"></param>
		public PaseoProxy(string host, int port) : this(host, port, string.Empty, string.Empty) {}


		/// <summary>
		/// Constructor accepting "host", "port", "user", and "password" parameters.
		/// </summary>
		/// <param name="host"></param>
		/// <param name="port"></param>
		/// <param name="user"></param>
		/// <param name="password"></param>
		public PaseoProxy(string host, int port, string user, string password)
		{
			this.host = host;
			this.port = port;
			this.user = user;
			this.password = password;
			// Credentials stay off even when a user and password are passed here; callers turn
			// them on through Secured.
			this.secured = false;
		}


		/// <summary>
		/// Creates a WebProxy instance using the templated proxy server and credentials
		/// </summary>
		/// <returns>a web proxy instance</returns>
		public WebProxy CreateWebProxy()
		{
			// A new WebProxy is built on every call, so a later change to Secured affects the next
			// call but not proxies already returned.
			WebProxy webProxy = new WebProxy(this.host, this.port);     

			// if using credentials set them in the proxy
			if (secured) 
			{
				webProxy.Credentials = new NetworkCredential(this.user, this.password);        
			}
			return webProxy;
		}
	}
}
