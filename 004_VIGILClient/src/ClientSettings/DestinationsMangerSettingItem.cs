/*
 * Adapts DestinationManagerWrapper to IRevertible so it can join a setting group. Apply saves
 * through the wrapper only when IsChanged is set, then raises Changed. Cancel reloads only when
 * changed. IsDirty mirrors IsChanged, and Save always returns true.
 */
using System;
using Vigil.COMWrapper;
using Vigil.Patterns.Setting;

namespace VIGILClient.ClientSettings;

internal class DestinationsMangerSettingItem : DestinationManagerWrapper, IRevertible
{
    public bool Save()
    {
        Apply();
        return true;
    }
    public event EventHandler<IRevertibleChangedEventArgs>? Changed;

    protected virtual void OnChanged()
    {
        Changed?.Invoke(this, new IRevertibleChangedEventArgs());
    }

    #region IRevertible Members
    public void Apply()
    {
        if(IsChanged)
        {
            Save(IsUseGlobalExportDestinations);
            OnChanged();
        }
    }

    public void Cancel()
    {
        if(IsChanged)
        {
            Load(IsUseDVRExportDestinations, IsUseGlobalExportDestinations);
        }
    }

    public bool IsDirty => IsChanged;
    #endregion
}
