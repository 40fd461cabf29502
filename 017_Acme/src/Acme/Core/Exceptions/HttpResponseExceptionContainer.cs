/*
 * Wraps an exception and hands the given HTTP status code to the base HttpResponseException,
 * keeping the original exception readable through Exception.
 */
using System.Net;

namespace Acme.Core.Exceptions;

public class HttpResponseExceptionContainer : HttpResponseException
{
    public HttpResponseExceptionContainer(Exception exception, HttpStatusCode code) : base(code)
    {
        Exception = exception;
    }

    public Exception Exception { get; }
}
