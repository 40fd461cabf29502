using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

namespace LanviTix.WinUI.Core.Classes.Services;

public class HttpRequestHeaderSet
{
    /// <summary>
    /// Explicitly-set <see cref="AuthenticationHeaderValue"/>.
    /// </summary>
    public AuthenticationHeaderValue? AuthenticationHeaderValue { get; set; } = null;

    /// <summary>
    /// Explicitly-set <see cref="CacheControlHeaderValue"/>.
    /// </summary>
    public CacheControlHeaderValue? CacheControlHeaderValue { get; set; } = null;

    /// <summary>
    /// A general-purpose, case-sensitive list of <b>string</b> values, indexed by key.
    /// </summary>
    public Dictionary<string, List<string>> HeaderList { get; }

    public MediaTypeWithQualityHeaderValue[]? Accept { get; set; }

    public TimeSpan? CancelAfter { get; set; } = null;

    /// <summary>
    /// Constructs an initially empty instance.
    /// </summary>
    public HttpRequestHeaderSet() : this(new())
    {
    }

    /// <summary>
    /// Constructs a new instance using <paramref name="headerList"/>; should include only those headers/values which 
    /// will always be used.
    /// </summary>
    /// <param name="headerList">A <see cref="Dictionary{TKey, TValue}"/> of String keys mapped to a List of String header values. Keys and header values are case sensitive.
    /// Defaults to an empty, case-sensitive dictionary.</param>
    /// <remarks>
    /// <c>AuthenticationHeaderValue</c> & <c>CacheControlHeaderValue</c> may be plugged directly into an instance or its parameter (though in the right way).
    /// </remarks>
    public HttpRequestHeaderSet(Dictionary<string, List<string>> headerList)
    {
        // The dictionary is kept, not copied, so later edits to the caller's dictionary change
        // this set.
        HeaderList = headerList;
    }

    /// <summary>
    /// Lets a bare authorization header be passed wherever a header set is expected.
    /// </summary>
    public static implicit operator HttpRequestHeaderSet(AuthenticationHeaderValue authenticationHeaderValue)
    {
        return new HttpRequestHeaderSet
        {
            AuthenticationHeaderValue = authenticationHeaderValue
        };
    }

    public static implicit operator HttpRequestHeaderSet(CacheControlHeaderValue cacheControlHeaderValue)
    {
        return new HttpRequestHeaderSet
        {
            CacheControlHeaderValue = cacheControlHeaderValue
        };
    }

    /// <summary>
    /// Changes the indicated <see cref="HttpRequestHeaders"/> by adding all <see cref="AuthenticationHeaderValue"/>, <see cref="HeaderList"/>, and <see cref="CacheControlHeaderValue"/> elements.
    /// </summary>
    /// <param name="headers">Target to be updated.</param>
    public void UpdateHttpRequestHeaders(HttpRequestHeaders headers)
    {
        if (AuthenticationHeaderValue != null)
        {
            // Replaces any Authorization already on the target.
            headers.Authorization = AuthenticationHeaderValue;
        }

        foreach (var (key, values) in HeaderList ?? new())
        {
            // Add appends, so calling this twice on the same headers duplicates list values.
            // Headers.Add throws for names that are content headers or invalid.
            headers.Add(key, values);
        }

        if (CacheControlHeaderValue != null)
        {
            // Replaces any existing Cache-Control; it is applied after the list.
            headers.CacheControl = CacheControlHeaderValue;
        }
    }
}
