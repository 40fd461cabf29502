using LanviTix.WinUI.Core.Interfaces;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Text;
using Windows.Foundation.Collections;
using Windows.Storage;
using System.Runtime.InteropServices;

namespace LanviTix.WinUI.Core.StaticHelpers;

/// <summary>
/// Provides helpers for working with deployment in packaged and unpackaged scenarios.
/// </summary>
/// <remarks>
/// This class centralizes deployment-specific logic so that application features
/// do not need to perform their own package identity checks.
/// </remarks>
public static class DeploymentHelper
{
    /// <summary>
    /// Returned by <see cref="GetCurrentPackageFullName"/> when the process has no package identity.
    /// </summary>
    private const int APPMODEL_ERROR_NO_PACKAGE = 15700;

    /// <summary>
    /// Whether the application is running with package identity (packaged) or not (unpackaged).
    /// The result is cached for the lifetime of the process.
    /// </summary>
    static readonly Lazy<bool> _isPackaged = new(DetectPackageIdentity);

    /// <summary>
    /// Gets a value indicating whether the current process has package identity.
    /// </summary>
    public static bool IsPackaged => _isPackaged.Value;

    /// <summary>
    /// Asks the Win32 AppModel for the package identity of the current process.
    /// </summary>
    /// <returns><c>true</c> when the process is packaged; otherwise <c>false</c>.</returns>
    /// <remarks>
    /// The query form (null buffer, zero length) asks for the length only; an unpackaged
    /// process answers with <see cref="APPMODEL_ERROR_NO_PACKAGE"/>.
    /// </remarks>
    static bool DetectPackageIdentity()
    {
        // Package identity exists only on Windows; elsewhere kernel32 cannot be loaded.
        if (!OperatingSystem.IsWindows())
        {
            return false;
        }
        var length = 0;
        // With a zero length and a null buffer, the call only reports a status, so no buffer has
        // to be sized first.
        var error = GetCurrentPackageFullName(ref length, null);
        // Any status other than the no-package code counts as packaged, including the
        // too-small-buffer status a packaged process returns for this query.
        return error != APPMODEL_ERROR_NO_PACKAGE;
    }

    /// <summary>
    /// The local settings store for the current deployment: the package's local settings when
    /// packaged, a JSON file under the unpackaged local app data folder otherwise.
    /// </summary>
    static readonly Lazy<IAppLocalSettings> _appLocalSettings = new(CreateAppLocalSettings);

    /// <summary>
    /// Gets the active <see cref="IAppLocalSettings"/> implementation.
    /// </summary>
    public static IAppLocalSettings AppLocalSettings => _appLocalSettings.Value;

    /// <summary>
    /// Reading IsPackaged here forces the package check first, so the store is picked once per
    /// process.
    /// </summary>
    static IAppLocalSettings CreateAppLocalSettings() => IsPackaged
        ? new PackagedAppLocalSettings()
        : new UnpackagedAppLocalSettings();

    /// <summary>
    /// Returns the full name of the current application's package.
    /// </summary>
    /// <param name="packageFullNameLength">On input, the size of the supplied buffer. On output, the
    /// required length when the buffer is too small.</param>
    /// <param name="packageFullName">Buffer to receive the name. May be null when only the length is wanted.</param>
    /// <returns>
    /// A Win32 error code; <see cref="APPMODEL_ERROR_NO_PACKAGE"/> when the process is unpackaged.
    /// </returns>
    [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
    private static extern int GetCurrentPackageFullName(ref int packageFullNameLength, StringBuilder packageFullName);

    /// <summary>
    /// Returns the packaged <see cref="ApplicationData.Current"/>.LocalSettings
    /// for each setting the app reads or writes.
    /// </summary>
    private sealed class PackagedAppLocalSettings : IAppLocalSettings
    {
        /// <summary>
        /// Re-read on every access rather than cached, so each call goes through the current
        /// ApplicationData.
        /// </summary>
        private IPropertySet Values => ApplicationData.Current.LocalSettings.Values;

        public object this[string key]
        {
            // Follows the IPropertySet indexer for a missing key, unlike the unpackaged store,
            // which throws KeyNotFoundException.
            get => Values[key];
            set => Values[key] = value;
        }

        public bool TryGetValue(string key, out object value) =>
            Values.TryGetValue(key, out value);

        public bool ContainsKey(string key) => Values.ContainsKey(key);
    }

    /// <summary>
    /// Stores settings as a JSON document on the filesystem, for an unpackaged
    /// process that has no package identity with which the Windows Runtime
    /// can resolve the application's local settings.
    /// </summary>
    private sealed class UnpackagedAppLocalSettings : IAppLocalSettings
    {
        private readonly ConcurrentDictionary<string, object> _values;
        private readonly string _filePath;
        private readonly object _persistLock = new();

        internal UnpackagedAppLocalSettings()
        {
            // The file sits in a LocalState folder under the unpackaged app data path.
            // CreateDirectory does nothing when the folder already exists.
            var directory = Path.Combine(SystemInformation.UnpackagedLocalAppDataPath, "LocalState");
            Directory.CreateDirectory(directory);
            _filePath = Path.Combine(directory, "AppLocalSettings.json");
            // Loaded once at construction. Later changes made to the file by other processes are
            // not seen in this run.
            _values = LoadFromDisk();
        }

        /// <inheritdoc />
        public object this[string key]
        {
            get
            {
                if (!_values.TryGetValue(key, out var value))
                    throw new KeyNotFoundException(key);
                return value;
            }
            set
            {
                // The value is stored in memory first, so readers see it even if the write to disk
                // below fails.
                _values[key] = value;
                // Every assignment rewrites the whole file. The lock serialises concurrent writers
                // so one file write cannot interleave with another.
                PersistToDisk();
            }
        }

        /// <inheritdoc />
        public bool TryGetValue(string key, out object value) => _values.TryGetValue(key, out value);

        /// <inheritdoc />
        public bool ContainsKey(string key) => _values.ContainsKey(key);

        private ConcurrentDictionary<string, object> LoadFromDisk()
        {
            try
            {
                if (File.Exists(_filePath))
                {
                    var json = File.ReadAllText(_filePath);
                    // Values come back as Json.NET's own types, such as long for whole numbers and
                    // JObject for nested objects, not the CLR type that was stored.
                    var loaded = JsonConvert.DeserializeObject<ConcurrentDictionary<string, object>>(json);
                    // A file holding the JSON literal null deserialises to null and is treated as
                    // an empty store.
                    if (loaded is not null)
                        return loaded;
                }
            }
            catch
            {
                // Treat a corrupt file as an empty store.
            }
            return new ConcurrentDictionary<string, object>();
        }

        private void PersistToDisk()
        {
            lock (_persistLock)
            {
                try
                {
                    var json = JsonConvert.SerializeObject(_values);
                    File.WriteAllText(_filePath, json);
                }
                catch
                {
                    // Persistence is best effort; the in-memory value already applies to this run.
                }
            }
        }
    }
}
