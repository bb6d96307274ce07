/*
 * Represents a networked machine by IP string, port, alias and host name, each serialized as an
 * XML attribute. The parameterless constructor fills the host name and IP from local DNS lookups.
 * Clone builds its copy through that same constructor, then overwrites all four values with the
 * source's.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;

namespace Mitanor.MelnoRen.PaseoObjects
{
	/// <summary>
	/// Defines a computer that is connected on a network
	/// </summary>
	[Serializable]
	public class Computer : ICloneable
	{
		#region Properties
		[XmlAttribute("ip")]
		public string IP
		{
			set
			{
				this.ip = value;
			}
			get
			{
				return this.ip;
			}
		}

		[XmlAttribute("port")]
		public ushort Port
		{
			set
			{
				this.port = value;
			}
			get
			{
				return this.port;
			}
		}

		[XmlAttribute("alias")]
		public string Alias
		{
			set
			{
				this.alias = value;
			}
			get
			{
				return this.alias;
			}
		}

		[XmlAttribute("networkName")]
		public string NetworkName
		{
			set
			{
				this.networkName = value;
			}
			get
			{
				return this.networkName;
			}
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Create a new Computer objec with local parameters
		/// </summary>
		public Computer()
		{
			this.networkName = GetLocalHostName();
			this.IP =GetAdressList()[0].ToString();
		}

		/// <summary>
		/// Create a new Computer objec with specified parameters
		/// </summary>
		public Computer(string networkName, string IP)
		{
			this.networkName= networkName;
			this.IP = IP;	
		}
		#endregion
		#region Static Methods
		public ArrayList GetAdressList()
		{
			ArrayList list = new ArrayList();
			list.Add("127.0.0.1");
			// A DNS failure is swallowed, which leaves a list holding only the loopback entry.
			try
			{
				IPHostEntry hostEntry = Dns.GetHostEntry(System.Environment.MachineName);
				foreach(IPAddress server in hostEntry.AddressList)
					list.Add(server.ToString());
			}
			catch(Exception)
			{
			}
			return list;
		}

		public string GetLocalHostName()
		{
			string hostName = "undefined";
			// Any lookup failure keeps the "undefined" placeholder as the result.
			try
			{
				IPHostEntry hostEntry = Dns.GetHostEntry(System.Environment.MachineName);
				hostName = hostEntry.HostName; 
			}
			catch(Exception)
			{
			}
			return hostName;
		}
		#endregion
		#region ICloneable Members

		public object Clone()
		{
			// The new instance runs both DNS lookups before its values are replaced below.
			Computer comp = new Computer();
			comp.IP = this.IP;
			comp.Port = this.Port;
			comp.NetworkName = this.NetworkName;
			comp.Alias = this.Alias;
			return comp;
		}

		#endregion	

		private string ip;
		private ushort port;
		private string networkName;
		private string alias;
	}
}
