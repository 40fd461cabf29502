/*
 * Keeps settings in a plain dictionary that lasts only as long as this object, and stores no cache
 * files.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Core.Settings;

/// <summary>
/// A basic in memory dictionary wrapper for when <see cref="ISettingPersistence"/> is unavaialble.
/// </summary>
public class InMemorySettingPersistance : ISettingPersistence
{
    /// <summary>
    /// Not thread-safe: calls made from several threads at once need outside locking.
    /// </summary>
    private Dictionary<string, object> dict;

    public InMemorySettingPersistance()
    {
        dict = new Dictionary<string, object>();
    }

    /// <inheritdoc />
    public IWinUISyncProvider UISyncProvider { get; set; }


    /// <inheritdoc />
    public virtual object GetSettingWithDefault(string key, object fallback)
    {
        if (dict.TryGetValue(key, out var obj))
        {
            return obj;
        }
        return fallback;
    }


    /// <inheritdoc />
    public void SetSetting(string key, object value)
    {
        // Overwrites any existing value, so the last write for a key wins.
        dict[key] = value;
    }

    /// <inheritdoc />
    public bool TryGetSetting(string key, out object value)
    {
        if (dict.TryGetValue(key, out value))
        {
            return true;
        }
        return false;
    }
    
    /// <inheritdoc />
    public bool TryGetSetting<T>(string key, out T? value)
    {
        // The lookup only succeeds when the stored object's runtime type is T or derives from it.
        // A boxed int 5 read as long fails, and so does a stored null, because `null is T` is
        // false even though the key exists.
        if (dict.TryGetValue(key, out var v))
        {
            if (v is T)
            {
                var x = (T)v;
                value = x;
                return true;
            }
        }

        value = default;
        return false;
    }
    /// <inheritdoc />
    public bool TryGetSettingString(string key, out string? value)
    {
        // Out parameters need an exact type match, so the out object overload can't take this
        // string; the call binds to the generic overload with T as string, and only stored strings
        // are returned.
        return TryGetSetting(key, out value); 
    }

    /// <inheritdoc />
    public void PersistStringToCache(string fileName, string value)
    {
        // All four cache methods throw, and the async ones throw at the moment they are called,
        // not when their task is awaited.
        throw new NotSupportedException("The in memory setting store has no cache.");
    }

    /// <inheritdoc />
    public Task PersistStringToCacheAsync(string fileName, string value)
    {
        throw new NotSupportedException("The in memory setting store has no cache.");
    }

    /// <inheritdoc />
    public string? RetrieveStringFromCache(string fileName)
    {
        throw new NotSupportedException("The in memory setting store has no cache.");
    }

    /// <inheritdoc />
    public Task<string?> RetrieveStringFromCacheAsync(string fileName)
    {
        throw new NotSupportedException("The in memory setting store has no cache.");
    }
}
