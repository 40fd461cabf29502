/*
 * Records launch statistics for the app and provides OS, runtime and storage-path helpers. The
 * static constructor runs TrackAppUsage once, on the first access to any member. TrackAppUsage
 * uses DeploymentHelper.IsPackaged to choose where data is kept: ApplicationData local settings
 * when packaged, or a JSON file under UnpackagedLocalAppDataPath when not. Both paths read the
 * stored first-launch date, launch count and last version, set the static properties, and write
 * the updated values back, so callers see IsFirstRun, IsAppUpdated and LaunchCount for the current
 * launch. The path properties also branch on packaging, and the Windows version helpers unpack the
 * 64-bit DeviceFamilyVersion value.
 */
using LanviTix.WinUI.Core.Classes;
using HtmlAgilityPack;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Windows.ApplicationModel;
using Windows.Services.Store;
using Windows.Storage;
using Windows.System.Profile;
using PackageVersion = Windows.ApplicationModel.PackageVersion;
using Version = System.Version;
using File = System.IO.File;

namespace LanviTix.WinUI.Core.StaticHelpers;

public static class SystemInformation
{
    private const string LaunchCountKey = "LaunchCount";
    private const string LastLaunchDateKey = "LastLaunchDate";
    private const string FirstLaunchDateKey = "FirstLaunchDate";
    private const string OldStringAppVersionKey = "AppVersion";
    private const string PackageVersionKey = "PackageVersion";
    private const string DefaultLogDirectory = @"C:\Temp\LanviTixLogs\";
    private const string UnpackagedSettingsFileName = "SystemInformation.json";

    public static int LaunchCount { get; private set; }
    public static DateTimeOffset LastLaunchDate { get; private set; }
    public static DateTimeOffset FirstLaunchDate { get; private set; }
    public static bool IsFirstRun { get; private set; }
    public static bool IsAppUpdated { get; private set; }
    public static PackageVersion? PreviousVersion { get; private set; }
    public static PackageVersion? CurrentVersion { get; private set; }

    /// <summary>
    /// Runs on first access to any member. Tracking failures are swallowed, so a failure to read
    /// stored settings never makes a path or version helper fail; an attached debugger breaks so
    /// the error can still be seen.
    /// </summary>
    static SystemInformation()
    {
        try
        {
            TrackAppUsage();
        }
        catch (Exception)
        {
            if (Debugger.IsAttached)
                Debugger.Break();
        }
    }

    public static PackageVersion GetVersionFromAssembly()
    {
        var entryAsm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
        var v = entryAsm.GetName().Version ?? new Version(1, 0, 0, 0);

        return new PackageVersion
        {
            Major = (ushort)v.Major,
            Minor = (ushort)v.Minor,
            Build = (ushort)v.Build,
            Revision = (ushort)v.Revision
        };
    }

    /// <summary>
    /// Each call counts another launch and rewrites the stored count, last date and version, not
    /// only the call made by the static constructor.
    /// </summary>
    public static void TrackAppUsage()
    {
        if (DeploymentHelper.IsPackaged)
        {
            TrackAppUsagePackaged();
            return;
        }

        TrackAppUsageUnpackaged();
    }

    /// <summary>
    /// On a first run this stores the first-launch date and a count of 0, which the count step
    /// below turns into LaunchCount 1. IsAppUpdated stays false on that run.
    /// </summary>
    private static void TrackAppUsagePackaged()
    {
        var localSettings = ApplicationData.Current.LocalSettings;
        var currentDate = DateTimeOffset.UtcNow;
        CurrentVersion = Package.Current.Id.Version;

        // Check first run
        if (!localSettings.Values.TryGetValue(FirstLaunchDateKey, out var firstLaunch))
        {
            IsFirstRun = true;
            firstLaunch = currentDate.ToString();
            localSettings.Values[FirstLaunchDateKey] = firstLaunch;
            localSettings.Values[LaunchCountKey] = 0;
        }
        else
        {
            // Check version change
            // we check for json string because in the old version, we used strings.
            // If we had null object or string with whitespace only, we count app as updated.
            if (localSettings.Values.TryGetValue(PackageVersionKey, out var version) &&
                version is string v &&
                !string.IsNullOrWhiteSpace(v.ToString()))
            {
                try // We've to ensure no crash if something goes wrong and restore the previous version - may happen in a future version of the app.
                {
                    // A value that fails to deserialize leaves PreviousVersion null, so the
                    // comparison below reports the app as updated.
                    var tmpPreviousVersion = JsonConvert.DeserializeObject<PackageVersion>(v.ToString());
                    PreviousVersion = tmpPreviousVersion;
                }
                catch (Exception) { }

                IsAppUpdated = PreviousVersion != CurrentVersion;
            }
            else
            {
                // A missing, non-string or whitespace-only stored version counts as an update.
                IsAppUpdated = true;
            }
        }

        // Get or set Launch Count
        if (localSettings.Values.TryGetValue(LaunchCountKey, out var count) && count is int)
        {
            // Only a stored int is used: a stored 4 gives LaunchCount 5, and any other type
            // restarts the count at 1.
            var c = (int)count;
            LaunchCount = c + 1;
        }
        else
        {
            LaunchCount = 1;
        }

        // Get values
        LastLaunchDate = currentDate;
        // The stored text comes from the culture-dependent DateTimeOffset.ToString written on the
        // first run. DateTime.Parse reads it back, and the result converts implicitly to
        // DateTimeOffset.
        FirstLaunchDate = DateTime.Parse((string)firstLaunch);

        // Save updated information
        localSettings.Values[LaunchCountKey] = LaunchCount;
        localSettings.Values[LastLaunchDateKey] = currentDate.ToString();
        // The version is stored as a JSON string, which is the form the version check above
        // expects on the next launch.
        localSettings.Values[PackageVersionKey] = JsonConvert.SerializeObject(CurrentVersion);
    }

    /// <summary>
    /// Follows the same rules as the packaged path, but keeps the data in a string-to-string
    /// dictionary saved as SystemInformation.json, so the launch count is stored as text.
    /// </summary>
    private static void TrackAppUsageUnpackaged()
    {
        var currentDate = DateTimeOffset.UtcNow;
        CurrentVersion = GetVersionFromAssembly();

        var settingsPath = Path.Combine(UnpackagedLocalAppDataPath, UnpackagedSettingsFileName);
        var values = new Dictionary<string, string>();

        if (File.Exists(settingsPath))
        {
            try
            {
                var json = File.ReadAllText(settingsPath);
                // An unreadable or malformed file, or a null deserialization result, leaves an
                // empty dictionary, and this launch is then treated as a first run.
                values = JsonConvert.DeserializeObject<Dictionary<string, string>>(json) ?? new Dictionary<string, string>();
            }
            catch
            {
                values = new Dictionary<string, string>();
            }
        }

        var firstLaunch = string.Empty;

        // A missing first-launch date marks a first run; the count "0" stored here becomes
        // LaunchCount 1 below.
        if (!values.TryGetValue(FirstLaunchDateKey, out firstLaunch))
        {
            IsFirstRun = true;
            firstLaunch = currentDate.ToString();
            values[FirstLaunchDateKey] = firstLaunch;
            values[LaunchCountKey] = "0";
        }
        else
        {
            if (values.TryGetValue(PackageVersionKey, out var packageVersion) &&
                !string.IsNullOrWhiteSpace(packageVersion))
            {
                try
                {
                    // As in the packaged path, a failed parse leaves PreviousVersion null and so
                    // reports an update.
                    PreviousVersion = JsonConvert.DeserializeObject<PackageVersion>(packageVersion);
                }
                catch
                {
                }

                IsAppUpdated = PreviousVersion != CurrentVersion;
            }
            else
            {
                IsAppUpdated = true;
            }
        }

        // A missing or non-numeric count restarts at 1; a stored "7" gives 8.
        if (values.TryGetValue(LaunchCountKey, out var launchCountValue) &&
            int.TryParse(launchCountValue, out var launchCount))
        {
            LaunchCount = launchCount + 1;
        }
        else
        {
            LaunchCount = 1;
        }

        LastLaunchDate = currentDate;
        FirstLaunchDate = DateTime.Parse(firstLaunch);

        values[LaunchCountKey] = LaunchCount.ToString();
        values[LastLaunchDateKey] = currentDate.ToString();
        values[PackageVersionKey] = JsonConvert.SerializeObject(CurrentVersion);

        try
        {
            // The folder is created before writing because it may not exist yet. A failed write is
            // ignored, so the new values then exist only in the static properties for this
            // session.
            Directory.CreateDirectory(UnpackagedLocalAppDataPath);
            File.WriteAllText(settingsPath, JsonConvert.SerializeObject(values));
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Returns true whenever StoreContext.GetDefault yields an object. Only
    /// UnauthorizedAccessException becomes false; other exceptions reach the caller.
    /// </summary>
    public static bool IsRunningInStoreContext()
    {
        try
        {
            StoreContext context = StoreContext.GetDefault();
            return context != null;
        }
        catch (UnauthorizedAccessException)
        {
            return false;
        }
    }

    /// <summary>
    /// Unpackaged builds use UnpackagedLocalAppDataPath\LocalCache\Local, and packaged builds use
    /// the package local cache folder plus "Local". RemoteCacheFolderPath uses the same layout with
    /// "Remote".
    /// </summary>
    public static string LocalCacheFolderPath
    {
        get
        {
            if (!DeploymentHelper.IsPackaged)
                return Path.Combine(UnpackagedLocalAppDataPath, "LocalCache", "Local");
            string path = Path.Combine(LocalCacheFolder.Path, "Local");
            return path;
        }
    }

    /// <summary>
    /// Tries three locations in order: the given path if it passes the syntax check, then
    /// DefaultLogDirectory if it exists or can be created, then LocalCacheFolderPath. A path
    /// accepted in the first step is not checked for existence.
    /// </summary>
    public static string GetPathForLog(string pathForLog)
    {
        if (IsValidPathForLog(pathForLog))
        {
            return pathForLog;
        }
        else
        {
            if (Directory.Exists(DefaultLogDirectory))
            {
                return DefaultLogDirectory;
            }
            else
            {
                try
                {
                    Directory.CreateDirectory(DefaultLogDirectory);
                    return DefaultLogDirectory;
                }
                catch
                {
                    return LocalCacheFolderPath;
                }
            }
        }
    }

    /// <summary>
    /// Null, empty or whitespace input fails. Otherwise Path.GetFullPath throws on a malformed
    /// path, which is caught as a failure, and any invalid path character also fails.
    /// </summary>
    private static bool IsValidPathForLog(string pathForLog)
    {
        if (string.IsNullOrWhiteSpace(pathForLog))
        {
            return false;
        }

        try
        {
            _ = Path.GetFullPath(pathForLog); // Validate path
            return pathForLog.IndexOfAny(Path.GetInvalidPathChars()) < 0;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Points to LanviTix\Enterprise inside the user's local application data folder, the base for
    /// every unpackaged storage path here.
    /// </summary>
    public static string UnpackagedLocalAppDataPath =>
        Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "LanviTix",
            "Enterprise");

    /// <summary>
    /// Goes through ApplicationData.Current, so the path properties read it only after
    /// DeploymentHelper.IsPackaged is true.
    /// </summary>
    public static StorageFolder LocalCacheFolder => ApplicationData.Current.LocalCacheFolder;

    /// <summary>
    /// Returns the parent folder of both LocalCacheFolderPath and RemoteCacheFolderPath, in both
    /// modes.
    /// </summary>
    public static string LocalCacheFolderPathString
    {
        get
        {
            if (!DeploymentHelper.IsPackaged)
                return Path.Combine(UnpackagedLocalAppDataPath, "LocalCache");
            return LocalCacheFolder.Path;
        }
    }

    public static string RemoteCacheFolderPath
    {
        get
        {
            if (!DeploymentHelper.IsPackaged)
                return Path.Combine(UnpackagedLocalAppDataPath, "LocalCache", "Remote");
            string path = Path.Combine(LocalCacheFolder.Path, "Remote");
            return path;
        }
    }

    public static bool IsRunningWindows11OrBetter
    {
        get
        {
            var is11 = false;

            string sv = AnalyticsInfo.VersionInfo.DeviceFamilyVersion;
            // DeviceFamilyVersion is the decimal text of a 64-bit value that packs major, minor,
            // build and revision into 16 bits each, from the top down.
            ulong v = ulong.Parse(sv);

            // The build sits in bits 16-31. For example, version 10.0.22631.0 gives build 22631,
            // which is at least 22000, so the property returns true.
            ulong build = (v & 0x00000000FFFF0000L) >> 16;

            if (build >= 22000)
            {
                is11 = true;
            }

            return is11;
        }
    }

    /// <summary>
    /// Every build below 22000 counts as Windows 10.
    /// </summary>
    public static bool IsRunningWindows10 => !IsRunningWindows11OrBetter;


    public static string GetWindowsVersion()
    {
        string sv = AnalyticsInfo.VersionInfo.DeviceFamilyVersion;
        ulong v = ulong.Parse(sv);
        // Applies the same unpacking to all four fields; for example, 10.0.22631.100 produces "OS:
        // Windows11 - 10.0.22631.100".
        ulong major = (v & 0xFFFF000000000000L) >> 48;
        ulong minor = (v & 0x0000FFFF00000000L) >> 32;
        ulong build = (v & 0x00000000FFFF0000L) >> 16;
        ulong revision = v & 0x000000000000FFFFL;

        return $"OS: {((IsRunningWindows10) ? "Windows10" : "Windows11")}" +
               $" - {major}.{minor}.{build}.{revision}";
    }

    /// <summary>
    /// Returns the runtime's own description string.
    /// </summary>
    public static string GetDotNetVersion()
    {
        return RuntimeInformation.FrameworkDescription;
    }
}
