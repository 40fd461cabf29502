/*
 * Declares the HTTP layer in two levels. IHttpClientService covers GET, POST, PUT, DELETE and
 * PATCH, each with an optional header set. Methods ending in DataCode return a nullable body
 * string paired with the HttpStatusCode, and the plain verb methods return the raw
 * HttpResponseMessage. IHttpService adds a cancellable generic GET that is limited to reference
 * types.
 */
using LanviTix.WinUI.Core.Classes.Services;
using System.Net;
using System.Net.Http;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IHttpClientService
{
	Task<T> GetDataAsync<T>
        (string url, HttpRequestHeaderSet? httpRequestHeaderSet = null);
	
	/// <summary>
	/// This non-generic overload returns the body as a string, while the generic one above returns
	/// T.
	/// </summary>
	Task<string> GetDataAsync
        (string url, HttpRequestHeaderSet? httpRequestHeaderSet = null);

	Task<string?> GetRawWeatherWarningAsync
		(string url, string warningId, HttpRequestHeaderSet? httpRequestHeaderSet = null);

	Task SendTelemetryAsync(string url);
	
	Task<(string?, HttpStatusCode)> GetDataCodeAsync
        (string url, HttpRequestHeaderSet? httpRequestHeaderSet = null);

	Task<HttpResponseMessage> GetResponseMessageAsync
		(string url, HttpRequestHeaderSet? httpRequestHeaderSet = null);

	Task<(string?, HttpStatusCode)> PostDataCodeAsync
		(string url, string jsonPayload, HttpRequestHeaderSet? httpRequestHeaderSet = null);

	Task<HttpResponseMessage> PostAsync
		(string url, string jsonPayload, HttpRequestHeaderSet? httpRequestHeaderSet = null);
	
	/// <summary>
	/// Put and Patch default the JSON payload to null, unlike the JSON Post calls, where the string
	/// is required.
	/// </summary>
	Task<(string?, HttpStatusCode)> PutDataCodeAsync
		(string url, string? jsonPayload = null, HttpRequestHeaderSet? httpRequestHeaderSet = null);

	Task<HttpResponseMessage> PutAsync
		(string url, string? jsonPayload = null, HttpRequestHeaderSet? httpRequestHeaderSet = null);
	
	/// <summary>
	/// This overload takes a prepared HttpContent body instead of a JSON string.
	/// </summary>
	Task<(string?, HttpStatusCode)> PostDataCodeAsync(string url, HttpContent httpContent,
		HttpRequestHeaderSet? httpRequestHeaderSet = null);
	
	/// <summary>
	/// Delete returns only the status code, with no body.
	/// </summary>
	Task<HttpStatusCode> DeleteDataCodeAsync
        (string url, HttpRequestHeaderSet? httpRequestHeaderSet = null);

	Task<(string?, HttpStatusCode)> PatchDataCodeAsync
		(string url, string? jsonPayload = null, HttpRequestHeaderSet? httpRequestHeaderSet = null);

	Task<HttpResponseMessage> PatchAsync
		(string url, string? jsonPayload = null, HttpRequestHeaderSet? httpRequestHeaderSet = null);
}
public interface IHttpService : IHttpClientService
{
    /// <summary>
    /// Its CancellationToken? parameter has no default, so a call that passes only a URL binds to
    /// the inherited GetDataAsync&lt;T&gt;, which has no class constraint.
    /// </summary>
    Task<T?> GetDataAsync<T>(string url, CancellationToken? cancellationToken) where T : class; 
}
