/*
 * Lets a subclass supply a fixed int-to-string color table once, and exposes it read-only by
 * forwarding every IReadOnlyDictionary member to it.
 */
using System.Collections;
using System.Collections.Generic;

namespace LanviTix.WinUI.Core.Models.ColorMaps;

public abstract class ColorMap : IReadOnlyDictionary<int, string>
{
    protected readonly IReadOnlyDictionary<int, string> Map;
        
    /// <summary>
    /// The abstract factory is called from the base constructor, before the subclass constructor
    /// body has run, so implementations can rely only on field initializers or static data.
    /// </summary>
    protected ColorMap()
    {
        Map = CreateColorMap();
    }

    protected abstract IReadOnlyDictionary<int, string> CreateColorMap();

    public IEnumerator<KeyValuePair<int, string>> GetEnumerator()
    {
        return Map.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return ((IEnumerable)Map).GetEnumerator();
    }

    public int Count => Map.Count;

    public bool ContainsKey(int key)
    {
        return Map.ContainsKey(key);
    }

    public bool TryGetValue(int key, out string value)
    {
        return Map.TryGetValue(key, out value);
    }

    public string this[int key] => Map[key];

    public IEnumerable<int> Keys => Map.Keys;

    public IEnumerable<string> Values => Map.Values;
}
