namespace LanviTix.WinUI.Services.Classes.LocationServices;

/// <summary>
/// Defaults shared by the geocoding decorators; delay grows geometrically with attempt number.
/// </summary>
public class GeocodingOptions
{
    /// <summary>
    /// Cached addresses expire 30 minutes after being stored, whether used or not.
    /// </summary>
    public TimeSpan CacheTTL { get; set; } = TimeSpan.FromMinutes(30);

    // how many times we retry before giving up
    public int RetryCount { get; set; } = 3;

    // the base delay in seconds
    public int BaseDelaySeconds { get; set; } = 1;

    // exponent for backoff: delay = BaseDelay * (BackoffPower ^ attempt)
    public double BackoffPower { get; set; } = 2.5;
}
