namespace Mitanor.MelnoRen.PaseoObjects
{
	/// <summary>
	/// Summary description for Warning.
	/// </summary>
	public class Warning : LogItem
	{
		#region Constructors
		/// <summary>
		/// Create a new Warning
		/// </summary>
		public Warning()
		{
		}

		/// <summary>
		/// Create a new Warning with specified description
		/// </summary>
		/// <param name="warning"></param>
		public Warning(string warning)
			:base(warning)
		{
		}
		#endregion
	}
}
