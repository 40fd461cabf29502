using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Core.StaticHelpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Windows.Globalization;

namespace LanviTix.WinUI.Core.Classes;

/// <summary>
///     Resolves an ISO 3166-1 alpha-2 country code to a localized country name.
///
///     Resolution order:
///       1. ICU <c>uloc_getDisplayCountry</c>, invoked straight from <c>icu.dll</c>:
///            * the locale is the bare region subtag (<c>und_{code}</c>);
///            * the display locale is the app's language
///              (<c>ApplicationLanguages.PrimaryLanguageOverride</c> / <c>Languages[0]</c>).
///       2. <see cref="GeographicRegion.DisplayName"/> - the Windows Globalization API. Fallback for
///          environments where icu.dll is absent or cannot name the code.
///
///     When neither can name the code, the code itself is returned.
/// </summary>
public static class CountryDisplayName
{
    // ── ICU ────────────────────────────────────────────────────────────────

    private static bool _icuUnavailable;

    [DllImport("icu.dll", EntryPoint = "uloc_getDisplayCountry", CharSet = CharSet.Ansi)]
    private static extern int uloc_getDisplayCountry([MarshalAs(UnmanagedType.LPStr)] string locale,
                                                     [MarshalAs(UnmanagedType.LPStr)] string displayLocale,
                                                     IntPtr destination, int destinationCapacity, out int status);

    /// <summary>Codes that are returned verbatim without any lookup
    /// ('ZZ' = "Unknown Region").</summary>
    private static readonly HashSet<string> _unnameableCodes = new(StringComparer.OrdinalIgnoreCase)
    {
        "ZZ", "XX"
    };

    /// <summary>Resolved names keyed by (displayLocale | underlying region code).</summary>
    private static readonly Dictionary<string, string> _cache = new(StringComparer.OrdinalIgnoreCase);


    /// <summary>
    /// Resolve a country code to a localized display name. Falls back to the code itself when
    /// neither ICU nor the GeographicRegion API can name it.
    /// </summary>
    public static string Resolve(string? country, ILogger? logger = null)
    {
        // Null, empty or whitespace input gives an empty string, never the code fallback.
        if (string.IsNullOrWhiteSpace(country)) return string.Empty;

        // Normalizing before the lookup makes " us", "US" and "us" share a single cache entry.
        string code = country.Trim().ToUpperInvariant();
        if (_unnameableCodes.Contains(code)) return code;

        string displayLocale = GetAppDisplayLocale();
        // The key includes the display locale, so a language change resolves names again instead
        // of serving names in the old language.
        string cacheKey = displayLocale + "|" + code;
        // Lookups can come from several threads, so every access to the dictionary is locked. Two
        // threads missing the same key at once may both resolve it, and the last one to write
        // wins.
        lock (_cache)
        {
            if (_cache.TryGetValue(cacheKey, out string? cached)) return cached;
        }

        string? name = ResolveViaIcu(code, displayLocale, logger)
                       ?? ResolveViaGeographicRegion(code);

        // When both lookups fail, the normalized code is cached, so the failure is not retried for
        // this locale.
        if (string.IsNullOrWhiteSpace(name)) name = code;

        lock (_cache) _cache[cacheKey] = name;
        return name;
    }

    /// <summary>
    /// The locale name ICU should display country names in - the app's language
    /// (<see cref="ApplicationLanguages"/>). Unpackaged processes, and any failure, use "en".
    /// </summary>
    private static string GetAppDisplayLocale()
    {
        // ApplicationLanguages needs package identity, so unpackaged processes skip it.
        if (!DeploymentHelper.IsPackaged) return "en";

        try
        {
            string? locale = ApplicationLanguages.PrimaryLanguageOverride;
            if (!string.IsNullOrWhiteSpace(locale)) return locale;

            locale = ApplicationLanguages.Languages?.FirstOrDefault();
            if (!string.IsNullOrWhiteSpace(locale)) return locale;
        }
        catch (Exception)
        {
        }

        return "en";
    }

    /// <summary>
    /// Looks the country name up straight from icu.dll, in the same way as <see cref="RegionInfo.DisplayName"/>.
    /// </summary>
    private static string? ResolveViaIcu(string code, string displayLocale, ILogger? logger)
    {
        // Once the DLL or entry point is found missing, every later call skips ICU for the rest of
        // the process.
        if (_icuUnavailable) return null;

        IntPtr destination = IntPtr.Zero;
        try
        {
            // ICU writes UTF-16 units, so 256 chars × 2 bytes = 512 bytes.
            destination = Marshal.AllocHGlobal(512);

            int requiredChars = uloc_getDisplayCountry("und_" + code, displayLocale, destination,
                                                       256, out int error);

            // A positive status is an ICU error. A length over 256 means the name was truncated,
            // so it is rejected rather than read partly.
            if (error > 0 || requiredChars <= 0 || requiredChars > 256) return null;

            string name = Marshal.PtrToStringUni(destination, requiredChars)!;
            // ICU returns the code itself when it has no name for it. Treating that as no answer
            // lets the Windows fallback try.
            return string.Equals(name, code, StringComparison.OrdinalIgnoreCase) ? null : name;
        }
        catch (Exception ex) when (ex is DllNotFoundException or EntryPointNotFoundException)
        {
            _icuUnavailable = true;
            logger?.LogWarning("{classname}.{method} - icu.dll is unavailable, country names fall back to the device language: {exception}",
                               nameof(CountryDisplayName), nameof(ResolveViaIcu), ex.Message);
            return null;
        }
        catch (Exception ex)
        {
            logger?.LogWarning("{classname}.{method} - ICU lookup failed for '{code}': {exception}",
                               nameof(CountryDisplayName), nameof(ResolveViaIcu), code, ex.Message);
            return null;
        }
        finally
        {
            if (destination != IntPtr.Zero) Marshal.FreeHGlobal(destination);
        }
    }

    /// <summary>Windows Globalization fallback.</summary>
    private static string? ResolveViaGeographicRegion(string code)
    {
        try
        {
            // An invalid or unsupported code throws here, and the catch below turns that into
            // null.
            string name = new GeographicRegion(code).DisplayName;
            return string.Equals(name, code, StringComparison.OrdinalIgnoreCase) ? null : name;
        }
        catch (Exception)
        {
            return null;
        }
    }


}
