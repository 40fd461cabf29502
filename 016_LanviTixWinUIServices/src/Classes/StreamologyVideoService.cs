/*
 * Reads video data from a REST-style endpoint under videoBaseUrl. One call reads the viewer count
 * and the other reads camera details. Both build the URL by plain concatenation, request it
 * through IHttpClientService and deserialize the JSON on 200 OK. A blank body gives null. The
 * camera call also treats 404 as null, while the count call passes 404 to the status-based throw
 * helper along with every other non-OK code. The logger is optional and is only used to note
 * successful retrievals.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Acme.Core;
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Classes;

public class StreamologyVideoService : IStreamologyVideoService
{
    private readonly string userAgent;
    private readonly ILanviTixLogger logger;
    private readonly TimeSpan cancellationDelay;
    private readonly IHttpClientService httpClientService;
    private readonly string videoBaseUrl;

    public StreamologyVideoService(string userAgent,
                                   string videoBaseUrl,
                                   IHttpClientService httpClientService,
                                   int cancellationDelaySeconds = 30,
                                   ILanviTixLogger? logger = null)
    {
        ArgumentNullException.ThrowIfNull(userAgent);
        ArgumentNullException.ThrowIfNull(httpClientService);
        ArgumentNullException.ThrowIfNull(videoBaseUrl);

        this.userAgent = userAgent;
        this.logger = logger;
        cancellationDelay = TimeSpan.FromSeconds(cancellationDelaySeconds);
        this.httpClientService = httpClientService;
        this.videoBaseUrl = videoBaseUrl;
    }

    public async Task<Core.Models.Streamology.StreamologyVideoCountInformation?> GetStreamologyVideoCountInformationAsync(
        string videoName)
    {
        // For base B and name cam1 this yields B/cam1/viewers/count; videoName is inserted without
        // escaping.
        string videoUrlWithName = videoBaseUrl + "/" + videoName + "/viewers/count";
        (string json, HttpStatusCode httpStatusCode) = await httpClientService.GetDataCodeAsync(videoUrlWithName);

        if (httpStatusCode == HttpStatusCode.OK)
        {
            logger?.LogInformation("json retrieved from " + videoUrlWithName);
            if (!string.IsNullOrWhiteSpace(json))
            {
                var streamologyVideoCountInformation =
                    JsonConvert.DeserializeObject<Core.Models.Streamology.StreamologyVideoCountInformation>(json);
                return streamologyVideoCountInformation;
            }
            // A 200 response with an empty or whitespace body means no count information, not an
            // error.
            return null;
        }

        return ExceptionEmitterHelper
            .ThrowExceptionBasedOn<Core.Models.Streamology.StreamologyVideoCountInformation>(httpStatusCode);
    }

    public async Task<Core.Models.Streamology.CameraStreamologyInformation?> GetCameraStreamologyInformationAsync(string videoName)
    {
        string videoUrlWithName = videoBaseUrl + "/" + videoName;
        (string json, HttpStatusCode httpStatusCode) = await httpClientService.GetDataCodeAsync(videoUrlWithName);

        if (httpStatusCode == HttpStatusCode.OK)
        {
            logger?.LogInformation("json retrieved from " + videoUrlWithName);
            if (!string.IsNullOrWhiteSpace(json))
            {
                var streamologyInformationContainer =
                    JsonConvert.DeserializeObject<Core.Models.Streamology.StreamologyInformationContainer>(json);
                // The payload sits inside a container object. A JSON null container, or one
                // without Data, gives null.
                return streamologyInformationContainer?.Data;
            }
            return null;
        }

        // A missing camera is an expected outcome here and returns null instead of throwing.
        if (httpStatusCode == HttpStatusCode.NotFound)
        {
            return null;
        }

        return ExceptionEmitterHelper
            .ThrowExceptionBasedOn<Core.Models.Streamology.CameraStreamologyInformation>(httpStatusCode);
    }
}
