/*
 * Backs the page shown after an image upload, offering a single accept action that returns to the
 * default upload options page.
 */
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using ReactiveUI;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

public partial class UploadPictureFinishedPageVM : UploadOptionsPageVM
{
    public IStringResourceObtainer StringResourceObtainer { get; }

    #region Constructors

    public UploadPictureFinishedPageVM(IStringResourceObtainer stringResourceObtainer,
                                       IFrameContainer frameContainer,
                                       IPhotoShareService photoShareService,
                                       IPhotoShareManager photoShareManager) :
        base(frameContainer, photoShareService, photoShareManager)
    {
        StringResourceObtainer = stringResourceObtainer;
    }

    #endregion

    /// <summary>
    /// Looks up the localized title by page key and falls back to the English text when no value is
    /// found.
    /// </summary>
    public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("UploadPictureFinishedPage", "Title", "Image Uploaded");

    #region Methods

    /// <summary>
    /// Uses NavigateClearBackStack instead of the plain Navigate that the other upload pages call,
    /// so the flow ends at its starting page.
    /// </summary>
    [RelayCommand]
    public void Accept() => FrameContainer.NavigateClearBackStack<LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.UploadOptionsDefaultPage>();

    #endregion
}
