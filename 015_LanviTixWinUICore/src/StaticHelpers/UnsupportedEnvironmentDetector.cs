/*
 * Checks the startup environment for two conditions, a Windows Insider channel and a virtual
 * machine, logs what it finds and may show a warning dialog. GetStartupEnvironmentInfo takes the
 * build and version label from SystemInformation and reads self-host and BIOS values from the
 * 64-bit registry view. WarnIfRunningInUnsupportedConfiguration logs on every call but shows the
 * dialog only when StartupEnvironmentInfo.ShouldWarn is set and SystemInformation reports a first
 * run or a version change.
 */
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using LanviTix.WinUI.Core.Classes;
using Windows.System.Profile;
using Application = Microsoft.UI.Xaml.Application;

namespace LanviTix.WinUI.Core.StaticHelpers;

public static class UnsupportedEnvironmentDetector
{
    /// <summary>
    /// Reading SystemInformation.IsFirstRun runs that class's static constructor if it has not run
    /// yet, which records a launch. Any failure, including one during detection, is logged as an
    /// error instead of thrown.
    /// </summary>
    public static void WarnIfRunningInUnsupportedConfiguration(ILogger logger, bool showWarningDialog = true)
    {
        try
        {
            var environment = GetStartupEnvironmentInfo();

            logger.LogInformation(
                $"Startup environment :: OS={environment.WindowsVersionLabel}, Build={environment.WindowsBuild}, " +
                $"Insider={environment.IsUnsupportedInsiderBuild}, Channel={environment.InsiderChannelDisplay}, " +
                $"VM={environment.IsVirtualMachine}, Manufacturer={environment.SystemManufacturer}, Product={environment.SystemProductName}");

            if (showWarningDialog && environment.ShouldWarn)
            {
                if (SystemInformation.IsFirstRun || SystemInformation.IsAppUpdated)
                {
                    ShowEnvironmentWarning(environment, logger);
                }
            }
        }
        catch (Exception ex)
        {
            logger.LogError($"[AppDiag] Unsupported-environment warning check failed: {ex.GetType().Name}: {ex.Message}");
        }
    }

    /// <summary>
    /// MessageBox.Show is modal with only an OK button, so it blocks the calling thread until the
    /// user dismisses it; dialog errors are logged, not thrown.
    /// </summary>
    public static void ShowEnvironmentWarning(StartupEnvironmentInfo env, ILogger logger)
    {
        try
        {
            var details = GetWarningDetails(env);

            // When both conditions hold, the Detected block lists two lines, the Insider channel
            // and the VM name; when neither holds, it prints a single empty bullet.
            var message =
                "LanviTix is not officially supported in this environment.\r\n\r\n" +
                $"Detected:\r\n - {string.Join(Environment.NewLine + " - ", details)}\r\n\r\n" +
                "Configuration:\r\n" +
                $" - Windows: {env.WindowsVersionLabel}\r\n" +
                $" - Build: {env.WindowsBuild}\r\n\r\n" +
                "You can continue, but startup, rendering, or resource-loading problems on this system may not reflect behavior on supported Windows hardware.";

            MessageBox.Show(
                message,
                "LanviTix Support Notice",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }
        catch (Exception dialogEx)
        {
            logger.LogError($"[AppDiag] Environment warning dialog failed: {dialogEx.GetType().Name}: {dialogEx.Message}");
        }
    }

    /// <summary>
    /// Adds one line per flagged condition, with the Insider channel first, so the list has zero to
    /// two entries.
    /// </summary>
    public static List<string> GetWarningDetails(StartupEnvironmentInfo env)
    {
        var details = new List<string>();

        if (env.IsUnsupportedInsiderBuild)
            details.Add("Windows Insider Program channel: " + env.InsiderChannelDisplay);

        if (env.IsVirtualMachine)
            details.Add("Virtual machine detected: " + env.VirtualMachineDisplay);

        return details;
    }

    public static StartupEnvironmentInfo GetStartupEnvironmentInfo()
    {
        var insiderInfo = DetectWindowsInsiderChannel();
        var virtualMachineInfo = DetectVirtualMachine();

        // An Insider channel counts as unsupported only when IsRunningWindows11OrBetter is true,
        // so on a build below 22000 the channel is logged but not flagged.
        return new StartupEnvironmentInfo
        {
            WindowsBuild = GetWindowsBuildNumber(),
            WindowsVersionLabel = SystemInformation.GetWindowsVersion(),
            InsiderChannelDisplay = insiderInfo.DisplayName,
            IsUnsupportedInsiderBuild = SystemInformation.IsRunningWindows11OrBetter && insiderInfo.IsUnsupportedInsiderChannel,
            IsVirtualMachine = virtualMachineInfo.IsVirtualMachine,
            VirtualMachineDisplay = virtualMachineInfo.DisplayName,
            SystemManufacturer = virtualMachineInfo.SystemManufacturer,
            SystemProductName = virtualMachineInfo.SystemProductName
        };
    }

    /// <summary>
    /// Returns bits 16-31 of DeviceFamilyVersion, the same build field SystemInformation uses.
    /// </summary>
    private static ulong GetWindowsBuildNumber()
    {
        var sv = AnalyticsInfo.VersionInfo.DeviceFamilyVersion;
        var v = ulong.Parse(sv);
        return (v & 0x00000000FFFF0000L) >> 16;
    }

    /// <summary>
    /// Reads four branch/ring values and two content-type values, drops blank ones and trims the
    /// rest. Checks then run in a fixed order and the first match returns. No values means Retail.
    /// A value containing "releasepreview" or equal to "RP" means Release Preview, which is not
    /// flagged. Next come the substrings "canary", "dev" and "beta", each flagged. So
    /// "ReleasePreview" and "Dev" together still give Release Preview.
    /// </summary>
    private static InsiderChannelInfo DetectWindowsInsiderChannel()
    {
        const string selfHostApplicabilityKey = @"SOFTWARE\Microsoft\WindowsSelfHost\Applicability";
        const string selfHostUiSelectionKey = @"SOFTWARE\Microsoft\WindowsSelfHost\UI\Selection";

        var branchOrRingCandidates = new[]
        {
            TryReadRegistryString(RegistryHive.LocalMachine, selfHostApplicabilityKey, "BranchName"),
            TryReadRegistryString(RegistryHive.LocalMachine, selfHostApplicabilityKey, "Ring"),
            TryReadRegistryString(RegistryHive.LocalMachine, selfHostUiSelectionKey, "UIBranch"),
            TryReadRegistryString(RegistryHive.LocalMachine, selfHostUiSelectionKey, "UIRing"),
        }
        .Where(value => !string.IsNullOrWhiteSpace(value))
        .Select(value => value!.Trim())
        .ToList();

        var contentTypeCandidates = new[]
        {
            TryReadRegistryString(RegistryHive.LocalMachine, selfHostApplicabilityKey, "ContentType"),
            TryReadRegistryString(RegistryHive.LocalMachine, selfHostUiSelectionKey, "UIContentType"),
        }
        .Where(value => !string.IsNullOrWhiteSpace(value))
        .Select(value => value!.Trim())
        .ToList();

        var allCandidates = branchOrRingCandidates.Concat(contentTypeCandidates).ToList();

        if (allCandidates.Count == 0)
        {
            return new InsiderChannelInfo
            {
                DisplayName = "Retail",
                IsUnsupportedInsiderChannel = false
            };
        }

        if (allCandidates.Any(value => value.Contains("releasepreview", StringComparison.OrdinalIgnoreCase) ||
                                       value.Equals("RP", StringComparison.OrdinalIgnoreCase)))
        {
            return new InsiderChannelInfo
            {
                DisplayName = "Release Preview",
                IsUnsupportedInsiderChannel = false
            };
        }

        if (allCandidates.Any(value => value.Contains("canary", StringComparison.OrdinalIgnoreCase)))
        {
            return new InsiderChannelInfo
            {
                DisplayName = "Canary",
                IsUnsupportedInsiderChannel = true
            };
        }

        if (allCandidates.Any(value => value.Contains("dev", StringComparison.OrdinalIgnoreCase)))
        {
            return new InsiderChannelInfo
            {
                DisplayName = "Dev",
                IsUnsupportedInsiderChannel = true
            };
        }

        if (allCandidates.Any(value => value.Contains("beta", StringComparison.OrdinalIgnoreCase)))
        {
            return new InsiderChannelInfo
            {
                DisplayName = "Beta",
                IsUnsupportedInsiderChannel = true
            };
        }

        // Reached when no keyword matched. If only content-type values are present, the system is
        // labelled retail with those values listed and is not flagged.
        if (branchOrRingCandidates.Count == 0)
        {
            return new InsiderChannelInfo
            {
                DisplayName = "Retail, leftover Insider Program registry values (" + string.Join(", ", contentTypeCandidates.Distinct(StringComparer.OrdinalIgnoreCase)) + ")",
                IsUnsupportedInsiderChannel = false
            };
        }

        // Any remaining branch or ring value produces a generic flagged Insider label that lists
        // the distinct values, ignoring case.
        return new InsiderChannelInfo
        {
            DisplayName = "Windows Insider Program (" + string.Join(", ", allCandidates.Distinct(StringComparer.OrdinalIgnoreCase)) + ")",
            IsUnsupportedInsiderChannel = true
        };
    }

    /// <summary>
    /// Joins manufacturer, product and BIOS vendor with spaces (a null read becomes empty text) and
    /// takes the first marker found as a case-insensitive substring; for example, a manufacturer
    /// "QEMU" matches "qemu".
    /// </summary>
    private static VirtualMachineInfo DetectVirtualMachine()
    {
        var manufacturer = TryReadRegistryString(RegistryHive.LocalMachine, @"HARDWARE\DESCRIPTION\System\BIOS", "SystemManufacturer");
        var product = TryReadRegistryString(RegistryHive.LocalMachine, @"HARDWARE\DESCRIPTION\System\BIOS", "SystemProductName");
        var vendor = TryReadRegistryString(RegistryHive.LocalMachine, @"HARDWARE\DESCRIPTION\System\BIOS", "BIOSVendor");

        var combined = $"{manufacturer} {product} {vendor}";
        var vmMarkers = new[]
        {
            "virtual machine",
            "vmware",
            "virtualbox",
            "qemu",
            "kvm",
            "xen",
            "bochs",
            "parallels",
            "hyper-v",
            "hvm domu"
        };

        var matchedMarker = vmMarkers.FirstOrDefault(marker => combined.Contains(marker, StringComparison.OrdinalIgnoreCase));
        var isVm = !string.IsNullOrWhiteSpace(matchedMarker);

        // The display name uses only manufacturer and product, trimmed; a blank manufacturer or
        // product is reported as "Unknown".
        return new VirtualMachineInfo
        {
            IsVirtualMachine = isVm,
            DisplayName = isVm
                ? (manufacturer + " " + product).Trim()
                : "Physical or unknown",
            SystemManufacturer = string.IsNullOrWhiteSpace(manufacturer) ? "Unknown" : manufacturer,
            SystemProductName = string.IsNullOrWhiteSpace(product) ? "Unknown" : product
        };
    }

    /// <summary>
    /// Always opens the 64-bit registry view, whatever the process bitness. A missing key or value,
    /// or any exception, gives null; non-string values come back through ToString.
    /// </summary>
    private static string? TryReadRegistryString(RegistryHive hive, string subKeyPath, string valueName)
    {
        try
        {
            using var baseKey = RegistryKey.OpenBaseKey(hive, RegistryView.Registry64);
            using var subKey = baseKey.OpenSubKey(subKeyPath);
            return subKey?.GetValue(valueName)?.ToString();
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Display text defaults to "Unknown" when not set.
    /// </summary>
    private sealed class InsiderChannelInfo
    {
        public string DisplayName { get; init; } = "Unknown";
        public bool IsUnsupportedInsiderChannel { get; init; }
    }

    private sealed class VirtualMachineInfo
    {
        public bool IsVirtualMachine { get; init; }
        public string DisplayName { get; init; } = "Unknown";
        public string SystemManufacturer { get; init; } = "Unknown";
        public string SystemProductName { get; init; } = "Unknown";
    }
}
