/*
 * Holds one CategoryVideoListInfo as a bindable property, notifying observers through ReactiveUI
 * when a different value is assigned.
 */
using LanviTix.WinUI.Core.Models.Video;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Video
{
    public class CategoryVideoListVM : ReactiveObject
    {
        public CategoryVideoListVM()
        {
        }

        private CategoryVideoListInfo _CategoryVideoListInfo;
        public CategoryVideoListInfo CategoryVideoListInfo
        {
            get => _CategoryVideoListInfo;
            // Assigning an equal value changes nothing and raises no change notification.
            set { this.RaiseAndSetIfChanged(ref _CategoryVideoListInfo, value); }
        }
    }
}
