/*
 * Holds the client's playback preferences as revertible setting items, backed by two stores:
 * sections of the ClientSettings.dat INI file and named values under a per-user registry key. The
 * constructor creates every item, hands them to the base group through AddRange, then calls Load,
 * so each item has a value before the constructor returns. Load reads each raw string with a
 * fallback, converts it with a non-throwing converter and passes the result plus a second value to
 * the item's Initialize. SaveImpl writes each item back to the same store and name it was read
 * from, folding every write's success into one result. Booleans are encoded differently per entry:
 * "TRUE"/"FALSE", -1/0, 1/0 or the item's own ToString.
 */
using ATLCANNEDFEEDCLIENTLib;
using Microsoft.Win32;
using System;
using Vigil.Core;
using Vigil.Patterns.Setting;
using Vigil.Utils;
using Vigil.Utils.Extensions.String;

namespace VIGILClient.ClientSettings
{
    /// <summary>
    /// Groups the playback settings; loading happens in the constructor and writing in SaveImpl,
    /// with the base group receiving the items through AddRange.
    /// </summary>
    class PlaybackSettings : SettingGroupBase
    {
        /// <summary>
        /// Subkey under HKEY_CURRENT_USER used by every registry read and write in this class;
        /// INI-backed entries ignore it.
        /// </summary>
        private const string RegistryKey = "Software\\ZENLELIX Tech\\Vigil Client";

        /// <summary>
        /// Builds the items, registers them, then loads them from disk; the order matters because
        /// Load calls Initialize on each property.
        /// </summary>
        public PlaybackSettings()
        {
            // Each assignment inside the array both sets the property and places the same instance
            // in the array passed to AddRange. A new setting must be created here as well,
            // otherwise its property stays null and Load throws when it calls Initialize on it.
            AddRange(new IRevertible[]{
                LiveAndPlaybackStreamsSimultaneously = new SettingItem<bool>(),
                BufferingAutoSense = new SettingItem<bool>(),
                ReducedResolutionEnabled = new SettingItem<bool>(),
                BufferingConnectionsCount = new SettingItem<int>(),
                CachingAheadFrames = new SettingItem<int>(),
                PlaybackDiskCacheEnabled = new SettingItem<bool>(),
                PlaybackDiskCacheAllFramesInBackground = new SettingItem<bool>(),
                PlaybackDiskCacheLocation = new SettingItem<string>(),
                PlaybackDiskCacheLimit = new SettingItem<int>(),
                DefaultSynchronizedPlayback = new SettingItem<bool>(),
                SelectPriorityAudioOnPlayback = new SettingItem<bool>(),
                SyncButtonSetsTimestamp = new SettingItem<bool>(),
                AllowAlarmFootageSync = new SettingItem<bool>(),
                AutoDisplayPOSOnPlayback = new SettingItem<bool>(),
                EnableOSDOnPlayback = new SettingItem<bool>(),
                POSPrePostBuffer = new SettingItem<int>(),
                InstantReplayPreBuffer = new SettingItem<int>(),
                PlaybackFullScreenShowCameraInfo = new SettingItem<bool>(),
                ExportAuditEnabled = new SettingItem<bool>(),
                EmbedDetailsClipboardImagesPlayback = new SettingItem<bool>(),
                DefaultPlaybackThumbnails = new SettingItem<int>(),
                PlaybackThumbnailsEnabled = new SettingItem<bool>(),
                RapidSeekEnabled = new SettingItem<bool>(),
                RapidSeekResolution = new SettingItem<EnumReducedResolution>(),
                RapidSeekQuality = new SettingItem<EnumReducedResolutionQuality>(),
                AddFootageMinutes = new SettingItem<int>(),
                UserSpecifiedAddFootageMinutes = new SettingItem<bool>(),
                ScrubCacheLimitMB = new SettingItem<int>(),
                ScrubEnabled = new SettingItem<bool>(),
                ScrubThreads  = new SettingItem<int>(),
                ShowStaleImageMessage = new SettingItem<bool>(),
                VPOSSinglePlaybackMode = new SettingItem<bool>(),
                ShowCueToFrameControls = new SettingItem<bool>(),
                AutoDisplayAnalyticsDataForms = new SettingItem<bool>(),
            });
            // Runs only after every property above has been assigned; the return value of Load is
            // not checked here.
            Load();
        }
        
        /// <summary>
        /// Stored in the INI Admin section as "TRUE"/"FALSE" rather than in the registry.
        /// </summary>
        public SettingItem<bool> LiveAndPlaybackStreamsSimultaneously { get; private set; }

        /// <summary>
        /// Persisted as the INI Search DefaultPlaybackStreamType number, where only 1 maps to true.
        /// </summary>
        public SettingItem<bool> ReducedResolutionEnabled { get; private set; }
        public SettingItem<bool> RapidSeekEnabled { get; private set; }
        /// <summary>
        /// Stored as the enum's integer value, so the registry holds a number and Load casts it
        /// back.
        /// </summary>
        public SettingItem<EnumReducedResolution> RapidSeekResolution { get; private set; }
        public SettingItem<EnumReducedResolutionQuality> RapidSeekQuality { get; private set; }

        public SettingItem<bool> BufferingAutoSense { get; private set; }
        public SettingItem<int> BufferingConnectionsCount { get; private set; }
        public SettingItem<int> CachingAheadFrames { get; private set; }

        public SettingItem<bool> PlaybackDiskCacheEnabled { get; private set; }
        public SettingItem<bool> PlaybackDiskCacheAllFramesInBackground { get; private set; }
        /// <summary>
        /// True only when both disk-cache flags are on; the &amp;&amp; works because
        /// SettingItem&lt;bool&gt; converts to bool, as the conditionals in Load and SaveImpl also
        /// rely on.
        /// </summary>
        public bool PlaybackHasDiskCacheAllCapability { get { return PlaybackDiskCacheEnabled && PlaybackDiskCacheAllFramesInBackground; } }
        public SettingItem<int> PlaybackDiskCacheLimit { get; private set; }
        /// <summary>
        /// Fallback is a Cache folder built under the local application data root, computed in
        /// Load.
        /// </summary>
        public SettingItem<string> PlaybackDiskCacheLocation { get; private set; }

        public SettingItem<bool> PlaybackFullScreenShowCameraInfo { get; private set; }

        public SettingItem<bool> ExportAuditEnabled { get; private set; }

        public SettingItem<int> POSPrePostBuffer { get; private set; }
        public SettingItem<int> InstantReplayPreBuffer { get; private set; }
        public SettingItem<bool> AutoDisplayPOSOnPlayback { get; private set; }
        public SettingItem<bool> EnableOSDOnPlayback { get; private set; }

        /// <summary>
        /// Setter is public, unlike most here, so outside code can replace the item; Load and
        /// SaveImpl act on whichever instance the property holds when they run.
        /// </summary>
        public SettingItem<bool> DefaultSynchronizedPlayback { get; set; }
        public SettingItem<bool> SelectPriorityAudioOnPlayback { get; private set; }
        public SettingItem<bool> SyncButtonSetsTimestamp { get; private set; }
        public SettingItem<bool> AllowAlarmFootageSync { get; private set; }

        /// <summary>
        /// Read with a converter fallback of 6 when the registry value is missing or not a number.
        /// </summary>
        public SettingItem<int> DefaultPlaybackThumbnails { get; set; }
        public SettingItem<bool> PlaybackThumbnailsEnabled { get; set; }
        public SettingItem<bool> EmbedDetailsClipboardImagesPlayback { get; private set; }

        public SettingItem<int> AddFootageMinutes { get; private set; }
        public SettingItem<bool> UserSpecifiedAddFootageMinutes { get; private set; }

        public SettingItem<int> ScrubCacheLimitMB { get; private set; }
        public SettingItem<bool> ScrubEnabled { get; set; }
        public SettingItem<int> ScrubThreads { get; private set; }

        public SettingItem<bool> ShowStaleImageMessage { get; private set; }

        public SettingItem<bool> VPOSSinglePlaybackMode { get; set; }

        public SettingItem<bool> ShowCueToFrameControls { get; set; }

        public SettingItem<bool> AutoDisplayAnalyticsDataForms { get; set; }

        /// <summary>
        /// Always returns true; read failures surface as fallback values rather than as a false
        /// result or an exception from conversion. Entries are independent, except rapid seek,
        /// which consults StartupSettings.
        /// </summary>
        public override bool Load()
        {
            // The same file name is resolved again in SaveImpl, so both methods target one INI
            // file.
            var filename = ConfigFiles.GetIniFileName("ClientSettings.dat");
            var iniFlag = IniFileAccessor.GetIniString(filename, "Admin", "EnableLiveAndPlayback", "FALSE");
            // The read fallback is "FALSE", so a missing key yields false by both the string and
            // the converter fallback.
            LiveAndPlaybackStreamsSimultaneously.Initialize(NoneExceptionConvert.ToBooleanWithDefault(iniFlag, false), false);

            var iniStreamType = IniFileAccessor.GetIniString(filename, "Search", "DefaultPlaybackStreamType", "0");
            // Any number other than 1, including an unparseable value that converts to 0, leaves
            // reduced resolution off. Example: "2" gives false, "1" gives true.
            ReducedResolutionEnabled.Initialize(NoneExceptionConvert.ToInt32WithDefault(iniStreamType, 0) == 1, false);

            var bufferAutoSense = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "PlaybackBufferingAutoSense", "1");
            // Any nonzero integer counts as on. Example: a missing value reads as "1", converts to
            // 1 and gives true, as does -1.
            BufferingAutoSense.Initialize(NoneExceptionConvert.ToInt32WithDefault(bufferAutoSense, 1) != 0, true);
            var buffersize = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "PlaybackBufferingConnections", "1");
            BufferingConnectionsCount.Initialize(NoneExceptionConvert.ToInt32WithDefault(buffersize, 1), 1);
            var buffersizeframe = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "PlaybackBufferingLookAheadFrames", "30");
            CachingAheadFrames.Initialize(NoneExceptionConvert.ToInt32WithDefault(buffersizeframe, 30), 30);

            var diskCacheEnabled = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "PlaybackDiskCacheEnabled", "-1");
            // Fallback "-1" is nonzero, so the disk cache is on when the value is absent; SaveImpl
            // writes -1 or 0, which this test reads back correctly.
            PlaybackDiskCacheEnabled.Initialize(NoneExceptionConvert.ToInt32WithDefault(diskCacheEnabled, -1) != 0, true);
            var diskCacheAll = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "PlaybackDiskCacheAll", "0");
            PlaybackDiskCacheAllFramesInBackground.Initialize(NoneExceptionConvert.ToInt32WithDefault(diskCacheAll, 0) != 0, false);
            // Computed once and used both as the registry fallback and as the second argument, so
            // both agree on the default location.
            var cacheLoc = SpecialFolderHelper.GetLocalAppDataRootPath().MakePathWithCombine("ZENLELIX Tech\\Cache\\");
            var diskCacheLocation = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "PlaybackDiskCacheLocation", cacheLoc);
            // The location string is passed through without validation; an empty or stale path is
            // kept as read.
            PlaybackDiskCacheLocation.Initialize(diskCacheLocation, cacheLoc);
            // 512.ToString() yields "512", matching the converter fallback and second argument on
            // the next line.
            var diskCacheSizeMB = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "PlaybackDiskCacheLimit", 512.ToString());
            PlaybackDiskCacheLimit.Initialize(NoneExceptionConvert.ToInt32WithDefault(diskCacheSizeMB, 512), 512);

            var showCameraInfo = IniFileAccessor.GetIniString(filename, "Admin", "PlaybackFullScreenShowCameraInfo", "TRUE");
            // Missing key gives "TRUE", parsed as true; SaveImpl writes this entry with the item's
            // ToString, so the stored text follows that method's format.
            PlaybackFullScreenShowCameraInfo.Initialize(NoneExceptionConvert.ToBooleanWithDefault(showCameraInfo, true), true);

            var auditEnabled = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "ExportAuditEnabled", "0");
            ExportAuditEnabled.Initialize(NoneExceptionConvert.ToInt32WithDefault(auditEnabled, 0) != 0, false);

            var posPrePostBuffer = IniFileAccessor.GetIniString(filename, "Search", "POSPrePostBuffer", 1.ToString());
            POSPrePostBuffer.Initialize(NoneExceptionConvert.ToInt32WithDefault(posPrePostBuffer, 1), 1);
            var iniReplaySecs = IniFileAccessor.GetIniString(filename, "Search", "InstantReplayBuffer", 5.ToString());
            InstantReplayPreBuffer.Initialize(NoneExceptionConvert.ToInt32WithDefault(iniReplaySecs, 5), 5);
            // The read fallback "true" differs in case from the "TRUE" used in the Admin section;
            // this entry goes through the verbose boolean converter.
            var autoDisplayPos = IniFileAccessor.GetIniString(filename, "Search", "AutoDisplayPOSonPlayback", "true");
            // A missing key returns "true" and yields true, while an unparseable string takes the
            // converter fallback false; the second argument is true.
            AutoDisplayPOSOnPlayback.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(autoDisplayPos, false), true);
            var osdPlayback = IniFileAccessor.GetIniString(filename, "Search", "EnableOSDOnPlayback", "false");
            EnableOSDOnPlayback.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(osdPlayback, false), false);

            var syncPlayback = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "DefaultSynchronizedPlayback", "0");
            DefaultSynchronizedPlayback.Initialize(NoneExceptionConvert.ToInt32WithDefault(syncPlayback, 0) != 0, false);
            var priorityAudioOnPlayback = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "SelectPriorityAudioOnPlayback", "0");
            SelectPriorityAudioOnPlayback.Initialize(NoneExceptionConvert.ToInt32WithDefault(priorityAudioOnPlayback, 0) != 0, true);
            var syncButtonSetsTimestamp = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "SyncButtonSetsTimestamp", "0");
            SyncButtonSetsTimestamp.Initialize(NoneExceptionConvert.ToInt32WithDefault(syncButtonSetsTimestamp, 0) != 0, false);
            var allowAlarmFootageSync = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "AllowAlarmFootageSync", "0");
            AllowAlarmFootageSync.Initialize(NoneExceptionConvert.ToInt32WithDefault(allowAlarmFootageSync, 0) != 0, false);

            var embedDetails = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "EmbedDetailsClipboardImagesPlayback", "-1");
            // Same -1 fallback pattern as the disk cache flag: absent means enabled.
            EmbedDetailsClipboardImagesPlayback.Initialize(NoneExceptionConvert.ToInt32WithDefault(embedDetails, -1) != 0, true);

            // Empty-string fallback means a missing value takes the converter fallback, 0, so
            // thumbnails start disabled.
            var thumbnailsEnabled = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, SettingConstants.REG_KEY_PLAYBACK_THUMBNAILS_ENABLED, "");
            PlaybackThumbnailsEnabled.Initialize(NoneExceptionConvert.ToInt32WithDefault(thumbnailsEnabled, 0) != 0, false);
            var defaultThumbnails = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, SettingConstants.REG_KEY_DEFAULT_PLAYBACK_THUMBNAILS, "");
            // Here the empty fallback converts to 6, giving six thumbnails when nothing is stored.
            DefaultPlaybackThumbnails.Initialize(NoneExceptionConvert.ToInt32WithDefault(defaultThumbnails, 6), 6);

            // Holds the negation of StartupSettings.UseClientAsMainInterface, despite its name.
            // StartupSettings must therefore be obtainable from SettingsManager whenever this
            // group loads.
            var useClientAsMainInterface = !SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface;
            // When the client is not the main interface, the fallback is "-1" and rapid seek
            // starts on; otherwise the fallback is "0" and it starts off.
            var rapidSeekEnabled = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, SettingConstants.REG_KEY_RAPID_SEEK_ENABLED, useClientAsMainInterface ? "-1" : "0");
            RapidSeekEnabled.Initialize(NoneExceptionConvert.ToInt32WithDefault(rapidSeekEnabled, 0) != 0, useClientAsMainInterface);
            var rapidSeekResolution = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, SettingConstants.REG_KEY_RAPID_SEEK_RESOLUTION, ((int)EnumReducedResolution.eRRQCIFStream).ToString());
            // The cast does not check range: any stored integer becomes an EnumReducedResolution
            // value even without a named member, and an unparseable string becomes 0 rather than
            // eRRQCIFStream.
            RapidSeekResolution.Initialize( (EnumReducedResolution)NoneExceptionConvert.ToInt32WithDefault(rapidSeekResolution, 0), EnumReducedResolution.eRRQCIFStream );
            var rapidSeekQuality = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, SettingConstants.REG_KEY_RAPID_SEEK_QUALITY, ((int)EnumReducedResolutionQuality.eRRQualityMedium).ToString());
            // Same conversion as the resolution: the string fallback is eRRQualityMedium's number,
            // but a parse failure gives value 0.
            RapidSeekQuality.Initialize( (EnumReducedResolutionQuality)NoneExceptionConvert.ToInt32WithDefault(rapidSeekQuality, 0), EnumReducedResolutionQuality.eRRQualityMedium );

            var footageMinutes = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "AddFootageMinutes", "5");
            // Missing value yields 5 through the string fallback; an unparseable one yields 0
            // through the converter.
            AddFootageMinutes.Initialize(NoneExceptionConvert.ToInt32WithDefault(footageMinutes, 0), 5);
            var isUserSpecifiedAddFootageMinutes = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "UserSpecifiedAddFootageMinutes", "0");
            // Read with the verbose converter from a "0"/"1" value; SaveImpl writes "1" or "0" for
            // this entry.
            UserSpecifiedAddFootageMinutes.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(isUserSpecifiedAddFootageMinutes, false), false);

            var scrubEnabled = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "PlaybackScrubEnabled", "1");
            // Fallback "1" turns scrubbing on when absent; SaveImpl writes -1 or 0, both handled
            // by the nonzero test.
            ScrubEnabled.Initialize(NoneExceptionConvert.ToInt32WithDefault(scrubEnabled, 0) != 0, true);
            var scrubThreads = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "PlaybackScrubThreads", 6.ToString());
            // The converter fallback is 0 while the string fallback and second argument are 6, so
            // only a malformed value produces 0 threads.
            ScrubThreads.Initialize(NoneExceptionConvert.ToInt32WithDefault(scrubThreads, 0), 6);
            var scrubMaxCacheMB = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "PlaybackScrubCacheLimitMB", 200.ToString());
            ScrubCacheLimitMB.Initialize(NoneExceptionConvert.ToInt32WithDefault(scrubMaxCacheMB, 0), 200);

            var showStaleImageMessage = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "PlaybackShowStaleImageMessage", "1");
            ShowStaleImageMessage.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(showStaleImageMessage, true ), true );

            var vposSinglePlaybackMode = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "VPOSSinglePlaybackMode", "0");
            // The string fallback is "0" while the converter fallback and second argument are
            // true; the outcome for "0" depends on how the verbose converter reads it.
            VPOSSinglePlaybackMode.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(vposSinglePlaybackMode, true), true);

            var showCueFrameControls = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "ShowCueToFrameControls", "0");
            ShowCueToFrameControls.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(showCueFrameControls, true), true);

            var autoAnalyticsDataForms = CRegistry.ReadRegKey(Registry.CurrentUser, RegistryKey, "AutoDisplayAnalyticsDataForms", "1");
            AutoDisplayAnalyticsDataForms.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(autoAnalyticsDataForms, true), true);

            return true;
        }

        /// <summary>
        /// Writes each item to the store it was loaded from and returns false if any single write
        /// reports failure.
        /// </summary>
        protected override bool SaveImpl()
        {
            var filename = ConfigFiles.GetIniFileName("ClientSettings.dat");
            // Writes the same "TRUE"/"FALSE" spelling that Load's default uses.
            bool result = IniFileAccessor.SetIniString(filename, "Admin", "EnableLiveAndPlayback", LiveAndPlaybackStreamsSimultaneously ? "TRUE" : "FALSE");
            // Stores 1 or 0, matching Load's test for exactly 1.
            result &= IniFileAccessor.SetIniString(filename, "Search", "DefaultPlaybackStreamType", ((ReducedResolutionEnabled ? 1 : 0).ToString()));

            // Written as a string kind, unlike most flags below, using 1/0 instead of -1/0; Load
            // treats both nonzero values as true.
            result &= CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, RegistryKey, "PlaybackBufferingAutoSense", (BufferingAutoSense ? 1 : 0).ToString()) ;
            result &= CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, RegistryKey, "PlaybackBufferingConnections", BufferingConnectionsCount.ToString());
            result &= CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, RegistryKey, "PlaybackBufferingLookAheadFrames", CachingAheadFrames.ToString());
            // Booleans written as DWord use -1 for true; Load's != 0 comparison reads that back as
            // true.
            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "PlaybackDiskCacheEnabled", (PlaybackDiskCacheEnabled ? -1 : 0).ToString());
            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "PlaybackDiskCacheAll", (PlaybackDiskCacheAllFramesInBackground ? -1 : 0).ToString());
            // Relies on SettingItem's ToString to produce the path text.
            result &= CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, RegistryKey, "PlaybackDiskCacheLocation", PlaybackDiskCacheLocation.ToString());
            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "PlaybackDiskCacheLimit", PlaybackDiskCacheLimit.ToString());

            // The scrub entries are grouped apart from the scrub flag written later; order of
            // writes does not affect the result.
            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "PlaybackScrubCacheLimitMB", ScrubCacheLimitMB.ToString());
            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "PlaybackScrubThreads", ScrubThreads.ToString());

            // Written back into the INI Admin section with the item's ToString rather than the
            // "TRUE"/"FALSE" used for EnableLiveAndPlayback.
            result &= IniFileAccessor.SetIniString(filename, "Admin", "PlaybackFullScreenShowCameraInfo", PlaybackFullScreenShowCameraInfo.ToString());

            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "ExportAuditEnabled", (ExportAuditEnabled ? -1 : 0).ToString());

            // These four Search entries stay in the INI file, matching the section and key names
            // Load reads.
            result &= IniFileAccessor.SetIniString(filename, "Search", "POSPrePostBuffer", POSPrePostBuffer.ToString());
            result &= IniFileAccessor.SetIniString(filename, "Search", "InstantReplayBuffer", InstantReplayPreBuffer.ToString());
            result &= IniFileAccessor.SetIniString(filename, "Search", "AutoDisplayPOSonPlayback", AutoDisplayPOSOnPlayback.ToString());
            result &= IniFileAccessor.SetIniString(filename, "Search", "EnableOSDOnPlayback", EnableOSDOnPlayback.ToString());

            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "DefaultSynchronizedPlayback", (DefaultSynchronizedPlayback ? -1 : 0).ToString());
            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "SelectPriorityAudioOnPlayback", (SelectPriorityAudioOnPlayback ? -1 : 0).ToString());
            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "SyncButtonSetsTimestamp", (SyncButtonSetsTimestamp ? -1 : 0).ToString());
            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "AllowAlarmFootageSync", (AllowAlarmFootageSync ? -1 : 0).ToString());

            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "EmbedDetailsClipboardImagesPlayback", (EmbedDetailsClipboardImagesPlayback ? -1 : 0).ToString());

            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, SettingConstants.REG_KEY_PLAYBACK_THUMBNAILS_ENABLED, (PlaybackThumbnailsEnabled ? -1 : 0).ToString());
            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "PlaybackScrubEnabled", (ScrubEnabled ? -1 : 0).ToString());
            // Written as a number; Load falls back to 6 only when the value is missing or
            // unparseable.
            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, SettingConstants.REG_KEY_DEFAULT_PLAYBACK_THUMBNAILS, DefaultPlaybackThumbnails.ToString());

            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, SettingConstants.REG_KEY_RAPID_SEEK_ENABLED, ( RapidSeekEnabled ? -1 : 0 ).ToString());
            // Casting Value to int stores the enum's numeric value, which Load casts straight
            // back.
            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, SettingConstants.REG_KEY_RAPID_SEEK_RESOLUTION,((int)RapidSeekResolution.Value).ToString());
            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, SettingConstants.REG_KEY_RAPID_SEEK_QUALITY,((int)RapidSeekQuality.Value).ToString());

            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "AddFootageMinutes", AddFootageMinutes.ToString());
            // From here on booleans are written as "1"/"0" rather than -1/0, matching the verbose
            // converter Load uses for these entries.
            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "UserSpecifiedAddFootageMinutes", UserSpecifiedAddFootageMinutes ? "1" : "0");

            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "PlaybackShowStaleImageMessage", ShowStaleImageMessage ? "1" : "0");

            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "VPOSSinglePlaybackMode", VPOSSinglePlaybackMode ? "1" : "0");

            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "ShowCueToFrameControls", ShowCueToFrameControls ? "1" : "0");

            result &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegistryKey, "AutoDisplayAnalyticsDataForms", AutoDisplayAnalyticsDataForms ? "1" : "0");
            // Because &= does not short-circuit, every write is still attempted after an earlier
            // failure; the result is true only if all of them succeeded.
            return result;
        }
    }
}
