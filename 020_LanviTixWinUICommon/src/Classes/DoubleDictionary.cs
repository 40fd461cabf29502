/*
 * Keeps a one-to-one mapping readable in both directions by building two immutable dictionaries
 * from the same pairs, one keyed by each type.
 */
using System.Collections.Immutable;

namespace LanviTix.WinUI.Common.Classes;

/// <summary>
/// Gets two-way values
/// </summary>
public class DoubleDictionary<T1, T2>
{
    private readonly IEnumerable<KeyValuePair<T1, T2>> enumerable;
    private readonly ImmutableDictionary<T1, T2> dictionary1;
    private readonly ImmutableDictionary<T2, T1> dictionary2;

    public DoubleDictionary(IEnumerable<KeyValuePair<T1, T2>> enumerable)
    {
        ArgumentNullException.ThrowIfNull(enumerable);
        
        this.enumerable = enumerable;
        // Establish immutable dictionary
        this.dictionary1 = enumerable.ToImmutableDictionary(e => e.Key, e => e.Value);
        // Building the reverse map throws ArgumentException if two pairs share a value, just as
        // the forward map does for a shared key.
        this.dictionary2 = enumerable.ToImmutableDictionary(e => e.Value, e => e.Key);
    }

    public T2 GetFromDictionary1(T1 t1)
    {
        // A key that is not present throws KeyNotFoundException; the same holds in
        // GetFromDictionary2.
        return this.dictionary1[t1];
    }

    public T1 GetFromDictionary2(T2 t2)
    {
        return this.dictionary2[t2];
    }

    /// <summary>
    /// Each access re-enumerates the source pairs in their source order instead of reading the
    /// dictionaries.
    /// </summary>
    public IEnumerable<T1> GetListKeys => this.enumerable.Select(e => e.Key);
    public IEnumerable<T2> GetListValues => this.enumerable.Select(e => e.Value);
}
