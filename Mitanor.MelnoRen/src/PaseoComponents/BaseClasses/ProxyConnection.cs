/*
 * Holds proxy settings: the ConnectionBase with the proxy's user and server, and which kind of
 * proxy it is.
 */
using System;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses
{
	/// <summary>
	/// Description résumée de ProxyConnection.
	/// </summary>
	public class ProxyConnection : IPaseoConnection
	{
		#region Properties

		/// <summary>
		/// Default is the first member, so it is also the value an unset field of this type holds.
		/// </summary>
		public enum EProxyType
		{
			Default,
			Socks
		}

		private ConnectionBase connection;
		private EProxyType proxyType;

		public ConnectionBase Connection
		{
			get{ return connection; }
			set{ connection = value; }
		}
	
		public EProxyType ProxyType
		{
			get{ return proxyType; }
			set{ proxyType = value; }
		}

		#endregion



		#region Constructors
		/// <summary>
		/// Starts with a null connection and the Default proxy type; the connection must be
		/// assigned before its Server or User is read.
		/// </summary>
		public ProxyConnection() : this(null, EProxyType.Default)
		{
		}

		public ProxyConnection(ConnectionBase connection, EProxyType proxyType)
		{
			this.connection = connection;
			this.proxyType = proxyType;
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
