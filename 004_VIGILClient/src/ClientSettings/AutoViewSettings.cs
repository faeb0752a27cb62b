/*
 * Loads and saves the auto-view setup under the current user's AutoView registry key: an Enabled
 * flag, an AllowButtonEdit flag and an ordered list of views stored as subkeys View0, View1 and so
 * on. Load scans the subkeys from index 0 until the first missing one and builds a view from each
 * Type value. Each view then reads its own values from its subkey. SaveImpl deletes the numbered
 * subkeys and rewrites the list from index 0. The constructor calls Load but ignores its result.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using VIGILClient.AutoView;
using Vigil.Core;
using Vigil.Patterns.Setting;
using Vigil.Utils;

namespace VIGILClient.ClientSettings;

internal class AutoViewSettings : SettingGroupBase
{
    public AutoViewSettings()
    {
        AddRange(new IRevertible[]
        {
            Enabled = new SettingItem<bool>(),
            AutoViews = new SettingItem<List<BaseAutoView>>(),
            AllowButtonEdit = new SettingItem<bool>()
        });
        
        Load();
    }

    public SettingItem<bool> Enabled { get; private set; }
    public SettingItem<List<BaseAutoView>> AutoViews { get; private set; }
    public SettingItem<bool> AllowButtonEdit { get; private set; }

    public override bool Load()
    {
        {
            string autoViewEnabled = CRegistry.ReadRegKey(Registry.CurrentUser, CRegistry.AutoViewKey, "Enabled", "");
            Enabled.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(autoViewEnabled, false), false);
            var list = new List<BaseAutoView>();
            int index = 0;
            // The scan stops at the first missing index. If View1 is absent, View2 and later
            // subkeys are never read.
            while(true)
            {
                // index++ is applied after use, so the first key checked is View0.
                string viewKey = $"{CRegistry.AutoViewKey}\\View{index++}";
                if(!CRegistry.RegKeyExists(Registry.CurrentUser, viewKey))
                    break;

                string autoViewTypeValue = CRegistry.ReadRegKey(Registry.CurrentUser, viewKey, "Type", "");
                // A missing or non-numeric Type becomes 0 before the cast. Any value outside the
                // three handled cases leaves autoView null, so that subkey is skipped while the
                // scan continues.
                AutoViewType autoViewType = (AutoViewType)NoneExceptionConvert.ToInt32WithDefault(autoViewTypeValue, 0);

                //intialize view types.
                BaseAutoView? autoView = null;
                switch(autoViewType)
                {
                case AutoViewType.LiveVideo:
                    autoView = new LiveVideoAutoView();
                    break;
                case AutoViewType.VPOSEvents:
                    autoView = new VPOSEventsAutoView();
                    break;
                case AutoViewType.Playback:
                    autoView = new PlaybackAutoView();
                    break;
                default:
                    break;
                }
                //add to list
                if(autoView != null)
                {
                    autoView.LoadFromRegistry(Registry.CurrentUser, viewKey);
                    list.Add(autoView);
                }
            }
            // With no View0 subkey, the list is empty.
            AutoViews.Initialize(list, new List<BaseAutoView>());
        }
        { 
            string allowButtonEditValue = CRegistry.ReadRegKey(Registry.CurrentUser, CRegistry.AutoViewKey, "AllowButtonEdit", "");
            AllowButtonEdit.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(allowButtonEditValue, false), false);
        }
        return true;
    }

    protected override bool SaveImpl()
    {
        // Booleans are stored as DWord values, 1 or 0.
        CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, CRegistry.AutoViewKey, "Enabled", Enabled ? "1" : "0");
        int index = 0;
        // Deletion runs from View0 upward and stops at the first delete that returns false.
        // Contiguous old entries are cleared, so a shorter list leaves no trailing subkeys behind.
        while(CRegistry.DeleteRegKey(Registry.CurrentUser, $"{CRegistry.AutoViewKey}\\View{index}", ""))
            index++;
        // Views are written by list position, which renumbers them contiguously and matches the
        // scan in Load.
        for(int i = 0; i < AutoViews.Value.Count; i++)
        {
            BaseAutoView baseAutoView = AutoViews.Value[i];
            string viewKey = $"{CRegistry.AutoViewKey}\\View{i}";
            baseAutoView.SaveToRegistry(Registry.CurrentUser, viewKey);
        }
        CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, CRegistry.AutoViewKey, "AllowButtonEdit", AllowButtonEdit ? "1" : "0");
        return true;
    }
}
