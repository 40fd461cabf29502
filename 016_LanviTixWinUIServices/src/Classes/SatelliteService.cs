/*
 * Retrieves the featured satellites and single satellites by id over HTTP, and deserializes the
 * JSON bodies with Newtonsoft.Json.
 */
using System.Net;

using Acme.Core;

using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;

using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Classes;

public class SatelliteService
	: ISatelliteService
{
	readonly string featuredUrl;
	readonly string getSatelliteUrl;
	readonly IHttpClientService httpClientService;

	public SatelliteService(IHttpClientService httpClientService,string featuredUrl, string getSatelliteUrl)
	{
		ArgumentNullException.ThrowIfNull(featuredUrl);
		ArgumentNullException.ThrowIfNull(getSatelliteUrl);
		ArgumentNullException.ThrowIfNull(httpClientService);

		this.featuredUrl = featuredUrl;
		this.getSatelliteUrl = getSatelliteUrl;
		this.httpClientService = httpClientService;
	}


	public async Task<IEnumerable<Satellite>> GetFeaturedSatellitesAsync()
	{
		var (data, code) = await httpClientService.GetDataCodeAsync(featuredUrl);

		// Any success code passes here, while the single-satellite lookup below accepts only 200
		// OK.
		if (code.IsSuccessCode())
		{
			if (!string.IsNullOrWhiteSpace(data))
			{
				var myPayload = JsonConvert.DeserializeObject<IEnumerable<Satellite>>(data);

				return myPayload;
			}

			return default;
		}

		return ExceptionEmitterHelper.ThrowExceptionBasedOn< IEnumerable<Satellite>>(code);
	}

	public async Task<Satellite> GetSatelliteAsync(string id)
	{
		// string.Format inserts the id, so the configured URL must contain a {0} placeholder. A
		// null id is inserted as an empty string.
		var url = string.Format(getSatelliteUrl, id);
		var (data, code) = await httpClientService.GetDataCodeAsync(url);
		if (code == HttpStatusCode.OK && data != null)
		{
			if (!string.IsNullOrWhiteSpace(data))
			{
				var satellite = JsonConvert.DeserializeObject<Satellite>(data);

				return satellite;
			}

			return default;
		}

		// A 404 returns null instead of an exception, so callers see an unknown id the same way as
		// an empty body. Every other failure status throws.
		if (code == HttpStatusCode.NotFound)
		{
			return default;
		}

		return ExceptionEmitterHelper.ThrowExceptionBasedOn<Satellite>(code);
	}
}
