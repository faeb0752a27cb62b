/*
 * Base for video auto views that keeps the selected cameras as two lists, numbers and names, and
 * round-trips both through the registry. Each list is stored as one ';'-separated string value,
 * written after the shared base values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using Vigil.Utils;
using Vigil.Core;

namespace VIGILClient.AutoView
{
    internal abstract class VideoAutoView : BaseAutoView
    {
        /// <summary>
        /// Using names for display purposes when configuration file was generated on another installation
        /// </summary>
        public List<string> CameraNames { get; set; }

        public List<int> CameraNumbers { get; set; }

        public VideoAutoView()
        {
            CameraNames = new List<string>();
            CameraNumbers = new List<int>();
        }

        public override void LoadFromRegistry( RegistryKey rootKey, string keyPath )
        {
            base.LoadFromRegistry( rootKey, keyPath );

            CameraNames = new List<string>( CRegistry.ReadRegKey( rootKey, keyPath, "CameraNames", "" ).Split( new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries ) );
            // Empty entries are dropped first. Each remaining entry is then parsed on its own, and
            // any entry that isn't an integer becomes 0, so "3;x;5" loads as 3, 0, 5.
            CameraNumbers = new List<int>( Array.ConvertAll( CRegistry.ReadRegKey( rootKey, keyPath, "CameraNumbers", "" ).Split( new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries ), ( string s ) => {
                return s.ToInt32WithDefault( 0 );
            } ) );
        }

        public override void SaveToRegistry( RegistryKey rootKey, string keyPath )
        {
            base.SaveToRegistry( rootKey, keyPath );

            CRegistry.WriteRegKey( RegistryValueKind.String, rootKey, keyPath, "CameraNames", string.Join( ";", CameraNames ) );
            // Numbers are written as String rather than DWord because the whole list is one joined
            // text value.
            CRegistry.WriteRegKey( RegistryValueKind.String, rootKey, keyPath, "CameraNumbers", string.Join( ";", CameraNumbers ) );
        }
    }
}
