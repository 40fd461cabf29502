/*
 * Declares video catalog reads, live-broadcast checks with a bool change event, view-reporting
 * posts and single-video fetches by id. Most reads come in a plain form and a V3 form, and the V3
 * form adds an optional VideoEntryType filter.
 */
using LanviTix.WinUI.Core.Enums.Video;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.Video;

namespace LanviTix.WinUI.Core.Interfaces.Services
{
    public interface IVideoService
    {
        Task<VideoInformationGeneric<T>> GetVideoInformationGenericAsync<T>() where T : IVideoEntryBase;
        
        Task<VideoInformation> GetVideoInformationAsync();

        /// <summary>
        /// Passing null for videoTypes is allowed by the default, and the interface leaves what
        /// null selects to the implementation.
        /// </summary>
        Task<VideoInformationGeneric<T>> GetVideoInformationGenericV3Async<T>(VideoEntryType[]? videoTypes = null) where T : IVideoEntryBase;

        Task<VideoInformation> GetVideoInformationV3Async(VideoEntryType[]? videoTypes = null);

        Task<VideosListing> GetCategoryVideosV3Async(int categoryId, VideoEntryType[]? videoTypes = null);

        Task<VideosListing> GetCategoryVideosAsync(int categoryId);

        /// <summary>
        /// Returns the bool and the VideoInformation together as an unnamed tuple.
        /// </summary>
        Task<(bool,VideoInformation)> IsLiveBroadcastingAsync();

        Task<(bool, VideoInformation)> IsLiveBroadcastingV3Async();

        event EventHandler<bool> IsLiveBroadcastingUpdate;

        Task<HttpStatusCodeResponse<string>> PostVideoViewAsync(string videoId, Guid videoWatcherId, string sessionId, bool fromPushNotification);

        Task<HttpStatusCodeResponse<string>> PostStreamViewAsync(Guid videoWatcherId, string sessionId);

        Task<WebVideoContainerResponse> GetWebVideoAsync(string webVideoId);

        Task<VideoContainerResponse> GetVideoAsync(string id);
    }
}
