/*
 * Looks up a flight plan over HTTP by inserting a flight identifier into a configured URL
 * template. It sends the request with a bearer authorization header and deserializes the JSON
 * reply into FlightPlanInfo. A failed status goes to ExceptionEmitterHelper instead.
 */
using System;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Acme.Core;
using LanviTix.WinUI.Common.Models.Flight;
using LanviTix.WinUI.Core.Interfaces.Flight;
using LanviTix.WinUI.Core.Interfaces.Services;
using Newtonsoft.Json;
#nullable enable

namespace LanviTix.WinUI.Services.Classes
{
    public class FlightService : IFlightService
    {

        private readonly string flightUrl;
        private readonly IHttpClientService httpClientService;

        public FlightService(IHttpClientService httpClientService, string flightUrl)
        {
            ArgumentNullException.ThrowIfNull(flightUrl);
            ArgumentNullException.ThrowIfNull(httpClientService);
            this.flightUrl = flightUrl;
            this.httpClientService = httpClientService;
        }

        public async Task<IFlightPlanInfo> GetFlightPlanInfoAsync(string flightIdent)
        {
            // flightUrl is a composite format string. For example, a template ending in
            // /flights/{0} with ident ABC123 yields /flights/ABC123.
            var url = string.Format(flightUrl, flightIdent);
            var jwt = "YOUR_FLIGHT_API_JWT";
            var (dataString, statusCode) = await httpClientService.GetDataCodeAsync(url, new AuthenticationHeaderValue("Bearer", jwt));
            // A success code with a null body also falls through to ExceptionEmitterHelper.
            if (statusCode.IsSuccessCode() && dataString != null)
            {
                var flightPlanInfo = JsonConvert.DeserializeObject<FlightPlanInfo>(dataString);
                return flightPlanInfo;
            }
            return ExceptionEmitterHelper.ThrowExceptionBasedOn<IFlightPlanInfo>(statusCode);
        }
    }
}
