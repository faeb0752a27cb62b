using System;
using System.Collections.Generic;
using System.Linq;

namespace Vigil.Patterns.Setting
{
    /// <summary>
    /// A group of settings kept in one store. Subclasses register their items (setting items or
    /// nested groups) with Add or AddRange, read them in Load and write them in SaveImpl. Save
    /// makes every pending edit current and then writes the group.
    /// </summary>
    public abstract class SettingGroupBase : IRevertible, ISettingSerializer
    {
        private readonly List<IRevertible> _items = new List<IRevertible>();

        public event EventHandler<IRevertibleChangedEventArgs> Changed;

        public bool IsDirty => _items.Any(item => item.IsDirty);

        protected void Add(IRevertible item)
        {
            _items.Add(item);
            item.Changed += (sender, e) => Changed?.Invoke(this, e);
        }

        protected void AddRange(params IRevertible[] items)
        {
            foreach (IRevertible item in items)
            {
                Add(item);
            }
        }

        /// <summary>Loads the nested groups; a group with its own items overrides this.</summary>
        public virtual bool Load()
        {
            bool loaded = true;
            foreach (ISettingSerializer group in _items.OfType<ISettingSerializer>())
            {
                loaded = group.Load() && loaded;
            }
            return loaded;
        }

        public bool Save()
        {
            Apply();
            return SaveImpl();
        }

        /// <summary>Writes the current values to the store; false if any write failed.</summary>
        protected abstract bool SaveImpl();

        public void Apply()
        {
            foreach (IRevertible item in _items)
            {
                item.Apply();
            }
        }

        public void Cancel()
        {
            foreach (IRevertible item in _items)
            {
                item.Cancel();
            }
        }
    }
}
