/*
 * Shared video entry shape that IGalleryContainer and the generic IVideoService reads constrain
 * to. It covers identity, text, image URLs at several sizes, timing, play count, encodings, type
 * and web URL, and it raises change notifications.
 */
using System.ComponentModel;
using LanviTix.WinUI.Core.Enums.Video;

namespace LanviTix.WinUI.Core.Models.Video
{
    public interface IVideoEntryBase : INotifyPropertyChanged
    {
        string Description { get; set; }

        int? Duration { get; set; }

        VideoEncodingScheme[] Encodings { get; set; }

        int Id { get; set; }

        string ImageUrlLarge { get; set; }

        string ImageUrlMedium { get; set; }

        string ImageUrlOriginal { get; set; }

        string ImageUrlSmall { get; set; }

        string ImageUrlXXLarge { get; set; }

        /// <summary>
        /// IsVisible, Published, Views and IsLive have getters only, so unlike the other members
        /// callers cannot set them.
        /// </summary>
        bool IsVisible { get; }

        int PlayCount { get; set; }

        string Published { get; }

        DateTime PublishedAt { get; set; }

        string ThumbnailUrl { get; set; }

        string Title { get; set; }

        string VideoIdentifier { get; set; }

        string Views { get; }

        bool IsLive { get; }

        bool IsFromPushNotification { get; set; }

        VideoEntryType Type { get; set; }

        string WebUrl { get; set; }
    }
}
