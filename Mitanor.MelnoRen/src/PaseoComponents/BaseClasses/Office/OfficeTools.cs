using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Office
{
	/// <summary>
	/// Static helpers that find the installed Office version under HKLM\SOFTWARE\Microsoft\Office
	/// and locate or start its programs.
	/// </summary>
	public static class OfficeTools
	{
		private static RegistryKey officeKey;

		static OfficeTools()
		{
			// Opened once per process; if the key is missing it stays null and every lookup below
			// returns None or an empty path.
			officeKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Office");
		}

		public static string GetExecutableName(MsoApplication application)
		{
			string appName = application.ToString();

			switch (application)
			{
				case MsoApplication.Access:
					appName = "MsAccess";
					break;
				case MsoApplication.PowerPoint:
					appName = "PowerPnt";
					break;
				case MsoApplication.Publisher:
					appName = "MsPub";
					break;
				case MsoApplication.Word:
					appName = "WinWord";
					break;
			}

			// Example: Word gives "WINWORD.EXE". Applications without a case use their enum name.
			return String.Format(@"{0}.exe", appName).ToUpper();
		}

		/// <summary>
		/// Returns the full path to the executable for the specified application, based on the latest installed version.
		/// </summary>
		public static string GetExecutablePath(MsoApplication application)
		{
			return GetExecutablePath(application, OfficeTools.GetInstalledMsoVersion());
		}

		/// <summary>
		/// Returns the full path to the executable for the specified application and version.
		/// </summary>
		public static string GetExecutablePath(MsoApplication application, MsoVersion version)
		{
			string path = String.Empty;
			string root = GetInstallRoot(application, version);
			if (!String.IsNullOrEmpty(root))
				path = Path.Combine(root, OfficeTools.GetExecutableName(application));
			return path;
		}

		public static string GetFriendlyName(MsoApplication application)
		{
			return String.Format(@"Microsoft Office {0}", application.ToString());
		}

		/// <summary>
		/// Finds the latest version of Microsoft Office that is installed.
		/// </summary>
		public static MsoVersion GetInstalledMsoVersion()
		{
			MsoVersion installedVersion = MsoVersion.None;

			if (officeKey == null)
				return installedVersion;

			// The reverse walk relies on the enum values being numbered by release, so a higher
			// value means a newer Office.
			MsoVersion[] allVersions = (MsoVersion[])Enum.GetValues(typeof(MsoVersion));
			List<MsoVersion> versions = new List<MsoVersion>(allVersions);

			// loop backwards through the list so we start at the most recent version of Office and work back
			versions.Reverse();

			foreach (MsoVersion version in versions)
			{
				// None has no registry key, so it is skipped.
				if (version == MsoVersion.None)
					continue;

				string versionName = GetVersionKeyName(version);
				RegistryKey keyForVersion = officeKey.OpenSubKey(versionName);
				if (keyForVersion != null)
				{
					// we'll validate that the installed path exists, just to make sure that it isn't an orphaned registry entry
					// for an old, uninstalled version
					RegistryKey keyVersionInstallRoot = keyForVersion.OpenSubKey(@"Common\InstallRoot");
					if (keyVersionInstallRoot != null)
					{
						string sPath = keyVersionInstallRoot.GetValue(@"Path") as string;
						// Only the first version with an existing Common install folder counts; an
						// older one is never picked once a newer one matches.
						if (!String.IsNullOrEmpty(sPath) && Directory.Exists(sPath))
						{
							installedVersion = version;
							break;
						}
					}
				}
			}

			return installedVersion;
		}

		/// <summary>
		/// Returns the full path to the root folder where the specified Microsoft Office application was installed, based
		/// on the highest version installed.
		/// </summary>
		public static string GetInstallRoot(MsoApplication application)
		{
			return GetInstallRoot(application, OfficeTools.GetInstalledMsoVersion());
		}

		/// <summary>
		/// Returns the full path to the root folder where the specified Microsoft Office application was installed, based
		/// on the specified version of Office.
		/// </summary>
		public static string GetInstallRoot(MsoApplication application, MsoVersion version)
		{
			// Stays empty when the version is None, the Office key is missing or the application
			// has no InstallRoot; a present key without a string Path value yields null.
			string path = String.Empty;

			if (version != MsoVersion.None && officeKey != null)
			{
				string versionName = GetVersionKeyName(version);
				RegistryKey keyVersionName = officeKey.OpenSubKey(versionName);
				if (keyVersionName != null)
				{
					// Example: Word with Office14 reads "14.0\Word\InstallRoot".
					RegistryKey keyOfficeVersion = keyVersionName.OpenSubKey(String.Format(@"{0}\InstallRoot", application.ToString()));
					if (keyOfficeVersion != null)
						path = keyOfficeVersion.GetValue(@"Path") as string;
				}
			}

			return path;
		}

		/// <summary>
		/// Returns true if the specified Microsoft Office application is installed, based on the latest version.
		/// </summary>
		public static bool IsApplicationInstalled(MsoApplication application)
		{
			return OfficeTools.IsApplicationInstalled(application, OfficeTools.GetInstalledMsoVersion());
		}

		/// <summary>
		/// Returns true if the specified Microsoft Office application is installed and the executable can be 
		/// located where it is expected to be. This last check prevents situations where Office has been installed
		/// and then uninstalled, leaving behind registry entries that are no longer valid.
		/// </summary>
		public static bool IsApplicationInstalled(MsoApplication application, MsoVersion version)
		{
			bool installed = false;

			string path = OfficeTools.GetExecutablePath(application, version);
			if (!String.IsNullOrEmpty(path))
			{
				if (File.Exists(path))
					installed = true;
			}

			return installed;
		}

		public static Process LaunchApplication(MsoApplication application)
		{
			return LaunchApplication(application, GetInstalledMsoVersion());
		}

		public static Process LaunchApplication(MsoApplication application, MsoVersion version)
		{
			Process process = null;
			
			string path = GetExecutablePath(application, version);

			if (!string.IsNullOrEmpty(path))
				 process = System.Diagnostics.Process.Start(path);

			return process;
		}

		private static string GetVersionKeyName(MsoVersion version)
		{
			// Example: Office12 becomes "12.0", the registry subkey name for that version.
			return String.Format(@"{0}.0", Convert.ToInt32(version).ToString());
		}
	}
}
