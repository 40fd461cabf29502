using System.Net.Http.Headers;

namespace LanviTix.WinUI.Core.StaticHelpers;

/// <summary>
/// Derives when a 429 response says a caller may try again from the headers it carried.
/// </summary>
public static class HttpRetryAfterHelper
{
    /// <summary>
    /// The instant a caller should wait until, given a <c>Retry-After</c> header's two
    /// mutually exclusive forms, or failing both a minute from when the response arrived.
    /// </summary>
    /// <remarks>
    /// <see cref="RetryConditionHeaderValue.Date"/> and <see cref="RetryConditionHeaderValue.Delta"/>
    /// are exclusive on the parsed value, so the first header of either kind wins.
    /// </remarks>
    public static DateTimeOffset GetRetryAtUtc(HttpResponseHeaders headers, DateTimeOffset receivedAt)
    {
        if (headers.TryGetValues("Retry-After", out var values))
            foreach (var value in values)
                if (RetryConditionHeaderValue.TryParse(value, out var retryCondition))
                {
                    // A past date never pulls the retry time earlier than the moment the response
                    // arrived.
                    if (retryCondition.Date is { } until)
                        return until > receivedAt ? until.ToUniversalTime() : receivedAt;
                    if (retryCondition.Delta is { } delta)
                        return delta >= DateTimeOffset.MaxValue - receivedAt ? DateTimeOffset.MaxValue : receivedAt.Add(delta);
                }

        // Also covers a header that is missing or fails to parse.
        return receivedAt.AddMinutes(1);
    }
}
