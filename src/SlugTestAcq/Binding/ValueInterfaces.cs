using System;

namespace SlugTestAcq.Binding
{
    /// <summary>
    /// A value that a binding reads; ValueChanged is raised after Value has changed.
    /// </summary>
    public interface IValueSource<T>
    {
        T Value { get; }

        event EventHandler ValueChanged;
    }

    /// <summary>
    /// Where a binding writes its value.
    /// </summary>
    public interface IValueTarget<T>
    {
        void SetValue(T value);
    }

    public interface IValueNode
    {
        object Value { get; }
    }
}
