/*
 * Exposes a top-photos provider built from the page's photo share service and keeps it in step
 * when that service is replaced. The view model listens to its own PropertyChanged and rebuilds
 * Provider each time PhotoShareService changes.
 */
using System.ComponentModel;
using LanviTix.WinUI.Presentation.Classes;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using ReactiveUI;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

public partial class TopImagesPageVM : UploadOptionsPageVM
{
    public IStringResourceObtainer  StringResourceObtainer { get; }
    public IClientSettings                     ClientSettings { get; }

    #region Constructors

    public TopImagesPageVM(IStringResourceObtainer stringResourceObtainer,
                           IClientSettings clientSettings,
                           IFrameContainer frameContainer,
                           IPhotoShareService photoShareService,
                           IPhotoShareManager photoShareManager) :
        base(frameContainer, photoShareService, photoShareManager)
    {
        StringResourceObtainer = stringResourceObtainer;
        ClientSettings = clientSettings;
        this.PropertyChanged    += TopImagesPageVM_PropertyChanged;
        // The base constructor assigns PhotoShareService before this handler is attached, so that
        // change is never seen by it. The handler is therefore run once by hand to build the first
        // Provider.
        TopImagesPageVM_PropertyChanged(this, new PropertyChangedEventArgs(nameof(PhotoShareService)));
    }

    #endregion

    #region EventHandlers

    private void TopImagesPageVM_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(PhotoShareService))
        {
            // A null service gives a null Provider rather than a provider wrapping nothing.
            // Changes to any other property are ignored.
            Provider = PhotoShareService != null
                       ? new TopPhotoProvider(PhotoShareService)
                       : null;
        }
    }
    #endregion

    /// <summary>
    /// Looks up the localized title by page key, falling back to the given English text.
    /// </summary>
    public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("TopImagesPage", "Title", "Top Images");

    #region Properties

    private IPhotoProvider? provider;
    public IPhotoProvider? Provider
    {
        get => provider;
        set => this.RaiseAndSetIfChanged(ref provider, value);
    }
    #endregion
}
