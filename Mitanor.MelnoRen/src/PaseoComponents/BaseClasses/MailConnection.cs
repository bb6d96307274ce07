/*
 * Holds mail connection settings: a ConnectionBase plus a Secured flag and a cryptography mode.
 * The two are stored separately and nothing here keeps them consistent, so Secured false together
 * with SSL is accepted as given.
 */
using System;
using System.Net.Sockets;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses
{
	public class MailConnection : IPaseoConnection
	{
		#region Properties

		/// <summary>
		/// The encryption choices a caller can record; None is the value used by both shorter
		/// constructors.
		/// </summary>
		public enum ECryptographyMode
		{
			None,
			SSL,
			TLS
		}


		private ConnectionBase connection;
		private bool secured;
		private ECryptographyMode cryptographyMode;

		public ConnectionBase Connection
		{
			get{ return connection; }
			set{ connection = value; }
		}

		public bool Secured
		{
			get{ return secured; }
			set{ secured = value; }
		}

		public ECryptographyMode CryptographyMode
		{
			get{ return cryptographyMode; }
			set{ cryptographyMode = value; }
		}
		#endregion Properties



		#region Constructors
		public MailConnection() : this(null, false, ECryptographyMode.None)
		{
		}

		/// <summary>
		/// Keeps the given connection but starts unsecured with mode None, the same as the
		/// parameterless constructor.
		/// </summary>
		public MailConnection(ConnectionBase connection) : this(connection, false, ECryptographyMode.None)
		{
		}

		public MailConnection(ConnectionBase connection, bool secured, ECryptographyMode cryptographyMode)
		{
			this.connection = connection;
			this.secured = secured;
			this.cryptographyMode = cryptographyMode;
		}
		#endregion Constructors



		#region IPaseoConnection Members

		public void Connect()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void Disconnect()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool IsConnected()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion IPaseoConnection Members
	}
}
