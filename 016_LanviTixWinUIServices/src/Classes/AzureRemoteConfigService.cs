/*
 * Downloads a JSON override document and deserializes it into ConfigOverrideModel. The public
 * method picks the in-house or test file name from the app config and appends the current UTC tick
 * count as a query string. The private fetch sends the installation id as a device header and
 * returns the body only on HTTP 200. Failures at either level are logged and end in null or an
 * empty string rather than an exception.
 */
using System;
using System.Globalization;
using System.Net;
using System.Threading.Tasks;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.Settings;
using Newtonsoft.Json;
using System.Collections.Generic;
using LanviTix.WinUI.Core.Classes.Services;
using Microsoft.Extensions.Logging;
using Acme.Core;

namespace LanviTix.WinUI.Services.Classes
{

    public class AzureRemoteConfigService
    {
        private readonly string baseUrl;
        readonly IHttpClientService httpClientService;

        /// <summary>
        /// File names are appended directly to baseUrl, so it must end with a slash.
        /// </summary>
        public AzureRemoteConfigService(IHttpClientService httpClientService, string appInstallationId, string baseUrl = "https://etc-content.example/weburls/v2/")
        {
            this.AppInstallationId = appInstallationId;
            this.baseUrl = baseUrl;
            this.httpClientService = httpClientService;
        }

        public string AppInstallationId { get; }

        public async Task<ConfigOverrideModel?> GetConfigOverrideModelByAzureStorageAsync(ILanviTixAppConfig? appSettings)
        {
            string targetUri;

            // A null appSettings, like a non-in-house one, selects the test file.
            if (appSettings is not null && appSettings.IsInHouse)
            {
                // The tick count makes each request URL distinct, for example "win-inhouse.json?"
                // followed by the current tick count, so an HTTP cache will not match an earlier
                // request.
                targetUri = baseUrl + "win-inhouse.json?" + DateTime.UtcNow.Ticks.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                targetUri = baseUrl + "win-test.json?" + DateTime.UtcNow.Ticks.ToString(CultureInfo.InvariantCulture);
            }

            try
            {
                LoggingExtensions._logger?.Log("uri for setting retrieval is " + targetUri);

                var response = await this.GetWu6ResponseAsync(targetUri);
                LoggingExtensions._logger?.Log(
                    $"ConfigOveride response received ({response?.Length ?? 0} characters)");
                // The fetch returns an empty string for a non-200 status or an exception, and that
                // case becomes null here.
                if(!String.IsNullOrWhiteSpace(response))
                {
                    // Malformed JSON makes DeserializeObject throw, which the catch below turns
                    // into a logged warning and null.
                    var configOverrideModel = JsonConvert.DeserializeObject<ConfigOverrideModel>(response);
                    return configOverrideModel;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                LoggingExtensions._logger?.Log(
                    "Error retrieving configuration URLs from " + targetUri +
                    ".  Using hard coded values",
                    LogLevel.Warning
                );
                return null;
            }


        }

        private async Task<string> GetWu6ResponseAsync(string targetUri)
        {

            try
            {

                // The header value is a one-element list holding the installation id given to the
                // constructor.
                var response = await httpClientService.GetDataCodeAsync(targetUri,
                    new HttpRequestHeaderSet(
                        new Dictionary<string, List<string>>()
                        {
                            ["x-mrs-device-id"] = new List<string>(1) { this.AppInstallationId}
                        }
                    )
                    { }


                    );

                var (data, statusCodeResponse) = response;

                // Any status other than 200 becomes an empty string. On 200 the body is returned
                // as received.
                return (statusCodeResponse == HttpStatusCode.OK) ? data : string.Empty;



            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller sees the same empty string
                // as a non-200 status.
                LoggingExtensions._logger?.Log(ex);
                return String.Empty;
            }
        }
    }
}
