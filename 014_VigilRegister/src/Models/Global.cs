using Avalonia.Media;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Vigil.Common.Utils;
using Vigil.Utils;
using static Microsoft.Win32.RegistryHive;

namespace VigilRegister.Models
{
	/// <summary>
	/// Shared constants and helpers for registry locations, install paths, file names and process
	/// checks.
	/// </summary>
	public static class Global
	{
		#region DIO definitions (for V250 v5.02)
		public const int MAX_INPUT_CHANNEL = 256;
		public const int CENTRALSTATION_CAMERAS = 8;
		public const int MAX_COM_PORTS = 256;
		#region Dependency Version - constants

		public const String MIN_CLIENT_VERSION_MAJOR = "5";
		public const String MIN_CLIENT_VERSION_MINOR = "00";
		public const String MIN_CLIENT_VERSION_REVISION = "0000";

		#endregion

		/// <summary>
		/// Main registry key; VigilFolderPathX86, MaxOnvifDevices and GetRemoteWebBrowserServerExe
		/// all read values under it from HKEY_LOCAL_MACHINE.
		/// </summary>
		public const string REG_KEY_VIGIL_DVR = @"Software\ZENLELIX Tech\Vigil DVR";
		/// <summary>
		/// Software/ZENLELIX Tech/VIGIL Cloud Plugin
		/// </summary>
		public const string REG_KEY_VIGIL_DVR_CLOUD = @"SOFTWARE\ZENLELIX Tech\VIGIL Cloud Plugin";
		public const string REG_KEY_DATABASE_MONITOR = @"Software\ZENLELIX Tech\Vigil DVR\DatabaseMonitor";
		public const string REG_KEY_ARCHIVE_SCHEDULE = @"Software\ZENLELIX Tech\Vigil DVR\ArchiveSchedule";

		/// <summary>
		/// SOFTWARE/ZENLELIX Tech/Time Zones
		/// </summary>
		public const string REG_KEY_ZENLELIX_TIME_ZONES = @"SOFTWARE\ZENLELIX Tech\Time Zones";

		/// <summary>
		/// SOFTWARE/ZENLELIX Tech/ExternalAnalytics
		/// </summary>
		public const string REG_KEY_EXTERNAL_ANALYTICS = @"SOFTWARE\ZENLELIX Tech\ExternalAnalytics";

		/// <summary>
		/// This is REG_KEY_VIGIL_CLIENT
		/// </summary>
		public const string REG_KEY_VIGIL_CLIENT = @"Software\ZENLELIX Tech\Vigil Client";
		public const string REG_KEY_AUDIO = @"Software\ZENLELIX Tech\Vigil DVR\Audio";
		public const string REG_KEY_AUDIODEV = @"Software\ZENLELIX Tech\Vigil DVR\AudioDev";
		public const string REG_KEY_ANALOG_OUT_MULTIPLEXER = @"Software\ZENLELIX Tech\Vigil DVR\AnalogOutMultiplexer";
		/// <summary>
		/// Unlike the other keys, this one ends with a backslash.
		/// </summary>
		public const string REG_KEY_VIGIL_POS = @"SOFTWARE\ZENLELIX Tech\Vigil POS\";
		public const string REG_KEY_VIGIL_POS_EMAIL = @"Software\ZENLELIX Tech\Vigil DVR\POSEmail";
		public const string REG_KEY_VIGIL_POS_SETTINGS = @"Software\ZENLELIX Tech\Vigil DVR\POSSettings";
		public const string REG_KEY_VIGIL_DVR_ADVANCED_REPORTING = @"Software\ZENLELIX Tech\Vigil DVR\AdvancedReporting";
		public const string REG_KEY_VIGIL_DVR_MIGRATION = @"Software\ZENLELIX Tech\Vigil DVR\Migration";
		public const string REG_KEY_VIGIL_DIO = @"Software\ZENLELIX Tech\Vigil DVR\DIO";
		public const string REG_KEY_VIGIL_INPUT_DEVICE = @"Software\ZENLELIX Tech\Vigil DVR\InputDevice";
		public const string REG_KEY_SCHEDULED_STILL_SHOTS = @"Software\ZENLELIX Tech\Vigil DVR\ScheduledStillShots";
		public const string REG_KEY_VIGIL_ANALOG_CAPTURE = @"SOFTWARE\ZENLELIX Tech\Vigil Analog Capture"; // V250
		public const string REG_KEY_VIGIL_V250 = @"SOFTWARE\ZENLELIX Tech\Vigil V250";
		public const string REG_KEY_VIGIL_V500 = @"SOFTWARE\ZENLELIX Tech\Vigil V500";
		public const string REG_KEY_EASY_LINK = @"Software\ZENLELIX Tech\Vigil DVR\EasyLink";
		public const string REG_VALUE_EASY_LINK_ENABLED = @"EasyLinkEnabled";
		public const string REG_VALUE_EASY_LINK_ALIAS = @"EasyLinkAlias";
		public const string REG_VALUE_EASY_LINK_LAST_ALIAS_CHECK = @"LastAliasCheck";
		public const string REG_VALUE_EASY_LINK_DUPLICATE_ALIAS = @"DuplicateAlias";
		public const string REG_VALUE_EASY_LINK_LAST_WORKING_IP = @"LastWorkingIP";
		public const string REG_VALUE_EASY_LINK_LAST_WORKING_PORT = @"LastWorkingPort";
		public const string REG_VALUE_EASY_LINK_FORCE_PORT = @"ForcePort";
		public const string SETTINGS_DISABLE_COMPLEX_PASSWORD = @"DisableComplexPassword";
		public const string REG_VALUE_SETTINGS_CHANGE_TIME = @"SettingsChangeTime"; // Update when any DVR setting changes. Used to sync slave/master DVR contig. 
		public const string REG_VALUE_SETTINGS_CHANGE_TIME_UTC = @"SettingsChangeTimeUTC"; // Update when any DVR setting changes. Used to sync slave/master DVR contig. 
		public const string REG_VALUE_SETTINGS_CHANGE_USER = @"SettingsChangeUser"; // Update when any DVR setting changes. Used to sync slave/master DVR contig. 
		public const string REG_VALUE_DISABLE_COMPLEX_PASSWORD = @"DisableComplexPassword";
		public const string REG_VALUE_SETTINGS_CHANGED = @"SettingsChanged"; // True when any DVR setting changes. Used to sync slave/master DVR contig. 
		public const string REG_VALUE_GRACEFUL_SHUTDOWN = @"GracefulShutdown"; // True when the DVR is gracefully shutdown.
		public const string REG_VALUE_LAST_GRACEFUL_SHUTDOWN_UTC = @"LastGracefulShutdownUTC"; // Last UTC time of graceful shut down.
		public const string REG_VALUE_LAST_UNGRACEFUL_SHUTDOWN_UTC = @"LastUngracefulShutdownUTC"; // Last UTC time of ungraceful shut down.
		public const string REG_VALUE_HARD_DRIVE_TEMPERATURE_CHECK_ENABLED = @"HardDriveTemperatureCheckEnabled"; // Enable hard drive temperature check on DVR startup.
		public const string REG_VALUE_HARD_DRIVE_TEMP_THRESHOLD = @"HardDriveTemperatureThreshold"; // Temperature threshold
		public const string REG_VALUE_HARD_DRIVE_TEMP_SAMPLES = @"HardDriveTemperatureSamples"; // Number of samples
		public const int DEFAULT_HARD_DRIVE_TEMP_THRESHOLD = 64;
		public const int DEFAULT_HARD_DRIVE_TEMP_SAMPLES = 3;
		public const int DEFAULT_DO_DWELL = 2;
		/// <summary>
		/// Fits in an int: 2^30 is 1073741824, below int.MaxValue.
		/// </summary>
		public const int BYTES_PER_GIGABYTE = 1073741824; // 1024 * 1024 * 1024
		public const int KILOBYTES_PER_GIGABYTE = 1048576; // 1024 * 1024

		public const int MAX_MONITORS = 9;
		public const int MAX_POS_MACHINE = 256;
		public const int DEFAULT_HIK_BITRATE_IDX = 64;
		public const string LOCALE_NEUTRAL_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
		public const int MAX_SYNCHRONIZED_STREAMS = 4;

		/// <summary>
		/// Name of the event signaled when Vigil DVR is running. If event is signalled we don't start another instance of DVR.
		/// </summary>
		public const string VIGIL_RUNNING_EVENT = @"Global\BBB5CC7A-092D-4f2a-8EBA-7DC869D9501E";

		/// <summary>
		/// /opt/belbeTec/VIGIL/tmp/shutdown.txt
		/// This is a path to a linux style file.
		/// </summary>
		public const string UNGRACEFUL_SHUTDOWN_FILENAME = @"/opt/belbeTec/VIGIL/tmp/shutdown.txt";

		public const string REG_KEY_SYSSVC_DHCP_ENABLED = @"SysSvcDHCPEnabled";
		public const string REG_KEY_SYSSVC_SSH_ENABLED = @"SysSvcSSHEnabled";
		public const int DEFAULT_SYSSVC_DHCP_ENABLED = 1;
		public const int DEFAULT_SYSSVC_SSH_ENABLED = 0;

		[DllImport("kernel32.dll")]
		public static extern DriveType GetDriveType([MarshalAs(UnmanagedType.LPStr)] string lpRootPathName);

		#endregion

		/// <summary>
		/// DevelopmentAppPath takes precedence over AppPath; if neither is set the result is the
		/// Vigil folder under the 32-bit Program Files, always with a trailing backslash.
		/// </summary>
		public static String VigilFolderPathX86()
		{
			var sFolder = RegistryUtil.ReadStringValue(LocalMachine, REG_KEY_VIGIL_DVR, "DevelopmentAppPath", "");
			if (string.IsNullOrEmpty(sFolder))
			{
				String sDefaultFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Vigil");
				sFolder = RegistryUtil.ReadStringValue(LocalMachine, REG_KEY_VIGIL_DVR, "AppPath", sDefaultFolder);
			}
			return sFolder.AddTrailingBackslash();
		}

		/// <summary>
		/// <see cref="Environment.SpecialFolder.ProgramFiles"/>/VIGIL
		/// </summary>
		/// <returns></returns>
		public static String VigilFolderPathX64()
		{
			// No trailing separator is added here, unlike VigilFolderPathX86, so callers should
			// join with Path.Combine.
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "VIGIL");
		}

		public static String GetAppPath()
		{
			var va = Assembly.GetExecutingAssembly();
			// The directory of the assembly containing this code, not the current working
			// directory.
			return Path.GetDirectoryName(va.Location);
		}

		public static Boolean IsNetworkPath(String sPath)
		{
			return IsUNCPath(sPath) || IsVFSPath(sPath);
		}

		public static Boolean IsUNCPath(String sPath)
		{
			// Both checks are plain prefix tests: "\\server\share" is a UNC path and "||" marks a
			// VFS path. A null argument throws.
			return sPath.StartsWith(@"\\");
		}

		public static Boolean IsVFSPath(String sPath)
		{
			return sPath.StartsWith(@"||");
		}

		/// <summary>
		/// Converts a Byte array into a hex string.
		/// </summary>
		public static String BinToHex(Byte[] buf)
		{
			var s = new StringBuilder(buf.Length * 2);

			foreach (var b in buf)
			{
				// Two lowercase hex digits per byte, so { 0x0A, 0xFF } becomes "0aff"; an empty
				// array gives an empty string.
				s.AppendFormat("{0:x2}", b);
			}

			return s.ToString();
		}

		/// <summary>
		/// Checks if process <paramref name="exeName"/> is running on the local host.
		/// </summary>
		/// <param name="exeName"></param>
		/// <returns></returns>
		public static Boolean ProcessIsRunning(string exeName)
		{
			// The extension is dropped because processes are looked up by name without it, so
			// "app.exe" is searched as "app".
			var filename = Path.GetFileNameWithoutExtension(exeName);
			var processes = GetProcessesUtil.GetProcessesByName(filename);
			return processes.Length > 0;
		}

		/// <summary>
		/// <para>Gets a non-confliciting filename based on the <paramref name="sPath"/>.</para>
		/// <para>If the files do not exist at all, the original <paramref name="sPath"/> is returned.</para>
		/// <para>If <c>C:\file.avi</c> exists then this function will return <c>C:\file(1).avi</c>.</para>
		/// </summary>
		public static String GetNonConflictingFileName(String sPath)
		{
			// first check if there is a conflict
			if (!File.Exists(sPath))
				return sPath; // no conflict

			// Directory is null for a root path, so it is replaced with an empty string to keep
			// Path.Combine working.
			var sDirectory = Path.GetDirectoryName(sPath) ?? string.Empty;
			var index = 1;
			while (true)
			{
				// Tries "file(1).ext", then "file(2).ext" and so on until a name is free; there is
				// no upper bound on the index.
				var sCandidatePath = Path.Combine(sDirectory, Path.GetFileNameWithoutExtension(sPath) + "(" + index + ")" + Path.GetExtension(sPath));

				if (!File.Exists(sCandidatePath))
				{
					// no conflict
					return sCandidatePath;
				}

				index++;
			}
		}

		/// <summary>
		/// Returns capture group 1 from the first line that matches the expression, or an empty
		/// string if no line matches; the pattern therefore needs at least one capturing group.
		/// </summary>
		public static String GetSystemInfoFromFile(String file, String expression)
		{
			String[] fileContents = File.ReadAllLines(file);

			Regex findSerialNumberRegEx = new(expression, RegexOptions.Compiled);

			foreach (var line in fileContents)
			{
				var regExMatch = findSerialNumberRegEx.Match(line);
				if (regExMatch.Groups[0].Success)
				{
					return Convert.ToString(regExMatch.Groups[1].Value);
				}
			}

			return String.Empty;
		}
		/// <summary>
		/// Read from the registry on every access, falling back to 5000 when the value is absent.
		/// </summary>
		public static int MaxOnvifDevices => RegistryUtil.ReadIntValue(LocalMachine, REG_KEY_VIGIL_DVR, "MaxOnvifDevices", 5000);

		public static String GetRemoteWebBrowserServerExe()
		{
			var exe = RegistryUtil.ReadStringValue(LocalMachine, REG_KEY_VIGIL_DVR, "RemoteWebBrowserServerExe", "");

			//there could be old ones which do not have these values
			if (!String.IsNullOrEmpty(exe) && File.Exists(exe))
				return exe;

			// Falls back to the default install location when the registry value is unset or names
			// a missing file.
			return Path.Combine(VigilFolderPathX86(), @"RemoteWebBrowserServer\RemoteWebBrowserServer.exe");
		}
	}
}
