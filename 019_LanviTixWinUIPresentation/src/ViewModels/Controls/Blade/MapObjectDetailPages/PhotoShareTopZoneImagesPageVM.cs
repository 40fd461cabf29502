/*
 * Detail page view model that shows top-zone images for a photo map object. Provider is not set
 * directly: the class listens to its own PropertyChanged, and whenever PhotoShareService changes
 * it rebuilds Provider as a TopZonePhotoProvider over the model and that service. It clears
 * Provider when the service is null. The other services are plain notifying properties.
 */
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Classes;
using LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using ReactiveUI;
using TectonicWinUI.Models.MapObjects;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
    public class PhotoShareTopZoneImagesPageVM
       : MapObjectDetailPageVM<PhotoObjectMapObject>
    {

        private IPhotoProvider provider;
        private IPhotoShareService photoShareService;
        private IPhotoShareManager photoShareManager;
        private ISinglePhotoViewer singlePhotoViewer;

        public IStringResourceObtainer StringResourceObtainer { get; }
        public IClientSettings ClientSettings { get; }
        public PhotoShareTopZoneImagesPageVM(IStringResourceObtainer stringResourceObtainer,
            IClientSettings clientSettings,
            IFrameContainer frameContainer, PhotoObjectMapObject model,
            IPhotoShareManager photoShareManager, IPhotoShareService photoShareService)
           : base(frameContainer, model)
        {
            this.StringResourceObtainer = stringResourceObtainer;
            this.ClientSettings = clientSettings;
            // Subscribing before PhotoShareService is assigned matters: that assignment raises the
            // change that builds the first Provider, and swapping the order would leave Provider
            // null after construction.
            this.PropertyChanged += PhotoShareTopZoneImagesVM_PropertyChanged;
            this.PhotoShareManager = photoShareManager;
            // Passing a null service leaves the field unchanged, so no notification fires and
            // Provider keeps its null default.
            this.PhotoShareService = photoShareService;
        }

        public override string Title
        {
            get
            {
                return this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PhotoShareTopZoneImagesPage", "Title", "Images");
            }
        }

        private void PhotoShareTopZoneImagesVM_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(PhotoShareService))
            {
                // Each new non-null service gets a fresh provider built from the current Model;
                // assigning the same instance again raises nothing and keeps the existing
                // provider.
                Provider = PhotoShareService is not null ? new TopZonePhotoProvider(Model, PhotoShareService) : default;
            }
        }

        public IPhotoProvider Provider
        {
            get => provider;
            set => this.RaiseAndSetIfChanged(ref provider, value);
        }

        public IPhotoShareService PhotoShareService
        {
            get => photoShareService;
            set => this.RaiseAndSetIfChanged(ref photoShareService, value);
        }

        public IPhotoShareManager PhotoShareManager
        {
            get => photoShareManager;
            set => this.RaiseAndSetIfChanged(ref photoShareManager, value);
        }

        public ISinglePhotoViewer SinglePhotoViewer
        {
            get => singlePhotoViewer;
            set => this.RaiseAndSetIfChanged(ref singlePhotoViewer, value);
        }
    }
}
