/*
 * Shows map objects as a grouped list of MapObjectVM wrappers and routes a chosen entry to its
 * detail page. Setting MapObjects announces the derived list, groups and visibility so the view
 * re-reads them, and each read rebuilds the wrappers and the grouping. Each wrapper carries
 * NavigateToRelatedPageCommand, which tries the URL-backed router, then the pictures page for user
 * photos, then the shared helper, and logs if none applies.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.MapObjectDetailDefaultPage;
using ReactiveUI;
using ReactiveUI;
using System.Collections.Generic;
using System.Linq;
using TectonicWinUI.Models.MapObjects;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
    public partial class MapObjectDetailDefaultPageVM : BladePageVM
    {
        /// <summary>
        /// Guards only the flag's check-and-set and its reset; navigation runs outside it, so an
        /// overlapping request returns at once instead of waiting.
        /// </summary>
        private readonly object navigateToRelatedPageLock = new();

        public MapObjectDetailDefaultPageVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer frameContainer) :
            base(frameContainer)
        {
            Logger = logger;
            StringResourceObtainer = stringResourceObtainer;
            TectonicSettings = tectonicSettings;
        }

        public override string Title
        {
            // Falls back to the English text both as the lookup default and when the lookup
            // returns null.
            get => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("MapObjectDetailDefaultPage", "Title", "Map Object List") ?? "Map Object List";
        }

        public ILanviTixLogger Logger { get; set; }

        public IStringResourceObtainer StringResourceObtainer { get; set; }

        public ITectonicSettings TectonicSettings { get; }

        private IEnumerable<IMapObject> mapObjects;
        public IEnumerable<IMapObject> MapObjects
        {
            get => mapObjects;
            // These computed properties depend on MapObjects, so they must be raised here or the
            // view keeps showing the old list.
            set => this.RaiseAndSetIfChangedAlso(ref mapObjects, value, new[] { nameof(MapObjectListVisibility), nameof(MapObjectVMList), nameof(MapObjectVMListGroups) });
        }

        /// <summary>
        /// Null MapObjects yields an empty sequence; the Select is deferred, so each enumeration
        /// creates new wrappers.
        /// </summary>
        public IEnumerable<MapObjectVM> MapObjectVMList => MapObjects?.Select(mo => new MapObjectVM(mo, NavigateToRelatedPageCommand)) ?? Enumerable.Empty<MapObjectVM>();

        public CollectionViewSource MapObjectVMListGroups => new MapObjectVMGrouper(MapObjectVMList, Logger).GetCollectionViewSource();

        public Visibility MapObjectListVisibility => Visibility.Visible;

        /// <summary>
        /// The toolkit generates NavigateToRelatedPageCommand from this method, and MapObjectVMList
        /// hands that command to every wrapper.
        /// </summary>
        [RelayCommand]
        private void NavigateToRelatedPage(IMapObject mapObject)
        {
            lock (navigateToRelatedPageLock)
            {
                if (IsNavigateToRelatedPageExecuting)
                {
                    return;
                }

                IsNavigateToRelatedPageExecuting = true;
            }

            if (!UrlBackedDetailRouter.TryNavigate(FrameContainer, mapObject, TectonicSettings))
            {
                // User photos that are not general photo objects open the pictures page and mark
                // this page selected.
                if (mapObject is UserPhotoObjectMapObject && mapObject is not PhotoObjectMapObject)
                {
                    FrameContainer.Navigate<MyPicturesPage>();
                    IsSelected = true;
                }
                else if (!MapObjectDetailHelper.NavigateToRelatedPage(FrameContainer, mapObject))
                {
                    Logger.LogInformation($"Could not navigate to {mapObject.GetType()} related Page in MapObjectDetailDefaultPageVM");
                }
            }

            lock (navigateToRelatedPageLock)
            {
                IsNavigateToRelatedPageExecuting = false;
            }
        }

        private bool IsNavigateToRelatedPageExecuting { get; set; }

        private ISinglePhotoViewer singlePhotoViewer;
        public ISinglePhotoViewer SinglePhotoViewer
        {
            get => singlePhotoViewer;
            set => this.RaiseAndSetIfChanged(ref singlePhotoViewer, value);
        }
    }
}
