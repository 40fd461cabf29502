/*
 * Fetches one avalanche record by id over HTTP and maps the status code to a result. On OK the
 * body is parsed as JSON into AvalancheResponse. NotFound gives an empty payload. Any other
 * status, or OK with no body, goes to the shared exception helper.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using Acme.Core;
using LanviTix.WinUI.Common.Services;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.StaticHelpers;
using Newtonsoft.Json;
using LanviTix.WinUI.Core.Classes.Services;

#nullable enable

namespace LanviTix.WinUI.Services.Classes
{
    public class AvalancheService : IAvalancheService
    {
        private readonly IHttpClientService httpClientService;
        private readonly IClientSettings clientSettings;
        private readonly ILanviTixLogger logger;
        private readonly string avalancheBaseUrl;

        public AvalancheService(
            IHttpClientService httpClientService,
            IClientSettings clientSettings,
            ILanviTixLogger logger,
            string avalancheBaseUrl)
        {
            this.httpClientService = httpClientService;
            this.clientSettings = clientSettings;
            this.logger = logger;
            this.avalancheBaseUrl = avalancheBaseUrl;
        }

        public async Task<HttpStatusCodeResponse<AvalancheResponse>> GetAvalancheAsync(string avalancheId)
        {
            // The URL is built by plain concatenation as base + "/" + id, so a base that already
            // ends in a slash yields a double slash.
            string targetUri = avalancheBaseUrl + "/" + avalancheId;

            var response = await httpClientService.GetDataCodeAsync(targetUri);
#nullable enable
            // Splits the client's response into the body text and the HTTP status used by the
            // switch.
            var (data, statusCodeResponse) = response;
            
            switch (statusCodeResponse)
            {
                case HttpStatusCode.OK:
                    // An OK status with a null body counts as a failure and goes to the exception
                    // helper with the OK status.
                    if (data is not null)
                    {
                        // Newtonsoft returns null for a body that is the JSON literal null; the !
                        // only silences the compiler, so the wrapped payload can still be null.
                        var root1 = JsonConvert.DeserializeObject<AvalancheResponse>(data);
                        return new HttpStatusCodeResponse<AvalancheResponse>(statusCodeResponse, root1!);
                    }
                    else
                    {
                        // The helper is generic in its return type, so its result can be returned
                        // directly as the response type.
                        return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<AvalancheResponse>>(statusCodeResponse);
                    }
                // Returned as a normal result with a null payload, so callers must check the data
                // for null instead of catching an exception.
                case HttpStatusCode.NotFound:
                    //not really an error. Just no data to display.
                    return new HttpStatusCodeResponse<AvalancheResponse>(statusCodeResponse, null);
                default:
                    // Every status other than OK and NotFound is handed to the same helper.
                    return ExceptionEmitterHelper.ThrowExceptionBasedOn<HttpStatusCodeResponse<AvalancheResponse>>(statusCodeResponse);
            }
        }
    }
}
