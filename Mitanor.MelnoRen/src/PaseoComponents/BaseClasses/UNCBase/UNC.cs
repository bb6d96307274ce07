/*
 * Wraps Windows networking calls from mpr.dll to map, list and disconnect network disk drives, and
 * uses kernel32 FormatMessage to turn an error code into text. MapDrive fills a NETRESOURCE and
 * hands it to WNetAddConnection2. UnMapDrive, CloseAllResource and IsExist each first call
 * EnumResource, which walks the connected disk resources, descending into containers. EnumResource
 * collects the remote and local names of share entries into two parallel lists, and the caller
 * then acts on those lists. The mapping and unmapping methods return the raw Win32 result code,
 * where zero means success.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.UNCBase
{
	public class UNC
	{
		/// <summary>
		/// These three flags are combined in GetErrorMessage so the system allocates the text
		/// buffer and looks the code up in its own message table, with no insert arguments.
		/// </summary>
		private const UInt32 FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x00000100;
		private const UInt32 FORMAT_MESSAGE_IGNORE_INSERTS = 0x00000200;
		private const UInt32 FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;
		private const int NO_ERROR = 0;
		/// <summary>
		/// EnumResource returns this code once an enumeration level has no further entries, and its
		/// callers treat it the same as success.
		/// </summary>
		private const int NO_MORE_ITEMS = 259;

		/// <summary>
		/// Sequential layout keeps the fields in the native NETRESOURCE order for marshaling, so
		/// their order must not change.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct NETRESOURCE
		{
			public RESOURCE_SCOPE dwScope;
			public RESOURCE_TYPE dwType;
			public RESOURCE_DISPLAYTYPE dwDisplayType;
			public RESOURCE_USAGE dwUsage;
			public string lpLocalName;
			public string lpRemoteName;
			public string lpComment;
			public string lpProvider;
		}

		[DllImport("mpr.dll")]
		private static extern int WNetAddConnection2(ref NETRESOURCE netResource, string password, string username, uint flags);

		[DllImport("mpr.dll")]
		private static extern int WNetOpenEnum(RESOURCE_SCOPE dwScope, RESOURCE_TYPE dwType, RESOURCE_USAGE dwUsage, ref NETRESOURCE lpNetResource, out IntPtr lphEnum);

		[DllImport("Mpr.dll")]
		private static extern int WNetGetLastError(ref int lpError, StringBuilder lpErrorBuf, int nErrorBufSize, StringBuilder lpNameBuf, int nNameBufSize);

		[DllImport("kernel32.dll")]
		private static extern int FormatMessage(uint dwFlags, IntPtr lpSource, uint dwMessageId, uint dwLanguageId, ref IntPtr lpBuffer, uint nSize, IntPtr Arguments);

		[DllImport("mpr.dll")]
		private static extern int WNetCancelConnection2(string lpName, int dwFlags, bool bForce);

		[DllImport("Mpr.dll")]
		private static extern int WNetEnumResource(IntPtr hEnum, ref UInt32 lpcCount, IntPtr buffer, ref UInt32 lpBufferSize);

		[DllImport("Mpr.dll")]
		private static extern int WNetCloseEnum(IntPtr hEnum);

		/// <summary>
		/// Return of the error message of an error code.
		/// </summary>
		/// <param name="errorCode">Error code</param>
		/// <returns>Error message</returns>
		public string GetErrorMessage(int errorCode)
		{
			string sError;
			IntPtr lpMsgBuf = IntPtr.Zero;
			// With the allocate-buffer flag, FormatMessage writes the address of the buffer it
			// allocates into lpMsgBuf, which is why lpMsgBuf is passed by ref and the size is 0.
			int FormatMessageResult = FormatMessage(
				(uint)(FORMAT_MESSAGE_ALLOCATE_BUFFER | FORMAT_MESSAGE_FROM_SYSTEM | FORMAT_MESSAGE_IGNORE_INSERTS),
				IntPtr.Zero, (uint)errorCode, 0, ref lpMsgBuf, 0, IntPtr.Zero);
			// A zero result means no message text was produced, and the method then returns null.
			if (FormatMessageResult == 0)
			{
				Marshal.GetLastWin32Error();
				return null;
			}
			// The import uses the default ANSI character set, so the buffer is read back as an
			// ANSI string.
			sError = Marshal.PtrToStringAnsi(lpMsgBuf);
			return sError;
		}


		//1.Drive mapping
		/// <summary>
		/// Map a directory to a local drive.
		/// </summary>
		/// <param name="sRemoteName">UNC path.</param>
		/// <param name="cLocalName">Local drive chararter (optional).</param>
		/// <param name="sLogin">Login.</param>
		/// <param name="sPwd">Password.</param>
		/// <param name="remember">Remember the login and password to the next the connection.</param>
		/// <returns>Erro code</returns>
		public int MapDrive(string sRemoteName, char cLocalName, string sLogin, string sPwd, bool remember)
		{
			uint dw;
			string sLocalName;
			//If there is a letter drive.
			if (cLocalName == '\0')
			{
				sLocalName = string.Empty;
			}
			else
			{
				sLocalName = cLocalName.ToString();
			}
			if (string.IsNullOrEmpty(sLocalName))
			{
				sLocalName = "";
			}
			else
			{
				sLocalName += ":";
			}

			NETRESOURCE nr = new NETRESOURCE();
			nr.dwType = RESOURCE_TYPE.RESOURCETYPE_DISK;
			nr.dwScope = RESOURCE_SCOPE.RESOURCE_GLOBALNET;
			nr.dwUsage = RESOURCE_USAGE.RESOURCEUSAGE_CONNECTABLE;
			nr.lpRemoteName = sRemoteName;
			nr.lpLocalName = sLocalName;
			nr.lpProvider = null;
			// The flag value 1 asks Windows to store the connection in the user profile so it is
			// restored at the next logon.
			if (remember)
			{
				dw = 1;
			}
			else
			{
				dw = 0;
			}
			// The native signature takes the password before the user name, and this call keeps
			// that order.
			return WNetAddConnection2(ref nr, sPwd, sLogin, dw);
		}

		/// <summary>
		/// Removes the connection of a remote drive in the computer.
		/// </summary>
		/// <param name="sRemoteName">Remote name (including DFS name).</param>
		/// <returns>Error code</returns>
		public int UnMapDrive(string sRemoteName)
		{
			NETRESOURCE nr = new NETRESOURCE();
			int ret;
			System.Collections.ArrayList sRemoteNames = new System.Collections.ArrayList();
			System.Collections.ArrayList sLocalNames = new System.Collections.ArrayList();

			// The call collects every connected disk share into the parallel lists sRemoteNames
			// and sLocalNames, which share the same index.
			ret = this.EnumResource(ref nr, RESOURCE_SCOPE.RESOURCE_CONNECTED,
				RESOURCE_TYPE.RESOURCETYPE_DISK, RESOURCE_USAGE.RESOURCEUSAGE_ALL,
				RESOURCE_DISPLAYTYPE.RESOURCEDISPLAYTYPE_SHARE, ref sRemoteNames, ref sLocalNames);
			// EnumResource normally finishes with NO_MORE_ITEMS once the walk completes, so that
			// code counts as success here.
			if (ret == 0 || ret == NO_MORE_ITEMS)
			{
				for (int i = 0; i < sRemoteNames.Count; i++)
				{
					// Entries without a drive letter are matched on the full remote name. Entries
					// with a drive letter are matched on the first character of the local name, so
					// "Z:" matches when sRemoteName is "Z". ret ends as the result of the last
					// UnMap, or as the enumeration result if nothing matched.
					if (string.IsNullOrEmpty((string)sLocalNames[i]))
					{
						if (sRemoteNames[i].ToString() == sRemoteName)
						{
							ret = this.UnMap(sRemoteNames[i].ToString());
						}
					}
					else
					{
						if (sLocalNames[i].ToString().Substring(0, 1) == sRemoteName)
						{
							ret = this.UnMap(sLocalNames[i].ToString());
						}
					}
				}
			}

			return ret;

		}

		private int UnMap(string sRemoteName)
		{
			// Flag 1 also removes the remembered connection from the profile, and force set to
			// true disconnects even when files are still open on it.
			return WNetCancelConnection2(sRemoteName, 0x00000001, true);
		}

		/// <summary>
		/// Closes all the connected drive.
		/// </summary>
		/// <returns>Error code.</returns>
		public int CloseAllResource()
		{
			NETRESOURCE nr = new NETRESOURCE();
			int ret;
			System.Collections.ArrayList sRemoteNames = new System.Collections.ArrayList();
			System.Collections.ArrayList sLocalNames = new System.Collections.ArrayList();

			// Every connected share is disconnected, by its drive letter when it has one and
			// otherwise by its remote name. The returned code is the result of the last UnMap
			// call.
			ret = this.EnumResource(ref nr, RESOURCE_SCOPE.RESOURCE_CONNECTED,
				RESOURCE_TYPE.RESOURCETYPE_DISK, RESOURCE_USAGE.RESOURCEUSAGE_CONNECTABLE,
				RESOURCE_DISPLAYTYPE.RESOURCEDISPLAYTYPE_SHARE, ref sRemoteNames, ref sLocalNames);
			if (ret == 0 || ret == NO_MORE_ITEMS)
			{
				for (int i = 0; i < sRemoteNames.Count; i++)
				{
					if (string.IsNullOrEmpty((string)sLocalNames[i]))
						ret = UnMap(sRemoteNames[i].ToString());
					else
						ret = UnMap(sLocalNames[i].ToString());
				}
			}
			return ret;
		}

		private int EnumResource(ref  NETRESOURCE pRsrc, RESOURCE_SCOPE scope, RESOURCE_TYPE type,
			RESOURCE_USAGE usage, RESOURCE_DISPLAYTYPE displayType,
			ref System.Collections.ArrayList sRemoteName, ref System.Collections.ArrayList sLocalName)
		{
			// Each call level allocates its own 16 KB buffer, reuses it for every entry at that
			// level, and frees it before returning.
			UInt32 bufferSize = 16384;
			IntPtr buffer = Marshal.AllocHGlobal((int)bufferSize);
			IntPtr hEnum = IntPtr.Zero;
			int ret;
			// A count of 1 requests one entry per WNetEnumResource call, so the single NETRESOURCE
			// is always read from the start of the buffer.
			UInt32 count = 1;

			// pRsrc is the container to enumerate. At the top level it is the caller's zeroed
			// struct; during recursion it is the container entry just found.
			ret = WNetOpenEnum(scope, type, usage, ref pRsrc, out hEnum);
			if (ret == 0)
			{
				do
				{
					ret = WNetEnumResource(hEnum, ref count, buffer, ref bufferSize);
					if (ret == 0)
					{

						// pRsrc is overwritten by each entry and passed as the parent when
						// recursing. Because it is a ref parameter, the caller's struct ends up
						// holding the last entry read.
						pRsrc = (NETRESOURCE)Marshal.PtrToStructure(buffer, typeof(NETRESOURCE));
						// Only entries of the requested display type are collected, but a
						// container of any display type is still descended into.
						if (pRsrc.dwDisplayType == displayType)
						{
							sRemoteName.Add(pRsrc.lpRemoteName);
							sLocalName.Add(pRsrc.lpLocalName);
						}
						if ((pRsrc.dwUsage & RESOURCE_USAGE.RESOURCEUSAGE_CONTAINER) == RESOURCE_USAGE.RESOURCEUSAGE_CONTAINER)
						{
							// The recursive result replaces ret; NO_MORE_ITEMS from a child only
							// ends the child's level, so this level carries on.
							ret = EnumResource(ref pRsrc, scope, type, usage, displayType, ref sRemoteName, ref sLocalName);
							if (ret == NO_MORE_ITEMS)
								ret = 0;
						}
					}
					else
					{
						// Any error other than NO_MORE_ITEMS leaves the loop and is returned; the
						// handle is still closed and the buffer freed afterwards.
						if (ret != NO_MORE_ITEMS)
						{
							break;
						}
					}
				}
				while (ret != NO_MORE_ITEMS);
				// The handle is closed only when WNetOpenEnum succeeded, because only then does
				// hEnum hold an open handle.
				WNetCloseEnum(hEnum);
			}
			Marshal.FreeHGlobal(buffer);
			return ret;
		}


		/// <summary>
		/// See if the share exits.
		/// </summary>
		/// <returns>True if a connected share has the given local name.</returns>
		public bool IsExist(string sLocalName)
		{
			System.Collections.ArrayList sLocalNames = new System.Collections.ArrayList();
			System.Collections.ArrayList sRemoteNames = new System.Collections.ArrayList();

			NETRESOURCE pRsrc = new NETRESOURCE();
			EnumResource(ref pRsrc, RESOURCE_SCOPE.RESOURCE_CONNECTED,
				RESOURCE_TYPE.RESOURCETYPE_DISK, RESOURCE_USAGE.RESOURCEUSAGE_CONNECTABLE,
				RESOURCE_DISPLAYTYPE.RESOURCEDISPLAYTYPE_SHARE, ref sRemoteNames, ref sLocalNames);
			// The comparison is an exact string match against local names such as "Z:". The
			// enumeration result is ignored, so a failed walk gives false.
			foreach (string s in sLocalNames)
			{
				if (s == sLocalName)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Values mirror the Win32 resource-type constants that WNetOpenEnum expects.
		/// </summary>
		public enum RESOURCE_TYPE : uint
		{
			RESOURCETYPE_ANY = 0x00000000,
			RESOURCETYPE_DISK = 0x00000001,
			RESOURCETYPE_PRINT = 0x00000002,
			RESOURCETYPE_RESERVED = 0x00000008,
		}

		public enum RESOURCE_USAGE : uint
		{
			RESOURCEUSAGE_CONNECTABLE = 0x00000001,
			RESOURCEUSAGE_CONTAINER = 0x00000002,
			RESOURCEUSAGE_NOLOCALDEVICE = 0x00000004,
			RESOURCEUSAGE_SIBLING = 0x00000008,
			RESOURCEUSAGE_ATTACHED = 0x00000010,
			/// <summary>
			/// 0x13 is CONNECTABLE | CONTAINER | ATTACHED (0x1 | 0x2 | 0x10).
			/// </summary>
			RESOURCEUSAGE_ALL = 0x00000013,
		}

		public enum RESOURCE_DISPLAYTYPE : uint
		{
			RESOURCEDISPLAYTYPE_GENERIC = 0x00000000,
			RESOURCEDISPLAYTYPE_DOMAIN = 0x00000001,
			RESOURCEDISPLAYTYPE_SERVER = 0x00000002,
			RESOURCEDISPLAYTYPE_SHARE = 0x00000003,
			RESOURCEDISPLAYTYPE_FILE = 0x00000004,
			RESOURCEDISPLAYTYPE_GROUP = 0x00000005,
			RESOURCEDISPLAYTYPE_NETWORK = 0x00000006,
			RESOURCEDISPLAYTYPE_ROOT = 0x00000007,
			RESOURCEDISPLAYTYPE_SHAREADMIN = 0x00000008,
			RESOURCEDISPLAYTYPE_DIRECTORY = 0x00000009,
			RESOURCEDISPLAYTYPE_TREE = 0x0000000A,
			RESOURCEDISPLAYTYPE_NDSCONTAINER = 0x0000000B
		}

		/// <summary>
		/// Scope values mirror the Win32 constants. RESOURCE_CONNECTED lists the current
		/// connections, and RESOURCE_GLOBALNET is used when adding a connection.
		/// </summary>
		public enum RESOURCE_SCOPE : uint
		{
			RESOURCE_CONNECTED = 0x00000001,
			RESOURCE_GLOBALNET = 0x00000002,
			RESOURCE_REMEMBERED = 0x00000003,
			RESOURCE_RECENT = 0x00000004,
			RESOURCE_CONTEXT = 0x00000005
		}

		/// <summary>
		/// These are known result codes to compare against the int values that the methods above
		/// return.
		/// </summary>
		public enum NERR : uint
		{
			NERR_Success = 0x00000000,
			ERROR_MORE_DATA = 234,
			ERROR_NO_BROWSER_SERVERS_FOUND = 6118,
			ERROR_INVALID_LEVEL = 124,
			ERROR_ACCESS_DENIED = 5,
			ERROR_ALREADY_ASSIGNED = 85,
			ERROR_INVALID_PARAMETER = 87,
			ERROR_NOT_ENOUGH_MEMORY = 8,
			ERROR_NETWORK_BUSY = 54,
			ERROR_BAD_NETPATH = 53,
			ERROR_NO_NETWORK = 1222,
			ERROR_INVALID_HANDLE_STATE = 1609,
			ERROR_EXTENDED_ERROR = 1208,
			ERROR_BAD_DEV_TYPE = 66,
			ERROR_BAD_PROFILE = 1206,
			ERROR_INVALID_PASSWORD = 86,
			ERROR_NO_NET_OR_BAD_PATH = 1203,
			ERROR_LOGON_FAILURE = 1326
		}
	}
}
