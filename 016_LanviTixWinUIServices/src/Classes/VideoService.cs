using Acme.Core;
using Acme.Core.Helpers;
using LanviTix.Extensibility;
using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Enums.Video;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.Video;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Services.Classes
{
    /// <summary>
    /// Provides services for retrieving and managing video information, including live broadcast status and video listings.
    /// </summary>
    /// <remarks>VideoService enables interaction with remote video APIs to obtain information about live and
    /// categorized video content. It supports retrieving both basic and extended video data, as well as monitoring the
    /// live status of broadcasts. Instances of this class are suitable for applications that need to display video
    /// catalogs, check for live content, or integrate video streaming features. All video information retrieval methods
    /// are asynchronous and should be awaited to avoid blocking the calling thread.</remarks>
    public class VideoService : IVideoService
    {
        private readonly string userAgent;
        private readonly ILanviTixLogger? logger;
        private readonly TimeSpan cancellationDelay;
        private readonly string videosListUrl;
        private readonly string videosListUrlV3;
        private readonly string videoCategoryVideoListUrl;
        private readonly string videoCategoryVideoListUrlV3;
        private readonly IDeviceRegistrationService deviceRegistrationService;
        private readonly IHttpClientService httpClientService;
        private readonly string videoUrlV3;
        private readonly string webVideoUrlV3;

        /// <summary>
        /// Occurs when the broadcast status of the live video stream changes.
        /// </summary>
        /// <remarks>Subscribe to this event to receive notifications when the live video stream transitions 
        /// between active and inactive states. The event handler receives a boolean value indicating whether the stream 
        /// is currently live (<see langword="true"/>) or not (<see langword="false"/>).</remarks>
        public event EventHandler<bool>? IsLiveBroadcastingUpdate;

        /// <summary>
        /// Initializes a new instance of the VideoService class with the specified configuration and dependencies.
        /// </summary>
        /// <remarks>All parameters except cancellationDelaySeconds and logger are required and must be
        /// non-null. This constructor enables video retrieval and management using the provided URLs and
        /// services.</remarks>
        /// <param name="userAgent">The user agent string. Cannot be null.</param>
        /// <param name="videosListUrl">The URL endpoint for retrieving the list of videos. Cannot be null.</param>
        /// <param name="videosListUrlV3">The URL endpoint for retrieving the list of videos using version 3 of the API. Cannot be null.</param>
        /// <param name="videoCategoryVideoListUrl">The URL endpoint for retrieving videos by category. Cannot be null.</param>
        /// <param name="videoCategoryVideoListUrlV3">The URL endpoint for retrieving videos by category using version 3 of the API. Cannot be null.</param>
        /// <param name="deviceRegistrationService">The service used for device registration authentication. Cannot be null.</param>
        /// <param name="httpClientService">The service used for making HTTP requests to retrieve video data. Cannot be null.</param>
        /// <param name="videoUrlV3">The URL endpoint for retrieving individual video details. Cannot be null.</param>
        /// <param name="webVideoUrlV3">The URL endpoint for retrieving web video content. Cannot be null.</param>
        /// <param name="cancellationDelaySeconds">The cancellation delay, in seconds. Defaults to 30 seconds.</param>
        /// <param name="logger">An optional logger used to record diagnostic and error information. If null, logging is disabled.</param>
        /// <exception cref="ArgumentNullException">Thrown if any of the required parameters (userAgent, videosListUrl, videosListUrlV3, videoCategoryVideoListUrl, videoCategoryVideoListUrlV3, httpClientService, videoUrlV3, webVideoUrlV3) are null.</exception>
        public VideoService(
             string userAgent,
             string videosListUrl,
             string videosListUrlV3,
             string videoCategoryVideoListUrl,
             string videoCategoryVideoListUrlV3,
             IDeviceRegistrationService deviceRegistrationService,
             IHttpClientService httpClientService,
             string videoUrlV3,
             string webVideoUrlV3,
             int cancellationDelaySeconds = 30,
             ILanviTixLogger? logger = null)
        {
            // Only the required strings and the HTTP client service are checked here. The logger
            // is optional.
            ArgumentNullException.ThrowIfNull(userAgent);
            ArgumentNullException.ThrowIfNull(videosListUrl);
            ArgumentNullException.ThrowIfNull(videosListUrlV3);
            ArgumentNullException.ThrowIfNull(videoCategoryVideoListUrl);
            ArgumentNullException.ThrowIfNull(videoCategoryVideoListUrlV3);
            ArgumentNullException.ThrowIfNull(httpClientService);
            ArgumentNullException.ThrowIfNull(videoUrlV3);
            ArgumentNullException.ThrowIfNull(webVideoUrlV3);
            this.userAgent = userAgent;
            this.logger = logger;
            // Seconds are converted once; the default of 30 gives a 00:00:30 span.
            cancellationDelay = TimeSpan.FromSeconds(cancellationDelaySeconds);
            this.videosListUrl = videosListUrl;
            this.videosListUrlV3 = videosListUrlV3;
            this.videoCategoryVideoListUrl = videoCategoryVideoListUrl;
            this.videoCategoryVideoListUrlV3 = videoCategoryVideoListUrlV3;
            this.deviceRegistrationService = deviceRegistrationService;
            this.httpClientService = httpClientService;
            this.videoUrlV3 = videoUrlV3;
            this.webVideoUrlV3 = webVideoUrlV3;
        }

        /// <summary>
        /// Unversioned list endpoint, deserialized into a container of T. No type filter is sent.
        /// </summary>
        public async Task<VideoInformationGeneric<T>?> GetVideoInformationGenericAsync<T>() 
            where T : IVideoEntryBase
            => await GetVideoInformationGenericBaseAsync<VideoInformationGeneric<T>, T>();
        

        /// <summary>
        /// Uses the unversioned list endpoint with Featured as the item type, so no type filter is
        /// sent.
        /// </summary>
        public async Task<VideoInformation?> GetVideoInformationAsync() 
            => await GetVideoInformationGenericBaseAsync<VideoInformation, Featured>();

        /// <summary>
        /// Asynchronously retrieves detailed video information, including lists of preview and live videos, based on
        /// the specified video types.
        /// </summary>
        /// <typeparam name="T">The type of video entry to retrieve. Must implement <see cref="IVideoEntryBase"/>.</typeparam>
        /// <param name="videoTypes">An optional array of <see cref="VideoEntryType"/> values specifying the categories of videos to include. If
        /// null, all video types are included.</param>
        /// <returns>A task that represents the asynchronous operation. The result contains a VideoInformationGeneric{T}
        /// object with lists of preview and live videos matching the specified types, or null if no videos are
        /// found.</returns>
        public async Task<VideoInformationGeneric<T>?> GetVideoInformationGenericV3Async<T>(VideoEntryType[]? videoTypes = null)
            where T : IVideoEntryBase
        {
            // Delegates to the V3 list endpoint. A null filter means all types.
            var entries = await GetVideoInformationGenericBaseV3Async<VideoInformationGeneric<T>, T>(videoTypes);
            return entries;
        }

        /// <summary>
        /// Asynchronously retrieves video information categorized by preview and live videos, optionally filtered by
        /// specified video types.
        /// </summary>
        /// <param name="videoTypes">An optional array of <see cref="VideoEntryType"/> values specifying the categories of video content to include
        /// in the results. If null, all video types are returned.</param>
        /// <returns>A task that represents the asynchronous operation. The result contains a <see
        /// cref="VideoInformation"/> object with preview and live video listings; returns <see langword="null"/> if no
        /// matching videos are found.</returns>
        public async Task<VideoInformation?> GetVideoInformationV3Async(VideoEntryType[]? videoTypes = null)
        {
            // V3 list endpoint with Featured items. A null filter means all types.
            var entries = await GetVideoInformationGenericBaseV3Async<VideoInformation, Featured>(videoTypes);
            return entries;
        }

        /// <summary>
        /// Asynchronously retrieves a collection of video entries from a version 3 API endpoint, optionally filtered by
        /// specified video types.
        /// </summary>
        /// <typeparam name="TGalleryContainer">The type of container that holds the collection of video entries. Must implement IGalleryContainer<TGalleryItem>.</typeparam>
        /// <typeparam name="TGalleryItem">The type representing an individual video entry. Must implement IVideoEntryBase.</typeparam>
        /// <param name="videoTypes">An array of VideoEntryType values specifying which types of videos to include in the result. If null, all
        /// video types are included.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains an instance of TGalleryContainer
        /// with the retrieved video entries, or null if no videos are found.</returns>
        private async Task<TGalleryContainer?> GetVideoInformationGenericBaseV3Async<TGalleryContainer, TGalleryItem>(VideoEntryType[]? videoTypes = null) 
            where TGalleryContainer : IGalleryContainer<TGalleryItem> 
            where TGalleryItem : IVideoEntryBase
        {
            // A null filter is widened to every defined VideoEntryType, so the query always names
            // each type explicitly.
            if (videoTypes == null) { videoTypes = Enum.GetValues<VideoEntryType>(); }
            // The type list is passed as the single "type" query parameter, for example
            // "type=a,b".
            var videosUrlString = UriHelper.CreateUriWithParamters(videosListUrlV3, new()
            {
                { "type", VideoTypesValueToParameterString(videoTypes)}
            });
            // GetDataCodeAsync returns the body and status together, so status handling stays in
            // this method.
            var (json, responseCode) = await httpClientService.GetDataCodeAsync(videosUrlString);
            // A 200 response with a blank or whitespace body returns null instead of throwing. Any
            // non-200 code throws.
            if (responseCode == HttpStatusCode.OK)
            {
                logger?.LogInformation($"json retrieved from {videosUrlString}: SPECIFIC METHOD (GetVideoInformationGenericBaseV3Async<TGalleryContainer, TGalleryItem>( VideoEntryType[]? videoTypes = null ))");
                if (!string.IsNullOrWhiteSpace(json))
                {
                    // The JSON shape must match TGalleryContainer. Malformed JSON raises the
                    // Newtonsoft exception to the caller.
                    var videoInformation = JsonConvert.DeserializeObject<TGalleryContainer>(json);
                    return videoInformation;
                }
                return default;
            }
            else
            {
                return ThrowExceptionBasedOn<TGalleryContainer>(responseCode);
            }
        }

        /// <summary>
        /// Converts an array of video entry types to a comma-separated string of their lowercase names, suitable for use
        /// as a URL query parameter.
        /// </summary>
        /// <param name="videoEntryTypes">The array of video entry types to convert. Each element represents a type of video entry to include in the
        /// resulting string.</param>
        /// <returns>A comma-separated string of lowercase video entry type names if any are provided; otherwise, null.</returns>
        private string? VideoTypesValueToParameterString(VideoEntryType[]? videoEntryTypes)
        {
            // A null or empty array yields null rather than an empty string. Names are lowercased
            // enum member names joined by commas, so two members A and B become "a,b" and keep the
            // array's order.
            if (videoEntryTypes != null && videoEntryTypes.Length >= 1)
            {
                var paramaterString = videoEntryTypes[0].ToString().ToLower();
                // Starts at the second element because the first one was already written without a
                // leading comma.
                for(int k = 1; k < videoEntryTypes.Length; k++)
                {
                    paramaterString += "," + videoEntryTypes[k].ToString().ToLower();
                }
                return paramaterString;
            }
            return null;
        }

        /// <summary>
        /// Asynchronously retrieves video information and deserializes it into the specified gallery container type.
        /// </summary>
        /// <typeparam name="TGalleryContainer">The type of the container that holds the video information. Must implement IGalleryContainer<TGalleryItem>.</typeparam>
        /// <typeparam name="TGalleryItem">The type of the video item contained within the gallery. Must implement IVideoEntryBase.</typeparam>
        /// <returns>A task that represents the asynchronous operation. The task result contains an instance of TGalleryContainer
        /// with the retrieved video information, or null if no content is returned from the service.</returns>
        private async Task<TGalleryContainer?> GetVideoInformationGenericBaseAsync<TGalleryContainer, TGalleryItem>() 
            where TGalleryContainer : IGalleryContainer<TGalleryItem> 
            where TGalleryItem : IVideoEntryBase
        {
            // This endpoint takes no query parameters.
            var (json, responseCode) = await httpClientService.GetDataCodeAsync(videosListUrl);
            // A 200 response with a blank or whitespace body returns null instead of throwing. Any
            // non-200 code throws.
            if (responseCode == HttpStatusCode.OK)
            {
                logger?.LogInformation($"json retrieved from {videosListUrl}: SPECIFIC METHOD (GetVideoInformationGenericBaseAsync<TGalleryContainer, TGalleryItem>)");
                if (!string.IsNullOrWhiteSpace(json))
                {
                    // Malformed JSON raises the Newtonsoft exception to the caller.
                    var videoInformation = JsonConvert.DeserializeObject<TGalleryContainer>(json);
                    return videoInformation;
                }
                return default;
            }
            else
            {
                return ThrowExceptionBasedOn<TGalleryContainer>(responseCode);
            }
        }

        /// <summary>
        /// Asynchronously retrieves a list of videos that belong to the specified category.
        /// </summary>
        /// <param name="categoryId">The unique identifier of the category for which to retrieve videos.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains the videos available in the
        /// specified category.</returns>
        public async Task<VideosListing?> GetCategoryVideosV3Async(int categoryId, VideoEntryType[]? videoTypes = null)
        {
            // videoCategoryVideoListUrlV3 is a composite format template. Its {0} placeholder
            // receives the category id, so ".../categories/{0}/videos" with 7 becomes
            // ".../categories/7/videos".
            var category = string.Format(videoCategoryVideoListUrlV3, categoryId);
            // A null filter is widened to every defined VideoEntryType before the query string is
            // built.
            if (videoTypes == null) { videoTypes = Enum.GetValues<VideoEntryType>(); }
            category = UriHelper.CreateUriWithParamters(category, new()
            {
                { "type", VideoTypesValueToParameterString(videoTypes)}
            });
            // Throws UriFormatException before any request is made if the formatted category URL
            // is not absolute.
            var videosUrl = new Uri(category, UriKind.Absolute);
            // The request uses the string form of the URL; the Uri object serves only for
            // validation and logging.
            var (json, responseCode) = await httpClientService.GetDataCodeAsync(category);
            if (responseCode == HttpStatusCode.OK)
            {
                logger?.LogInformation($"json retrieved from {videosUrl}: SPECIFIC METHOD (GetCategoryVideosV3Async( int categoryId , VideoEntryType[]? videoTypes = null ))");
                if(!string.IsNullOrEmpty(json))
                {
                    var videosInformation = JsonConvert.DeserializeObject<VideosListing>(json);
                    return videosInformation;
                }
            }
            return ThrowExceptionBasedOn<VideosListing>(responseCode);
        }

        /// <summary>
        /// Asynchronously retrieves a list of videos for the specified category.
        /// </summary>
        /// <param name="categoryId">The unique identifier of the category for which to retrieve associated videos.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a VideosListing object with the
        /// list of videos for the specified category.</returns>
        public async Task<VideosListing?> GetCategoryVideosAsync(int categoryId)
        {
            // videoCategoryVideoListUrl must contain a {0} placeholder for the category id.
            var category = string.Format(videoCategoryVideoListUrl, categoryId);
            // Throws UriFormatException before the request if the formatted URL is not absolute.
            var videosUrl = new Uri(category, UriKind.Absolute);
            // The request uses the string form of the URL; the Uri object serves only for
            // validation and logging.
            var (json, responseCode) = await httpClientService.GetDataCodeAsync(category);
            if (responseCode == HttpStatusCode.OK)
            {
                logger?.LogInformation($"json retrieved from {videosUrl}: SPECIFIC METHOD (GetCategoryVideosAsync( int categoryId ))");
                if(!string.IsNullOrEmpty(json))
                {
                    var videosInformation = JsonConvert.DeserializeObject<VideosListing>(json);
                    return videosInformation;
                }
            }
            return ThrowExceptionBasedOn<VideosListing>(responseCode);
        }

        /// <summary>
        /// Throws an exception based on the HTTP response status code and returns a default value of type T.
        /// </summary>
        /// <remarks>This method always throws an exception and never returns normally. Callers should not
        /// expect a value to be returned. The exception message is determined by the HTTP status code of the
        /// response.</remarks>
        /// <typeparam name="T">The type of the value that would be returned if the method did not throw an exception.</typeparam>
        /// <param name="responseMessage">The HTTP response message whose status code determines the exception message. Cannot be null.</param>
        /// <returns>This method always throws an exception and does not return a value.</returns>
        private T? ThrowExceptionBasedOn<T>(System.Net.Http.HttpResponseMessage responseMessage)
        {
            // Rejects a null message before reading its status code. The method always throws and
            // never returns.
            ArgumentNullException.ThrowIfNull(responseMessage);
            throw new Exception($"{responseMessage.StatusCode}");
        }

        /// <summary>
        /// Always throws, with the status name as the message (for example "NotFound"). The generic
        /// return type only lets callers write it as a return expression.
        /// </summary>
        private T? ThrowExceptionBasedOn<T>(HttpStatusCode code)
        {
            throw new Exception($"{code}");
        }

        /// <summary>
        /// Asynchronously determines whether a live video broadcast is currently active and retrieves related video
        /// information if available.
        /// </summary>
        /// <remarks>If an error occurs during the check, the IsLiveBroadcastingUpdate event is raised with
        /// a value of false, and the method returns (false, null). Exceptions during the check are logged if a
        /// logger is configured.</remarks>
        /// <returns>A tuple containing a value indicating whether a live broadcast is active, and the current video information if
        /// available; otherwise, null for video information.</returns>
        public async Task<(bool, VideoInformation?)> IsLiveBroadcastingAsync()
        {
            // Every outcome raises IsLiveBroadcastingUpdate exactly once. This includes non-OK
            // responses, which surface here as exceptions from the fetch.
            try
            {
                var videoInformation = await GetVideoInformationAsync();
                // A null result, whether from an empty body or a null deserialization, counts as
                // not live.
                var islive = videoInformation?.IsLiveFromFeaturedAndFirst() ?? false;
                IsLiveBroadcastingUpdate?.Invoke(this, islive);
                return (islive, videoInformation);
            }
            catch (Exception ex)
            {
                // Failures are swallowed so that polling callers always get a tuple. Without a
                // logger, the exception leaves no trace.
                logger?.LogException(ex);
                // Subscribers are told the broadcast is off whenever the status cannot be
                // determined.
                IsLiveBroadcastingUpdate?.Invoke(this, false);
                return (false, null);
            }
        }

        /// <summary>
        /// Same contract as IsLiveBroadcastingAsync, but the featured list comes from the V3
        /// endpoint with every VideoEntryType requested. Any failure is logged and reported to
        /// subscribers as not live.
        /// </summary>
        public async Task<(bool, VideoInformation?)> IsLiveBroadcastingV3Async()
        {
            try
            {
                var videoInformation = await GetVideoInformationV3Async();
                var islive = videoInformation?.IsLiveFromFeaturedAndFirst() ?? false;
                IsLiveBroadcastingUpdate?.Invoke(this, islive);
                return (islive, videoInformation);
            }
            catch (Exception ex)
            {
                logger?.LogException(ex);
                IsLiveBroadcastingUpdate?.Invoke(this, false);
                return (false, null);
            }
        }

        /// <summary>
        /// Sends a request to record a video view event for the specified video, watcher, and session.
        /// </summary>
        /// <param name="videoId">The unique identifier of the video to record the view for.</param>
        /// <param name="videoWatcherId">The unique identifier of the user or client who is watching the video.</param>
        /// <param name="sessionId">The unique identifier of the current viewing session.</param>
        /// <param name="fromPushNotification">true if the view originated from a push notification; otherwise, false.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains an HttpStatusCodeResponse with
        /// the HTTP status code and an empty string if the operation was successful.</returns>
        /// <exception cref="Exception">Thrown if the server responds with an unexpected status code.</exception>
        public async Task<HttpStatusCodeResponse<string>> PostVideoViewAsync(string videoId, Guid videoWatcherId, string sessionId, bool fromPushNotification)
        {
            // The watcher id is sent as 32 hex digits with no hyphens. FromPushNotification is
            // either true or null, never false.
            var c = new VideoView() { VideoViewPayload = new VideoViewPayload() { VideoId = videoId, VideoWatcherId = videoWatcherId.ToString().Replace("-", ""), SessionId = sessionId, FromPushNotification = !fromPushNotification ? null : true } };
            // The events endpoint and its credential are read from the device registration on
            // every call, so the latest registration values are used.
            var hub = deviceRegistrationService.HubEndpoints;
            var authorization = hub.Events.Authorization;
            var endpoint = hub.Events.Endpoint;
            // The payload is serialized with default Newtonsoft settings.
            var jsonString = JsonConvert.SerializeObject(c);
            // The stored authorization already begins with the scheme "SharedAccessSignature " (22
            // characters with the trailing space). The range drops that prefix so the header does
            // not repeat the scheme; "SharedAccessSignature sr=x" sends only "sr=x". The stored
            // value must be at least 22 characters long, or the range throws.
            var (json, responseCode) = await httpClientService.PostDataCodeAsync(endpoint, jsonString, new AuthenticationHeaderValue("SharedAccessSignature", authorization["SharedAccessSignature ".Length..]));
            // Only 201 Created counts as success. Any other code, including 200, throws with the
            // status name as the message.
            if (responseCode == HttpStatusCode.Created)
            {
                return new(HttpStatusCode.Created, string.Empty);
            }
            return ThrowExceptionBasedOn<HttpStatusCodeResponse<string>>(responseCode);
        }

        /// <summary>
        /// Asynchronously posts a stream view event for the specified video watcher and session.
        /// </summary>
        /// <param name="videoWatcherId">The unique identifier for the video watcher.</param>
        /// <param name="sessionId">The unique identifier for the user session.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains an HttpStatusCodeResponse with
        /// the HTTP status code and an empty string if the operation was successful.</returns>
        /// <exception cref="Exception">Thrown if the server responds with an unexpected status code.</exception>
        public async Task<HttpStatusCodeResponse<string>> PostStreamViewAsync(Guid videoWatcherId, string sessionId)
        {
            // The watcher id is sent as 32 hex digits with no hyphens, matching the format used
            // for video views.
            var c = new StreamView() { StreamViewPayload = new StreamViewPayload() { VideoWatcherId = videoWatcherId.ToString().Replace("-", ""), SessionId = sessionId } };
            // The endpoint and credential are read fresh from the device registration on each
            // call.
            var hub = deviceRegistrationService.HubEndpoints;
            var authorization = hub.Events.Authorization;
            var endpoint = hub.Events.Endpoint;
            var uri = new Uri(endpoint);
            var jsonString = JsonConvert.SerializeObject(c);
            // Strips the scheme prefix from the stored authorization the same way as
            // PostVideoViewAsync, with the same length precondition.
            var (json, responseCode) = await httpClientService.PostDataCodeAsync(endpoint, jsonString, new AuthenticationHeaderValue("SharedAccessSignature", authorization["SharedAccessSignature ".Length..]));
            // Only 201 Created counts as success. Any other code throws with the status name as
            // the message.
            if (responseCode == HttpStatusCode.Created)
            {
                return new(HttpStatusCode.Created, string.Empty);
            }
            return ThrowExceptionBasedOn<HttpStatusCodeResponse<string>>(responseCode);
        }

        /// <summary>
        /// Retrieves information about a specific web video by its unique identifier.
        /// </summary>
        /// <param name="webVideoId">The unique identifier of the web video to retrieve.</param>
        /// <returns>A task that represents the asynchronous operation. The result contains a <see
        /// cref="WebVideoContainerResponse"/> object with details about the requested video.</returns>
        /// <exception cref="Exception">Thrown if the server responds with an unexpected status code or if the response cannot be deserialized.</exception>
        public async Task<WebVideoContainerResponse?> GetWebVideoAsync(string webVideoId)
        {
            // webVideoUrlV3 must contain a {0} placeholder. The id is inserted verbatim, without
            // escaping.
            var video = string.Format(webVideoUrlV3, webVideoId);
            // Throws UriFormatException before the request if the formatted URL is not absolute.
            var videosUrl = new Uri(video, UriKind.Absolute);
            // The request uses the string form of the URL; the Uri object serves only for
            // validation and logging.
            var (json, responseCode) = await httpClientService.GetDataCodeAsync(video);
            if (responseCode == HttpStatusCode.OK)
            {
                logger?.LogInformation($"json retrieved from {videosUrl}: GetWebVideoAsync( string webVideoId )");
                if(!string.IsNullOrEmpty(json))
                {
                    var videoInformation = JsonConvert.DeserializeObject<WebVideoContainerResponse>(json);
                    return videoInformation;
                }
            }
            return ThrowExceptionBasedOn<WebVideoContainerResponse>(responseCode);
        }

        /// <summary>
        /// Asynchronously retrieves information about a specific video by its unique identifier.
        /// </summary>
        /// <param name="videoId">The unique identifier of the video to retrieve.</param>
        /// <returns>A VideoContainerResponse object containing information about the specified video.</returns>
        /// <exception cref="Exception">Thrown if the server responds with an unexpected status code.</exception>
        public async Task<VideoContainerResponse?> GetVideoAsync(string videoId)
        {
            // videoUrlV3 must contain a {0} placeholder. The id is inserted verbatim, without
            // escaping.
            var video = string.Format(videoUrlV3, videoId);
            // Throws UriFormatException before the request if the formatted URL is not absolute.
            var videosUrl = new Uri(video, UriKind.Absolute);
            // The request uses the string form of the URL; the Uri object serves only for
            // validation and logging.
            var (json, responseCode) = await httpClientService.GetDataCodeAsync(video);
            if (responseCode == HttpStatusCode.OK)
            {
                logger?.LogInformation($"json retrieved from {videosUrl}: SPECIFIC METHOD (GetVideoAsync( string videoId ))");
                if (!string.IsNullOrEmpty(json))
                {
                    var videoInformation = JsonConvert.DeserializeObject<VideoContainerResponse>(json);
                    return videoInformation;
                }
            }
            return ThrowExceptionBasedOn<VideoContainerResponse>(responseCode);
        }
    }
}
