/*
 * Extension methods on StringBuilder that each append one labeled section of diagnostic text and
 * return the same builder, so sections chain into a single report. Data comes from the runtime
 * environment, the current process, WMI queries, the app package or assembly, the client settings
 * and, for licensing, the identity services. Every section method wraps its work in a try block.
 * On failure it appends one error line and returns the builder, so the chain keeps going, and
 * lines appended before the failure stay in the output. AppendHeader, AppendHeaderLine and
 * AppendDouble supply the shared layout.
 */
using System;
using System.Diagnostics;
using System.Management;
using System.Reactive.Disposables;
using System.Runtime.CompilerServices;
using System.Text;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.StaticHelpers;
using Newtonsoft.Json;
using Windows.ApplicationModel;
using Windows.Services.Store;

namespace LanviTix.WinUI.Services;

public static class DiagnosticLogHelpers
{
    /// <summary>
    /// Joins the Windows, PC and app sections with blank lines. DiagnosticInfoService uses it on
    /// its own and inside the startup banner.
    /// </summary>
    public static StringBuilder AppendStandardDiagnostics(this StringBuilder sb, IClientSettings clientSettings)
    {
        try
        {
            sb.AppendWindowsSystemInfo()
                .AppendLine()
                .AppendMachineInfo()
                .AppendLine()
                .AppendLanviTixAppInfo(clientSettings);

            return sb;
        }
        catch (Exception ex)
        {
            return sb.AppendLine($"Error collecting standard diagnostics: {ex.Message}");
        }
    }

    public static StringBuilder AppendHeaderLine(this StringBuilder sb)
    {
        sb.AppendLine(
            "$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$$#$#$");

        return sb;
    }

    /// <summary>
    /// Puts two leading spaces and asterisks around the text on its own line, so "Win Info" becomes
    /// "  *** Win Info ***".
    /// </summary>
    public static StringBuilder AppendHeader(this StringBuilder sb, string headerText)
    {
        sb.AppendLine($"  *** {headerText} ***");

        return sb;
    }

    /// <summary>
    /// Ends the current line and adds one empty line. After text that already ends in a newline,
    /// this yields two blank lines.
    /// </summary>
    public static StringBuilder AppendDouble(this StringBuilder sb)
    {
        sb.AppendLine().AppendLine();
        return sb;
    }

    public static StringBuilder AppendWindowsSystemInfo(this StringBuilder sb)
    {
        try
        {
            // Both lookups run before anything is appended, so if either fails only the error line
            // is written.
            Process? currProc = Process.GetCurrentProcess();

            StartupEnvironmentInfo? environmentInfo = UnsupportedEnvironmentDetector.GetStartupEnvironmentInfo();

            // Each argument is evaluated after the earlier lines are already appended, so an
            // exception part way leaves a partial section followed by the error line. The memory
            // figures use integer division and truncate; for example, a working set of 1,572,864
            // bytes shows as 1 MB.
            return sb.AppendHeader("Win Info")
                .AppendLine($"Machine Name: {Environment.MachineName}")
                .AppendLine($"OS Version: {Environment.OSVersion}")
                .AppendLine(environmentInfo.WindowsVersionLabel)
                .AppendLine($"Build: {environmentInfo.WindowsBuild}")
                .AppendLine($"Channel: {environmentInfo.InsiderChannelDisplay}, [issue {environmentInfo.IsUnsupportedInsiderBuild}]")
                .AppendLine($"Host: {(environmentInfo.IsVirtualMachine ? "VM" : "CPU")}")
                .AppendLine($"Is 64-bit OS: {Environment.Is64BitOperatingSystem}")
                .AppendLine($"Processor Count: {Environment.ProcessorCount}")
                .AppendLine($"DotNet Version: {SystemInformation.GetDotNetVersion()}")
                .AppendLine($"Working Set (Memory): {currProc.WorkingSet64 / 1024 / 1024} MB")
                .AppendLine($"Virtual Memory Size: {currProc.VirtualMemorySize64 / 1024 / 1024} MB")
                .AppendLine($"Private Memory Size: {currProc.PrivateMemorySize64 / 1024 / 1024} MB");
        }
        catch (Exception ex)
        {
            return sb.AppendLine($"Error collecting AppendWindowsSystemInfo: {ex.Message}");
        }
    }

    public static StringBuilder AppendMachineInfo(this StringBuilder sb)
    {
        try
        {
            sb.AppendHeader("PC Info");

            // A WMI query returns one object per matching device. Machines with several processors
            // or video controllers get one block per instance, and a query with no results adds no
            // lines. Get runs the query, and an exception there skips every later query in this
            // method.
            ManagementObjectSearcher? searcher = new ManagementObjectSearcher("select * from Win32_Processor");

            if (searcher is null)
            {
                sb.AppendLine("No Win32_Processor information found");
            }
            else
            {
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    sb.AppendLine($"Processor Name: {GetPropertyFromSource(queryObj, "Name")}")
                        .AppendLine($"Number of Cores: {GetPropertyFromSource(queryObj, "NumberOfCores")}")
                        .AppendLine($"Max Clock Speed: {GetPropertyFromSource(queryObj, "MaxClockSpeed")} MHz");
                }
            }

            // The KB suffix is only appended text; the values are printed unconverted.
            searcher = new ManagementObjectSearcher("select * from Win32_OperatingSystem");

            if (searcher is null)
            {
                sb.AppendLine("No Win32_OperatingSystem information found");
            }
            else
            {
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    sb.AppendLine($"Total Visible Memory: {GetPropertyFromSource(queryObj, "TotalVisibleMemorySize")} KB")
                      .AppendLine($"Free Physical Memory: {GetPropertyFromSource(queryObj, "FreePhysicalMemory")} KB");
                }
            }

            // AdapterRAM is printed unconverted and with no unit.
            searcher = new ManagementObjectSearcher("select * from Win32_VideoController");
            foreach (ManagementObject queryObj in searcher.Get())
            {
                sb.AppendLine($"GPU Name: {GetPropertyFromSource(queryObj, "Name")}")
                    .AppendLine($"Driver Version: {GetPropertyFromSource(queryObj, "DriverVersion")}")
                    .AppendLine($"Driver Date: {GetPropertyFromSource(queryObj, "DriverDate")}")
                    .AppendLine($"Adapter RAM: {GetPropertyFromSource(queryObj, "AdapterRAM")}")
                    .AppendLine($"PNP Device ID: {GetPropertyFromSource(queryObj, "PNPDeviceID")}");
            }

            return sb;
        }
        catch (Exception ex)
        {
            return sb.AppendLine($"Error collecting AppendMachineInfo: {ex.Message}");
        }
    }

    /// <summary>
    /// Returns one property as text, and a null value becomes an empty string. A failing lookup,
    /// such as an unknown property name, returns "unable to retrieve property &lt;key&gt;: " plus
    /// the exception message, so one bad property does not abort the surrounding loop.
    /// </summary>
    private static string GetPropertyFromSource(ManagementBaseObject obj, string key)
    {
        string retVal = "unable to retrieve property " + key + ": ";

        try
        {
             retVal = $"{obj[key]}";
        }
        catch (Exception ex)
        {
            retVal += ex.Message;
        }

        return retVal;
    }

    public static StringBuilder AppendLanviTixAppInfo(this StringBuilder sb, IClientSettings clientSettings)
    {
        try
        {
            sb.AppendHeader("LanviTix App Information");

            if (DeploymentHelper.IsPackaged)
            {
                sb.AppendFormat("App: {0}", Package.Current.Id.Name)
                    .AppendLine()
                    .AppendFormat("Version: {0}.{1}.{2}",
                                  Package.Current.Id.Version.Major,
                                  Package.Current.Id.Version.Minor,
                                  Package.Current.Id.Version.Build);
            }
            else
            {
                PackageVersion version = SystemInformation.GetVersionFromAssembly();

                sb.AppendFormat("App: {0}", "LanviTix Enterprise (Unpackaged)")
                    .AppendLine()
                    .AppendFormat("Version: {0}.{1}.{2}",
                                  version.Major,
                                  version.Minor,
                                  version.Build);
            }

            // AppendFormat adds no newline, so each formatted value is followed by AppendDouble to
            // end the line and leave a blank line.
            sb.AppendDouble()
              .AppendLine("#          #$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$          $")
              .AppendLine("#          #$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$#$          $")
              .AppendDouble()
              .AppendFormat("LOG FILE PATH: {0}", SystemInformation.LocalCacheFolderPath)
              .AppendDouble()
              .AppendFormat("App InstallationId (IID): {0}", clientSettings.AppInstallationId)
              .AppendDouble();

            ILanviTixApp? lanviTixApp = Application.Current as ILanviTixApp;
            // Application.Current may not implement ILanviTixApp, in which case push is reported as
            // unsupported.
            bool isPushSupported = lanviTixApp is not null && lanviTixApp.IsPushSupported;
            // A null push token prints "(not yet available)".
            if (isPushSupported)
            {
                sb.AppendFormat("Push Channel URI: {0}", clientSettings.PushToken?.ToString() ?? "(not yet available)");
            }
            else
            {
                sb.AppendLine("Push: Not supported in self-contained app");
            }

            return sb;
        }
        catch (Exception ex)
        {
            return sb.AppendLine($"Error collecting AppendLanviTixAppInfo: {ex.Message}");
        }
    }

    public static StringBuilder AppendLocationInfo(this StringBuilder sb, IClientSettings clientSettings)
    {
        try
        {
            // The map location comes from the tectonic settings. The fixed-location override comes
            // from the client settings but is printed only when tectonic settings exist.
            ITectonicSettings? tectonicSettings = clientSettings.TectonicSettings;

            sb.AppendHeader("LOCATION")
              .AppendLine($"Current LocationName Accuracy: {clientSettings.CurrentLocationAccuracy}");

            if (tectonicSettings is not null)
            {
                sb.AppendLine($"CurrentLocation Lat: {tectonicSettings.CurrentLocationPoint.Lat} Lon: {tectonicSettings.CurrentLocationPoint.Lon}")
                  .AppendLine($"IsLocationOverrideEnabled: {clientSettings.IsFixedLocationEnabled}")
                  .AppendLine($"LocationName Override Lat: {clientSettings.FixedLocationPoint.Lat} Lon: {clientSettings.FixedLocationPoint.Lon}");
            }
            else
            {
                sb.AppendLine("TectonicSettings is null current map location information unavailable");
            }

            if (clientSettings.ForecastLocation is not null)
            {
                sb.AppendLine($"Forecast Lat: {clientSettings.ForecastLocation.Lat} Lon: {clientSettings.ForecastLocation.Lon}");
            }
            else
            {
                // No newline is added here; LocationInfo in DiagnosticInfoService ends the line
                // with AppendDouble.
                sb.Append("Forecast location: null");
            }

            return sb;
        }
        catch (Exception ex)
        {
            return sb.AppendLine($"Error collecting AppendLocationInfo: {ex.Message}");
        }
    }

    public static StringBuilder AppendTectonicInfo(
        this StringBuilder sb,
        IClientSettings clientSettings,
        string tectonicDiagString = null
    )
    {
        try
        {
            // When tectonic settings are null, only the header is written.
            ITectonicSettings? tectonicSettings = clientSettings.TectonicSettings;

            sb.AppendHeader(" Map Info");

            if (tectonicSettings is not null)
            {
                int mapTileType = tectonicSettings.MapTileType;
                // A value defined in MapTileTypeEnum prints as its member name; any other integer
                // prints as the plain number.
                string mapTileTypeString = Enum.IsDefined(typeof(MapTileTypeEnum), mapTileType)
                    ? ((MapTileTypeEnum)mapTileType).ToString()
                    : mapTileType.ToString();

                // MapZoom is rounded to four decimals, so 3.1415926 prints as 3.1416. The other
                // values use their default string forms.
                sb.AppendFormat("MapType: {0}", mapTileTypeString)
                    .AppendLine()
                    .AppendFormat("MapZoom: {0}", Math.Round(tectonicSettings.MapZoom, 4))
                    .AppendLine()
                    .AppendFormat("MapCenterLat: {0}", tectonicSettings.MapCenterLatitude)
                    .AppendLine()
                    .AppendFormat("MapCenterLon: {0}", tectonicSettings.MapCenterLongitude)
                    .AppendLine()
                    .AppendFormat("AnimationType: {0}", tectonicSettings.AnimationType)
                    .AppendLine()
                    .AppendFormat("IsDisplayingWind: {0}", tectonicSettings.IsDisplayingWind)
                    .AppendLine()
                    .AppendFormat("IsDisplayingClouds: {0}", tectonicSettings.IsDisplayingClouds)
                    .AppendLine()
                    .AppendFormat("IsDisplayingTemperatures: {0}", tectonicSettings.IsDisplayingTemperatures)
                    .AppendLine()
                    .AppendFormat("IsDisplayingWarnings: {0}", tectonicSettings.IsDisplayingWarnings)
                    .AppendLine()
                    .AppendFormat("IsDisplayingHurricanes: {0}", tectonicSettings.IsDisplayingHurricanes)
                    .AppendLine()
                    .AppendFormat("IsDisplayingAviationLayer: {0}", tectonicSettings.IsDisplayingAviationlayer)
                    .AppendLine()
                    .AppendFormat("IsDisplayingAirmets: {0}", tectonicSettings.IsDisplayingAirmets)
                    .AppendLine()
                    .AppendFormat("IsDisplayingSigmets: {0}", tectonicSettings.IsDisplayingSigmets)
                    .AppendLine()
                    .AppendFormat("IsDisplayingTFRs: {0}", tectonicSettings.IsDisplayingTFRs)
                    .AppendLine()
                    .AppendFormat("IsDisplayingEchoTops: {0}", tectonicSettings.IsDisplayingEchoTops)
                    .AppendLine()
                    .AppendFormat("FlightId: {0}", tectonicSettings.FlightIdentifier)
                    .AppendDouble();
            }

            // The block is added only for non-blank input. TectonicSettingsInfo in
            // DiagnosticInfoService calls without this argument, so there it is skipped.
            if (!string.IsNullOrWhiteSpace(tectonicDiagString))
            {
                sb.AppendHeaderLine()
                    .AppendHeader("Tectonic Diagnostic String")
                    .AppendHeaderLine()
                    .AppendDouble()
                    .AppendLine(tectonicDiagString)
                    .AppendDouble()
                    .AppendHeaderLine();
            }

            return sb;
        }
        catch (Exception ex)
        {
            return sb.AppendLine($"Error collecting AppendTectonicInfo: {ex.Message}");
        }
    }

    public static StringBuilder AppendLicenseInfo(this StringBuilder sb, IIdentityServices identityServices)
    {
        try
        {
            // Counts as active when the license level ranks above RemoveAds in LicenseLevelType
            // order, or when the app reports a pro configuration. The property pattern is false if
            // Application.Current is not an ILanviTixApp or its AppConfiguration is null.
            bool feedsActive = identityServices.LicenseService.LicenseLevel > LicenseLevelType.RemoveAds
                               || Application.Current is ILanviTixApp { AppConfiguration.IsPro: true };

            StoreAppLicense? license = identityServices.LicenseService.StoreAppLicense;
            // Serializing the ExtendedJsonData string again wraps it in quotes and escapes its
            // inner quotes. The replacements turn each escaped or plain double quote into a single
            // quote and trim the outer pair, so {"a":1} ends as {'a':1}. The doubly escaped form
            // is replaced first so the next rule does not half-convert it.
            string json = JsonConvert.SerializeObject(license.ExtendedJsonData);
            json = json.Replace("\\\\\\\"", "'")
                .Replace("\\\"", "'")
                .Replace("\"", "'")
                .TrimStart('\'')
                .TrimEnd('\'');

            // The IsRemoveAdsLicenseValid label prints the combined feedsActive flag computed
            // above, not a separate license check.
            return sb.AppendHeader("LICENSE INFO")
                .AppendLine($"LicenseService.FeatureLicenseLevel: {identityServices.LicenseService.LicenseLevel}")
                .AppendLine($"LicenseService.AviationChartsSubscriptionIsValid: {identityServices.LicenseService.IsAviationLicenseValid}")
                .AppendLine($"LicenseService.IsRemoveAdsLicenseValid: {feedsActive}")
                .AppendLine($"ExpirationDate: {license.ExpirationDate}")
                .AppendLine($"IsActive: {license.IsActive}")
                .AppendLine($"IsTrial: {license.IsTrial}")
                .AppendLine($"IsTrialOwnedByThisUser: {license.IsTrialOwnedByThisUser}")
                .AppendLine($"SkuStoreId: {license.SkuStoreId}")
                .AppendLine($"TrialTimeRemaining: {license.TrialTimeRemaining}")
                .AppendLine($"TrialUniqueId: {license.TrialUniqueId}")
                .AppendLine($"IsDiscLicense: {license.IsDiscLicense}")
                .AppendLine($"Full License List: {json}");
        }
        catch (Exception ex)
        {
            return sb.AppendLine($"Error collecting AppendLicenseInfo: {ex.Message}");
        }
    }
}
