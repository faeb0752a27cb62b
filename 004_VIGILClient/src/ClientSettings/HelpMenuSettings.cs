/*
 * Keeps the custom Help menu options in the registry: three group-wide values plus five
 * CustomHelpMenuItem entries, whose value names carry their index 1 to 5 as a suffix under one
 * shared root key. The constructor creates the items first, registers their SettingItems together
 * with its own through AddRange, and then runs Load. Load reads the group values and lets each
 * item load itself. When the stored Version is below CurrentVersion, Load copies the old
 * single-item values from the parent key into item 1. SaveImpl writes Version so that later loads
 * skip that migration, and GetSelectedItem maps the stored index back to an item.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using Vigil.Core;
using Vigil.Log;
using Vigil.Patterns.Setting;
using Vigil.Utils;

namespace VIGILClient.ClientSettings
{
	/// <summary>
	/// Help menu settings
	/// </summary>
	internal class HelpMenuSettings : SettingGroupBase
	{
		#region Class members

		// tracks a version number of settings in the registry
		private readonly int CurrentVersion;

		// the new registry location where help menu settings are to be loaded and saved
		private readonly string CustomHelpMenuRoot;

		// logging
		private static readonly ILogger _myLogger = LogService.GetLogger();

		#endregion Class members

		#region Constructors

		/// <summary>
		/// constructor, loads setting
		/// </summary>
		public HelpMenuSettings()
		{
			// SaveImpl writes this number as Version, and Load migrates old data whenever the
			// stored Version is lower. Raising it therefore makes existing registries run
			// LoadOldData again until the next save.
			CurrentVersion = 1; // increment if layout ever changes
			CustomHelpMenuRoot = "Software\\ZENLELIX Tech\\Vigil Client\\CustomHelpMenu";

			// The items must exist before the AddRange call below, because its array reads their
			// SettingItem properties; indexes 1 to 5 become the suffixes of their registry value
			// names.
			CustomHelpMenu1 = new CustomHelpMenuItem(1);
			CustomHelpMenu2 = new CustomHelpMenuItem(2);
			CustomHelpMenu3 = new CustomHelpMenuItem(3);
			CustomHelpMenu4 = new CustomHelpMenuItem(4);
			CustomHelpMenu5 = new CustomHelpMenuItem(5);

			// Registering each item's four SettingItems here puts them in this group next to the
			// group-wide ones, since CustomHelpMenuItem does not derive from SettingGroupBase.
			AddRange(new IRevertible[]
			{
				EnableCustomHelp = new SettingItem<bool>(),
				EnableReplaceAboutButton = new SettingItem<bool>(),
				ItemIndexReplaceAboutButton = new SettingItem<int>(),
				CustomHelpMenu1.ShowOnHelpMenu,
				CustomHelpMenu1.Action,
				CustomHelpMenu1.MenuText,
				CustomHelpMenu1.Parameters,
				CustomHelpMenu2.ShowOnHelpMenu,
				CustomHelpMenu2.Action,
				CustomHelpMenu2.MenuText,
				CustomHelpMenu2.Parameters,
				CustomHelpMenu3.ShowOnHelpMenu,
				CustomHelpMenu3.Action,
				CustomHelpMenu3.MenuText,
				CustomHelpMenu3.Parameters,
				CustomHelpMenu4.ShowOnHelpMenu,
				CustomHelpMenu4.Action,
				CustomHelpMenu4.MenuText,
				CustomHelpMenu4.Parameters,
				CustomHelpMenu5.ShowOnHelpMenu,
				CustomHelpMenu5.Action,
				CustomHelpMenu5.MenuText,
				CustomHelpMenu5.Parameters
			});

			// Load runs only after every item has been created and registered, and its outcome
			// goes to the log.
			var result = Load();
			_myLogger.InfoFormat("{0} setting is loaded {1}.", GetType().FullName, result ? "Successfully" : "Failed");
		}

		#endregion Constructors

		#region Properties

		public SettingItem<bool> EnableCustomHelp { get; private set; }
		public SettingItem<bool> EnableReplaceAboutButton { get; private set; }
		public SettingItem<int> ItemIndexReplaceAboutButton { get; private set; }

		public CustomHelpMenuItem CustomHelpMenu1 { get; private set; }
		public CustomHelpMenuItem CustomHelpMenu2 { get; private set; }
		public CustomHelpMenuItem CustomHelpMenu3 { get; private set; }
		public CustomHelpMenuItem CustomHelpMenu4 { get; private set; }
		public CustomHelpMenuItem CustomHelpMenu5 { get; private set; }

		#endregion Properties

		#region Public methods

		public string GetSeletedItemMenuText()
		{
			// The cast reads the MenuText item as a string; because it relies on GetSelectedItem,
			// an unmatched index gives item 1's text.
			return (string)GetSelectedItem().MenuText;
		}

		public CustomHelpMenuItem GetSelectedItem()
		{
			// Compares each item's Index with the stored index through the SettingItem's int
			// conversion and returns the first match.
			if (CustomHelpMenu1.Index == ItemIndexReplaceAboutButton)
			{
				return CustomHelpMenu1;
			}
			if (CustomHelpMenu2.Index == ItemIndexReplaceAboutButton)
			{
				return CustomHelpMenu2;
			}
			if (CustomHelpMenu3.Index == ItemIndexReplaceAboutButton)
			{
				return CustomHelpMenu3;
			}
			if (CustomHelpMenu4.Index == ItemIndexReplaceAboutButton)
			{
				return CustomHelpMenu4;
			}
			if (CustomHelpMenu5.Index == ItemIndexReplaceAboutButton)
			{
				return CustomHelpMenu5;
			}

			// An index that matches no item, such as 0 or 6, falls back to the first item, so
			// callers never receive null.
			return CustomHelpMenu1;
		}

        /// <summary>
        /// Load options from disk/registry.
        /// </summary>
        /// <returns>TRUE when options are loaded</returns>
        public override bool Load()
        {
            // A missing Version reads as "0" and converts to 0, which is below CurrentVersion and
            // triggers the migration further down.
            var loadedSettings = NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, CustomHelpMenuRoot, "Version", "0"), 0);
            EnableCustomHelp.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, CustomHelpMenuRoot, "CustomHelpMenuEnabled", "0"), false), false);
            EnableReplaceAboutButton.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, CustomHelpMenuRoot, "CustomHelpMenuReplaceAboutButton", "0"), false), false);
            // A missing value reads as "1" and selects item 1; stored text that does not convert
            // yields 0, which GetSelectedItem also resolves to item 1.
            ItemIndexReplaceAboutButton.Initialize(NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, CustomHelpMenuRoot, "CustomHelpMenuItemIndexReplaceAboutButton", "1"), 0), 1);

            // Each item reads its own four values from the same root key, using its index as the
            // suffix.
            CustomHelpMenu1.Load();
            CustomHelpMenu2.Load();
            CustomHelpMenu3.Load();
            CustomHelpMenu4.Load();
            CustomHelpMenu5.Load();

            // if this is an older registry version then we need to load settings from the old location
            if (loadedSettings < CurrentVersion)
            {
                // This runs after the item loads, so the old values overwrite whatever item 1 just
                // read. Because only SaveImpl writes Version, the migration repeats on every Load
                // until the group is saved.
                LoadOldData();
            }

            return true;
        }

        /// <summary>
        /// Loads settings stored in the old registry location into the first custom menu item
        /// </summary>
        private void LoadOldData()
        {
            // The old layout marks the enabled flag as "-1"; only that exact text counts as true
            // here, so "1" or a missing value gives false.
            var enabled = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "CustomHelpMenuEnabled", "0") == "-1";
            var action = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "CustomHelpMenuAction", "");
            var parameters = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "CustomHelpMenuParams", "");
            var menutext = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "CustomHelpMenuText", "");

            // Each migrated value is assigned and then applied, unlike the Initialize calls in
            // Load, and item 1 receives all four old values.
            CustomHelpMenu1.Action.Value = action;
            CustomHelpMenu1.Action.Apply();
            CustomHelpMenu1.MenuText.Value = menutext;
            CustomHelpMenu1.MenuText.Apply();
            CustomHelpMenu1.Parameters.Value = parameters;
            CustomHelpMenu1.Parameters.Apply();
            CustomHelpMenu1.ShowOnHelpMenu.Value = enabled;
            CustomHelpMenu1.ShowOnHelpMenu.Apply();

            // The About-button replacement points at item 1, and the single old enabled flag
            // drives both group switches below.
            ItemIndexReplaceAboutButton.Value = 1;
            ItemIndexReplaceAboutButton.Apply();

            EnableCustomHelp.Value = enabled;
            EnableCustomHelp.Apply();
            EnableReplaceAboutButton.Value = enabled;
            EnableReplaceAboutButton.Apply();
        }

		/// <summary>
		/// Write options to disk
		/// </summary>
		/// <returns>TRUE when options are written</returns>
		protected override bool SaveImpl()
		{
			// Each write runs first and is then combined with the running flag, so a failed write
			// does not skip the later ones. The method returns false if any of these four writes
			// fails.
			var allWritesSucceeded = true;

			allWritesSucceeded = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, CustomHelpMenuRoot, "Version", CurrentVersion.ToString()) && allWritesSucceeded;

			// Booleans are written as "-1" or "0", the same form the items use for their show
			// flags.
			allWritesSucceeded = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, CustomHelpMenuRoot, "CustomHelpMenuEnabled", EnableCustomHelp ? "-1" : "0") && allWritesSucceeded;
			allWritesSucceeded = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, CustomHelpMenuRoot, "CustomHelpMenuReplaceAboutButton", EnableReplaceAboutButton ? "-1" : "0") && allWritesSucceeded;
			allWritesSucceeded = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, CustomHelpMenuRoot, "CustomHelpMenuItemIndexReplaceAboutButton", ItemIndexReplaceAboutButton.ToString()) && allWritesSucceeded;

			// The item saves run after the group values; their return values are not part of the
			// result.
			CustomHelpMenu1.Save();
			CustomHelpMenu2.Save();
			CustomHelpMenu3.Save();
			CustomHelpMenu4.Save();
			CustomHelpMenu5.Save();

			return allWritesSucceeded;
		}

		#endregion Public methods
	}

	/// <summary>
	/// One of the five custom menu entries. Its SettingItems are registered in HelpMenuSettings'
	/// group, while Load and Save here handle only the registry values named with Index as a
	/// suffix, for example CustomHelpMenuShow3 for item 3.
	/// </summary>
	public class CustomHelpMenuItem
	{
		public int Index { get; set; }
		public SettingItem<bool> ShowOnHelpMenu { get; set; }
		public SettingItem<string> Action { get; set; }
		public SettingItem<string> MenuText { get; set; }
		public SettingItem<string> Parameters { get; set; }

        /// <summary>
        /// Names the same key HelpMenuSettings uses, so the item values sit beside the group's
        /// Version and flag values.
        /// </summary>
        private readonly string CustomHelpMenuRoot = "Software\\ZENLELIX Tech\\Vigil Client\\CustomHelpMenu";

		public CustomHelpMenuItem(int itemIndex)
		{
			Index = itemIndex;

			ShowOnHelpMenu = new SettingItem<bool>();
			Action = new SettingItem<string>();
			Parameters = new SettingItem<string>();
			MenuText = new SettingItem<string>();
		}

		/// <summary>
		/// Load options from disk/registry.
		/// </summary>
		/// <returns>TRUE when options are loaded</returns>
		public bool Load()
		{
			// Save writes show flags as "-1" or "0" DWords; a missing value reads as "0" and gives
			// false.
			ShowOnHelpMenu.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, CustomHelpMenuRoot, "CustomHelpMenuShow" + Index, "0"), false), false);
			Action.Initialize(CRegistry.ReadRegKey(Registry.CurrentUser, CustomHelpMenuRoot, "CustomHelpMenuAction" + Index, ""), string.Empty);
			MenuText.Initialize(CRegistry.ReadRegKey(Registry.CurrentUser, CustomHelpMenuRoot, "CustomHelpMenuText" + Index, ""), string.Empty);
			Parameters.Initialize(CRegistry.ReadRegKey(Registry.CurrentUser, CustomHelpMenuRoot, "CustomHelpMenuParams" + Index, ""), string.Empty);

			return true;
		}

		/// <summary>
		/// Write options to disk
		/// </summary>
		/// <returns>TRUE when options are written</returns>
		public bool Save()
		{
			// The value names mirror those in Load, and the index suffix keeps the five items
			// apart within the one key.
			CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, CustomHelpMenuRoot, "CustomHelpMenuShow" + Index, ShowOnHelpMenu ? "-1" : "0");
			CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, CustomHelpMenuRoot, "CustomHelpMenuAction" + Index, Action);
			CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, CustomHelpMenuRoot, "CustomHelpMenuParams" + Index, Parameters);
			CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, CustomHelpMenuRoot, "CustomHelpMenuText" + Index, MenuText);

			return true;
		}
	}
}
