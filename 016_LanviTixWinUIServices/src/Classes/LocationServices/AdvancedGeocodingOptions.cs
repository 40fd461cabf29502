/*
 * Adds jitter and circuit-breaker settings to the base cache and retry options.
 */
namespace LanviTix.WinUI.Services.Classes.LocationServices;

public class AdvancedGeocodingOptions : GeocodingOptions
{
    public int MaxJitterMilliseconds { get; set; } = 100;

    public int CircuitBreakerFailures { get; set; } = 5;

    public TimeSpan CircuitBreakerDuration { get; set; } = TimeSpan.FromMinutes(1);
}
