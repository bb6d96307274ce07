namespace Mitanor.MelnoRen.PaseoObjects
{
	/// <summary>
	/// Summary description for Error.
	/// </summary>
	public class Error : LogItem
	{
		#region Properties
		/// <summary>
		/// Held apart from the description passed to the base class, so a readable text and a
		/// system-level text can both be kept.
		/// </summary>
		public string SystemMessage
		{
			set
			{
				this.systemMessage = value;
			}
			get
			{
				return this.systemMessage;
			}
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Create a new Error
		/// </summary>
		public Error()
		{
		}

		/// <summary>
		/// Create a new Error with specified description
		/// </summary>
		/// <param name="err"></param>
		public Error(string err)
			:base(err)
		{
		}

		/// <summary>
		/// Create a new Error with specified description and system message
		/// </summary>
		/// <param name="err"></param>
		/// <param name="systemErr"></param>
		public Error(string err, string systemErr)
			:base(err)
		{
			// Without this argument, SystemMessage stays null.
			this.systemMessage = systemErr;
		}
		#endregion

		private string systemMessage;
	}
}
