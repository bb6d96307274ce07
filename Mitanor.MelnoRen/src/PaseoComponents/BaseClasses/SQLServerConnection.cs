/*
 * Adds an authentication mode to the database connection settings it inherits.
 */
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses
{
	/// <summary>
	/// Summary description for SQLServerConnection.
	/// </summary>
	public class SQLServerConnection : DatabaseConnection
	{
		#region Constants & Enums

		public enum EAuthentificationMode
		{
			SQLServer,
			Windows
		}

		#endregion Constants & Enums
	

	
		#region Properties

		private EAuthentificationMode authentificationMode;

		public EAuthentificationMode AuthentificationMode
		{
			get { return authentificationMode; }
			set { authentificationMode = value; }
		}
		#endregion Properties



		#region Constructors
		public SQLServerConnection() : this(EAuthentificationMode.SQLServer)
		{
		}

		/// <summary>
		/// Runs the base parameterless constructor first, so Connection is null and DatabaseName
		/// empty; only the mode comes from the argument. The parameterless form picks SQLServer.
		/// </summary>
		public SQLServerConnection(EAuthentificationMode authentificationMode)
		{
			this.authentificationMode = authentificationMode;
		}
		#endregion Constructors
	}
}
