namespace Mitanor.MelnoRen.PaseoObjects
{
	/// <summary>
	/// Summary description for Information.
	/// </summary>
	public class Information : LogItem
	{
		#region Constructors
		/// <summary>
		/// Create a new Information
		/// </summary>
		public Information()
		{
		}

		/// <summary>
		/// Create a new Information and assign its description
		/// </summary>
		/// <param name="info"></param>
		public Information(string info)
			:base(info)
		{
		}
		#endregion
	}
}
