/*
 * Names a server by host and port; FtpConnection.Connect reads both to build its ftp URI.
 */
using System;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses
{
	/// <summary>
	/// Description résumée de ServerConnection.
	/// </summary>
	public class ServerConnection
	{
		#region Properties

		private string hostname;
		private int port;

		public string Hostname
		{
			get { return hostname; }
			set	{ hostname = value; }
		}
		
		public int Port
		{
			get { return port; }
			set { port = value; }
		}

		#endregion



		#region Constructors
		/// <summary>
		/// Starts with an empty host and port 0; the port is not range-checked anywhere here.
		/// </summary>
		public ServerConnection() : this(String.Empty, 0)
		{
		}

		public ServerConnection(string hostname, int port)
		{
			this.hostname = hostname;
			this.port = port;
		}
		#endregion Constructors
	}
}
