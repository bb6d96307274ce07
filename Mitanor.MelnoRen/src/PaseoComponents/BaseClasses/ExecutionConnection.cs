/*
 * Pairs a ConnectionBase with a Remote flag; unlike its sibling classes that carry a
 * ConnectionBase, it does not implement IPaseoConnection.
 */
namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses
{
	public class ExecutionConnection
	{
		#region Properties
		
		private ConnectionBase connection;
		private bool remote;

		public ConnectionBase Connection
		{
			get{ return connection; }
			set{ connection = value; }
		}

		public bool Remote
		{
			get{ return remote; }
			set{ remote = value; }
		}
		#endregion Properties



		#region Constructors
		/// <summary>
		/// Defaults to no connection and Remote set to false.
		/// </summary>
		public ExecutionConnection() : this(null, false)
		{
		}

		public ExecutionConnection(ConnectionBase connection, bool remote)
		{
			this.connection = connection;
			this.remote = remote;
		}
		#endregion Constructors
	}
}
