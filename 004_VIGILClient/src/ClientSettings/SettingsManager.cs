/*
 * Keeps one lazily created setting object per type in a static dictionary and lets the client load
 * or save all of them together. GetSettingInstance is the entry point: the first request for a
 * type builds it with its parameterless constructor and caches it, and later requests return that
 * same object. LoadAllSettings and SaveAllSettings walk only this dictionary, so they reach only
 * the types that have already been requested.
 */
using System.Collections.Generic;
using Vigil.Log;
using Vigil.Patterns.Setting;
using Vigil.Core;

namespace VIGILClient.ClientSettings
{
    [System.Serializable]
    public class SettingInstanceNotFoundException : VigilException
    {
        public SettingInstanceNotFoundException()
            : base()
        {
        }

        public SettingInstanceNotFoundException(System.Type settingType)
            : base("Required setting instance not found: " + settingType.FullName)
        {
        }

        public SettingInstanceNotFoundException(string message)
            : base(message)
        {
        }

        public SettingInstanceNotFoundException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        protected SettingInstanceNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    static class SettingsManager
    {
        /// <summary>
        /// Keyed by the setting's type; each value is the single shared instance handed out for
        /// that type and visited by the load and save loops.
        /// </summary>
        private static readonly Dictionary<System.Type, ISettingSerializer> _allSettings = new Dictionary<System.Type, ISettingSerializer>();
        private static readonly ILogger _myLogger = LogService.GetLogger();

        /// <summary>
        /// When the cached entry cannot be cast to T, logs a fatal message and throws
        /// SettingInstanceNotFoundException; otherwise it never returns null.
        /// </summary>
        public static T GetSettingInstance<T>() where T : class, ISettingSerializer, new()
        {
            T setting = GetRequiredSetting<T>(typeof(T));
            if (setting == null)
            {
                SettingInstanceNotFoundException ex = new SettingInstanceNotFoundException(typeof(T));
                _myLogger.FatalFormat("setting instance not found excepton: {0}", ex);
                throw ex;
            }

            return setting;
        }

        public static void SaveAllSettings()
        {
            // A failed Save is only logged and the loop moves on, so the remaining settings are
            // still written.
            foreach (var item in _allSettings)
            {
                if (item.Value.Save())
                {
                    _myLogger.InfoFormat("{0} settings is saved Successfully", item.Key.ToString());
                }
                else
                {
                    _myLogger.ErrorFormat("{0} settings is saved Failed", item.Key.ToString());
                }
            }
        }

        public static void LoadAllSettings()
        {
            // As with saving, a failed Load is only logged and the loop continues with the next
            // setting.
            foreach (var item in _allSettings)
            {
                if (item.Value.Load())
                {
                    _myLogger.InfoFormat("{0} settings is loaded Successfully", item.Key.ToString());
                }
                else
                {
                    _myLogger.ErrorFormat("{0} settings is loaded Failed", item.Key.ToString());
                }
            }
        }

        /// <summary>
        /// TryGetValue leaves setting null when the type is absent; the new instance is stored
        /// before returning, so only the first call for a type constructs one.
        /// </summary>
        private static T GetRequiredSetting<T>(System.Type settingType) where T : class, ISettingSerializer, new()
        {
            ISettingSerializer setting;
            _allSettings.TryGetValue(settingType, out setting);
            
            if (setting == null)
            {
                setting = new T();
                _allSettings[settingType] = setting;
            }
            
            return setting as T;
        }

        /// <summary>
        /// Virtual input setting.
        /// </summary>
        public static readonly SettingItem<CVirtualSwitchSettings> VirtualInputMappings = new SettingItem<CVirtualSwitchSettings>();
    }
}
