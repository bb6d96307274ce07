using System;
using System.Xml.Serialization;

using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.PaseoObjects
{
	/// <summary>
	/// Summary description for ExecutionEngine.
	/// </summary>
	public class ExecutionEngine : Computer, ICloneable
	{
		#region Constructors
		/// <summary>
		/// Create a new ExecutionEngine with local parameters
		/// </summary>
		public ExecutionEngine()
		{
		}

		/// <summary>
		/// Create a new ExecutionEngine with specified parameters
		/// </summary>
		/// <param name="IP"></param>
		/// <param name="Port"></param>
		public ExecutionEngine(string IP, ushort Port)
		{
			// The base Computer constructor has already run its DNS lookups. IP is replaced here,
			// but NetworkName keeps the local host name.
			this.IP = IP;
			this.Port = Port;
		}
		#endregion
	}
}
