/*
 * Runs version-to-version migration steps and a one-time Streamology display switch after the app
 * package has been updated. RunUpdates walks from the previous installed version up to the current
 * one, one major at a time, and hands major 10 to UpdateOn10, which advances minor and build
 * through ref parameters. SetToNextMajor and SetToNextMinor are the shared cursor-advancing
 * helpers. CheckStreamologyMigration compares both versions against StreamologyVersionLimit and
 * copies a settings flag; its failures are logged rather than thrown.
 */
using System;
using Acme.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Classes;
using LanviTix.WinUI.Services.Classes.UpdateSupport;
using Windows.ApplicationModel;

namespace LanviTix.WinUI.Services.Classes;

public class AppUpdateService : IAppUpdateService
{
    private readonly ILanviTixLogger _logger;
    private readonly IClientSettings clientSettings;
    private readonly ITectonicSettings tectonicSettings;

    /// <summary>
    /// Boundary version for CheckStreamologyMigration: only an update that crosses from at-or-below
    /// this version to above it turns on the Streamology 2 display.
    /// </summary>
    public PackageVersion StreamologyVersionLimit { get; } = new(10, 10, 9005, 0);

    public AppUpdateService(ILanviTixLogger logger, IClientSettings clientSettings, ITectonicSettings tectonicSettings)
    {
        ExceptionEmitterHelper.ThrowWhenNull(tectonicSettings);

        _logger = logger ?? throw new ArgumentNullException(nameof(logger));

        this.clientSettings = clientSettings ?? throw new ArgumentNullException(nameof(clientSettings));

        this.tectonicSettings = tectonicSettings;
    }

    public void RunUpdates()
    {
        if (SystemInformation.IsAppUpdated)
        {
            if (SystemInformation.PreviousVersion != null)
            {
                var previousVersion = SystemInformation.PreviousVersion.Value;
                var currentVersion = SystemInformation.CurrentVersion.Value;

                ushort major = previousVersion.Major;
                ushort minor = previousVersion.Minor;
                ushort build = previousVersion.Build;

                // Loop while (major, minor, build) is at or below the current version, ignoring
                // Revision, so an equal version still gets one pass. Each pass ends in
                // SetToNextMajor, so major rises every time and the loop ends. Example: previous
                // 9.5.2, current 10.3.1 passes 9.5.2 (no steps, becomes 10.0.0), then 10.0.0
                // (UpdateOn10 runs, becomes 11.0.0), then stops.
                while ((major < currentVersion.Major)
                    || ((major == currentVersion.Major)
                        && ((minor < currentVersion.Minor)
                            || ((minor == currentVersion.Minor) && (build <= currentVersion.Build)))))
                {
                    // Only major 10 has migration steps; other majors are simply advanced.
                    if (major == 10)
                    {
                        new UpdateOn10().RunUpdates(_logger, clientSettings, currentVersion, ref minor, ref build);
                    }
                    SetToNextMajor(ref major, ref minor, ref build);
                }
            }
        }
    }

    /// <summary>
    /// Moves the cursor to the first version of the next major; minor and build restart at 0 so the
    /// next major is checked from its start.
    /// </summary>
    internal static void SetToNextMajor(ref ushort major, ref ushort minor, ref ushort build)
    {
        major++;
        minor = 0;
        build = 0;
    }

    internal static void SetToNextMinor(ref ushort minor, ref ushort build)
    {
        minor++;
        build = 0;
    }

    public void CheckStreamologyMigration()
    {
        try
        {   
            if (SystemInformation.IsAppUpdated)
            {
                // Compares the previous version with the limit; the null-forgiving access relies
                // on PreviousVersion being set whenever IsAppUpdated is true.
                if (PackageHelper.CompareVersions(SystemInformation.PreviousVersion!.Value, StreamologyVersionLimit) <= 0)
                {
                    if (PackageHelper.CompareVersions(SystemInformation.CurrentVersion!.Value, StreamologyVersionLimit) > 0
                        && tectonicSettings.IsVideoStormChasersEnabled)
                    {
                        // This branch runs only when IsVideoStormChasersEnabled is true, so the
                        // Streamology 2 flag is always set to true here.
                        tectonicSettings.IsDiplayingStreamology2 = tectonicSettings.IsVideoStormChasersEnabled;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Exceptions are logged and swallowed, so a failed check leaves the settings unchanged
            // and does not stop startup.
            _logger.LogException(ex);
        }
    }
}
