using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net;

namespace Acme.Core;

public static class ExceptionEmitterHelper
{
	//New method to check if an object is null
	public static void CheckForNullArguments(string message, params object?[]? input)
	{
		// A null array passes. Only a null element throws.
		if (input != null)
		{
			if (input.Any(e => e == null))
			{
				throw new ArgumentNullException(message ?? string.Empty);
			}
		}
	}

	//New method to check if an object is null.Override method with other method signature
	public static void CheckForNullArguments(params object?[]? input)
	{
		CheckForNullArguments(string.Empty, input);
	}

	/// <summary>
	/// ThrowExceptionMessage aims to share a basic exceptiaon similar to other namespaces in .net.
	/// </summary>
	/// <param name="value">value of the </param>
	/// <param name="valueExpression">the value name represetned as a string</param>
	public static void ThrowWhenNull([NotNull] this object? value, string valueExpression = "")
	{
		// A missing or blank name falls back to "value" in the exception.
		if (string.IsNullOrWhiteSpace(valueExpression))
		{
			valueExpression = "value";
		}

		// An empty or whitespace string is treated like null and throws ArgumentNullException.
		if (value is string && string.IsNullOrWhiteSpace(value as string))
		{
			// Breaks into the debugger before throwing, so the caller is easy to find while
			// debugging.
			if (Debugger.IsAttached)
			{
				Debugger.Break();
			}
			throw new ArgumentNullException(valueExpression);
		}

		if (value is null)
		{
			if (Debugger.IsAttached)
			{
				Debugger.Break();
			}
			ArgumentNullException.ThrowIfNull(value, valueExpression);
		}
	}


	//------------------------------------------------------------------------------
	// Define a function that throws an HttpResponseException based on the code
	//------------------------------------------------------------------------------
	public static T ThrowExceptionBasedOn<T>(HttpResponseMessage responseMessage)
	{
		ArgumentNullException.ThrowIfNull(responseMessage);

		throw new HttpResponseException(responseMessage.StatusCode);
	}

	public static T ThrowExceptionBasedOn<T>(HttpStatusCode statusCode)
	{
		throw new HttpResponseException(statusCode);
	}

	/// <summary>
	/// The exception argument is not attached to the thrown exception.
	/// </summary>
	public static T ThrowExceptionBasedOn<T>(HttpResponseMessage responseMessage,Exception exception)
	{
		ArgumentNullException.ThrowIfNull(responseMessage);
		throw new HttpResponseException(responseMessage.StatusCode);
	}

	public static T ThrowExceptionBasedOn<T>(HttpStatusCode statusCode, Exception exception)
	{
		throw new HttpResponseException(statusCode);
	}
}

/// <summary>
/// A special type of exception ment to work with rest API Calls.
/// usually BackendService (if you use AppService), can throw this type of exceptions as they
/// hso the url in which the service have called, the expections, and the data passed shoulld call
/// this secific exception 
/// </summary>
public class BackendServiceException : Exception
{
	public string Url { get; }

	public BackendServiceException(string message, Uri url) : this(message, url.ToString()) { }

	public BackendServiceException(string message, string url) : base(message)
	{
		Url = url;
	}

	public void AddData(object key, object value)
	{
		Data.Add(key, value);
	}
}

public class HttpResponseException : Exception
{
	public HttpResponseException(HttpStatusCode code) : base(code.ToString())
	{
		Code = code;
	}

	public HttpStatusCode Code { get; }
}
