/*
 * Holds the settings for a database connection: a shared ConnectionBase carrying the user and the
 * server, plus the database name. It implements IPaseoConnection, and SQLServerConnection derives
 * from it to add an authentication mode.
 */
using System;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses
{
	/// <summary>
	/// For all database working
	/// </summary>
	public class DatabaseConnection : IPaseoConnection
	{
		#region Properties

		private ConnectionBase connection;
		private string databaseName;

		public ConnectionBase Connection
		{
			get { return connection; }
			set { connection = value; }
		}
		
		public string DatabaseName
		{
			get { return databaseName; }
			set { databaseName = value; }
		}

		#endregion



		#region Constructors
		/// <summary>
		/// Chains to the full constructor, so a new instance has a null Connection and an empty
		/// DatabaseName; callers set both through the properties before use.
		/// </summary>
		public DatabaseConnection() : this(null, String.Empty)
		{
		}

		public DatabaseConnection(ConnectionBase connection, string databaseName)
		{
			this.connection = connection;
			this.databaseName = databaseName;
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
