/*
 * Serves as the starting page of the upload flow and offers three routes: the camera page, the
 * saved pictures page, or picking a file from the pictures library. A picked file is opened for
 * reading and passed on to the upload picture page together with its extension. IsDualPaneVisible
 * mirrors the matching settings value through the subscription made in the constructor.
 */
using System;
using System.Threading.Tasks;
using LanviTix.WinUI.Core.Classes.Blade;
using LanviTix.WinUI.Core.Enums.PhotoShare;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Services;
using Windows.Storage;
using Windows.Storage.Pickers;
using ReactiveUI;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

public partial class UploadOptionsDefaultPageVM : UploadOptionsPageVM
{
    public delegate IFilePicker FilePickerFactory();
    private readonly IFilePicker filePicker;
    public IStringResourceObtainer StringResourceObtainer { get; }

    #region Constructors

    public UploadOptionsDefaultPageVM(IStringResourceObtainer  stringResourceObtainer,
                                      ITectonicSettings        tectonicSettings,
                                      IFrameContainer          frameContainer,
                                      IPhotoShareService       photoShareService,
                                      IPhotoShareManager       photoShareManager,
                                      FilePickerFactory        newFilePicker) :
        base(frameContainer, photoShareService, photoShareManager)
    {
        StringResourceObtainer = stringResourceObtainer;
        // The factory runs once here, so every gallery pick reuses this one picker instance along
        // with whatever settings it already carries.
        filePicker = newFilePicker();
        // ReactiveUI's WhenAnyValue emits the current value on subscription, so the property
        // starts in step and then follows each later change.
        tectonicSettings.WhenAnyValue(ts => ts.IsDualPaneVisible)
           .Subscribe(isDualPaneVisible => IsDualPaneVisible = isDualPaneVisible);
    }

    
    #endregion

    public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("UploadOptionsDefaultPage", "Title", "Upload");

    #region Commands

    [RelayCommand]
    public void GotoTakeCameraPicturePage() => FrameContainer.Navigate<LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.TakeCameraPicturePage>();

    [RelayCommand]
    public async Task UploadFromGalleryAsync()
    {
        filePicker.SuggestedStartLocation = PickerLocationId.PicturesLibrary;
        filePicker.ViewMode               = PickerViewMode.List;
        filePicker.CommitButtonText       = "OK";
        filePicker.FileTypeFilter.Add(".png");

        StorageFile? file = await filePicker.PickSingleFileAsync();
        // A null result means no file was chosen, and the page stays where it is with nothing
        // opened.
        if (file != null)
        {
            var fileRandomAccessStream = await file.OpenAsync(FileAccessMode.Read);
            // The extension is taken from the file path, so C:\Pics\cat.png gives ".png". The
            // stream is opened read-only and is tagged as coming from the device roll, unlike the
            // camera route.
            FrameContainer.Navigate<LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.UploadPicturePage>(new SnapshotSourceContainer(fileRandomAccessStream, System.IO.Path.GetExtension(file.Path), Source.DeviceRoll));
        }
    }

    [RelayCommand]
    public async Task GotoMyPicturesAsync() => FrameContainer.Navigate<LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.ImagesPage>();

    #endregion
    #region Properties

    private bool  isDualPaneVisible;
    public  bool  IsDualPaneVisible
    {
        get => isDualPaneVisible;
        set => this.RaiseAndSetIfChanged(ref isDualPaneVisible, value);
    }

    #endregion
}
