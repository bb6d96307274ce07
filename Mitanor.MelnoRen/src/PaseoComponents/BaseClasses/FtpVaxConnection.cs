/*
 * Carries only a user account, with no server and no IPaseoConnection members; the parameterless
 * constructor leaves Account null.
 */
namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses
{
	/// <summary>
	/// Connection d'un VAX
	/// </summary>
	public class FtpVaxConnection
	{
		#region Properties
		
		private UserConnection account;

		public UserConnection Account
		{
			get{ return account; }
			set{ account = value; }
		}
		#endregion Properties



		#region Constructors
		public FtpVaxConnection() : this(null)
		{
		}

		public FtpVaxConnection(UserConnection account)
		{
			this.account = account;
		}
		#endregion Constructors
	}
}
