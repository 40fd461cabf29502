using System.Reflection;
using System.Text.Json.Nodes;
using LanviTix.Extension.LocationBridge.PluginSupport;
using LanviTix.Extensibility;

namespace LanviTix.Extension.LocationBridge.Crosswind;

/// <summary>Setting names for the position plugins' crosswind fields.</summary>
public static class CrosswindConfigurationFields
{
    /// <summary>The service base URL.</summary>
    public const string BaseUrl = "crosswindBaseUrl";

    /// <summary>The forecast window, in hours.</summary>
    public const string ForecastHours = "crosswindForecastHours";

    /// <summary>The refresh interval, in seconds.</summary>
    public const string PollSeconds = "crosswindPollSeconds";

    /// <summary>The <c>Subscription-Key</c> authentication key.</summary>
    public const string SubscriptionKey = "crosswindSubscriptionKey";

    /// <summary>The minimum forecast window.</summary>
    public const double MinForecastHours = 0.25;
    /// <summary>The maximum forecast window (72 h).</summary>
    public const double MaxForecastHours = 72;

    /// <summary>
    /// Reads the crosswind fields from a plugin's settings object.
    /// </summary>
    /// <remarks>
    /// <b>A saved base URL that is not a URL, or a forecast window/interval outside its range, fails
    /// validation</b> — it throws. Only the retired default base URL <b>migrates</b> — quietly, with one
    /// log line — to the current default; every other value validates or fails.
    /// The <paramref name="pluginAssembly"/> enables the built-in seed applied by
    /// <see cref="PluginSeedSecrets"/>.
    /// </remarks>
    public static CrosswindEndpointConfig Read(JsonNode? configuration, Assembly? pluginAssembly = null,
                                               Action<string>? log = null)
    {
        // An absent or blank URL keeps the default; a non-blank one must parse or validation
        // fails.
        Uri baseUrl = CrosswindEndpointConfig.DefaultBaseUrl;
        if (JsonScalar.TryGetString(configuration?[BaseUrl], out string? url) && !string.IsNullOrWhiteSpace(url))
        {
            if (!CrosswindEndpointConfig.TryParseBaseUrl(url, out baseUrl, out string? urlError))
                throw new InvalidOperationException($"the crosswind service URL is not usable — {urlError}");

            // Only the exact retired default is rewritten; the log line shows both the old and new
            // URL.
            Uri reorged = CrosswindEndpointConfig.MoveLegacyDefault(baseUrl);
            if (reorged != baseUrl)
            {
                log?.Invoke($"[Crosswind] the saved service URL {baseUrl} is the retired default — using {reorged}");
                baseUrl = reorged;
            }
        }

        JsonScalar.TryGetString(configuration?[SubscriptionKey], out string? keyValue);

        // Without an assembly there is no seed lookup, so a blank key yields None; the seed is
        // keyed by the settings member name, not by the JSON field name.
        PluginSecret key = pluginAssembly is null
            ? (string.IsNullOrWhiteSpace(keyValue) ? PluginSecret.None : PluginSecret.Configured(keyValue.Trim()))
            : PluginSeedSecrets.Resolve(keyValue, pluginAssembly, nameof(CrosswindRunSettings.CrosswindSubscriptionKey));

        // A present but non-numeric value throws instead of defaulting; only an absent field takes
        // 1.5 h.
        double forecastHours = configuration?[ForecastHours] is { } h
            ? (JsonScalar.TryGetDouble(h, out double hours) ? hours : throw new InvalidOperationException(
                "the crosswind forecast window is not a number of hours"))
            : CrosswindEndpointConfig.DefaultForecastHours;
        // NaN fails every comparison, so it is tested explicitly; the range is inclusive, so 0.25
        // and 72 are both accepted.
        if (double.IsNaN(forecastHours) || forecastHours < MinForecastHours || forecastHours > MaxForecastHours)
            throw new InvalidOperationException(
                $"crosswind forecast window {forecastHours} h is out of range ({MinForecastHours}-{MaxForecastHours})");

        // The interval must be a whole number; for example 30.5 fails instead of rounding, and the
        // inclusive range is 10-3600 s.
        int pollSeconds = configuration?[PollSeconds] is { } p
            ? (JsonScalar.TryGetInt32(p, out int seconds) ? seconds : throw new InvalidOperationException(
                "the crosswind poll interval is not a whole number of seconds"))
            : (int)CrosswindEndpointConfig.DefaultPollInterval.TotalSeconds;
        if (pollSeconds < CrosswindEndpointConfig.MinPollSeconds || pollSeconds > CrosswindEndpointConfig.MaxPollSeconds)
            throw new InvalidOperationException(
                $"crosswind poll interval {pollSeconds} s is out of range ({CrosswindEndpointConfig.MinPollSeconds}-{CrosswindEndpointConfig.MaxPollSeconds})");

        return new CrosswindEndpointConfig(baseUrl, forecastHours, TimeSpan.FromSeconds(pollSeconds), key);
    }
}
