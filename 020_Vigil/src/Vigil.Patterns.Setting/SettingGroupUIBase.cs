using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui;

namespace Vigil.Patterns.Setting
{
    /// <summary>
    /// A settings page editing one settings group. The page writes edits to the group as pending
    /// values and calls OnChanging; the dialog that hosts it verifies, saves or cancels the pages
    /// that are dirty. Settings that the page edits besides its own group are added with
    /// InjectSetting so that they count towards IsDirty.
    /// </summary>
    public class SettingGroupUIBase : UserControl
    {
        private readonly SettingGroupBase _settingGroup;
        private readonly List<IRevertible> _injectedSettings = new List<IRevertible>();

        /// <summary>For the designer only.</summary>
        public SettingGroupUIBase()
        {
        }

        public SettingGroupUIBase(SettingGroupBase settingGroup)
        {
            _settingGroup = settingGroup;
        }

        /// <summary>Raised by OnChanging whenever the user edits a value on the page.</summary>
        public event EventHandler Changing;

        /// <summary>
        /// When false (the default) the page numbers the tab order of its controls by position,
        /// as forms do, when it is first shown.
        /// </summary>
        public bool DisableAutoTabOrder { get; set; }

        public bool IsDirty => (_settingGroup != null && _settingGroup.IsDirty) || _injectedSettings.Any(s => s.IsDirty);

        protected virtual void OnChanging(EventArgs e)
        {
            Changing?.Invoke(this, e);
        }

        protected void InjectSetting(IRevertible setting)
        {
            if (!_injectedSettings.Contains(setting))
            {
                _injectedSettings.Add(setting);
            }
        }

        /// <summary>Checks the entered values; bShowMessage lets a page tell the user what is wrong.</summary>
        public virtual bool Verify(bool bShowMessage)
        {
            return true;
        }

        /// <summary>Makes the page's pending edits current and writes its group.</summary>
        public virtual void Save()
        {
            _settingGroup?.Save();
        }

        /// <summary>Drops the page's pending edits.</summary>
        public virtual void Cancel()
        {
            _settingGroup?.Cancel();
        }

        /// <summary>Called when the hosting dialog closes.</summary>
        public virtual void Unload()
        {
        }

        protected virtual void LoadResourceStrings()
        {
        }

        protected virtual void LoadResourceIcons()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DisableAutoTabOrder)
            {
                TabOrder.ByPosition(this);
            }
            LoadResourceStrings();
            LoadResourceIcons();
            base.OnLoad(e);
        }
    }
}
