using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Windows.Storage;

namespace LanviTix.WinUI.Core.Classes
{
    /// <summary>
    /// Lightweight startup health info loaded before the main App object is constructed,
    /// allowing crash recovery and first-run detection to prevent crash loops caused by
    /// corrupted persisted settings.
    /// </summary>
    public sealed class StartupHealthData
    {
        /// <summary>
        /// Maximum number of consecutive unclean restarts before we skip settings restoration.
        /// </summary>
        public const int MaxCrashCount = 2;

        /// <summary>
        /// The file name and key names must match whatever writes the crash-recovery file.
        /// </summary>
        private const string kCrashRecoveryFileName = "crashRecovery.json";
        private const string kValidStateKey = "ValidState";
        private const string kCrashCountKey = "CrashCount";
        private const string kLastKnownGoodKey = "LastKnownGood";

        /// <summary>
        /// Whether this is the first time the app has run (no persisted settings exist).
        /// </summary>
        public bool IsFirstRun { get; init; }

        /// <summary>
        /// Whether the previous shutdown was clean (OnShutdown completed normally).
        /// </summary>
        public bool PreviousShutdownWasClean { get; init; }

        /// <summary>
        /// The number of consecutive unclean restarts.
        /// </summary>
        public long CrashCount { get; init; }

        /// <summary>
        /// Raw JSON of the last known good settings, if available.
        /// This is loaded directly from a lightweight file in the local app data folder.
        /// </summary>
        public string LastKnownGoodSettingsJson { get; init; }

        /// <summary>
        /// Whether the app should skip settings restoration because of repeated crashes.
        /// </summary>
        public bool HasExceededCrashThreshold => CrashCount >= MaxCrashCount;

        /// <summary>
        /// Whether the app should show the environment warning dialog.
        /// Shows it on first run or after any unclean shutdown when the environment
        /// check asks for a warning.
        /// </summary>
        public bool ShouldShowEnvironmentWarning => Environment.ShouldWarn && (IsFirstRun || !PreviousShutdownWasClean);

        /// <summary>
        /// Environment check results used to surface warnings about unsupported configurations.
        /// </summary>
        public StartupEnvironmentInfo Environment { get; init; } = new StartupEnvironmentInfo();

        /// <summary>
        /// The instance most recently produced by <see cref="LoadFromDisk"/>, kept so that
        /// later startup code can pick it up via <see cref="TakePreloaded"/>.
        /// </summary>
        public static StartupHealthData PreloadedInstance { get; private set; }

        /// <summary>
        /// Loads startup health data from a lightweight file in the local app data folder.
        /// If the file is missing or unreadable, returns a "first run" indicator.
        /// </summary>
        public static StartupHealthData LoadFromDisk()
        {
            try
            {
                // ApplicationData.Current throws when the app has no package identity, and the
                // catch below treats that as a first run.
                var filePath = Path.Combine(ApplicationData.Current.LocalFolder.Path, kCrashRecoveryFileName);

                if (!File.Exists(filePath))
                {
                    // No crash recovery file — first run or file was deleted
                    PreloadedInstance = new StartupHealthData { IsFirstRun = true };
                    return PreloadedInstance;
                }

                var json = File.ReadAllText(filePath);
                // With Newtonsoft, JSON integers deserialize as long and booleans as bool, which
                // the pattern checks below depend on.
                var dict = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(json);

                // A file that contains only "null" deserializes to null and counts as a first run.
                if (dict == null)
                {
                    PreloadedInstance = new StartupHealthData { IsFirstRun = true };
                    return PreloadedInstance;
                }

                // A file without the ValidState key counts as a first run even when other keys are
                // present.
                var isFirstRun = !dict.ContainsKey(kValidStateKey);

                var previousShutdownWasClean = false;
                if (dict.TryGetValue(kValidStateKey, out var validState))
                {
                    // Any value that is not a JSON boolean true counts as an unclean shutdown.
                    previousShutdownWasClean = validState is bool b && b;
                }

                long crashCount = 0;
                // A count that is not an integer, such as 2.0 or "2", is ignored and the count
                // stays 0.
                if (dict.TryGetValue(kCrashCountKey, out var crashCountObj) && crashCountObj is long cc)
                {
                    crashCount = cc;
                }

                string lastKnownGoodJson = null;
                if (dict.TryGetValue(kLastKnownGoodKey, out var lastKnownGoodObj))
                {
                    // A nested JSON object deserializes as a JObject, and ToString gives its JSON
                    // text back.
                    lastKnownGoodJson = lastKnownGoodObj?.ToString();
                }

                var result = new StartupHealthData
                {
                    IsFirstRun = isFirstRun,
                    PreviousShutdownWasClean = previousShutdownWasClean,
                    CrashCount = crashCount,
                    LastKnownGoodSettingsJson = lastKnownGoodJson
                };

                // Every path stores the result for TakePreloaded.
                PreloadedInstance = result;
                return result;
            }
            catch
            {
                // If we can't read the file at all, treat as first run/new state.
                var result = new StartupHealthData
                {
                    IsFirstRun = true
                };

                PreloadedInstance = result;
                return result;
            }
        }

        /// <summary>
        /// Returns the preloaded instance (or null if 
        /// <see cref="LoadFromDisk"/> hasn't been called yet) and clears it.
        /// </summary>
        public static StartupHealthData TakePreloaded()
        {
            // A second call returns null, so only the first caller receives the preloaded data.
            var result = PreloadedInstance;
            PreloadedInstance = null;
            return result;
        }
    }
}
