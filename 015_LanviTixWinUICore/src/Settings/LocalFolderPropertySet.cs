/*
 * Implements IPropertySet over a ConcurrentDictionary and saves it as JSON to a file named after
 * the class. The file lives in the packaged app's LocalFolder, or in a LocalState folder under the
 * unpackaged app-data path. InitializeAsync has to run before use because loading replaces the
 * whole dictionary, so anything added earlier is lost. Add, Remove and Clear change the map under
 * a monitor lock, start a background save, and then raise MapChanged outside the lock. Saves are
 * merged through a queued flag and run one at a time behind a semaphore; FlushAsync forces a save
 * right away.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Diagnostics;
using CommunityToolkit.WinUI.Hack;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.StaticHelpers;
using System.Diagnostics.CodeAnalysis;
using Windows.Storage;
using Windows.Foundation.Collections;
using System.Text.Json;
using Acme.Core;
using System.Runtime.CompilerServices;

namespace LanviTix.WinUI.Core.Settings;

public class LocalFolderPropertySet: IPropertySet
{
    /// <summary>
    /// Not readonly, because LoadDataAsync swaps in the deserialized dictionary.
    /// </summary>
    private ConcurrentDictionary<string, object> _values;
    private readonly ILanviTixLogger? _logger;
    /// <summary>
    /// Set to 1 while a save is waiting to run, and 0 otherwise; it is changed only through
    /// Interlocked.
    /// </summary>
    private int _persistQueued;
    private readonly SemaphoreSlim _persistLock = new(1, 1);
    /// <summary>
    /// With 3 attempts and 150 ms between them, a failing save waits at most 300 ms before it gives
    /// up.
    /// </summary>
    private const int PersistRetryAttempts = 3;
    private const int PersistRetryDelayMilliseconds = 150;

    /// <summary>
    /// Required dummy lock.
    /// </summary>
    private readonly object __valueCollectionLock = new();

    internal class MapChangedEventArgs : IMapChangedEventArgs<string>
    {
        public MapChangedEventArgs(string key, CollectionChange change)
        {
            Key = key;
            CollectionChange = change;
        }
        public CollectionChange CollectionChange { get; }
        public string Key { get; }
    }

    public LocalFolderPropertySet(ILanviTixLogger logger)
    {
        _logger = logger;
        _values = new();
    }

    internal async Task InitializeAsync()
    {
        await LoadDataAsync();
    }

    public event MapChangedEventHandler<string, object>? MapChanged;

    /// <summary>
    /// Loads the data {(maybe) asynchronously}
    /// </summary>
    private async Task LoadDataAsync()
    {
        // The same name is used when saving, so the load and save paths match.
        var fileName = nameof(LocalFolderPropertySet);
        try
        {
            if (DeploymentHelper.IsPackaged)
            {
                var exist = await ApplicationData.Current.LocalFolder.FileExistsAsync(fileName);
                if (exist)
                {
                    var text = await ApplicationData.Current.LocalFolder.ReadTextFromFileAsync(fileName);
                    var retrievedData = await text.ToObjectAsync<ConcurrentDictionary<string, object>>();
                    // If deserialization returns null, the map becomes empty; if the file is
                    // missing, the current values are kept.
                    _values = retrievedData ?? new ConcurrentDictionary<string, object>();
                }
            }
            else
            {
                var localStateFolder = Path.Combine(SystemInformation.UnpackagedLocalAppDataPath, "LocalState");
                var file = Path.Combine(localStateFolder, fileName);
                if (File.Exists(file))
                {
                    var text = await File.ReadAllTextAsync(file);
                    var retrievedData = await text.ToObjectAsync<ConcurrentDictionary<string, object>>();
                    _values = retrievedData ?? new ConcurrentDictionary<string, object>();
                }
            }
        }
        catch (Exception ex)
        {
            // A failed load keeps whatever values were there before, which is an empty map for a
            // new instance.
            _logger?.Log("Error loading data during the LocalFolderPropertySet initialization.", Microsoft.Extensions.Logging.LogLevel.Error);
            _logger?.Log(ex);
            _logger?.Log($"Supposedly there was a file located at {fileName} but when attempting to deserialize it, JSON threw a fit", Microsoft.Extensions.Logging.LogLevel.Error);
        }
    }


    private async Task PersistDataAsync()
    {
        // If a persist operation is already queued, don't bother.
        if (Interlocked.Exchange(ref _persistQueued, 1) == 1)
        {
            return;
        }
        // The flag is cleared in PersistDataCoreAsync once the lock is held, before serialization,
        // so a change made while a write is in progress queues another persist.
        await PersistDataCoreAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Skips the queued flag, so it always waits for any running save and then writes the current
    /// state itself.
    /// </summary>
    public Task FlushAsync()
    {
        return PersistDataCoreAsync();
    }

    private async Task PersistDataCoreAsync()
    {
        // Serialize persistence so overlapping writes don't clobber each other.
        await _persistLock.WaitAsync().ConfigureAwait(false);
        try
        {
            Interlocked.Exchange(ref _persistQueued, 0);
            // The map is serialized once before the retry loop, so every attempt writes the same
            // text.
            var serializedData = await _values.SerializeToJsonAsync<ConcurrentDictionary<string, object>>();
            Exception? lastException = null;
            for (var attempt = 0; attempt < PersistRetryAttempts; attempt++)
            {
                try
                {
                    if (DeploymentHelper.IsPackaged)
                    {
                        StorageFile file = await ApplicationData.Current.LocalFolder.CreateFileAsync(nameof(LocalFolderPropertySet), CreationCollisionOption.ReplaceExisting).AsTask().ConfigureAwait(false);
                        await file.WriteTextToFileAsync(serializedData);
                    }
                    else
                    {
                        var localStateFolder = Path.Combine(SystemInformation.UnpackagedLocalAppDataPath, "LocalState");
                        var file = Path.Combine(localStateFolder, nameof(LocalFolderPropertySet));
                        // On a first run nothing may have made the LocalState folder yet.
                        Directory.CreateDirectory(localStateFolder);
                        await File.WriteAllTextAsync(file, serializedData);
                    }
                    // Leaving on success still runs the outer finally, which releases the
                    // semaphore.
                    return;
                }
                catch (Exception ex)
                {
                    lastException = ex;
                    // The delay only falls between attempts, so nothing waits after the last
                    // failure.
                    if (attempt < PersistRetryAttempts - 1)
                    {
                        await Task.Delay(PersistRetryDelayMilliseconds).ConfigureAwait(false);
                    }
                }
            }

            // Only the final attempt's exception is logged; earlier ones are dropped.
            if (lastException != null)
            {
                _logger?.Log(lastException);
            }
        }
        catch (Exception ex)
        {
            _logger?.Log(ex);
        }
        finally
        {
            _persistLock.Release();
            Interlocked.Exchange(ref _persistQueued, 0);
        }
    }


    public void Add(string key, object value)
    {
        Add(KeyValuePair.Create(key, value));
    }

    public void Add(KeyValuePair<string, object> item)
    {
        try { 
            item.ThrowWhenNull();
            Monitor.Enter(__valueCollectionLock);
            // Adding and overwriting end the same way, so Add works as an upsert.
            if (_values.ContainsKey(item.Key))
            {
                _values[item.Key] = item.Value;
            }
            else
            {
                _values.TryAdd(item.Key, item.Value);
            }
            // The save starts while the lock is held but isn't awaited, so the lock is released
            // without waiting for disk I/O.
            this.PersistDataAsync().FireAndForget(nameof(Add), new StackTrace(true).ToString());
        }
        finally
        {
            Monitor.Exit(__valueCollectionLock);
        }

        // ItemInserted is raised even when an existing key's value was only replaced.
        MapChanged?.Invoke(this, new MapChangedEventArgs(item.Key, CollectionChange.ItemInserted));
    }

    public bool ContainsKey(string key)
    {
        // Scans every entry with ordinal string equality, so it takes linear time; a null key
        // simply finds no match.
        return _values.Any(k => k.Key.Equals(key));
    }

    public bool Contains(KeyValuePair<string, object> item)
    {
        return ContainsKey(item.Key);
    }

    public bool Remove(string key)
    {
        if (ContainsKey(key))
        {
            try
            {

                Monitor.Enter(__valueCollectionLock);
                _values.Remove(key, out _);
                // Like Add, this starts a save that isn't awaited.
                this.PersistDataAsync().FireAndForget(nameof(Add), new StackTrace(true).ToString());
            }
            finally
            {
                 Monitor.Exit(__valueCollectionLock);
            }

            // Handlers run after the lock is released and after the save has started.
            MapChanged?.Invoke(this, new MapChangedEventArgs(key, CollectionChange.ItemRemoved));

            return true;
        }
        return false;
    }

    public bool Remove(KeyValuePair<string, object> item)
    {
        return Remove(item.Key);
    }

    public bool TryGetValue(string key, out object value)
    {
        try
        {
            // ConcurrentDictionary throws on a null key, and this catch turns that into a logged
            // false with a null value.
            return _values.TryGetValue(key, out value!);
        }
        catch (Exception e)
        {
            _logger?.Log(e);
            value = null;
            return false;
        }
    }

    public object this[string key]
    {
        // A missing key gives null instead of KeyNotFoundException; the setter goes through Add,
        // so assigning saves the map and raises ItemInserted.
        get => TryGetValue(key, out var val) ? val : null!;
        set => Add(key, value);
    }

    /// <summary>
    /// Keys and Values return new lists, so later changes to the set don't show in them, and
    /// editing them doesn't change the set.
    /// </summary>
    public ICollection<string> Keys => _values.Select(v => v.Key).ToList();

    public ICollection<object> Values => _values.Select(v => v.Value).ToList();

    public void Clear()
    {
        // Clearing an empty set does nothing: no save and no event.
        if (_values.Any())
        {
            try
            {
                Monitor.Enter(__valueCollectionLock);
                _values.Clear();
                this.PersistDataAsync().FireAndForget(nameof(Add), new StackTrace(true).ToString());
            }
            finally
            {
                Monitor.Exit(__valueCollectionLock);
            }
            // Reset carries an empty key because no single entry changed.
            MapChanged?.Invoke(this, new MapChangedEventArgs(String.Empty, CollectionChange.Reset));
        }
    }

    public void CopyTo(KeyValuePair<string, object>[] array, int arrayIndex)
    {
        // Copies in enumeration order starting at arrayIndex; an array that is too short throws on
        // the first index past its end.
        foreach (var pair in _values)
        {
            array[arrayIndex++] = pair;
        }

    }

    public int Count => _values.Count;

    public bool IsReadOnly => false;

    public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
    {
        // ConcurrentDictionary's enumerator doesn't throw if the map changes during enumeration,
        // so iterating while another thread writes is allowed.
        return _values.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return _values.GetEnumerator();
    }
}
