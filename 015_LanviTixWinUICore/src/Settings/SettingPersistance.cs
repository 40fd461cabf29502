using Acme.Core;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.StaticHelpers;
using Newtonsoft.Json;
using ReactiveUI;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage;

namespace LanviTix.WinUI.Core.Settings
{
    /// <summary>
    /// This is used as the ancestor to UserSettings, which is app-specific, and to RoamingSettings (which it's not.)
    /// </summary>
    /// <remarks>
    /// This is necessary because we have to wire up all the types properly for serializing them from Json TO CSharp object, which is not possible when using a default constructor.
    /// </remarks>
    public class SettingPersistance : ReactiveObject, ISettingPersistence
    {
        /// <summary>
        /// if true, we won't write out anything to the registry.  We will still keep our settings in memory.
        /// Defaults to "false".
        /// </summary>
        /// <remarks>
        /// This setting may be toggled by a plugin to provide guest mode.
        /// This is useful during testing and demoing.
        /// prior to any nondeterministic data loading (i.e., pre ApplicationReady) 
        /// </remarks>
        internal static bool HaltPersistence { get; set; } = false;
        /// <summary>
        /// Resource name of the embedded default settings JSON; it must match the assembly's
        /// manifest resource name exactly, including namespace and folder segments.
        /// </summary>
        internal const string kDefaultLoadSettingsResourceName = "LanviTix.Win.Common.Assets.defaultLoadSettings.json";
        private readonly LocalFolderPropertySet _localFolderPropertySet;
        protected readonly ILanviTixLogger? _logger;
        private readonly SettingNameMapper _nameMapper;
        public IWinUISyncProvider UISyncProvider { protected get; set; }

        #region IPropertyBag _localSettings system
        private readonly VolatilePropertySet _volatilePropertySet = new VolatilePropertySet();

        /// <summary>
        /// for use in AutoPropertyBag and enforcing Json derialization path, used via reflection<br/>
        /// <see  cref="VSSerializerService.Json.CreateJsonSerializerSettings(System.Type)"/><br/>
        /// <see cref="LazyJsonProperty{T}"/>
        /// </summary>
        protected SettingPersistance()
        {

        }
        /// <summary>
        /// Every instance built through this constructor gets its own local-folder store; the
        /// volatile store is created by the field initializer for either constructor.
        /// </summary>
        protected SettingPersistance(ILanviTixLogger logger, SettingNameMapper nameMapper) : this()
        {
            _logger = logger;
            _localFolderPropertySet = new LocalFolderPropertySet(logger);
            _nameMapper = nameMapper;
        }

        /// <summary>
        /// Must complete before any key routed to the local folder is read or written, because that
        /// store loads its contents here.
        /// </summary>
        public async Task InitializeAsync()
        {
            await _localFolderPropertySet.InitializeAsync();
        }

        /// <summary>
        /// this is the search function for the app for <see cref="LanviTix.WinUI.Setting"/> attribute, which is hard-coded as a preferred name
        /// </summary>
        /// <param name="key"></param>
        /// <param name="fallback"></param>
        /// <returns></returns>
        public virtual object GetSettingWithDefault(string key, object fallback)
        {

            // The store is chosen per key, so two keys can live in different backends; see
            // GetDataStore for the routing order.
            var dataStore = GetDataStore(key);
            try
            {
                if (dataStore.ContainsKey(key))
                {
                    object? value;
                    if (dataStore.TryGetValue(key, out value))
                    {
                        // If value is non-null and fallback is non-null and they're different reference types,
                        // attempt to coerce the stored value to the fallback type (simple cases).
                        if (value != null && fallback != null && value.GetType() != fallback.GetType())
                        {
                            // If fallback type is DateTimeOffset
                            if (fallback is DateTimeOffset)
                            {
                                // A DateTime is wrapped using its Kind, so Unspecified and Local
                                // values take the machine's local offset.
                                if (value is DateTime dt)
                                {
                                    return new DateTimeOffset(dt);
                                }

                                if (value is string s)
                                {
                                    // String forms may still carry JSON quotes, for example
                                    // "\"2024-01-01T00:00:00Z\"", which would make TryParse fail.
                                    var t = s.Trim('\"');
                                    if (DateTimeOffset.TryParse(t, out var parsed))
                                    {
                                        return parsed;
                                    }
                                    return fallback;
                                }
                            }

                            // If fallback is TimeSpan, handle stored numeric forms (ms) or string forms
                            if (fallback is TimeSpan)
                            {
                                // Numbers are read as milliseconds, so a stored 1500 becomes 1.5
                                // seconds; an unparseable value yields the fallback rather than
                                // the raw value.
                                var parsedTs = TimeSpanMillisecondsConverter.FromStored(value);
                                return parsedTs.HasValue ? (object)parsedTs.Value : fallback;
                            }

                            // If fallback type is an Enum and value is convertible (e.g., numeric/underlying), convert it
                            if (fallback is Enum)
                            {
                                try
                                {
                                    if (value is string vs)
                                    {
                                        // Accepts enum names in any case, and also numeric strings
                                        // such as "2", which Enum.Parse accepts.
                                        return Enum.Parse(fallback.GetType(), vs, ignoreCase: true);
                                    }

                                    // handle numeric underlying types (int, long) and other IConvertible
                                    var underlyingValue = Convert.ChangeType(value, Enum.GetUnderlyingType(fallback.GetType()));
                                    return Enum.ToObject(fallback.GetType(), underlyingValue);
                                }
                                catch
                                {
                                    // Any failed enum conversion, including an unknown name, gives
                                    // back the fallback instead of an object of the wrong type.
                                    return fallback;
                                }
                            }

                            // Try convert primitives (IConvertible)
                            if (value is IConvertible)
                            {
                                try
                                {
                                    // Uses the current culture, so a string such as "1,5" converts
                                    // differently depending on the user's locale.
                                    return Convert.ChangeType(value, fallback.GetType());
                                }
                                catch
                                {
                                    // ignore and fall through to return raw value
                                }
                            }
                        }

                        // Reached when no conversion applied or a conversion failed, so the caller
                        // can still receive a type that differs from the fallback.
                        return value;
                    }
                    return fallback;
                }
                return fallback;
            }
            catch (Exception ex)
            {
                // Lookup failures never propagate; they are logged and the fallback is returned.
                _logger?.LogCritical($"calling SettingsBase.GetSettingWithDefault( {key} , object fallback ) and getting an error");
                _logger?.Log(ex);
                return fallback;
            }
        }
        /// <summary>
        /// Typed form of <see cref="GetSettingWithDefault(string, object)"/>: values read back from the
        /// local-folder JSON (longs, doubles, strings, JSON objects) are converted to
        /// <typeparamref name="T"/>; a value that cannot be converted gives the fallback.
        /// </summary>
        public virtual T GetSettingWithDefault<T>(string key, T fallback)
        {
            var value = GetSettingWithDefault(key, (object)fallback!);
            if (value is T typed)
            {
                return typed;
            }
            if (value is null)
            {
                return fallback;
            }
            try
            {
                var token = value as Newtonsoft.Json.Linq.JToken ?? Newtonsoft.Json.Linq.JToken.FromObject(value);
                var converted = token.ToObject<T>();
                return converted is null ? fallback : converted;
            }
            catch (Exception ex)
            {
                _logger?.Log(ex);
                return fallback;
            }
        }

        public virtual void SetSetting(string key, object value)
        {
            try
            {
                // The result is not used below, so the store is written and change notifications
                // are raised even when the value is unchanged.
                var changeNeeded = IsChangeNeeded(key, value);

                var dataStore = GetDataStore(key);

                // Changing is raised before the write and Changed after it, so observers see the
                // old value and then the new one.
                this.RaisePropertyChanging(key);
                dataStore[key] = value;
                try
                {
                    this.RaisePropertyChanged(key);
                }
                catch (Exception ex)
                {
                    _logger.LogException(ex);
                    _logger.Log($"we failed on first try of this.OnPropertyChanged when Setting {key} to {value}", LogLevel.Warning);
                    if (UISyncProvider != null)
                    {
                        // Retries the notification on the UI dispatcher, on the assumption that
                        // the first failure came from raising it on the wrong thread.
                        UISyncProvider.Queue.TryEnqueue(new DispatcherQueueHandler(() =>
                        {
                            this.RaisePropertyChanged(key);
                        }));
                    }
                    else if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                    }
                }
            }
            catch (Exception e)
            {
                _logger.LogException(e);
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
                // After logging, the exception is rethrown, so a failed store write reaches the
                // caller, unlike a failed read.
                throw;
            }
        }

        internal virtual bool IsChangeNeeded(string key, object value)
        {
            // A null value never counts as a change, even when a stored value exists.
            if (value == null)
            {
                return false;
            }

            var changeNeeded = true;
            var dataStore = GetDataStore(key);

            if (dataStore.TryGetValue(key, out var existing))
            {
                // Object.Equals compares boxed values by value, so an int 5 and a long 5 are
                // different and count as a change.
                changeNeeded = !Equals(existing, value);
            }

            return changeNeeded;
        }

        /// <summary>
        /// Have to be careful, this could be the default value when TryGetSetting returns true.
        /// It doesn't mean the key has a value, it just means that the underlying call to TryGetValue succeeded.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool TryGetSetting(string key, out object value)
        {
            return GetDataStore(key).TryGetValue(key, out value);
        }
        public bool TryGetSettingString(string key, [MaybeNullWhen(false)] out string value)
        {
            bool retVal = false;
            value = string.Empty;
            var dataStore = GetDataStore(key);
            // Goes through the same per-key store routing as TryGetSetting.
            var foundValue = TryGetSetting(key, out var internalValue);
            if (foundValue && internalValue != null)
            {
                var internalValueDestructured = internalValue as string;

                // Whitespace-only strings count as absent; found strings are returned trimmed, and
                // out is left empty on failure.
                if (internalValueDestructured != null && !string.IsNullOrWhiteSpace(internalValueDestructured))
                {
                    value = internalValueDestructured.Trim();
                    retVal = true;
                }
            }

            return retVal;
        }
        public void PersistStringToCache(string fileName, string value)
        {
            var cacheFolder = SystemInformation.LocalCacheFolder;
            // Replaces any existing file of the same name rather than appending to it.
            var file = SyncWinRT(() => cacheFolder.CreateFileAsync(fileName, CreationCollisionOption.ReplaceExisting));
            SyncWinRT(FileIO.WriteTextAsync(file, value));
        }



        public async Task PersistStringToCacheAsync(string fileName, string value)
        {
            var cacheFolder = SystemInformation.LocalCacheFolder;
            var file = await cacheFolder.CreateFileAsync(fileName, CreationCollisionOption.ReplaceExisting);
            await FileIO.WriteTextAsync(file, value);
        }

        public string? RetrieveStringFromCache(string fileName)
        {
            var cacheFolder = SystemInformation.LocalCacheFolder;
            // TryGetItemAsync returns null for a missing file, and a folder with that name also
            // becomes null through the "as" cast, so both give null here.
            var settingsFile = SyncWinRT(() => cacheFolder.TryGetItemAsync(fileName)) as StorageFile;
            if (settingsFile is null)
            {
                return default;
            }

            return SyncWinRT(() => FileIO.ReadTextAsync(settingsFile));

        }

        public async Task<string?> RetrieveStringFromCacheAsync(string fileName)
        {
            var cacheFolder = SystemInformation.LocalCacheFolder;
            var settingsFile = await cacheFolder.TryGetItemAsync(fileName) as StorageFile;
            if (settingsFile is null)
            {
                return default;
            }

            return await FileIO.ReadTextAsync(settingsFile);

        }


        /// <summary>
        /// Default timeout for synchronous WinRT waits. Chosen lower than typical service startup timeouts (5s)
        /// to fail so that the StartActivityAsync5 exception path doesn't wait for a full timeout.
        /// </summary>
        internal static readonly TimeSpan SyncWinRTTimeout = TimeSpan.FromSeconds(4);

        /// <summary>
        /// Synchronously waits for an IAsyncOperation to complete on the threadpool (no message pump)
        /// and returns the result. This wakes the caller when the WinRT operation finishes, rather than
        /// using a non-blocking spin/sleep loop. Use with care — prefer async/await where possible.
        /// </summary>
        public static T SyncWinRT<T>(Func<IAsyncOperation<T>> op)
        {
            // Running the operation on the thread pool keeps the wait from depending on the
            // caller's synchronization context, such as the UI thread. After SyncWinRTTimeout the
            // wait throws TimeoutException, but the operation itself keeps running.
            return Task.Run(() => op.Invoke().AsTask().ConfigureAwait(false).GetAwaiter().GetResult()).WaitAsync(SyncWinRTTimeout).GetAwaiter().GetResult();
        }

        public static T SyncWinRT<T>(IAsyncOperation<T> op)
        {
            return Task.Run(() => op.AsTask().ConfigureAwait(false).GetAwaiter().GetResult()).WaitAsync(SyncWinRTTimeout).GetAwaiter().GetResult();
        }

        public static void SyncWinRT(IAsyncAction action)
        {
            // Uses the shared 4-second default timeout.
            SyncWinRT(action, SyncWinRTTimeout);
        }

        internal static void SyncWinRT(IAsyncAction action, TimeSpan timeout)
        {
            Task.Run(() => action.AsTask().ConfigureAwait(false).GetAwaiter().GetResult()).WaitAsync(timeout).GetAwaiter().GetResult();
        }

        internal bool TrySetSetting(string key, object value)
        {
            var dataStore = GetDataStore(key);
            // Comparison uses Object.Equals, so equal boxed values do not count as changed; a key
            // that is not present counts as changed.
            var changed = !dataStore.TryGetValue(key, out var existing) || !Equals(existing, value);
            if (changed)
            {
                dataStore[key] = value;
            }
            return changed;
        }

        public Task FlushSettingsAsync()
        {
            // Only the local-folder store needs an explicit flush; packaged builds report
            // completion at once, even for keys routed to the local folder.
            if (!DeploymentHelper.IsPackaged)
            {
                return _localFolderPropertySet.FlushAsync();
            }
            else
            {
                return Task.CompletedTask;
            }
        }
        protected virtual void Log(string message, LogLevel logLevel = LogLevel.Debug)
        {
            if (_logger is null)
            {
                return;
            }
            _logger.Log(logLevel, message);
        }

        protected virtual IPropertySet GetDataStore(string key)
        {
            // HaltPersistence overrides all routing, so while it is set, writes stay in memory and
            // stored values are not visible.
            if (!_nameMapper.PersistToLocalSettings(key) || HaltPersistence)
            {
                return _volatilePropertySet;
            }

            // Unpackaged processes have no ApplicationData, so every persisted key goes to the
            // local folder there.
            if (_nameMapper.UseLocalFolder(key) || !DeploymentHelper.IsPackaged)
            {
                return _localFolderPropertySet;
            }
            else
            {
                return ApplicationData.Current.LocalSettings.Values;
            }
        }
        #endregion




        public bool TryGetSetting<T>(string key, out T value)
        {
            if (TryGetSetting(key, out object rawValue))
            {
                if (rawValue is T typedValue)
                {
                    value = typedValue;
                    return true;
                }
                // DateTime to DateTimeOffset uses the local offset for non-UTC kinds.
                if (rawValue is DateTime dt)
                {
                    if (typeof(T) == typeof(DateTimeOffset))
                    {
                        value = (T)(object)new DateTimeOffset(dt);
                        return true;
                    }
                }
                if (rawValue is string s)
                {
                    if (typeof(T) == typeof(DateTimeOffset))
                    {
                        var t = s.Trim('\"');
                        if (DateTimeOffset.TryParse(t, out var parsed))
                        {
                            value = (T)(object)parsed;
                            return true;
                        }
                    }
                }
                // An enum that fails to convert falls through to the IConvertible attempt below,
                // which is expected to fail as well, so the method returns false.
                if (typeof(T).IsEnum)
                {
                    try
                    {
                        if (rawValue is string vs)
                        {
                            value = (T)Enum.Parse(typeof(T), vs, ignoreCase: true);
                            return true;
                        }

                        var underlyingValue = Convert.ChangeType(rawValue, Enum.GetUnderlyingType(typeof(T)));
                        value = (T)Enum.ToObject(typeof(T), underlyingValue);
                        return true;
                    }
                    catch
                    {
                        // ignore and continue to fallback paths
                    }
                }
                if (rawValue is IConvertible)
                {
                    try
                    {
                        value = (T)Convert.ChangeType(rawValue, typeof(T));
                        return true;
                    }
                    catch
                    {
                        // ignore and continue to fallback paths
                    }
                }
            }

            // On failure the out value is default(T), for example 0 or null, never a fallback
            // value.
            value = default(T);
            return false;
        }


    }

    /// <summary>
    /// Serializes and deserializes TimeSpan as integer milliseconds.
    /// </summary>
    public sealed class TimeSpanMillisecondsConverter : JsonConverter<TimeSpan>
    {
        public static readonly TimeSpanMillisecondsConverter Instance = new TimeSpanMillisecondsConverter();

        public override void WriteJson(JsonWriter writer, TimeSpan value, JsonSerializer serializer)
        {
            // Fractions of a millisecond are truncated by the cast, so 1.9 ms is written as 1.
            writer.WriteValue((long)value.TotalMilliseconds);
        }

        public override TimeSpan ReadJson(JsonReader reader, Type objectType, TimeSpan existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            switch (reader.TokenType)
            {
                case JsonToken.Integer:
                    return TimeSpan.FromMilliseconds(Convert.ToInt64(reader.Value));
                case JsonToken.Float:
                    return TimeSpan.FromMilliseconds(Convert.ToDouble(reader.Value));
                case JsonToken.String:
                    // Strings are parsed as invariant "c" style text such as "00:00:01.5", not as
                    // milliseconds.
                    if (TimeSpan.TryParse((string)reader.Value, System.Globalization.CultureInfo.InvariantCulture, out var parsed))
                    {
                        return parsed;
                    }
                    break;
            }

            // Null and any other token keep the existing value instead of throwing.
            return existingValue;
        }

        public static TimeSpan? FromStored(object stored)
        {
            switch (stored)
            {
                case TimeSpan ts:
                    return ts;
                case long l:
                    return TimeSpan.FromMilliseconds(l);
                case int i:
                    return TimeSpan.FromMilliseconds((long)i);
                case double d:
                    return TimeSpan.FromMilliseconds(d);
                case string s:
                    // Unlike a number, a string is read as TimeSpan text, so "1500" parses as 1500
                    // days, not milliseconds.
                    if (TimeSpan.TryParse(s.Trim('"'), System.Globalization.CultureInfo.InvariantCulture, out var parsed))
                    {
                        return parsed;
                    }
                    break;
            }

            // Null means the type is not supported or the text could not be parsed; callers
            // substitute their own fallback.
            return null;
        }
    }

    /// <summary>
    /// there is no native way to get a regsitry key without admin rights.
    /// this allows us to simulate one.
    /// </summary>
    /// <remarks>
    /// useful for supporting ad-hoc settings without a global regkey path.
    /// </remarks>
    internal class VolatilePropertySet : Windows.Foundation.Collections.IPropertySet
    {
        protected readonly Dictionary<string, object?> _localBackingStore;

        public VolatilePropertySet()
        {
            _localBackingStore = new Dictionary<string, object?>();
        }
        #region event MapChanged

        public event Windows.Foundation.Collections.MapChangedEventHandler<string, object> MapChanged;

        public class MapChangedEventArgs : Windows.Foundation.Collections.IMapChangedEventArgs<string>
        {
            public MapChangedEventArgs(string key, object? value = null, Windows.Foundation.Collections.CollectionChange collectionChange = Windows.Foundation.Collections.CollectionChange.ItemChanged)
            {
                CollectionChange = collectionChange;
                Key = key;
                Value = value;
            }
            public string Key { get; }
            public object? Value { get; }
            public Windows.Foundation.Collections.CollectionChange CollectionChange { get; }

        }
        #endregion




        public void Add(string key, object? value)
        {
            // Like Dictionary.Add, this throws on a duplicate key, whereas the indexer setter
            // overwrites.
            _localBackingStore.Add(key, value);

            MapChanged?.Invoke(this, new MapChangedEventArgs(key, value, Windows.Foundation.Collections.CollectionChange.ItemInserted));
        }


        public bool ContainsKey(string key)
        {
            return _localBackingStore.ContainsKey(key);
        }


        public bool Remove(string key)
        {
            var retVal = _localBackingStore.Remove(key);
            if (retVal)
            {
                MapChanged?.Invoke(this, new MapChangedEventArgs(key, collectionChange: Windows.Foundation.Collections.CollectionChange.ItemRemoved));
            }
            return retVal;
        }


        public bool TryGetValue(string key, [MaybeNullWhen(false)] out object value)
        {
            return _localBackingStore.TryGetValue(key, out value);
        }

        public object? this[string key]
        {
            get
            {
                if (TryGetValue(key, out object value))
                {
                    return value;
                }
                throw new KeyNotFoundException(key);
            }
            set
            {
                // The indexer setter raises no MapChanged event, so observers only see changes
                // made through Add and Remove.
                if (_localBackingStore.ContainsKey(key))
                {
                    _localBackingStore[key] = value;
                }
                else
                {
                    _localBackingStore.Add(key, value);
                }
            }
        }

        public ICollection<string> Keys => _localBackingStore.Keys;

        public ICollection<object?> Values => _localBackingStore.Values;


        public void Add(KeyValuePair<string, object?> item)
        {
            Add(item.Key, item.Value);
        }


        public void Clear()
        {
            // Clear raises no MapChanged event.
            _localBackingStore.Clear();
        }


        public bool Contains(KeyValuePair<string, object?> item)
        {
            return _localBackingStore.Contains(item);
        }


        public void CopyTo(KeyValuePair<string, object?>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<string, object?>>)_localBackingStore).CopyTo(array, arrayIndex);
        }


        public bool Remove(KeyValuePair<string, object?> item)
        {
            // Removes by key only, ignoring whether the stored value matches item.Value.
            return Remove(item.Key);
        }

        public int Count => _localBackingStore.Count;

        public bool IsReadOnly => false;

        public IEnumerator<KeyValuePair<string, object?>> GetEnumerator()
        {
            return _localBackingStore.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _localBackingStore.GetEnumerator();
        }
    }
}
