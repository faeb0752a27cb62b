/*
 * Playback view that adds a timeline search length, in hours, to the camera selection and stores
 * it after the shared and camera values.
 */
using Microsoft.Win32;
using Vigil.Utils;
using Vigil.Core;

namespace VIGILClient.AutoView
{
    internal class PlaybackAutoView : VideoAutoView
    {
        public override AutoViewType Type => AutoViewType.Playback;

        /// <summary>
        /// Uses to populate the timeline
        /// </summary>
        public int SearchHours { get; set; }

        public PlaybackAutoView()
        {
            SearchHours = 24;
        }

        public override void LoadFromRegistry( RegistryKey rootKey, string keyPath )
        {
            base.LoadFromRegistry( rootKey, keyPath );

            // The current value (24 after construction) is passed as the read default, while a
            // stored value that won't parse as an integer becomes 0.
            SearchHours = CRegistry.ReadRegKey( rootKey, keyPath, "SearchHours", SearchHours.ToString() ).ToInt32WithDefault( 0 );
        }

        public override void SaveToRegistry( RegistryKey rootKey, string keyPath )
        {
            base.SaveToRegistry( rootKey, keyPath );

            CRegistry.WriteRegKey( RegistryValueKind.DWord, rootKey, keyPath, "SearchHours", SearchHours.ToString() );
        }
    }
}
