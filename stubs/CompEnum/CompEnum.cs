// Stand-in for the CompEnum class (enumeration of the servers of a network through the Win32
// NetServerEnum call), which cannot run on this platform. It answers with this machine only: its
// domain as the only domain, and the machine itself as the only workstation of that domain.
using System;

/// <summary>
/// The domains, or the workstations of one domain, seen on the network.
/// </summary>
public class CompEnum
{
	/// <summary>
	/// Kinds of servers to list (values of the Win32 SV_TYPE_* flags).
	/// </summary>
	public enum ServerType : uint
	{
		SV_TYPE_WORKSTATION = 0x00000001,
		SV_TYPE_DOMAIN_ENUM = 0x80000000
	}

	/// <summary>
	/// One server found.
	/// </summary>
	public class ServerInfo
	{
		private readonly string name;

		public ServerInfo(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return this.name; }
		}
	}

	private readonly ServerInfo[] servers;
	private readonly string lastError = string.Empty;

	/// <summary>
	/// Lists the servers of the given type; domain is ignored for the domain list. Workstations
	/// of a domain other than this machine's are not known, so the list is then empty.
	/// </summary>
	public CompEnum(ServerType type, string domain)
	{
		string localDomain = Environment.UserDomainName;
		if (type == ServerType.SV_TYPE_DOMAIN_ENUM)
			this.servers = new ServerInfo[] { new ServerInfo(localDomain) };
		else if (domain == null || string.Equals(domain, localDomain, StringComparison.OrdinalIgnoreCase))
			this.servers = new ServerInfo[] { new ServerInfo(Environment.MachineName) };
		else
			this.servers = new ServerInfo[0];
	}

	public int Length
	{
		get { return this.servers.Length; }
	}

	public ServerInfo this[int index]
	{
		get { return this.servers[index]; }
	}

	/// <summary>
	/// Text of the last enumeration error; empty when the enumeration succeeded.
	/// </summary>
	public string LastError
	{
		get { return this.lastError; }
	}
}
