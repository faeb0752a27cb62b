/*
 * Settings for an auto view of VPOS events: a list of exception names plus how far back to search,
 * kept under the same registry path as the shared view values. Load and save call the base
 * versions first. They then handle the exception list as one ';'-separated string, and the
 * day-search switch and day count as DWord values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using Vigil.Utils;
using Vigil.Core;

namespace VIGILClient.AutoView
{
    internal class VPOSEventsAutoView : BaseAutoView
    {
        public List<string> ExceptionNames { get; set; }

        /// <summary>
        /// Set to false to use time range for the automatic search, otherwise search over last SearchDays
        /// </summary>
        public bool SearchDaysEnabled { get; set; }

        /// <summary>
        /// How many days back from current time to search for the events
        /// </summary>
        public int SearchDays { get; set; }

        public VPOSEventsAutoView()
        {
            // SearchDaysEnabled is not set here and so starts false.
            ExceptionNames = new List<string>();
            SearchDays = 7;
        }

        public override AutoViewType Type => AutoViewType.VPOSEvents;

        public override void LoadFromRegistry( RegistryKey rootKey, string keyPath )
        {
            base.LoadFromRegistry( rootKey, keyPath );

            // Empty entries are dropped, so "a;;b" loads as two names and an empty string loads as
            // an empty list.
            ExceptionNames = new List<string>( CRegistry.ReadRegKey( rootKey, keyPath, "ExceptionNames", "" ).Split( new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries ) );
            SearchDaysEnabled = CRegistry.ReadRegKey( rootKey, keyPath, "SearchDaysEnabled", "" ).ToBooleanVerboseWithDefault( false );
            // 7 after construction is passed as the read default, but text that won't parse as an
            // integer becomes 0.
            SearchDays = CRegistry.ReadRegKey( rootKey, keyPath, "SearchDays", SearchDays.ToString() ).ToInt32WithDefault( 0 );
        }

        public override void SaveToRegistry( RegistryKey rootKey, string keyPath )
        {
            base.SaveToRegistry( rootKey, keyPath );

            // Names must not contain ';', since loading splits on it.
            CRegistry.WriteRegKey( RegistryValueKind.String, rootKey, keyPath, "ExceptionNames", string.Join( ";", ExceptionNames ) );
            CRegistry.WriteRegKey( RegistryValueKind.DWord, rootKey, keyPath, "SearchDaysEnabled", SearchDaysEnabled ? "1" : "0" );
            CRegistry.WriteRegKey( RegistryValueKind.DWord, rootKey, keyPath, "SearchDays", SearchDays.ToString() );
        }
    }
}
