using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using LanviTix.Extension.LocationBridge.PluginSupport;
using LanviTix.Extensibility;

namespace LanviTix.Plugin.ShipRoute;

/// <summary>
/// The plug-in's report config: the Notify portal it reports to, the key it
/// reports with, the asset id and ship name it reports as, the clock the ETA
/// is written in, and how often it reports.
/// </summary>
public sealed record ShipRouteConfig(
    Uri ApiBaseUrl,
    PluginSecret ApiKey,
    string? AssetId,
    string? ShipName,
    bool EtaWrittenInUtc)
{
    /// <summary>The Notify portal a fresh install reports to.</summary>
    public const string DefaultApiBaseUrlText = "https://notify-portal.example/api/v1";

    /// <summary>The seed key the API key resolves under.</summary>
    public const string SeedKeyName = "NotifyApiKey";

    public static readonly Uri DefaultApiBaseUrl = new(DefaultApiBaseUrlText);

    public static readonly TimeSpan DefaultReportInterval = TimeSpan.FromSeconds(60);

    /// <summary>A fresh install's configuration.</summary>
    public static readonly ShipRouteConfig Default = new(
        DefaultApiBaseUrl, PluginSecret.None, null, null, true);

    /// <summary>How often the position is reported.</summary>
    public TimeSpan ReportInterval { get; init; } = DefaultReportInterval;
}

/// <summary>
/// The config form's field keys and the helpers that read the configuration
/// node the host serializes into the feed source and the plug-in's config,
/// owning the limits on it.
/// </summary>
public static class ShipRouteConfigurationFields
{
    public const string Url = "url";
    public const string PollSeconds = "pollSeconds";
    public const string ReportSeconds = "reportSeconds";
    public const string ApiBaseUrl = "apiBaseUrl";
    public const string ApiKey = "apiKey";
    public const string AssetId = "assetId";
    public const string ShipName = "shipName";
    public const string EtaClock = "etaClock";

    /// <summary>A stored ETA clock choice of UTC.</summary>
    public const string EtaClockUtc = "UTC";

    /// <summary>A stored ETA clock choice of the ship's own time.</summary>
    public const string EtaClockShip = "Ship's time";

    public const int DefaultPollSeconds = 10;
    public const int MaxPollSeconds = 3600;
    public const int DefaultReportSeconds = 60;
    public const int MaxReportSeconds = 3600;
    public const int MaxAssetIdLength = 100;

    /// <summary>All field keys, in form order.</summary>
    public static readonly IReadOnlyList<string> All =
    [
        Url,
        PollSeconds,
        ReportSeconds,
        ApiBaseUrl,
        ApiKey,
        AssetId,
        ShipName,
        EtaClock,
    ];

    /// <summary>Reads the feed URL and poll interval the source is built from.</summary>
    public static (Uri Url, TimeSpan PollInterval) ReadSource(JsonNode configuration)
    {
        // A missing, non-string or blank url all end in the same error, so the form's
        // required-field message covers every case.
        JsonScalar.TryGetString(configuration[Url], out var urlText);
        if (string.IsNullOrWhiteSpace(urlText) || !Uri.TryCreate(urlText.Trim(), UriKind.Absolute, out var url))
        {
            throw new InvalidOperationException("configuration is missing the SHIP_DATA XML URL");
        }

        // A file, ftp or other absolute URI parses, so the scheme is checked separately; Uri
        // lower-cases it, so "HTTPS" passes.
        if (url.Scheme is not ("http" or "https"))
        {
            throw new InvalidOperationException(
                "the SHIP_DATA XML URL must use http or https (got \"" + url.Scheme + "\")");
        }

        int pollSeconds;
        var pollNode = configuration[PollSeconds];
        // An absent key takes the default, but a present value that is not a whole number is an
        // error rather than falling back.
        if (pollNode != null)
        {
            if (!JsonScalar.TryGetInt32(pollNode, out var pollValue))
            {
                throw new InvalidOperationException("the poll interval is not a whole number of seconds");
            }

            pollSeconds = pollValue;
        }
        else
        {
            pollSeconds = DefaultPollSeconds;
        }

        // Checked after the default is applied, so zero, negatives and anything above an hour are
        // rejected; 10 gives a 10 s poll.
        if (pollSeconds < 1 || pollSeconds > MaxPollSeconds)
        {
            throw new InvalidOperationException($"poll interval {pollSeconds} s is out of range (1-{MaxPollSeconds})");
        }

        return (url, TimeSpan.FromSeconds(pollSeconds));
    }

    /// <summary>Reads the configuration node into the plug-in's config.
    /// With a plug-in assembly the seed-key convention resolves the API key;
    /// with none a non-blank value is read as a literal.</summary>
    public static ShipRouteConfig Read(JsonNode configuration, System.Reflection.Assembly? pluginAssembly = null)
    {
        var apiBaseUrl = ShipRouteConfig.DefaultApiBaseUrl;
        if (JsonScalar.TryGetString(configuration[ApiBaseUrl], out var apiBaseUrlText)
            && !string.IsNullOrWhiteSpace(apiBaseUrlText))
        {
            if (!Uri.TryCreate(apiBaseUrlText.Trim().TrimEnd('/'), UriKind.Absolute, out var parsedUrl)
                || parsedUrl.Scheme is not ("http" or "https"))
            {
                throw new InvalidOperationException(
                    "the Notify portal URL is not usable — \"" + apiBaseUrlText.Trim() + "\" is not an absolute http or https address");
            }

            // Paths are appended to this base, so a query or fragment here would end up in the
            // middle of every request URL.
            if (!string.IsNullOrEmpty(parsedUrl.Query) || !string.IsNullOrEmpty(parsedUrl.Fragment))
            {
                throw new InvalidOperationException(
                    "the Notify portal URL is not usable — it must not carry a query or a fragment");
            }

            apiBaseUrl = parsedUrl;
        }

        JsonScalar.TryGetString(configuration[ApiKey], out var apiKeyText);
        // With an assembly, the seed-key convention decides the key even when the field is blank;
        // without one, blank means no key.
        var apiKey = pluginAssembly is null
            ? (string.IsNullOrWhiteSpace(apiKeyText)
                ? PluginSecret.None
                : PluginSecret.Configured(apiKeyText.Trim()))
            : PluginSeedSecrets.Resolve(apiKeyText, pluginAssembly, ShipRouteConfig.SeedKeyName);

        JsonScalar.TryGetString(configuration[AssetId], out var assetIdText);
        // Whitespace-only counts as no asset id, so the null path applies instead of an empty id.
        var assetId = string.IsNullOrWhiteSpace(assetIdText) ? null : assetIdText.Trim();
        if (assetId != null)
        {
            if (assetId.Length > MaxAssetIdLength)
            {
                throw new InvalidOperationException($"the asset id is longer than {MaxAssetIdLength} characters");
            }

            // The id is rejected rather than escaped, so it can go into a URL path as it is;
            // control characters are refused along with the listed ones.
            if (assetId.Any(c => char.IsWhiteSpace(c) || char.IsControl(c) || c is '#' or '%' or '/' or '?' or '\\'))
            {
                throw new InvalidOperationException("the asset id must not contain spaces or any of / \\ ? # %");
            }
        }

        JsonScalar.TryGetString(configuration[ShipName], out var shipNameText);
        var shipName = string.IsNullOrWhiteSpace(shipNameText) ? null : shipNameText.Trim();

        JsonScalar.TryGetString(configuration[EtaClock], out var etaClockText);
        // A blank or absent clock stays UTC, matching the default config; any other text must
        // match a stored choice exactly after trimming.
        var etaWrittenInUtc = true;
        if (!string.IsNullOrWhiteSpace(etaClockText))
        {
            var etaClock = etaClockText.Trim();
            etaWrittenInUtc = etaClock switch
            {
                EtaClockUtc => true,
                EtaClockShip => false,
                _ => throw new InvalidOperationException(
                    $"unknown ETA clock \"{etaClock}\" (expected \"{EtaClockUtc}\" or \"{EtaClockShip}\")"),
            };
        }

        int reportSeconds;
        var reportNode = configuration[ReportSeconds];
        if (reportNode != null)
        {
            if (!JsonScalar.TryGetInt32(reportNode, out var reportValue))
            {
                throw new InvalidOperationException("the report interval is not a whole number of seconds");
            }

            reportSeconds = reportValue;
        }
        else
        {
            reportSeconds = DefaultReportSeconds;
        }

        // Same rules as the poll interval: 60 by default, allowed range 1 to 3600 seconds.
        if (reportSeconds < 1 || reportSeconds > MaxReportSeconds)
        {
            throw new InvalidOperationException($"report interval {reportSeconds} s is out of range (1-{MaxReportSeconds})");
        }

        // ReportInterval is init-only outside the constructor, so it is set here; otherwise the
        // record default of 60 s would apply.
        return new ShipRouteConfig(apiBaseUrl, apiKey, assetId, shipName, etaWrittenInUtc)
        {
            ReportInterval = TimeSpan.FromSeconds(reportSeconds),
        };
    }
}
