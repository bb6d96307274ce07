/*
 * Declares the grid style, text size and wrappers bar view settings, whose XmlEnum attributes fix
 * the text the XML serializer writes and reads, plus profile rights.
 */
using System.Xml;
using System.Xml.Serialization;

using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.SettingsObjects
{
	#region Enums
	public enum AddFlowGridStyle
	{
		[System.Xml.Serialization.XmlEnum("Pixels")]
		Pixels,
		
		[System.Xml.Serialization.XmlEnum("Lines")]
		Lines,
		
		[System.Xml.Serialization.XmlEnum("DottedLines")]
		DottedLines
	}

	public enum ProfileRight
	{
		/// <summary>
		/// Rights are 1, 2, 4 and 8, so a combination such as Read and Execute sums to 5.
		/// </summary>
		Read = 1,
		Write = 2,
		Execute = 4,
		List = 8
	}

	public enum TextSize
	{
		[System.Xml.Serialization.XmlEnum("Large")]
		Large,

		[System.Xml.Serialization.XmlEnum("Medium")]
		Medium,

		[System.Xml.Serialization.XmlEnum("Small")]
		Small
	}
	
	public enum WrappersBarView
	{
		[System.Xml.Serialization.XmlEnum("SmallIcons")]
		SmallIcons,
		
		[System.Xml.Serialization.XmlEnum("LargeIcons")]
		LargeIcons
	}
	#endregion
}
