/*
 * Captures a JPEG still from a camera and shows it as a preview before the next upload step.
 * Taking a picture is only enabled once a MediaCapture has been assigned from outside.
 * TakePictureAsync writes the photo into an in-memory stream, keeps that stream in
 * ImageRandomAccessStream and builds SnapshotSource from it, which makes the next-step control
 * visible. GoToNextStep then hands the same stream to the upload picture page, tagged as a camera
 * image.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using LanviTix.WinUI.Core.Classes.Blade;
using LanviTix.WinUI.Core.Enums.PhotoShare;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.StaticHelpers;
using Windows.Storage.Streams;
using Windows.Media.Capture;
using Windows.Media.MediaProperties;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using ReactiveUI;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

public partial class TakeCameraPicturePageVM : UploadOptionsPageVM
{
    public ILanviTixLogger Logger { get; }

    public IStringResourceObtainer StringResourceObtainer { get; }

    #region Constructors

    public TakeCameraPicturePageVM(ILanviTixLogger logger,
                                   IStringResourceObtainer stringResourceObtainer,
                                   IFrameContainer frameContainer,
                                   IPhotoShareService photoShareService,
                                   IPhotoShareManager photoShareManager) :
        base(frameContainer, photoShareService, photoShareManager)
    {
        Logger = logger;
        StringResourceObtainer = stringResourceObtainer;
    }

    #endregion

    public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("TakeCameraPicturePage", "Title", "Take Picture");

    #region Properties

    private ImageSource? snapshotSource = null;
    public ImageSource? SnapshotSource
    {
        get => snapshotSource;
        // GoToNextStepVisibility is computed from this field and has no setter of its own, so its
        // name is passed here to be notified together with SnapshotSource.
        set => this.RaiseAndSetIfChangedAlso(ref snapshotSource, value, [nameof(GoToNextStepVisibility)]);
    }

    public Visibility GoToNextStepVisibility => SnapshotSource != null
                                                ? Visibility.Visible
                                                : Visibility.Collapsed;

    private MediaCapture? mediaCapture;
    public MediaCapture? MediaCapture
    {
        get => mediaCapture;
        // Same pattern as SnapshotSource: TakePictureIsEnabled has no setter and depends only on
        // whether this value is null.
        set => this.RaiseAndSetIfChangedAlso(ref mediaCapture, value, [nameof(TakePictureIsEnabled)]);
    }

    public bool TakePictureIsEnabled => MediaCapture != null;

    public IRandomAccessStream? ImageRandomAccessStream { get; set; }

    #endregion

    #region Methods

    /// <summary>
    /// The toolkit generates TakePictureCommand from this method, with the Async suffix dropped.
    /// Any failure, including a missing MediaCapture, is logged and swallowed, and the previous
    /// snapshot and stream stay in place.
    /// </summary>
    [RelayCommand]
    private async Task TakePictureAsync()
    {
        try
        {
            Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(MediaCapture);

            var imageEncodingProperties = ImageEncodingProperties.CreateJpeg();
            InMemoryRandomAccessStream memoryRandomAccessStream = new();
            await MediaCapture!.CapturePhotoToStreamAsync(imageEncodingProperties, memoryRandomAccessStream);
            // Capturing leaves the stream position at its end, and the bitmap reads from the
            // current position, so the stream is rewound to let it decode from the first byte.
            memoryRandomAccessStream.Seek(0);
            
            ImageRandomAccessStream = memoryRandomAccessStream;
            BitmapImage bitMapImage = new();
            await bitMapImage.SetSourceAsync(memoryRandomAccessStream);
            SnapshotSource = bitMapImage;
        }
        catch (Exception ex)
        {
            Acme.Core.LoggingExtensions.LogException(Logger, ex);
        }
    }

    /// <summary>
    /// The ".jpg" extension matches the JPEG encoding chosen in TakePictureAsync. Because
    /// GoToNextStepVisibility stays collapsed until a snapshot exists, this normally runs after a
    /// successful capture.
    /// </summary>
    [RelayCommand]
    private void GoToNextStep() => FrameContainer.Navigate<LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.UploadPicturePage>(new SnapshotSourceContainer(ImageRandomAccessStream, ".jpg", Source.Camera));

    #endregion
}
