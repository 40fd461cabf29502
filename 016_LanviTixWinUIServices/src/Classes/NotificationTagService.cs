/*
 * Reports this installation's push registration to a notification backend over HTTP PUT, in two
 * independent calls. UpdateCurrentPositionAsync sends the device's rounded position, push token,
 * platform string and licence state as JSON to the devices endpoint. UpdatePushAlertTagsAsync
 * sends the tag list to a URL that holds the installation id and a revision number kept in the
 * client settings, and bumps that revision after each accepted request. Both throw
 * HttpRequestException on a non-success status.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Acme.Core;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Models;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Services.Classes
{
    public class NotificationTagService : INotificationTagService
    {
        /// <summary>
        /// Prefix for both endpoints; each request appends a path that begins with "/".
        /// </summary>
        private readonly string notificationBaseUri;

        private readonly IClientSettings clientSettings;

        private readonly ITectonicSettings tectonicSettings;

        private readonly TimeSpan cancellationDelay;

        private readonly ILanviTixApp lanviTixApp;
        private readonly IIdentityServices _identityService;
       
        private readonly IHttpClientService httpClientService;

        /// <summary>
        /// Only the base URL and the two settings objects are checked for null here; the other
        /// dependencies are stored as given.
        /// </summary>
        public NotificationTagService(IHttpClientService httpClientService, string notificationBaseUrl, IClientSettings clientSettings, ITectonicSettings tectonicSettings, ILanviTixApp lanviTixApp, ILanviTixLogger logger, IIdentityServices identityservice, int cancellationDelaySeconds = 30)
        {
            ArgumentNullException.ThrowIfNull(notificationBaseUrl, nameof(notificationBaseUrl));

            ArgumentNullException.ThrowIfNull(clientSettings, nameof(clientSettings));
            ArgumentNullException.ThrowIfNull(tectonicSettings, nameof(tectonicSettings));
           
            this.notificationBaseUri = notificationBaseUrl;
            this.clientSettings = clientSettings;
            this.tectonicSettings = tectonicSettings;
            this.lanviTixApp = lanviTixApp;
          
            this.cancellationDelay = TimeSpan.FromSeconds(cancellationDelaySeconds);
          
            _identityService = identityservice;
      
            this.httpClientService = httpClientService;
        }

        /// <summary>
        /// Builds a TagPositionInformation from the point and the client settings, serializes it
        /// with Newtonsoft.Json and PUTs it to "{base}/devices", sending the installation id in the
        /// x-mrs-device-id header as well.
        /// </summary>
        public async Task UpdateCurrentPositionAsync(IPoint point)
        {
            // Store builds, and packaged enterprise builds, report as "windows.lanvitix" or
            // "windows.lanvitixadfree"; every other build reports as "windows.native".
            bool classic = lanviTixApp.AppConfiguration.IsStoreRelease || (lanviTixApp.AppConfiguration.IsEnterprise && DeploymentHelper.IsPackaged);
            // Without a push token there is nothing to register, so the call returns quietly
            // instead of throwing.
            if (clientSettings.PushToken == null)
            {
                return;
            }

            ExceptionEmitterHelper.ThrowWhenNull(clientSettings.AppInstallationId, nameof(clientSettings.AppInstallationId));
            ExceptionEmitterHelper.ThrowWhenNull(point, nameof(point));
            ExceptionEmitterHelper.ThrowWhenNull(clientSettings.PushToken, nameof(clientSettings.PushToken));

            // Only the exact (0,0) point is rejected; a point with just one zero coordinate
            // passes.
            if (point.Lat == 0 && point.Lon == 0)
            {
                throw new ArgumentException("NotificationTagServiceUpdateCurrentPositionAsync does not accept the (0,0) point value");
            }

            string os = "lanvitix";
            string mode = "";
            if (classic)
            {
                if (lanviTixApp.AppConfiguration.IsPro)
                    mode = "adfree";
            }
            else
            {
                os = "native";
            }
            // For example, a Pro store build gives "windows.lanvitixadfree", a non-Pro store build
            // gives "windows.lanvitix", and an unpackaged enterprise build gives "windows.native"
            // whatever its Pro flag.
            string platform = $"windows.{os}{mode}";
            // Coordinates are rounded to three decimals, so 48.85661 becomes 48.857. LastOpen is
            // converted to UTC before formatting, so the literal trailing Z is correct.
            var positionInformation = new TagPositionInformation()
            {
                Id = clientSettings.AppInstallationId!,
                Lat = Math.Round(point.Lat, 3),
                Lon = Math.Round(point.Lon, 3),
                Token = clientSettings.PushToken!,
                Platform = platform,
                Version = 5,
                LastOpen = clientSettings.PushNotificationLastOpen.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"),
                IsSubscriber = _identityService.LicenseService.LicenseLevel == LicenseLevelType.Premium,
            };

            var json = JsonConvert.SerializeObject(positionInformation);
            string easUrl = notificationBaseUri + "/devices";
            var (response, httpStatusCode) = await httpClientService.PutDataCodeAsync(
                easUrl, json,
                new HttpRequestHeaderSet(new Dictionary<string, List<string>>()
                {
                    {
                        "x-mrs-device-id", new List<string>(1)
                        {
                            clientSettings.AppInstallationId!
                        }
                    },
                }));

            // Any non-success status becomes an HttpRequestException; the response body is not
            // read.
            if (!httpStatusCode.IsSuccessCode())
            {
                throw new HttpRequestException($"Request failed with status code {httpStatusCode}");
            }
        }

        /// <summary>
        /// PUTs the JSON-serialized tag list to "{base}/tags/windows/{installation id}/{revision}".
        /// The language, reduced by GetAvailableLanguage, goes in the x-mrs-tags-language header.
        /// </summary>
        public async Task UpdatePushAlertTagsAsync(List<string> tags, string language)
        {
            ExceptionEmitterHelper.ThrowWhenNull(clientSettings.AppInstallationId, nameof(clientSettings.AppInstallationId));
            ExceptionEmitterHelper.ThrowWhenNull(clientSettings.UserAgent, nameof(clientSettings.UserAgent));

            var json = JsonConvert.SerializeObject(tags);
            string availableLanguage = GetAvailableLanguage(language);
            // The current revision number is part of the path, so the next call only uses a new
            // number after the increment below.
            string requestUrl = $"{notificationBaseUri}/tags/windows/{clientSettings.AppInstallationId}/{clientSettings.PushNotificationTagsRevisionNumber}";

            var (response, httpStatusCode) = await httpClientService.PutDataCodeAsync(
                requestUrl,
                json,
                new HttpRequestHeaderSet(new Dictionary<string, List<string>>()
                {
                    {
                        "x-mrs-tags-language", new List<string>(1)
                        {
                            availableLanguage
                        }
                    },
                })
            );

            // On failure the revision stays unchanged, so a retry reuses the same number.
            if (httpStatusCode.IsSuccessCode())
            {
                ++clientSettings.PushNotificationTagsRevisionNumber;
            }
            else
            {
                throw new HttpRequestException($"Request failed with status code {httpStatusCode}");
            }
        }

        /// <summary>
        /// Maps a culture tag to one of three languages the backend is sent, with "en" as the
        /// fallback.
        /// </summary>
        private string GetAvailableLanguage(string language)
        {
            if (string.IsNullOrEmpty(language))
            {
                return "en";
            }

            // Only the part before the first hyphen is compared, and the comparison is
            // case-sensitive: "ja-JP" gives "ja", "es" gives "es", and both "fr-FR" and "ES-es"
            // give "en".
            string[] splitted = language.Split('-');
            return splitted[0] switch
            {
                "es" => splitted[0],
                "en" => splitted[0],
                "ja" => splitted[0],
                _ => "en",
            };
        }
    }
}
