/*
 * Tracks whether the previous run shut down cleanly and how many starts in a row went unvalidated,
 * so startup can choose recovery mode. CreateAsync seeds an in-memory dictionary from a startup
 * snapshot. IsOkayToStartAsync then decides whether to start, writes a not-validated marker and
 * saves the dictionary as JSON. MarkAsCleanShutdownAsync later replaces the file with a valid
 * state, a zero count and, when it can get them, the current UI settings. A run that ends without
 * that last call leaves the marker for the next start to find.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using CommunityToolkit.WinUI.Hack;
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.StaticHelpers;
using Newtonsoft.Json;
using Windows.Storage;
using UnsupportedEnvironmentDetector = LanviTix.WinUI.Core.StaticHelpers.UnsupportedEnvironmentDetector;

namespace LanviTix.WinUI.Common.Classes;

public sealed class StartupHealthService
{
    /// <summary>
    /// A start that follows an unvalidated run goes ahead only while the stored count is below
    /// this; at 2 or more IsOkayToStartAsync returns false.
    /// </summary>
    const int kMaxCrashCount = 2;
    const string kHealthFileName = "crashRecovery.json";
    const string kValidStateKey = "ValidState";
    const string kCrashCountKey = "CrashCount";
    const string kLastKnownGoodKey = "LastKnownGood";

    // Mutable hydrated values (used & updated during this run)
    private ConcurrentDictionary<string, object> _values;

    /// <summary>
    /// CreateAsync replaces this with a snapshot that also carries environment info.
    /// </summary>
    public StartupHealthData? Data { get; private set; } = new();
    private readonly ILogger _logger;

    private StartupHealthService(ILogger logger)
    {
        _logger = logger;
        _values = new();
    }

    public static Task<StartupHealthService> CreateAsync(ILogger logger)
    {
        var service = new StartupHealthService(logger);

        // 1) Take preloaded snapshot from PreInit, or load from disk
        var preloaded = StartupHealthData.TakePreloaded()
                        ?? StartupHealthData.LoadFromDisk();

        // 2) Apply the snapshot without reloading from disk
        if (!preloaded.IsFirstRun)
        {
            // Clean shutdown => valid; otherwise mark as not yet validated
            service._values[kValidStateKey] = preloaded.PreviousShutdownWasClean
                ? (object)true
                : "";
        }

        // 3) Ensure keys exist with snapshot values
        if (preloaded.CrashCount > 0)
        {
            // Only a positive count is seeded, so a zero count leaves the key absent and
            // IsOkayToStartAsync treats that as no prior crashes.
            service._values[kCrashCountKey] = preloaded.CrashCount;
        }

        if (!string.IsNullOrWhiteSpace(preloaded.LastKnownGoodSettingsJson))
        {
            service._values[kLastKnownGoodKey] = preloaded.LastKnownGoodSettingsJson!;
        }

        // 4) Materialize the public snapshot for the rest of the app
        service.Data = new()
        {
            Environment = UnsupportedEnvironmentDetector.GetStartupEnvironmentInfo(),
            IsFirstRun = preloaded.IsFirstRun,
            PreviousShutdownWasClean = preloaded.PreviousShutdownWasClean,
            CrashCount = preloaded.CrashCount,
            LastKnownGoodSettingsJson = preloaded.LastKnownGoodSettingsJson
        };

        logger.LogInformation("[AppDiag] Startup health :: FirstRun={IsFirstRun}, CleanShutdown={PreviousShutdownWasClean}, " +
                              "CrashCount={CrashCount}, ShouldWarnEnv={Warn}",
            service.Data.IsFirstRun, service.Data.PreviousShutdownWasClean,
            service.Data.CrashCount, service.Data.ShouldShowEnvironmentWarning);

        return Task.FromResult(service);
    }

    /// <summary>Checks if the system is okay to start and sets valid and increments crash count.</summary>
    /// <returns>true if it's okay to continue startup, false if recovery mode should be entered</returns>
    public async Task<bool> IsOkayToStartAsync()
    {
        // Stays true when no ValidState entry exists.
        var valid = true;

        // Mark as invalid if we we being terminated last time
        if (_values.TryGetValue(kValidStateKey, out var validStateObj))
        {
            // A stored bool is the result saved at the last shutdown; anything else, such as the
            // empty-string marker, means the previous run never validated.
            if (validStateObj is bool previousValidOrg)
            {
                valid = previousValidOrg;
            }
            else
            {
                // not validated since the last start
                valid = false;
            }
        }
        else
        {
            // Creates the key; the next line overwrites it in every case.
            _values.AddOrUpdate(kValidStateKey, 0, (k, v) => "");
        }
        // Marks this run as not yet validated before saving, so a crash before
        // MarkAsCleanShutdownAsync leaves the marker on disk for the next start.
        _values[kValidStateKey] = "";

        // If we haven't been validated since
        if (!valid)
        {
            // Check the crash count
            long? previousCrashCount = null;
            // Only a boxed long is read as a count; a missing or differently typed value falls
            // through to the null branch below.
            if (_values.TryGetValue(kCrashCountKey, out var crashCountObj) &&
                crashCountObj is long previousCount)
            {
                previousCrashCount = previousCount;
                // With a stored count of 1 the start goes ahead and 2 is saved; with 2 it returns
                // false and 3 is saved, and later starts keep returning false until a clean
                // shutdown is recorded.
                if (previousCount < kMaxCrashCount)
                {
                    valid = true;
                }
            }

            // No usable count is treated as the first unvalidated start: it goes ahead and 1 is
            // stored.
            if (previousCrashCount == null)
            {
                valid = true;
                previousCrashCount = 0;
            }

            previousCrashCount++;
            _values.AddOrUpdate(kCrashCountKey, previousCrashCount,
                (k, v) => previousCrashCount);
        }
        else
        {
            // A validated previous run resets the count of consecutive crashes.
            _values[kCrashCountKey] = 0;
        }

        // Saves the whole dictionary, including any last-known-good settings seeded in
        // CreateAsync.
        await SaveValuesAsync(_values, _logger);

        return valid;
    }

    public long CrashCount
    {
        get
        {
            if (_values.TryGetValue(kCrashCountKey, out var crashCountObj) &&
                crashCountObj is long crashCount)
            {
                return crashCount;
            }
            // -1 means no count stored as a long is present.
            return -1;
        }
    }

    public static async Task MarkAsCleanShutdownAsync(ILanviTixApp lanviTixApp, ILogger logger)
    {
        // A fresh dictionary, so the file holds only these keys plus the settings below; without a
        // resolvable scenes service the last-known-good entry is dropped.
        var valueDictionary = new Dictionary<string, object>
        {
            { kValidStateKey, true },
            { kCrashCountKey, 0 }
        };

        try
        {
            if ((lanviTixApp as LanviTixApp)?.ServiceProvider?.GetService(typeof(IScenesService)) is IScenesService scenesService)
            {
                var settingsJson = JsonConvert.SerializeObject(scenesService.CurrentUISettings());
                valueDictionary.Add(kLastKnownGoodKey, settingsJson);
            }

            // Add a timeout to prevent hanging during shutdown
            var saveTask = SaveValuesAsync(valueDictionary, logger);
            // Waits at most 2 seconds; on timeout the save is left running and only a warning is
            // logged.
            var timeoutTask = Task.Delay(TimeSpan.FromSeconds(2));

            var completedTask = await Task.WhenAny(saveTask, timeoutTask);
            if (completedTask == saveTask)
            {
                // Completed successfully
                await saveTask.ConfigureAwait(false);
            }
            else
            {
                logger?.LogWarning("StartupHealthService: SaveValuesAsync did not complete before timeout during shutdown.");
            }
        }
        catch (Exception ex)
        {
            logger?.LogError(ex, "StartupHealthService: Exception while saving values during shutdown.");
        }
    }

    /// <summary>
    /// Serializes to JSON and overwrites crashRecovery.json in the app's local folder; failures are
    /// logged, not thrown.
    /// </summary>
    internal static async Task SaveValuesAsync(IDictionary<string, object> values, ILogger logger)
    {
        try
        {
            var valuesJson = JsonConvert.SerializeObject(values);
            await StorageFileHelper.WriteTextToFileAsync(ApplicationData.Current.LocalFolder, valuesJson, kHealthFileName, CreationCollisionOption.ReplaceExisting);
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "StartupHealthService: Failed to save values");
        }
    }
}
