/*
 * Wraps HTTP GET and JSON PUT/POST calls made through an IHttpClientService, and each public call
 * method returns at once when the OS reports no internet-level connectivity. GET results carry any
 * Retry-After hint, which TryGetApiDataAsync honours with one delayed retry. The push path retries
 * only 5xx answers with exponential back-off. The registration variant turns each response into a
 * FailureOptions value telling its caller whether to wait, whether to refresh the device
 * registration and how many retries to allow. All methods share static state: LastException
 * records the latest caught exception, and a shared cancellation source, re-linked by
 * InitCancellation and reset by CancelWebCall, supplies the token used only by the back-off
 * delays.
 */
using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Windows.Networking.Connectivity;

namespace LanviTix.WinUI.Core;

/// <summary>
/// Our Web API caller, that first checks for Internet Access, then tries the call.
/// We try to use back-off and retries, etc.
/// </summary>
public static class WebApiCallerService
{
    /// <summary>
    /// Set by every catch block here, including the connectivity check; only
    /// AttemptRegistrationApiCallAsync clears it first, so after other calls it may still hold an
    /// exception from an earlier one.
    /// </summary>
    public static Exception LastException { get; private set; }

    /// <summary>
    /// Cancels the shared source, waking any back-off delay waiting on its token, then installs a
    /// fresh source so later delays do not start out cancelled; replacing it before cancelling
    /// would leave current waiters unsignalled. With throwOnFirstException true, the first
    /// exception from a registered callback propagates out of this call.
    /// </summary>
    public static void CancelWebCall(bool throwOnFirstException = false)
    {
        _ctSource.Cancel(throwOnFirstException);
        _ctSource = new CancellationTokenSource();
        _cancelToken = _ctSource.Token;
    }

    public static async Task<(bool Succeeded, string DataString)> TryGetApiDataAsync(
        IHttpClientService httpClientService,
        string uriString,
        string userAgent,
        CancellationToken? cancellation = null)
    {
        if (!IsInternetAccessAvailable) { return (false, "No internet access available"); }

        // The loop repeats once, only when the server sent a Retry-After hint; any other failure,
        // or a second hint, returns at once.
        bool triedAgain = false;
        do
        {
            (bool succeeded, string dataString, int? retryAfter) = await AttemptGetApiDataAsync(httpClientService, uriString, userAgent, cancellation).ConfigureAwait(continueOnCapturedContext: false);
            if (succeeded) { return (true, dataString); }

            // A Retry-After of 5, for example, waits 5000 ms on the shared token before the one
            // extra attempt; cancelling that token during the wait ends the method with a
            // TaskCanceledException.
            if (retryAfter is int retryAfterInt && !triedAgain)
            {
                await Task.Delay(retryAfterInt * 1000, _cancelToken).ConfigureAwait(continueOnCapturedContext: false);
                triedAgain = true;
                continue;
            }

            // On a final failure with a debugger attached and the URI outside one fixed prefix,
            // the counter is bumped, and only the first such failure in the process (counter
            // reaching 1) breaks into the debugger.
            if (System.Diagnostics.Debugger.IsAttached && !uriString.StartsWith("https://licenses-content.radarvendor.example/2023-11-01"))
            {
                Interlocked.Increment(ref licenses_content_Count);
                if (licenses_content_Count < 2) { System.Diagnostics.Debugger.Break(); }
            }
            return (false, dataString);
        }
        while (triedAgain);
        return (false, null);
    }
    /// <summary>
    /// Shared by every call; InitCancellation may replace it with a source linked to a caller
    /// token, and CancelWebCall swaps in a new one.
    /// </summary>
    static CancellationTokenSource _ctSource = new();
    /// <summary>
    /// Cached token used by the back-off delays, kept in step with _ctSource by the methods that
    /// replace the source.
    /// </summary>
    static CancellationToken _cancelToken = _ctSource.Token;
    static int licenses_content_Count = 0;

    /// <summary>
    /// Result of one registration attempt; HasRetryInfo is true when the options ask for a positive
    /// delay or a refresh, so FailureOptions(-1, true, 0) counts through the refresh flag while
    /// FailureOptions(-1, false, -1) does not.
    /// </summary>
    public record struct RegistrationApiAttemptResponse(bool WasSuccessful, string DataString = null, FailureOptions? FailureOptions = null, Exception Exception = null)
    {
        public readonly bool HasException => Exception != null;
        public readonly bool HasRetryInfo => FailureOptions is not null && (FailureOptions.Value.RetryDelay > 0 || FailureOptions.Value.RefreshDeviceRegistration);
    }

    /// <summary>
    /// RetryDelay is in seconds, with -1 from the registration call when no Retry-After hint
    /// arrived; that call sets MaxRetries to 3, 1, 0 or -1 depending on the outcome.
    /// </summary>
    public record struct FailureOptions(int RetryDelay = 0, bool RefreshDeviceRegistration = false, int MaxRetries = 0);

    public static async Task<(bool Succeeded, string DataString, int? RetryAfterSeconds)> AttemptGetApiDataAsync(
        IHttpClientService httpClientService,
        string uriString,
        string userAgent,
        CancellationToken? cancellation = null)
    {
        // Stays null when the response has no parseable Retry-After value.
        int? retryAfter = null;

        if (!IsInternetAccessAvailable) { return (false, "No internet access available", null); }
        // Links the shared source to the caller's token, so the retry wait in TryGetApiDataAsync
        // can be cancelled by either that token or CancelWebCall.
        InitCancellation(cancellation);

        try
        {
            // The no-cache and no-store directives ask caches neither to serve nor to keep the
            // response, so each request reaches the server.
            HttpResponseMessage responseMessage = await httpClientService.GetResponseMessageAsync(uriString, new CacheControlHeaderValue { NoCache = true, NoStore = true }).ConfigureAwait(continueOnCapturedContext: false);
            if (responseMessage.Headers.TryGetValues("Retry-After", out IEnumerable<string> retryAfterValues))
            {
                // The first value that parses wins: an integer is taken as seconds, otherwise a
                // date becomes whole seconds from now, so a date 90 seconds ahead gives 90; values
                // that parse as neither are skipped.
                foreach (string retryAfterValue in retryAfterValues)
                {
                    if (int.TryParse(retryAfterValue, out int retryAfterSeconds))
                    {
                        retryAfter = retryAfterSeconds;
                        break;
                    }
                    if (DateTime.TryParse(retryAfterValue, out DateTime retryAfterDate))
                    {
                        retryAfter = (int)(retryAfterDate - DateTime.Now).TotalSeconds;
                        break;
                    }
                }
            }

            // Success returns the body text; 404 is also read but reported as failed; any other
            // status falls through to a result with no data that keeps only the retry hint.
            if (responseMessage.IsSuccessStatusCode)
            {
                if (responseMessage.Content is not null)
                {
                    string rslt = await responseMessage.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                    return (true, rslt, retryAfter);
                }
                return (true, null, retryAfter);
            }
            if (responseMessage.StatusCode == HttpStatusCode.NotFound)
            {
                if (responseMessage.Content is not null)
                {
                    string rslt = await responseMessage.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                    return (false, rslt, retryAfter);
                }
                return (false, null, retryAfter);
            }
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // unexpected error.. what is happening here? Put a breakpoint on the next statement and debug again
                System.Diagnostics.Debugger.Break();
            }
        }
        catch (Exception ex)
        {
            // Exceptions from the request or the body read are recorded rather than thrown, and
            // the method then reports failure.
            LastException = ex;
        }
        return (false, null, retryAfter);
    }

    /// <summary>
    /// With a caller token, the shared source is replaced by one linked to it, so either that token
    /// or CancelWebCall cancels later delays; the previous source is dropped, not cancelled.
    /// </summary>
    static void InitCancellation(CancellationToken? cancellation)
    {
        if (cancellation is not null)
        {
            _ctSource = CancellationTokenSource.CreateLinkedTokenSource(cancellation.Value);
            _cancelToken = _ctSource.Token;
        }
        // Without a caller token, the cached token is refreshed only if it cannot be cancelled.
        if (!_cancelToken.CanBeCanceled)
        {
            _cancelToken = _ctSource.Token;
        }
    }

    /// <summary>
    /// None is rejected by both push overloads with an InvalidEnumArgumentException.
    /// </summary>
    public enum PushOpType
    {
        None = 0,
        Put = 1,
        Post = 2,
    }

    /// <summary>
    /// Tries upto <paramref name="tryTimes"/> times to do the web push with an exponential back-off, if there is a Server Error 5xx
    /// </summary>
    public static async Task<(HttpStatusCode StatusCode, string Status)> TryPushApiJsonDataAsync(
        IHttpClientService httpClientService,
        PushOpType opType,
        string uriString,
        string content,
        string userAgent,
        IEnumerable<KeyValuePair<string, string>> headers,
        int tryTimes)
    {
        if (!IsInternetAccessAvailable) { return (HttpStatusCode.RequestTimeout, "No internet access available"); }

        // None is caught before any request and, after an optional debugger break, thrown to the
        // caller rather than returned as a status.
        if ((int)opType == 0) {
            if(System.Diagnostics.Debugger.IsAttached)
            {
                System.Diagnostics.Debugger.Break();
            }
            throw new InvalidEnumArgumentException(nameof(opType), (int)opType, typeof(PushOpType));
        }
        bool failed = false;
        int tries = 0;
        (HttpStatusCode StatusCode, string Status) rslt = (HttpStatusCode.BadRequest, "Never successfully completed the web call, kept erroring out in WebApiCallerService.TryPushApiJsonDataAsync ");
        do
        {
            try
            {
                rslt = await TryPushApiJsonDataAsync(httpClientService, opType, uriString, content, userAgent, headers).ConfigureAwait(continueOnCapturedContext: false);
                failed = !IsSuccessCode(rslt.StatusCode);
            }
            catch (Exception ex) {
                LastException = ex;
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }
            }
            tries++;
            // Each failed try waits 2^tries × 100 ms: 200 ms after the first, 400 ms after the
            // second, 800 ms after the third; a tryTimes of 1 or less allows a single attempt.
            if (failed)
            {
                if (!IsServerErrorCode(rslt.StatusCode))
                {
                    // don't need to try deeper, don't need retry, not going to succeed
                    break;
                }

                // retry
                await Task.Delay((int)(Math.Pow(2, tries) * 100), _cancelToken).ConfigureAwait(continueOnCapturedContext: false);
            }
        } while (failed && tries < tryTimes);
        return rslt;
    }

    /// <summary>
    /// Tries just once to capture the web response
    /// </summary>
    public static async Task<(HttpStatusCode StatusCode, string Status)> TryPushApiJsonDataAsync(
        IHttpClientService httpClientService,
        PushOpType opType,
        string uriString,
        string content,
        string userAgent,
        IEnumerable<KeyValuePair<string, string>> headers = null!)
    {
        if (!IsInternetAccessAvailable) { return (HttpStatusCode.RequestTimeout, "No internet access available"); }

        try
        {
            HttpRequestHeaderSet? headerList = null;
            // Pairs are grouped by key so repeated names become one entry with several values,
            // e.g. Accept=a and Accept=b give Accept: [a, b], and grouping keeps every
            // Dictionary.Add key distinct; a null sequence sends no extra headers.
            if(headers != null)
            {
                Dictionary<string, List<string>> x = new();
                foreach (var g in headers.GroupBy(e => e.Key))
                {
                    x.Add(g.Key, g.Select(e => e.Value).ToList());
                }
                headerList = new(x);
            }

            // The default arm is reached for any value other than Put or Post, including None when
            // this overload is called directly; its throw is caught below and becomes the
            // BadRequest result.
            var response = opType switch
            {
                PushOpType.Put => await httpClientService.PutAsync(url: uriString, jsonPayload: content, httpRequestHeaderSet: headerList).ConfigureAwait(continueOnCapturedContext: false),
                PushOpType.Post => await httpClientService.PostAsync(url: uriString, jsonPayload: content, httpRequestHeaderSet: headerList).ConfigureAwait(continueOnCapturedContext: false),
                _ => throw new InvalidEnumArgumentException(nameof(opType), (int)opType, typeof(PushOpType)),
            };
            // A success with a body returns its status and text; a success without content falls
            // through to the BadRequest result at the end; a failure returns its status and reason
            // phrase.
            if (response is not null && response.IsSuccessStatusCode)
            {
                if (response.Content is not null)
                {
                    string rslt = await response.Content.ReadAsStringAsync();
                    return (response.StatusCode, rslt);
                }
            }
            else
            {
                return (response.StatusCode, response.ReasonPhrase);
            }
        }
        catch (Exception ex)
        {
            LastException = ex;
        }

        return (HttpStatusCode.BadRequest, string.Empty);
    }

    #region Internet Connectivity
    /// <summary>
    /// Queried from the OS on every read, so each call sees the current connectivity.
    /// </summary>
    public static bool IsInternetAccessAvailable => CheckInternetConnectivity();

    static bool CheckInternetConnectivity()
    {
        try
        {
            ConnectionProfile? icp = NetworkInformation.GetInternetConnectionProfile();
            NetworkConnectivityLevel level = icp?.GetNetworkConnectivityLevel() ?? NetworkConnectivityLevel.None;

            // Constrained access counts as available; a missing internet profile maps to None and
            // so to false.
            return level is NetworkConnectivityLevel.InternetAccess or NetworkConnectivityLevel.ConstrainedInternetAccess;
        }
        catch (Exception ex)
        {
            LastException = ex;
            // If the OS query throws, connectivity is assumed, so calls are still attempted.
            return true;
        }
    }
    #endregion // Internet Connectivity

    static bool IsSuccessCode(HttpStatusCode statusCode) => (int)statusCode >= 200 && (int)statusCode <= 299;

    static bool IsServerErrorCode(HttpStatusCode statusCode) => (int)statusCode >= 500 && (int)statusCode <= 599;

    /// <summary>
    /// Tries just once to do the registration web call, and reports how a failure may be retried
    /// </summary>
    public static async Task<RegistrationApiAttemptResponse> AttemptRegistrationApiCallAsync(
        IHttpClientService httpClientService,
        string uriString,
        string userAgent,
        CancellationToken? cancellation = null)
    {
        // No connectivity asks for a refresh with no retries and no wait (-1), and carries an
        // exception explaining why.
        if (!IsInternetAccessAvailable) { return new(false, null, new FailureOptions(-1, true, 0), new Exception("No internet access available")); }
        // Cleared so the exception returned at the end can come only from this call.
        LastException = null;
        InitCancellation(cancellation);
        // -1 marks that no Retry-After hint was received; parsing below follows the same rules as
        // AttemptGetApiDataAsync.
        int retryAfter = -1;
        try
        {
            // Unlike AttemptGetApiDataAsync, no cache directives are sent here.
            HttpResponseMessage responseMessage = await httpClientService.GetResponseMessageAsync(uriString).ConfigureAwait(continueOnCapturedContext: false);

            if (responseMessage.Headers.TryGetValues("Retry-After", out IEnumerable<string> retryAfterValues))
            {
                foreach (string retryAfterValue in retryAfterValues)
                {
                    if (int.TryParse(retryAfterValue, out int retryAfterSeconds))
                    {
                        retryAfter = retryAfterSeconds;
                        break;
                    }
                    if (DateTime.TryParse(retryAfterValue, out DateTime retryAfterDate))
                    {
                        retryAfter = (int)(retryAfterDate - DateTime.Now).TotalSeconds;
                        break;
                    }
                }
            }

            if (responseMessage.IsSuccessStatusCode)
            {
                if (responseMessage.Content is not null)
                {
                    string rslt = await responseMessage.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                    // A success keeps any retry hint and uses MaxRetries -1; a success without
                    // content returns only the flag.
                    return new(true, rslt, new FailureOptions(retryAfter, false, -1));
                }
                return new(true);
            }
            switch (responseMessage.StatusCode)
            {
                // 401, 403 and 404 ask for a registration refresh with three retries and carry no
                // exception.
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                case HttpStatusCode.NotFound:
                    // We need to refresh the device registration
                    return new(false, null, new FailureOptions(retryAfter, true, 3));
                // Any other failure also asks for a refresh but allows one retry and carries an
                // exception naming the code, e.g. 500-InternalServerError.
                default:
                {
                    return new(false, null, new FailureOptions(retryAfter, true, 1), new Exception($"Got back a code {(int)responseMessage.StatusCode}-{responseMessage.StatusCode}, which was not expected in this context."));
                }
            }
        }
        catch (Exception ex)
        {
            LastException = ex;
        }
        // Reached only after a caught exception: no refresh, no retries, and that exception is
        // returned.
        return new(false, null, new FailureOptions(retryAfter, default, 0), LastException);
    }
}
