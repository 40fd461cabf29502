/*
 * Holds a value whose setter succeeds once: an atomic flag lets the first of any concurrent
 * setters win, and every later set throws.
 */
using System.Threading;

namespace LanviTix.WinUI.Core;

public class WriteOnce<T>
{
    private T _value;
    private int _hasValue = 0;

    public T Value
    {
        get => _value;
        set
        {
            if (Interlocked.CompareExchange(ref _hasValue, 1, 0) == 0)
                _value = value;
            else
                throw new Exception($"You can't inizialize class instance {typeof(WriteOnce<T>)} twice");
        }
    }

    public WriteOnce() { }

    /// <summary>
    /// This default does not count as a set, so Value can still be assigned once.
    /// </summary>
    public WriteOnce(T defaultValue)
    {
        _value = defaultValue;
    }

    public static implicit operator T(WriteOnce<T> value) => value.Value;
}
