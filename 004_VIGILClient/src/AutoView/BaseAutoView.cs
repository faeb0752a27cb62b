/*
 * Holds the settings shared by every auto view kind and stores them as named values under a
 * registry key path. Subclasses override LoadFromRegistry and SaveToRegistry, call the base
 * version first, and then add their own values under the same path. GetViewTypeName maps a view
 * kind to a localized display string.
 */
using System;
using Microsoft.Win32;
using Vigil.Utils;
using Vigil.Core;
using Vigil.Localization;

namespace VIGILClient.AutoView
{
    public abstract class BaseAutoView
    {
        public abstract AutoViewType Type { get; }

        /// <summary>
        /// Display name for the view, defaults to underlying video resource name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Auto update will ignore disabled views
        /// </summary>
        public bool Enabled { get; set; }

        public BaseAutoView()
        {
            // New views start enabled, and this value is also the fallback when Enabled is loaded.
            Enabled = true;
        }

        public virtual void LoadFromRegistry( RegistryKey rootKey, string keyPath )
        {
            Name = CRegistry.ReadRegKey( rootKey, keyPath, "Name", "" );
            // The current Enabled value is passed as the fallback, so a missing or unreadable
            // entry leaves a freshly built view enabled.
            Enabled = CRegistry.ReadRegKey( rootKey, keyPath, "Enabled", "" ).ToBooleanVerboseWithDefault( Enabled );
        }

        public virtual void SaveToRegistry( RegistryKey rootKey, string keyPath )
        {
            CRegistry.WriteRegKey( RegistryValueKind.String, rootKey, keyPath, "Name", Name );
            CRegistry.WriteRegKey( RegistryValueKind.DWord, rootKey, keyPath, "Enabled", Enabled ? "1" : "0" );
            // The kind is written as its integer enum value; LoadFromRegistry here does not read
            // it back.
            CRegistry.WriteRegKey( RegistryValueKind.DWord, rootKey, keyPath, "Type", ((int) Type).ToString() );
        }

        public static string GetViewTypeName( AutoViewType type )
        {
            switch ( type ) {
                case AutoViewType.LiveVideo:
                    return Languages.GetLanString( "IDS_EXTLIVEVIDEO", false );

                case AutoViewType.VPOSEvents:
                    return Languages.GetLanString( "IDS_PRM_VPOS_EVENTS", false );

                case AutoViewType.Playback:
                    return Languages.GetLanString( "IDS_PLAYBACK", false );
            }

            // Any kind without a case above gets an empty name.
            return "";
        }
    }
}
