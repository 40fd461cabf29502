/*
 * Fetches a published feed of storm chaser videos as a JSON array and looks up one chaser by Id.
 * The list method sends the request with no-cache. On 200 OK it deserializes the body and checks
 * that the feed is a non-empty array with no null elements. Every shape problem is reported as a
 * JsonSerializationException carrying the feed URL. Other statuses go to ExceptionEmitterHelper.
 * The single lookup reuses the full list call and keeps only entries that pass
 * IsUsableStormChaserVideoInformation, so each lookup downloads the whole feed again.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Acme.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Classes;

public class StormChaserVideoService : IStormChaserVideoService
{
    private readonly string userAgent;
    private readonly ILanviTixLogger logger;
    private readonly TimeSpan cancellationDelay;
    private readonly IHttpClientService httpClientService;
    private readonly string stormChaserVideoBaseUrl;

    public StormChaserVideoService(string userAgent,
                                   string stormChaserVideoBaseUrl,
                                   IHttpClientService httpClientService,
                                   int cancellationDelaySeconds = 30,
                                   ILanviTixLogger? logger = null)
    {
        ArgumentNullException.ThrowIfNull(userAgent);
        ArgumentNullException.ThrowIfNull(httpClientService);
        ArgumentNullException.ThrowIfNull(stormChaserVideoBaseUrl);

        this.userAgent = userAgent;
        this.logger = logger;
        // The seconds value is converted once here, so 30 becomes a 30-second TimeSpan.
        cancellationDelay = TimeSpan.FromSeconds(cancellationDelaySeconds);
        this.httpClientService = httpClientService;
        this.stormChaserVideoBaseUrl = stormChaserVideoBaseUrl;
    }

    public async Task<TStormChaserVideoInformation[]?> GetStormChaserVideoInformationsAsync<TStormChaserVideoInformation>()
    where TStormChaserVideoInformation : Core.Models.StormChaserVideo.StormChaserVideoInformation
    {
        (string json, HttpStatusCode httpStatusCode) =
                (await httpClientService.GetDataCodeAsync(stormChaserVideoBaseUrl,
                    new CacheControlHeaderValue { NoCache = true }));

        // Only exactly 200 counts as success here; any other code, including other 2xx codes,
        // reaches the throw helper at the end.
        if (httpStatusCode == HttpStatusCode.OK)
        {
            // A blank body would deserialize to null, so it is rejected first with a clearer
            // message.
            if (string.IsNullOrWhiteSpace(json))
                throw new JsonSerializationException(
                    "Storm chaser published feed returned an empty response. Url=" + stormChaserVideoBaseUrl);

            TStormChaserVideoInformation[]? streamologyVideoInformations;

            try
            {
                streamologyVideoInformations = JsonConvert.DeserializeObject<TStormChaserVideoInformation[]>(json);
            }
            catch (JsonException ex)
            {
                throw new JsonSerializationException(
                    "Storm chaser published feed must be a JSON array. Url=" + stormChaserVideoBaseUrl, ex);
            }

            // Catches a body of JSON null, which deserializes without error.
            if (streamologyVideoInformations is null)
                throw new JsonSerializationException(
                    "Storm chaser published feed must be a JSON array. Url=" + stormChaserVideoBaseUrl);

            // An array such as [{...}, null] parses fine but would yield null entries, so it is
            // rejected here.
            if (streamologyVideoInformations.Any(scvi => scvi is null))
                throw new JsonSerializationException(
                    "Storm chaser published feed must be a JSON array of objects. Url=" + stormChaserVideoBaseUrl);
            return streamologyVideoInformations;
        }

        return ExceptionEmitterHelper
            .ThrowExceptionBasedOn<TStormChaserVideoInformation[]>(httpStatusCode);
    }

    public async Task<TStormChaserVideoInformation?>
        GetStormChaserVideoInformationAsync<TStormChaserVideoInformation>(string streamerIdentity)
        where TStormChaserVideoInformation : Core.Models.StormChaserVideo.StormChaserVideoInformation
    {
        // Returns null when no entry matches. The Id match uses string equality, so it is
        // case-sensitive. Incomplete entries are skipped even when their Id matches.
        return (await GetStormChaserVideoInformationsAsync<TStormChaserVideoInformation>())?
            .FirstOrDefault(scvi =>
                    IsUsableStormChaserVideoInformation(scvi)
                    && scvi.Id == streamerIdentity);
    }

    /// <summary>
    /// An entry counts as usable only when it has a non-blank Id, both coordinates and a non-blank
    /// HTTP Live Streaming URL.
    /// </summary>
    private static bool IsUsableStormChaserVideoInformation(
        Core.Models.StormChaserVideo.StormChaserVideoInformation? stormChaserVideoInformation)
    {
        return stormChaserVideoInformation is not null
               && !string.IsNullOrWhiteSpace(stormChaserVideoInformation.Id)
               && stormChaserVideoInformation.Latitude.HasValue
               && stormChaserVideoInformation.Longitude.HasValue
               && !string.IsNullOrWhiteSpace(stormChaserVideoInformation.HttpLiveStreamUrl);
    }
}
