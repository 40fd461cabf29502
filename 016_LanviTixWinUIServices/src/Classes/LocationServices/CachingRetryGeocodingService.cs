/*
 * Decorates another reverse geocoder with an in-memory cache and Polly resilience. A lookup first
 * checks the cache by rounded coordinates. On a miss, the inner call runs inside a circuit breaker
 * that wraps a retry policy, and the result is cached for CacheTTL (30 minutes by default). Both
 * policies count an exception or a null address as a failure.
 */
using Microsoft.Extensions.Caching.Memory;

using LanviTix.WinUI.Core.Interfaces.Services;

using Polly;
using Polly.Wrap;

#pragma warning disable IDE0200

namespace LanviTix.WinUI.Services.Classes.LocationServices;

public class CachingRetryGeocodingService : IReverseGeocodingService
{
    private readonly IReverseGeocodingService _inner;
    private readonly IMemoryCache _cache;
    private readonly MemoryCacheEntryOptions _cacheOptions;
    private readonly AdvancedGeocodingOptions _options;
    private readonly AsyncPolicyWrap<string> _policy;

    public CachingRetryGeocodingService(IReverseGeocodingService inner, IMemoryCache cache)
    {
        _inner = inner;
        _cache = cache;
        // Options are always the defaults; nothing passed to the constructor can change them.
        _options = new AdvancedGeocodingOptions();

        // 1) Retry with exponential backoff + jitter
        var retryPolicy = Policy<string>
            .Handle<Exception>()
            .OrResult(r => r == null)
            .WaitAndRetryAsync(
                _options.RetryCount,
                attempt =>
                {
                    // With the defaults the waits are 1·2.5¹ = 2.5 s, 1·2.5² = 6.25 s and 1·2.5³ =
                    // 15.625 s, each plus 0–99 ms of jitter.
                    var backoff = TimeSpan.FromSeconds(
                        _options.BaseDelaySeconds * Math.Pow(_options.BackoffPower, attempt));
                    var jitter = TimeSpan.FromMilliseconds(
                        new Random().Next(0, _options.MaxJitterMilliseconds));
                    return backoff + jitter;
                });

        // 2) Circuit Breaker
        var circuitBreaker = Policy<string>
            .Handle<Exception>()
            .OrResult(r => r == null)
            .CircuitBreakerAsync(
                _options.CircuitBreakerFailures,
                _options.CircuitBreakerDuration);

        // The breaker is outermost, so one fully retried call counts as one breaker outcome. Five
        // such failures in a row open the circuit for one minute.
        _policy = circuitBreaker.WrapAsync(retryPolicy);

        _cacheOptions = new MemoryCacheEntryOptions
        {
            AbsoluteExpirationRelativeToNow = _options.CacheTTL,
        };
    }

    public Task<string> GetAddressAsync(double latitude, double longitude)
    {
        // Rounding to six decimals means coordinates that differ only beyond that, e.g. 10.1234561
        // and 10.1234564, share one cache entry.
        string key = $"{latitude:F6}:{longitude:F6}";
        return _cache.GetOrCreateAsync(key, entry =>
        {
            entry.SetOptions(_cacheOptions);
            return _policy.ExecuteAsync(() => _inner.GetAddressAsync(latitude, longitude));
        });
    }
}
