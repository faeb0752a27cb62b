/*
 * Holds the activation state and persists it in the registry. ActivationParams carries flags, the
 * serial number and time values as strings, and starts with false and empty strings.
 * ActivationSettings keeps one shared instance for the whole process, created on first access. It
 * reads and writes every field as a string value under a fixed subkey of HKEY_LOCAL_MACHINE. Value
 * names and values both pass through SupDecCodec, and the booleans are stored as encoded TRUE or
 * FALSE text.
 */
using Vigil.Core;

namespace VigilActivation
{
	public class ActivationParams
	{
		public bool IsActivatedForFirstTime { get; set; }

		public bool IsActivatedOnline { get; set; }

		public string SerialNumber { get; set; }

		//UTC first running time
		public string SUPFirstRunningUnixUtcTime { get; set; }

		public string SUPFirstRunningFullTime { get; set; }

		public string ActivationStartedUnixTime { get; set; }

		/// <summary>
		/// Unix-seconds text; empty means no expiry is stored, which the expiry checks in
		/// ActivationManager test for with Trim().Length.
		/// </summary>
		public string ActivationExpiredUnixTime { get; set; }

		//Last check web UTC date time
		public string LastCheckedOnWebFullTime { get; set; }

		/// <summary>
		/// Strings start empty rather than null, so the Trim calls in ActivationManager work on a
		/// fresh, unloaded instance.
		/// </summary>
		public ActivationParams()
		{
			IsActivatedForFirstTime = false;
			IsActivatedOnline = false;

			SerialNumber = string.Empty;
			SUPFirstRunningUnixUtcTime = string.Empty;
			SUPFirstRunningFullTime = string.Empty;
			ActivationStartedUnixTime = string.Empty;
			ActivationExpiredUnixTime = string.Empty;
			LastCheckedOnWebFullTime = string.Empty;
		}
	}

	public static class ActivationSettings
	{
		private static ActivationParams _activationParams;
		/// <summary>
		/// Creates the instance on first read, so callers never get null; setting it to null makes
		/// the next read create a fresh default instance.
		/// </summary>
		public static ActivationParams ActivationParams
		{
			get
			{
				if (_activationParams == null)
				{
					_activationParams = new ActivationParams();
				}
				return _activationParams;
			}
			set { _activationParams = value; }
		}
		/// <summary>
		/// Not set here; ActivationManager.INIT_SETTINGS sets it after a successful
		/// LoadActivationSettings.
		/// </summary>
		public static bool IsSettingsLoadedOnce { get; set; }

		public static void LoadActivationSettings()
		{
			// A missing value reads as encoded FALSE, and the flag is true only when the stored
			// text equals encoded TRUE. This works only if EncryptString gives the same text for
			// the same input every time.
			ActivationParams.IsActivatedForFirstTime = CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine,
											"Software\\ZENLELIX Tech\\Vigil DVR\\SUP",
											SupDecCodec.EncryptString(@"IsActivatedForFirstTime"),
											SupDecCodec.EncryptString(@"FALSE")) == SupDecCodec.EncryptString(@"TRUE");

			ActivationParams.IsActivatedOnline = CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine,
											"Software\\ZENLELIX Tech\\Vigil DVR\\SUP",
											SupDecCodec.EncryptString(@"IsActivatedOnline"),
											SupDecCodec.EncryptString(@"FALSE")) == SupDecCodec.EncryptString(@"TRUE");

			// Each string is read by its encoded value name and decoded with DecryptString.
			ActivationParams.SerialNumber = SupDecCodec.DecryptString(CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine,
											"Software\\ZENLELIX Tech\\Vigil DVR\\SUP",
											SupDecCodec.EncryptString(@"SerialNumber"),
											string.Empty));

			// The registry names differ from the property names, so the two first-run fields are
			// stored under DVRFirstRunningLocalTime and DVRFirstRunningOnlineTime. Renaming them
			// would stop existing installs from being read.
			ActivationParams.SUPFirstRunningUnixUtcTime = SupDecCodec.DecryptString(CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine,
											"Software\\ZENLELIX Tech\\Vigil DVR\\SUP",
											SupDecCodec.EncryptString(@"DVRFirstRunningLocalTime"),
											string.Empty));

			ActivationParams.SUPFirstRunningFullTime = SupDecCodec.DecryptString(CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine,
											"Software\\ZENLELIX Tech\\Vigil DVR\\SUP",
											SupDecCodec.EncryptString(@"DVRFirstRunningOnlineTime"),
											string.Empty));

			ActivationParams.ActivationStartedUnixTime = SupDecCodec.DecryptString(CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine,
											"Software\\ZENLELIX Tech\\Vigil DVR\\SUP",
											SupDecCodec.EncryptString(@"ActivationStartTime"),
											string.Empty));

			ActivationParams.ActivationExpiredUnixTime = SupDecCodec.DecryptString(CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine,
											"Software\\ZENLELIX Tech\\Vigil DVR\\SUP",
											SupDecCodec.EncryptString(@"ActivationExpiredTime"),
											string.Empty));

			// Stored as the UtcNow.ToString() text from ActivationManager.IsOnlineExpired, encoded
			// like the other strings.
			ActivationParams.LastCheckedOnWebFullTime = SupDecCodec.DecryptString(CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine,
											"Software\\ZENLELIX Tech\\Vigil DVR\\SUP",
											SupDecCodec.EncryptString(@"LastCheckUtcTimeOnlineDateTime"),
											string.Empty));
		}

		/// <summary>
		/// Writes all eight values on every save, so changing one field and saving also rewrites
		/// the others from the in-memory instance. Loading first keeps unloaded defaults from
		/// overwriting stored data, which is why ActivationManager calls INIT_SETTINGS before any
		/// save path.
		/// </summary>
		public static void SaveActivationSettings()
		{
			// The booleans are written as encoded TRUE or FALSE text, matching the comparison in
			// LoadActivationSettings.
			CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.String,
								Microsoft.Win32.RegistryHive.LocalMachine,
								"Software\\ZENLELIX Tech\\Vigil DVR\\SUP",
								SupDecCodec.EncryptString(@"IsActivatedForFirstTime"),
								ActivationParams.IsActivatedForFirstTime ? SupDecCodec.EncryptString(@"TRUE") : SupDecCodec.EncryptString(@"FALSE"));

			CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.String,
								Microsoft.Win32.RegistryHive.LocalMachine,
								"Software\\ZENLELIX Tech\\Vigil DVR\\SUP",
								SupDecCodec.EncryptString(@"IsActivatedOnline"),
								ActivationParams.IsActivatedOnline ? SupDecCodec.EncryptString(@"TRUE") : SupDecCodec.EncryptString(@"FALSE"));

			CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.String,
								Microsoft.Win32.RegistryHive.LocalMachine,
								"Software\\ZENLELIX Tech\\Vigil DVR\\SUP",
								SupDecCodec.EncryptString(@"SerialNumber"),
								SupDecCodec.EncryptString(ActivationParams.SerialNumber));

			CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.String,
								Microsoft.Win32.RegistryHive.LocalMachine,
								"Software\\ZENLELIX Tech\\Vigil DVR\\SUP",
								SupDecCodec.EncryptString(@"DVRFirstRunningLocalTime"),
								SupDecCodec.EncryptString(ActivationParams.SUPFirstRunningUnixUtcTime));

			CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.String,
								Microsoft.Win32.RegistryHive.LocalMachine,
								"Software\\ZENLELIX Tech\\Vigil DVR\\SUP",
								SupDecCodec.EncryptString(@"DVRFirstRunningOnlineTime"),
								SupDecCodec.EncryptString(ActivationParams.SUPFirstRunningFullTime));

			CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.String,
								Microsoft.Win32.RegistryHive.LocalMachine,
								"Software\\ZENLELIX Tech\\Vigil DVR\\SUP",
								SupDecCodec.EncryptString(@"ActivationStartTime"),
								SupDecCodec.EncryptString(ActivationParams.ActivationStartedUnixTime));

			CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.String,
								Microsoft.Win32.RegistryHive.LocalMachine,
								"Software\\ZENLELIX Tech\\Vigil DVR\\SUP",
								SupDecCodec.EncryptString(@"ActivationExpiredTime"),
								SupDecCodec.EncryptString(ActivationParams.ActivationExpiredUnixTime));

			CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.String,
								Microsoft.Win32.RegistryHive.LocalMachine,
								"Software\\ZENLELIX Tech\\Vigil DVR\\SUP",
								SupDecCodec.EncryptString(@"LastCheckUtcTimeOnlineDateTime"),
								SupDecCodec.EncryptString(ActivationParams.LastCheckedOnWebFullTime));
		}
	}
}
