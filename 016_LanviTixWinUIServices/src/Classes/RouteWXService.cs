/*
 * Requests a driving route between a vehicle's trip start and end points, decodes the encoded
 * polyline in the JSON "points" field into a point collection, and stores the raw payload and the
 * points on the vehicle. Failures go to the view model instead of being thrown. A vehicle that is
 * not valid for routing sets a load-failed status. Exceptions during download or parsing are
 * logged and recorded as LastException.
 */
using Acme.Core;
using Acme.Core.Geo;
using Acme.Core.Geo.Collections;

using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.RoadWeather;

using Newtonsoft.Json.Linq;

using PolylinerNet;

namespace LanviTix.WinUI.Services.Classes;

public class RouteWXService
	: IRouteWXService
{
	private readonly IHttpClientService _downloadService;
	private readonly ILanviTixLogger _logger;

	public RouteWXService(IHttpClientService downloadService, ILanviTixLogger logger)
	{
		_downloadService = downloadService;
		_logger = logger;
	}

	public async Task RecalculateRouteAsync(IRouteCastViewModel routeCastViewModel, Vehicle vehicle)
	{
		if (!vehicle.IsValidForRoute)
		{
			routeCastViewModel.LastException = new InvalidOperationException("Incomplete data to calculate a route");
			routeCastViewModel.RouteProcessStatus = IRouteCastViewModel.RouteProcessStatusType.RouteLoadFailed;
			return;
		}
		try
		{
			var payload = await this.RouteCastPayloadAsync(vehicle.TripStartPoint.Point, vehicle.TripEndPoint.Point);
			// The raw payload is stored before parsing, so it stays on the vehicle even if parsing
			// or decoding fails below.
			vehicle.RouteData = payload;

			var parsedJson = JObject.Parse(payload);
			var encoded = parsedJson["points"]!.Value<string>();

			var polyliner = new Polyliner();
			var points = new PointCollection();
			foreach (var p in polyliner.Decode(encoded))
				points.Add(new Point(p.Latitude, p.Longitude));
			vehicle.Route = points;
			// This line runs only when decoding succeeds. After an exception the flag keeps its
			// old value and Route is not replaced.
			vehicle.IsRouteUpdateNeeded = false;
		}
		catch (Exception ex)
		{
			_logger.Log(ex);
			routeCastViewModel.LastException = ex;
		}
	}

	internal async Task<string> RouteCastPayloadAsync(Point origin, Point destination)
	{
		// F6 gives six decimals, about 0.1 m of latitude, e.g. 47.6062095 becomes 47.606210; the
		// format uses the invariant culture.
		var url = FormattableString.Invariant($"{UrlManager.RouteCastRootUrl}driving_route?origin={origin.Lat:F6},{origin.Lon:F6}&destination={destination.Lat:F6},{destination.Lon:F6}&routeEngine=azure");
		return await _downloadService.GetDataAsync(url);
	}
}
