namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses
{
	/// <summary>
	/// ConnectionBase permet de définir un jeu d'information pour toutes les connexions possibles
	/// </summary>
	public class ConnectionBase
	{
		#region Properties

		/// <summary>
		/// Both the user and the server may be null. Consumers such as FtpConnection.Connect
		/// dereference them without checking.
		/// </summary>
		private UserConnection user;
		private ServerConnection server;

		public UserConnection User
		{
			get { return user; }
			set { user = value; }
		}
	
		public ServerConnection Server
		{
			get { return server; }
			set { server = value; }
		}

		#endregion



		#region Constructors
		/// <summary>
		/// The default constructor leaves the user and the server null.
		/// </summary>
		public ConnectionBase() : this(null, null)
		{
		}

		public ConnectionBase(UserConnection user, ServerConnection server)
		{
			this.user = user;
			this.server = server;
		}
		#endregion Constructors
	}
}
