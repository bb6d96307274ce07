using System;
using System.Xml.Serialization;

using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.PaseoObjects
{
	/// <summary>
	/// Summary description for ScenarioEmitter.
	/// </summary>
	[Serializable]
	public class ScenarioEmitter : Computer, ICloneable
	{
		#region Constructors
		/// <summary>
		/// Create a new ScenarioEmitter
		/// </summary>
		public ScenarioEmitter()
		{
		}

		/// <summary>
		/// Create a new ScenarioEmitter with specified IP and Port
		/// </summary>
		/// <param name="IP"></param>
		/// <param name="Port"></param>
		public ScenarioEmitter(string IP, ushort Port)
		{
			// The base Computer constructor has already run its DNS lookups. IP is replaced here,
			// but NetworkName keeps the local host name.
			this.IP = IP;
			this.Port = Port;
		}
		#endregion
	}
}
