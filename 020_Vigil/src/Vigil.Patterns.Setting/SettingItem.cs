using System;
using System.Collections.Generic;

namespace Vigil.Patterns.Setting
{
    /// <summary>
    /// One setting. Value reads the current state; assigning Value only stores a pending
    /// (volatile) value, which Apply makes current, raising Changed, and Cancel drops. The item
    /// converts to its value, so "(int)settings.Timeout" or "if (settings.Enabled)" read the
    /// current state.
    /// </summary>
    public class SettingItem<T> : IRevertible
    {
        private T _value;
        private T _volatileValue;

        public SettingItem()
        {
        }

        public SettingItem(T value)
            : this(value, value)
        {
        }

        public SettingItem(T value, T defaultValue)
        {
            Initialize(value, defaultValue);
        }

        public event EventHandler<IRevertibleChangedEventArgs> Changed;

        /// <summary>The current value on read; a pending value on write.</summary>
        public T Value
        {
            get { return _value; }
            set { _volatileValue = value; }
        }

        /// <summary>The pending value: the last one assigned, or the current one when none is pending.</summary>
        public T VolatileValue => _volatileValue;

        public T DefaultValue { get; private set; }

        public bool IsDirty => !EqualityComparer<T>.Default.Equals(_value, _volatileValue);

        /// <summary>Sets the loaded value as both current and pending, without raising Changed.</summary>
        public void Initialize(T value, T defaultValue)
        {
            _value = value;
            _volatileValue = value;
            DefaultValue = defaultValue;
        }

        /// <summary>Sets the loaded value as both current and pending, keeping the default.</summary>
        public void Initialize(T value)
        {
            Initialize(value, DefaultValue);
        }

        /// <summary>The current value.</summary>
        public T GetValueOrDefault()
        {
            return _value;
        }

        /// <summary>Makes the default the pending value.</summary>
        public void SetValueToDefault()
        {
            _volatileValue = DefaultValue;
        }

        public void Apply()
        {
            if (IsDirty)
            {
                _value = _volatileValue;
                Changed?.Invoke(this, new IRevertibleChangedEventArgs { NewValue = _value });
            }
        }

        /// <summary>Makes the value pending and current at once.</summary>
        public void Apply(T newValue)
        {
            _volatileValue = newValue;
            Apply();
        }

        public void Cancel()
        {
            _volatileValue = _value;
        }

        public override string ToString()
        {
            return _value?.ToString() ?? string.Empty;
        }

        public static implicit operator T(SettingItem<T> item)
        {
            return item._value;
        }
    }
}
