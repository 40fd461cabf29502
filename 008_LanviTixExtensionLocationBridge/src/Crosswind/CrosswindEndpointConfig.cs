using LanviTix.Extension.LocationBridge.PluginSupport;

namespace LanviTix.Extension.LocationBridge.Crosswind;

/// <summary>
/// User-editable endpoint parameters, read from whatever settings object the position plugin
/// declares (<c>CrosswindConfigurationFields</c> names the fields).
/// </summary>
/// <param name="SubscriptionKey">The <c>Subscription-Key</c> value — <see langword="null"/> when none was given; see <see cref="Key"/>.</param>
public sealed record CrosswindEndpointConfig(Uri BaseUrl, double ForecastHours, TimeSpan PollInterval,
                                             PluginSecret? SubscriptionKey = null)
{
    /// <summary>The default service base URL.</summary>
    public const string DefaultBaseUrlText = "https://sdkapi.crosswind.example/api";
    /// <summary>The default service base URL. See <see cref="DefaultBaseUrlText"/>.</summary>
    public static readonly Uri DefaultBaseUrl = new(DefaultBaseUrlText);

    /// <summary>
    /// The retired default base URL. Reconfiguration moves it to <see cref="DefaultBaseUrl"/> and
    /// leaves every other endpoint alone.
    /// </summary>
    public const string LegacyDefaultBaseUrlText = "https://models-api.crosswind.example";
    /// <summary>The retired default base URL. See <see cref="LegacyDefaultBaseUrlText"/>.</summary>
    public static readonly Uri LegacyDefaultBaseUrl = new(LegacyDefaultBaseUrlText);

    /// <summary>The seed value's member name.</summary>
    public const string SeedKeyName = nameof(CrosswindRunSettings.CrosswindSubscriptionKey);

    /// <summary>Default forecast window, in hours.</summary>
    public const double DefaultForecastHours = 1.5;

    /// <summary>The default poll interval, in seconds (two minutes).</summary>
    public const int DefaultPollSeconds = 120;

    /// <summary>Two-minute poll.</summary>
    public static readonly TimeSpan DefaultPollInterval = TimeSpan.FromSeconds(DefaultPollSeconds);

    /// <summary>Ten-second floor.</summary>
    public const int MinPollSeconds = 10;
    /// <summary>The maximum polling interval (one hour).</summary>
    public const int MaxPollSeconds = 3600;

    /// <summary>The subscription key, <see cref="PluginSecret.None"/> when none was given.</summary>
    public PluginSecret Key => SubscriptionKey ?? PluginSecret.None;

    /// <summary>The defaults.</summary>
    public static CrosswindEndpointConfig Default => new(DefaultBaseUrl, DefaultForecastHours, DefaultPollInterval);

    /// <summary>
    /// Reconfiguration moves only the retired default to its replacement; a custom base URL survives
    /// untouched.
    /// </summary>
    public static Uri MoveLegacyDefault(Uri baseUrl) => baseUrl == LegacyDefaultBaseUrl ? DefaultBaseUrl : baseUrl;

    /// <summary>The effective window; the default when the configured one is not positive.</summary>
    public double EffectiveForecastHours => ForecastHours > 0
        ? ForecastHours
        : DefaultForecastHours;

    /// <summary>The effective poll interval; the default when the configured one is not positive.</summary>
    public TimeSpan EffectivePollInterval => PollInterval > TimeSpan.Zero
        ? PollInterval
        : DefaultPollInterval;

    /// <summary>Parses a candidate base URL: absolute http(s), trailing slash trimmed, a bare host assumed https. Failure leaves the default in <paramref name="baseUrl"/>.</summary>
    public static bool TryParseBaseUrl(string? text, out Uri baseUrl, out string? error)
    {
        // The default is set first so every false return still leaves a usable URL in the out
        // parameter.
        baseUrl = DefaultBaseUrl;
        string candidate = (text ?? "").Trim().TrimEnd('/');
        if (candidate.Length == 0) { error = "the crosswind base URL is empty"; return false; }
        if (!candidate.Contains("://", StringComparison.Ordinal)) candidate = "https://" + candidate;
        if (!Uri.TryCreate(candidate, UriKind.Absolute, out Uri? uri)) { error = $"\"{text}\" is not a URL"; return false; }
        if (uri.Scheme is not ("http" or "https"))
        { error = $"the crosswind base URL must use http or https (got \"{uri.Scheme}\")"; return false; }
        baseUrl = uri;
        error = null;
        return true;
    }
}
