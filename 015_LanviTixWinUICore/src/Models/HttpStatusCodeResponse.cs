/*
 * Pairs an optional HTTP status code with an optional model of type TModel, both read-only after
 * construction.
 */
using System.Net;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models
{
	public class HttpStatusCodeResponse<TModel>
	{
		public HttpStatusCodeResponse(HttpStatusCode? httpStatusCode, TModel? model = default)
		{
			HttpStatusCode = httpStatusCode;
			Model = model;
		}

		public TModel? Model { get; }
		public HttpStatusCode? HttpStatusCode { get; }
	}
}
