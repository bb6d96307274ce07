/*
 * Prepares an FTP request from a ConnectionBase. Connect reads the server host and port and the
 * user's login and password, builds an ftp URI and a configured FtpWebRequest, and sets the
 * connected flag that IsConnected reports. The binary mode and timeout given at construction are
 * copied onto the request each time Connect runs.
 */
using System;
using System.Net;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses
{
	/// <summary>
	/// For FTP Dialog
	/// </summary>
	public class FtpConnection : IPaseoConnection
	{
		#region Constantes

		/// <summary>
		/// Milliseconds, as FtpWebRequest.Timeout expects, so 1000 means one second.
		/// </summary>
		public const int DEFAULT_TIMEOUT = 1000; //1s

		#endregion Constantes



		#region Property
		private ConnectionBase connection;
		/// <summary>
		/// The flag is set to false in the constructor and by Disconnect, and set to true by
		/// Connect.
		/// </summary>
		private bool isConnected;
		private bool useBinaryMode;
		private string remoteDirectory;
		private int timeOut;
		private FtpWebRequest ftpWebRequest;

		public ConnectionBase Connection
		{
			get { return connection; }
			set { connection = value; }
		}

		public bool UseBinaryMode
		{
			get { return useBinaryMode; }
			set { useBinaryMode = value; }
		}

		public string RemoteDirectory
		{
			get { return remoteDirectory; }
			set { remoteDirectory = value; }
		}

		public int TimeOut
		{
			get { return timeOut; }
			set { timeOut = value; }
		}
		#endregion Property


		#region Constructors
		/// <summary>
		/// Sets no fields, so an instance made here has a null Connection and RemoteDirectory, text
		/// mode, and a TimeOut of 0 rather than DEFAULT_TIMEOUT.
		/// </summary>
		public FtpConnection()
		{
		}

		public FtpConnection(ConnectionBase connection) : this(connection, String.Empty, false, DEFAULT_TIMEOUT)
		{
		}

		public FtpConnection(ConnectionBase connection, string remoteDirectory, bool useBinaryMode, int timeOut)
		{
			isConnected = false;
			this.connection = connection;
			this.remoteDirectory = remoteDirectory;
			this.useBinaryMode = useBinaryMode;
			this.timeOut = timeOut;
		}
		#endregion Constructors



		#region IPaseoConnection Members

		/// <summary>
		/// Needs Connection, its Server and its User to be set. WebRequest.Create only builds the
		/// request and nothing is sent here, so the flag means a request is ready; a second call
		/// replaces the earlier request.
		/// </summary>
		public void Connect()
		{
			UriBuilder UB = new UriBuilder();
			UB.Scheme = Uri.UriSchemeFtp;
			UB.Host = connection.Server.Hostname;
			UB.Port = connection.Server.Port;

			ftpWebRequest = (FtpWebRequest)WebRequest.Create(UB.Uri);
			ftpWebRequest.UseBinary = useBinaryMode;
			ftpWebRequest.KeepAlive = false;
			ftpWebRequest.Timeout = timeOut;
			ftpWebRequest.Credentials = new NetworkCredential(connection.User.Login, connection.User.Password);
			isConnected = true;
		}

		public void Disconnect()
		{
			// Connect must be called first, because ftpWebRequest is null until then. Abort
			// releases the request without sending it.
			ftpWebRequest.Abort();
			isConnected = false;
		}

		public bool IsConnected()
		{
			return isConnected;
		}

		#endregion IPaseoConnection Members
	}
}
