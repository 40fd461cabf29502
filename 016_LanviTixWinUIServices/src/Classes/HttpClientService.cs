/*
 * Wraps one HttpClient for GET, POST, PUT, PATCH and DELETE calls, plus a cached warning-text
 * fetch and a telemetry ping. The client's SocketsHttpHandler connects through DualStackConnector,
 * which reports address-family fallbacks to a once-per-host logger. Every request runs between
 * ThrowIfDisposedOrIncrementActiveReqsAsync and TryRealDisposeAfterDecrementActiveReqsAsync, which
 * count in-flight calls under _disposeLock. DisposeAsync only marks the service disposed while
 * calls are active, and the last call to finish does the real disposal. Each request's token is
 * linked to the shared _cts with a timeout, so a cancellation caused by disposal surfaces as
 * ObjectDisposedException.
 */
using System.Net;
using Acme.Core;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
namespace LanviTix.WinUI.Services.Classes;

public class HttpClientService : IHttpClientService, IAsyncDisposable
{
	/// <summary>
	/// Optional, so it may be null; every use goes through ?. and logging is then skipped.
	/// </summary>
	private readonly ILanviTixLogger logger;

	/// <summary>
	/// Static, so it is shared by every instance in the process; only
	/// ProcessInnerHttpRequestExceptionsAsync reads or sets it.
	/// </summary>
	private static bool _alreadyWarned = false;
	/// <summary>
	/// Holds the single cached result of GetRawWeatherWarningAsync; it is always updated together
	/// with _warningId.
	/// </summary>
	private string _rawWarningDetailString = string.Empty;
	private string _warningId = string.Empty;
	/// <summary>
	/// Default per-request timeout, used whenever a header set supplies no CancelAfter of its own.
	/// </summary>
	private readonly TimeSpan cancellationDelay;
	private readonly string _apiAuthCode;
	private readonly HttpClient _httpClient;
	/// <summary>
	/// Cancelled only in RealDisposeAsync; every request token is linked to it, so cancelling it
	/// aborts all in-flight calls at once.
	/// </summary>
	private readonly CancellationTokenSource _cts = new();
	/// <summary>
	/// Has a count of one, so it acts as an awaitable mutex over _activeRequests and _disposed. A
	/// plain lock could not be used because RealDisposeAsync is awaited while it is held.
	/// </summary>
	private readonly SemaphoreSlim _disposeLock = new(1, 1);
	private int _activeRequests;
	private bool _disposed;

	/// <summary>
	/// A cancellationDelaySeconds of 0 makes every request token cancel at once unless the header
	/// set gives its own CancelAfter.
	/// </summary>
	public HttpClientService(string userAgent, int cancellationDelaySeconds, IConfiguration configuration, ILanviTixLogger logger = null)
	{
		ArgumentNullException.ThrowIfNull(userAgent);
		ArgumentNullException.ThrowIfNull(configuration);

		this.logger = logger;
		cancellationDelay = TimeSpan.FromSeconds(cancellationDelaySeconds);

		// When the key is missing, the field holds a placeholder text instead of null, so
		// SendTelemetryAsync still has a value to append.
		_apiAuthCode = configuration["PingApiAuthCode"] ?? "Was Unable To successfully locate PingApiAuthCode key in User Secrets file or embedded in resources for LanviTix.WinUI.Presentation";

		// Replaces the handler's default socket connect with DualStackConnector and passes it the
		// callback that logs a fallback.
		var socketsHttpHandler = new SocketsHttpHandler
		{
			ConnectCallback = (context, token) => DualStackConnector.ConnectAsync(context, token, LogFallbackOncePerHost)
		};
		// With disposeHandler true, disposing the client also disposes the handler, so
		// RealDisposeAsync disposes only the client.
		_httpClient = new HttpClient(socketsHttpHandler, disposeHandler: true);
		// Default headers go out on every request, including those built as HttpRequestMessage
		// below.
		_httpClient.DefaultRequestHeaders.Add("User-Agent", userAgent);
	}


	/// <summary>
	/// TryAdd returns true only the first time a host is added, and the static dictionary ignores
	/// case. For example, after "Api.Host" is logged, a later fallback to "api.host" from any
	/// instance is not logged again.
	/// </summary>
	private void LogFallbackOncePerHost(DualStackConnector.FallbackInfo info)
	{
		if (_fallbackHostsLogged.TryAdd(info.Host, 0))
			logger?.Log(
				$"[HttpClientService] {info.Host}: {info.PreferredFamily} did not connect within {DualStackConnector.ConnectionAttemptDelay.TotalMilliseconds:0} ms, " +
				$"connected over {info.UsedFamily} ({info.UsedAddress}) after {info.Elapsed.TotalMilliseconds:0} ms " +
				"(dual-stack fast fallback). Logged once per host per run.",
				Microsoft.Extensions.Logging.LogLevel.Warning);
	}

	// track hosts that already logged a fallback, so we warn once per host per run instead of on every API call
	private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, byte> _fallbackHostsLogged =
		new(StringComparer.OrdinalIgnoreCase);

	#region IHttpClientService Implementation

	#region Common functions

	/// <summary>
	/// Takes one of two paths. With a header set, it builds a request and EnsureSuccessStatusCode
	/// turns a non-2xx status into an HttpRequestException. Without one, GetStringAsync also throws
	/// on a non-success status, and url must be absolute, otherwise the Uri constructor throws a
	/// UriFormatException that no catch here handles.
	/// </summary>
	public async Task<string> GetDataAsync(string url, Core.Classes.Services.HttpRequestHeaderSet? httpRequestHeaderSet = null)
	{
		// Runs before the try, so a throw for a disposed service never reaches the finally that
		// decrements the count.
		await ThrowIfDisposedOrIncrementActiveReqsAsync();
		try
		{
			using var linkedTokenSrc = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token);
			// A header set's CancelAfter overrides the default. For example, CancelAfter of 5 s
			// with a default of 30 s cancels after 5 s.
			linkedTokenSrc.CancelAfter(httpRequestHeaderSet?.CancelAfter ?? cancellationDelay);
			if (httpRequestHeaderSet is not null)
			{
				using var requestMsg = new HttpRequestMessage(HttpMethod.Get, url);
				httpRequestHeaderSet.UpdateHttpRequestHeaders(requestMsg.Headers);
				HttpResponseMessage response = await _httpClient.SendAsync(requestMsg, linkedTokenSrc.Token);
				response.EnsureSuccessStatusCode();
				return await response.Content.ReadAsStringAsync();
			}
			return await _httpClient.GetStringAsync(requestUri: new Uri(url, UriKind.Absolute),
				cancellationToken: linkedTokenSrc.Token).ConfigureAwait(continueOnCapturedContext: false);
		}
		catch (OperationCanceledException) when (_cts.IsCancellationRequested)
		{
			// The filter matches only when the shared source was cancelled, which happens through
			// disposal. A timeout cancels only the linked source, so it propagates to the caller
			// as the original cancellation exception.
			logger?.LogWarning("DownloadService disposed or cancelled while fetching " + url);
			throw new ObjectDisposedException(nameof(HttpClientService));
		}
		catch (HttpRequestException ex)
		{
			// A transport IOException yields an empty string instead of an exception. Every other
			// HttpRequestException is rethrown with its original stack.
			bool shouldReturn = await ProcessInnerHttpRequestExceptionsAsync(ex);
			if(shouldReturn)
			{
				return "";
			}
			else
			{
				throw;
			}
		}
		finally
		{
			// Runs on every exit, including return and throw, so each increment is matched by one
			// decrement.
			await TryRealDisposeAfterDecrementActiveReqsAsync();
		}
	}

	/// <summary>
	/// Returns true for any inner IOException, whatever its message; the message test only decides
	/// whether the static flag gets set.
	/// </summary>
	private async Task<bool> ProcessInnerHttpRequestExceptionsAsync(HttpRequestException ex)
	{
		bool shouldReturn = false;
		logger?.LogError("HttpRequestException in GetDataAsync: " + ex.Message);
		if (ex.InnerException is IOException ioEx)
		{
			if (ioEx.Message.Contains("Unable to read data from the transport connection", StringComparison.OrdinalIgnoreCase) && !_alreadyWarned)
			{
				_alreadyWarned = true;
			}

			shouldReturn = true;
		}

		return shouldReturn;
	}

	/// <summary>
	/// A null payload sends a POST with no body. The status is returned, not checked, so a 4xx or
	/// 5xx response comes back as a normal tuple.
	/// </summary>
	public async Task<(string, HttpStatusCode)> PostDataCodeAsync(string url, string? jsonPayload, Core.Classes.Services.HttpRequestHeaderSet? httpRequestHeaderSet = null)
	{
		HttpResponseMessage response = await PostDataCodeAuxAsync(url: url
			  , httpContent: (jsonPayload != null) ?
				  new StringContent(content: jsonPayload, encoding: System.Text.Encoding.UTF8, mediaType: "application/json") : null,
			 httpRequestHeaderSet: httpRequestHeaderSet);

		string content = await response.Content.ReadAsStringAsync();

		return (content, response.StatusCode);
	}

	/// <summary>
	/// Returns the response undisposed, so the caller owns it and its content.
	/// </summary>
	public async Task<HttpResponseMessage> PostAsync(string url, string jsonPayload, Core.Classes.Services.HttpRequestHeaderSet? httpRequestHeaderSet = null)
	{
		return await PostDataCodeAuxAsync(url: url
			  , httpContent: new StringContent(content: jsonPayload, encoding: System.Text.Encoding.UTF8, mediaType: "application/json"),
			 httpRequestHeaderSet: httpRequestHeaderSet);
	}

	/// <summary>
	/// Errors reaching here have already been logged by PostDataCodeAuxAsync; an
	/// HttpRequestException is logged once more and rethrown.
	/// </summary>
	public async Task<(string, HttpStatusCode)> PostDataCodeAsync(string url, HttpContent httpContent, Core.Classes.Services.HttpRequestHeaderSet httpRequestHeaderSet)
	{
		try
		{
			var response = await PostDataCodeAuxAsync(url, httpContent, httpRequestHeaderSet);

			var content = await response.Content.ReadAsStringAsync();

			return (content, response.StatusCode);


		}
		catch (OperationCanceledException) when (_cts.IsCancellationRequested)
		{
			logger?.LogWarning("DownloadService disposed or cancelled while fetching " + url);
			throw new ObjectDisposedException(nameof(HttpClientService));
		}
		catch (HttpRequestException ex)
		{
			logger?.LogError("HttpRequestException in GetDataAsync: " + ex.Message);
			throw;
		}
	}

	/// <summary>
	/// Shared by every POST entry point. The content is attached after the headers, and disposing
	/// the request message at scope exit also disposes that content. The response itself is
	/// returned undisposed.
	/// </summary>
	private async Task<HttpResponseMessage> PostDataCodeAuxAsync(string url, HttpContent? httpContent, Core.Classes.Services.HttpRequestHeaderSet? httpRequestHeaderSet = null)
	{
		await ThrowIfDisposedOrIncrementActiveReqsAsync();
		try
		{

			using var linkedTokenSrc = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token);
			linkedTokenSrc.CancelAfter(httpRequestHeaderSet?.CancelAfter ?? cancellationDelay);
			using var requestMsg = new HttpRequestMessage(HttpMethod.Post, url);
			if (httpRequestHeaderSet is not null)
			{
				httpRequestHeaderSet.UpdateHttpRequestHeaders(requestMsg.Headers);
			}
			requestMsg.Content = httpContent;
			return await _httpClient.SendAsync(requestMsg, linkedTokenSrc.Token);
		}
		catch (OperationCanceledException) when (_cts.IsCancellationRequested)
		{
			logger?.LogWarning("DownloadService disposed or cancelled while fetching " + url);
			throw new ObjectDisposedException(nameof(HttpClientService));
		}
		catch (HttpRequestException ex)
		{
			logger?.LogError("HttpRequestException in GetDataAsync: " + ex.Message);
			throw;
		}

		finally
		{
			await TryRealDisposeAfterDecrementActiveReqsAsync();
		}
	}

	/// <summary>
	/// Delegates to PutAsync and then reads the body; a non-success status does not throw.
	/// </summary>
	public async Task<(string, HttpStatusCode)> PutDataCodeAsync(string url, string? jsonPayload = null, Core.Classes.Services.HttpRequestHeaderSet? httpRequestHeaderSet = null)
	{
		HttpResponseMessage response = await PutAsync(url, jsonPayload, httpRequestHeaderSet);
		string content = await response.Content.ReadAsStringAsync();

		return (content, response.StatusCode);
	}

	/// <summary>
	/// A null payload sends a PUT with no body, and no Content-Type is set in that case.
	/// </summary>
	public async Task<HttpResponseMessage> PutAsync(string url, string? jsonPayload = null, Core.Classes.Services.HttpRequestHeaderSet? httpRequestHeaderSet = null)
	{
		await ThrowIfDisposedOrIncrementActiveReqsAsync();
		try
		{

			using var linkedTokenSrc = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token);
			linkedTokenSrc.CancelAfter(httpRequestHeaderSet?.CancelAfter ?? cancellationDelay);
			using var requestMsg = new HttpRequestMessage(HttpMethod.Put, url);
			if (httpRequestHeaderSet is not null)
			{
				httpRequestHeaderSet.UpdateHttpRequestHeaders(requestMsg.Headers);
			}
			if (jsonPayload != null)
				requestMsg.Content =
					 new StringContent(content: jsonPayload, encoding: System.Text.Encoding.UTF8,
						mediaType: "application/json");

			return await _httpClient.SendAsync(requestMsg, linkedTokenSrc.Token);
		}
		catch (OperationCanceledException) when (_cts.IsCancellationRequested)
		{
			logger?.LogWarning("DownloadService disposed or cancelled while fetching " + url);
			throw new ObjectDisposedException(nameof(HttpClientService));
		}
		catch (HttpRequestException ex)
		{
			logger?.LogError("HttpRequestException in GetDataAsync: " + ex.Message);
			throw;
		}
		finally
		{
			await TryRealDisposeAfterDecrementActiveReqsAsync();
		}
	}

	public async Task<(string, HttpStatusCode)> PatchDataCodeAsync(string url, string? jsonPayload = null, Core.Classes.Services.HttpRequestHeaderSet? httpRequestHeaderSet = null)
	{
		HttpResponseMessage response = await PatchAsync(url, jsonPayload, httpRequestHeaderSet);
		string content = await response.Content.ReadAsStringAsync();

		return (content, response.StatusCode);
	}

	/// <summary>
	/// Same flow as PutAsync but with the PATCH method.
	/// </summary>
	public async Task<HttpResponseMessage> PatchAsync(string url, string? jsonPayload = null, Core.Classes.Services.HttpRequestHeaderSet? httpRequestHeaderSet = null)
	{
		await ThrowIfDisposedOrIncrementActiveReqsAsync();
		try
		{

			using var linkedTokenSrc = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token);
			linkedTokenSrc.CancelAfter(httpRequestHeaderSet?.CancelAfter ?? cancellationDelay);
			using var requestMsg = new HttpRequestMessage(HttpMethod.Patch, url);
			if (httpRequestHeaderSet is not null)
			{
				httpRequestHeaderSet.UpdateHttpRequestHeaders(requestMsg.Headers);
			}
			if (jsonPayload != null)
				requestMsg.Content =
					 new StringContent(content: jsonPayload, encoding: System.Text.Encoding.UTF8,
						mediaType: "application/json");

			return await _httpClient.SendAsync(requestMsg, linkedTokenSrc.Token);
		}
		catch (OperationCanceledException) when (_cts.IsCancellationRequested)
		{
			logger?.LogWarning("DownloadService disposed or cancelled while fetching " + url);
			throw new ObjectDisposedException(nameof(HttpClientService));
		}
		catch (HttpRequestException ex)
		{
			logger?.LogError("HttpRequestException in GetDataAsync: " + ex.Message);
			throw;
		}
		finally
		{
			await TryRealDisposeAfterDecrementActiveReqsAsync();
		}
	}

	/// <summary>
	/// Returns only the status code, and the response body is never read. HTTP error statuses come
	/// back as values, not exceptions.
	/// </summary>
	public async Task<HttpStatusCode> DeleteDataCodeAsync(string url, Core.Classes.Services.HttpRequestHeaderSet? httpRequestHeaderSet = null)
	{
		await ThrowIfDisposedOrIncrementActiveReqsAsync();
		try
		{

			using var linkedTokenSrc = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token);
			linkedTokenSrc.CancelAfter(httpRequestHeaderSet?.CancelAfter ?? cancellationDelay);
			using var requestMsg = new HttpRequestMessage(HttpMethod.Delete, url);
			if (httpRequestHeaderSet is not null)
			{
				httpRequestHeaderSet.UpdateHttpRequestHeaders(requestMsg.Headers);
			}

			HttpResponseMessage response = await _httpClient.SendAsync(requestMsg, linkedTokenSrc.Token);

			return response.StatusCode;
		}
		catch (OperationCanceledException) when (_cts.IsCancellationRequested)
		{
			logger?.LogWarning("DownloadService disposed or cancelled while fetching " + url);
			throw new ObjectDisposedException(nameof(HttpClientService));
		}
		catch (HttpRequestException ex)
		{
			logger?.LogError("HttpRequestException in GetDataAsync: " + ex.Message);
			throw;
		}
		finally
		{
			await TryRealDisposeAfterDecrementActiveReqsAsync();
		}
	}

	/// <summary>
	/// Neither path in GetResponseMessageAsync checks the status, so errors arrive here as status
	/// codes next to the body text.
	/// </summary>
	public async Task<(string, HttpStatusCode)> GetDataCodeAsync(string url, Core.Classes.Services.HttpRequestHeaderSet? httpRequestHeaderSet = null)
	{
		HttpResponseMessage response = await GetResponseMessageAsync(url, httpRequestHeaderSet);

		string content = await response.Content.ReadAsStringAsync();

		return (content, response.StatusCode);
	}

	/// <summary>
	/// With a header set, SendAsync sends a custom message. Without one, GetAsync uses only the
	/// default headers. Neither path calls EnsureSuccessStatusCode.
	/// </summary>
	public async Task<HttpResponseMessage> GetResponseMessageAsync(string url, Core.Classes.Services.HttpRequestHeaderSet? httpRequestHeaderSet = null)
	{
		await ThrowIfDisposedOrIncrementActiveReqsAsync();
		try
		{
			using var linkedTokenSrc = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token);
			linkedTokenSrc.CancelAfter(httpRequestHeaderSet?.CancelAfter ?? cancellationDelay);
			if (httpRequestHeaderSet is not null)
			{
				using var requestMsg = new HttpRequestMessage(HttpMethod.Get, url);
				httpRequestHeaderSet.UpdateHttpRequestHeaders(requestMsg.Headers);
				return await _httpClient.SendAsync(requestMsg, linkedTokenSrc.Token);
			}
			HttpResponseMessage response2 = await _httpClient.GetAsync(requestUri: url,
				cancellationToken: linkedTokenSrc.Token);

			string content = await response2.Content.ReadAsStringAsync();

			return response2;
		}
		catch (OperationCanceledException) when (_cts.IsCancellationRequested)
		{
			logger?.LogWarning("DownloadService disposed or cancelled while fetching " + url);
			throw new ObjectDisposedException(nameof(HttpClientService));
		}
		catch (HttpRequestException ex)
		{
			logger?.LogError("HttpRequestException in GetDataAsync: " + ex.Message);
			throw;
		}
		finally
		{
			await TryRealDisposeAfterDecrementActiveReqsAsync();
		}
	}

	/// <summary>
	/// Deserializes with Newtonsoft.Json. The empty string that GetDataAsync returns after a
	/// transport IOException reaches the deserializer unchanged.
	/// </summary>
	public async Task<T?> GetDataAsync<T>(string url, Core.Classes.Services.HttpRequestHeaderSet? httpRequestHeaderSet = null)
	{
		string responseContent = await GetDataAsync(url, httpRequestHeaderSet).ConfigureAwait(false);
		try
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(responseContent);
		}
		catch (Exception ex)
		{
			logger?.LogError("Deserialization error: " + ex.Message);
			throw;
		}
	}

	#endregion

	public async Task<string?> GetRawWeatherWarningAsync(string? url, string warningId, Core.Classes.Services.HttpRequestHeaderSet? httpRequestHeaderSet = null)
	{
		// A non-blank url is used as given; warningId then serves only as the cache key, not as
		// part of the address.
		string urlFinal = !string.IsNullOrWhiteSpace(url) ? url : "http://airspace-cdn.example/alerts/details/" + warningId;
		 
		// An empty id clears the cached text and _warningId. A later request with the
		// previous id therefore fetches again.
		if (string.IsNullOrWhiteSpace(warningId))
		{
			_rawWarningDetailString = string.Empty;
			_warningId = string.Empty;
			return string.Empty;
		}

		// Ordinal, case-sensitive comparison: "W1" followed by "w1" fetches again. With ids A, A,
		// B, the first and third calls fetch and the second returns the cached text.
		if (warningId.Equals(_warningId))
		{
			return _rawWarningDetailString;
		}

		// If the fetch throws, the two assignments below are skipped, so the cache keeps its
		// previous id and text. An empty result from the IOException path is cached like any
		// other.
		string responseContent = await GetDataAsync(urlFinal, httpRequestHeaderSet).ConfigureAwait(false);
		_rawWarningDetailString = responseContent;
		_warningId = warningId;
		return responseContent;
	}
	#region SendTelemetryAsync

	/// <summary>
	/// Uses only the shared token, so there is no per-call timeout and the response is never
	/// examined. Failures inside the try are logged rather than thrown, but the
	/// ObjectDisposedException from the check before it still reaches the caller.
	/// </summary>
	public async Task SendTelemetryAsync(string url)
	{
		await ThrowIfDisposedOrIncrementActiveReqsAsync();
		try
		{
			// The code appends "&auth=" and its value to url as given, so url needs an existing
			// query string. For example, "…/ping?id=1" becomes "…/ping?id=1&auth=" followed by the
			// code.
			url = url + "&auth=" + _apiAuthCode;

			await _httpClient.GetAsync(
						 requestUri: new Uri(url, UriKind.Absolute),
						 cancellationToken: _cts.Token)
				 .ConfigureAwait(continueOnCapturedContext: false);
		}
		catch (Exception ex)
		{
			// Pauses an attached debugger, then logs through the static logger on
			// LoggingExtensions instead of this instance's logger.
			if (System.Diagnostics.Debugger.IsAttached == true)
			{
				System.Diagnostics.Debugger.Break();
			}
			Acme.Core.LoggingExtensions._logger?.LogException(ex);
		}
		finally
		{
			await TryRealDisposeAfterDecrementActiveReqsAsync();
		}
	}

	#endregion SendTelemetryAsync
	#region Dispose interfaces

	/****************************************/
	// Dispose interfaces
	/****************************************/
	public async ValueTask DisposeAsync()
	{
		// Repeated calls return early once _disposed is set. With requests still active, the real
		// disposal is left to the last TryRealDisposeAfterDecrementActiveReqsAsync.
		await _disposeLock.WaitAsync().ConfigureAwait(false);
		try
		{
			if (_disposed) return;

			_disposed = true;
			if (_activeRequests == 0)
				await RealDisposeAsync();
		}
		finally
		{
			_disposeLock.Release();
		}
	}

	/// <summary>
	/// Cancels the shared source first, so in-flight linked tokens fire, and then disposes the
	/// client with its handler and the source. Exceptions are logged rather than thrown.
	/// </summary>
	public async ValueTask RealDisposeAsync()
	{
		try
		{
			// Must come before _cts.Dispose, because cancelling a disposed source throws
			// ObjectDisposedException.
			await _cts.CancelAsync();
			_httpClient.Dispose();
			_cts.Dispose();

		}
		catch (Exception ex)
		{
			logger?.LogException(ex);
		}
	}

	/// <summary>
	/// Callers await this before their try block. When it throws, the count was never raised, and
	/// no decrement follows.
	/// </summary>
	private async Task ThrowIfDisposedOrIncrementActiveReqsAsync()
	{
		await _disposeLock.WaitAsync().ConfigureAwait(false);
		try
		{
			if (_disposed)
				throw new ObjectDisposedException(nameof(HttpClientService));

			_activeRequests++;
		}
		finally { _disposeLock.Release(); }
	}

	/// <summary>
	/// Example: two requests are active when DisposeAsync runs. The first to finish leaves the
	/// count at 1, and the second brings it to 0 and calls RealDisposeAsync.
	/// </summary>
	private async Task TryRealDisposeAfterDecrementActiveReqsAsync()
	{
		await _disposeLock.WaitAsync().ConfigureAwait(false);
		try
		{
			_activeRequests--;
			if (_disposed && _activeRequests == 0)
				await RealDisposeAsync();
		}
		finally { _disposeLock.Release(); }
	}

	#endregion Dispose interfaces

	#endregion
}
