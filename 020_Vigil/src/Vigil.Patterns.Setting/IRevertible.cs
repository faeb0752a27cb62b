using System;

namespace Vigil.Patterns.Setting
{
    /// <summary>
    /// A value, or a group of values, that holds pending edits apart from its current state until
    /// Apply makes them current or Cancel drops them.
    /// </summary>
    public interface IRevertible
    {
        /// <summary>Raised by Apply when pending edits became the current state.</summary>
        event EventHandler<IRevertibleChangedEventArgs> Changed;

        /// <summary>True while there are pending edits.</summary>
        bool IsDirty { get; }

        void Apply();

        void Cancel();
    }

    public class IRevertibleChangedEventArgs : EventArgs
    {
        /// <summary>The value that became current, when a single setting changed.</summary>
        public object NewValue { get; set; }
    }
}
