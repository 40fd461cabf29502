/*
 * Fetches a power-outage feature collection from a configured URL through the injected HTTP client
 * and deserializes its JSON body with Newtonsoft.Json; any non-OK status becomes an exception.
 */
using System.Net;

using Acme.Core;

using Microsoft.Extensions.Logging;

using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.Poweroutage;

using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Classes;

public class PoweroutageService
	: IPoweroutageService
{
	readonly string userAgent;
	readonly string poweroutageListUrl;
	readonly IHttpClientService httpClientService;
	readonly ILanviTixLogger logger;

	public PoweroutageService(string userAgent, string poweroutageListUrl, IHttpClientService httpClientService,int cancellationDelaySeconds = 30, ILanviTixLogger logger = default)
	{
		ArgumentNullException.ThrowIfNull(userAgent);
		ArgumentNullException.ThrowIfNull(poweroutageListUrl);
		ArgumentNullException.ThrowIfNull(httpClientService);

		this.userAgent = userAgent;
		this.poweroutageListUrl = poweroutageListUrl;
		this.httpClientService = httpClientService;
		this.logger = logger;
	}


	public async Task<PoweroutageFeatureCollection> GetPoweroutageFeatureCollectionAsync()
	{
		// Only exactly 200 OK counts as success here, so any other status, including 204 or 404,
		// goes to the throwing helper.
		var (data, code) = await this.httpClientService.GetDataCodeAsync(this.poweroutageListUrl);
		
		if (code == HttpStatusCode.OK)
		{
			this.logger?.LogInformation("GetPoweroutageFeatureCollectionAsync ");

			if (!string.IsNullOrWhiteSpace(data))
			{
				var myPayload = JsonConvert.DeserializeObject<PoweroutageFeatureCollection>(data);

				return myPayload;
			}

			// An OK response with an empty or whitespace body returns null instead of throwing.
			return default;
		}

		return this.ThrowExceptionBasedOn< PoweroutageFeatureCollection>(code);
	}
	
	/// <summary>
	/// Its return type T lets callers use it as a return expression. It always throws, and the
	/// status name (for example "NotFound") is the message.
	/// </summary>
	T ThrowExceptionBasedOn<T>(HttpStatusCode code)
	{
		throw new Exception($"{code}");
	}
}
