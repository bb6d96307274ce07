namespace Mitanor.MelnoRen.ToolBox
{
	/// <summary>
	/// Different values which corresponds to supported culture in Paseo Studio.
	/// </summary>
	public enum PaseoCulture : int
	{
		/// <summary>
		/// No culture
		/// </summary>
		None = 0,
		/// <summary>
		/// Culture with value "fr-FR"
		/// </summary>
		French = 1,
		/// <summary>
		/// Culture with value "en-GB"
		/// </summary>
		English = 2,
		/// <summary>
		/// Culture with value "en-US"
		/// </summary>
		American = 3
	}
}
