/*
 * Holds a login and a password as plain strings; FtpConnection.Connect hands them to a
 * NetworkCredential.
 */
using System;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses
{
	/// <summary>
	/// Description résumée de UserConnection.
	/// </summary>
	public class UserConnection
	{
		#region Properties
		private string login;
		private string password;

		public string Login
		{
			get { return login; }
			set { login = value; }
		}
		
		public string Password
		{
			get { return password; }
			set { password = value; }
		}

		#endregion



		#region Constructors
		/// <summary>
		/// Both values start empty rather than null, so Login and Password read as non-null until a
		/// caller assigns null.
		/// </summary>
		public UserConnection() : this(String.Empty, String.Empty)
		{
		}

		public UserConnection(string login, string password)
		{
			this.login = login;
			this.password = password;
		}
		#endregion Constructors
	}
}
