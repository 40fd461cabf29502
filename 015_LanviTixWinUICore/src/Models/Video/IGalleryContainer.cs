/*
 * Exposes a read-only Gallery typed to the same IVideoEntryBase item type.
 */
namespace LanviTix.WinUI.Core.Models.Video
{
    public interface IGalleryContainer<TGalleryItem> where TGalleryItem : IVideoEntryBase
    {
        Gallery<TGalleryItem> Gallery { get; }
    }
}
