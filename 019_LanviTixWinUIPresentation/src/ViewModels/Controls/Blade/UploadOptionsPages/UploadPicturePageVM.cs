/*
 * Shows a captured snapshot and uploads it to the photo share service, with an optional
 * description and the map centre as its location. When Parameter is set to a snapshot container, a
 * property-change handler decodes its image stream into ImageSource for display. The Upload
 * command converts the same stream to bytes, sends the request, and switches the loading, message
 * and button visibilities as it goes. A 202 Accepted reply shows a success message and, two
 * seconds later, navigates to the finished page with the back stack cleared. Retry goes back one
 * page.
 */
using Acme.Core;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Core.Enums.PhotoShare;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
using ReactiveUI;
using System.ComponentModel;
using System.Globalization;
using System.Threading;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

public partial class UploadPicturePageVM : UploadOptionsPageVM
{
    public UploadPicturePageVM(ILanviTixLogger logger,
                               IStringResourceObtainer stringResourceObtainer,
                               ITectonicSettings tectonicSettings,
                               IFrameContainer frameContainer,
                               ILanviTixApp lanviTixApp,
                               IWinUISyncProvider winUISyncProvider,
                               IPhotoShareService photoShareService,
                               IPhotoShareManager photoShareManager)
        : base(frameContainer, photoShareService, photoShareManager)
    {
        Logger = logger;
        StringResourceObtainer = stringResourceObtainer;
        TectonicSettings = tectonicSettings;
        LanviTixApp = lanviTixApp;
        WinUISyncProvider = winUISyncProvider;

        // Subscribes to its own change notifications so that a new Parameter, set by navigation,
        // starts decoding the preview image.
        PropertyChanged += UploadPicturePageVM_PropertyChanged;

        // Starting state: idle, no message, buttons shown and upload allowed. UploadAsync changes
        // these, and its finally block restores the loading and enabled flags.
        LoadingVisibility = Visibility.Collapsed;
        MessageVisibility = Visibility.Collapsed;
        ButtonsVisibility = Visibility.Visible;
        UploadIsEnabled = true;
    }

    #region --EVENTS--

    private void UploadPicturePageVM_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // An event handler cannot be awaited, so the async work is started here and passed to
        // FireAndForget with the class name and the current stack trace.
        UploadPicturePageVM_PropertyChangedAsync(sender, e).FireAndForget(nameof(UploadPicturePageVM), Environment.StackTrace);
    }

    private async Task UploadPicturePageVM_PropertyChangedAsync(object? sender, PropertyChangedEventArgs e)
    {
        // Only a change to Parameter reloads the image. Every other property change is ignored,
        // including the ImageSource change that the load itself raises.
        if (e.PropertyName == nameof(Parameter))
        {
            await CalculateBitmapImageAsync();
        }
    }

    #endregion

    #region --METHODS (PROTECTED)--

    protected virtual async Task CalculateBitmapImageAsync()
    {
        // If Parameter is not a snapshot container, or the container has no stream, ImageSource
        // keeps its previous value.
        if (SnapshotSourceContainer?.ImageRandomAccessStream != null)
        {
            var image = new BitmapImage();
            // Rewinds the stream so the decoder reads from the first byte even when the stream has
            // already been read.
            SnapshotSourceContainer.ImageRandomAccessStream.Seek(0);
            await image.SetSourceAsync(SnapshotSourceContainer.ImageRandomAccessStream);
            ImageSource = image;
        }
    }

    #endregion

    #region --MEMBERS (PUBLIC)--

    public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
        nameof(UploadPicturePage), "Title", "Upload Picture"
    );

    /// <summary>
    /// This is null whenever Parameter is null or of another type, and UploadAsync then does
    /// nothing.
    /// </summary>
    public ISnapshotSourceContainer? SnapshotSourceContainer => Parameter as ISnapshotSourceContainer;

    private ImageSource? imageSource;
    public ImageSource? ImageSource
    {
        get => imageSource;
        set => this.RaiseAndSetIfChanged(ref imageSource, value);
    }

    [RelayCommand]
    public void Retry()
    {
        FrameContainer.GoBack();
    }

    private bool uploadIsEnabled;
    public bool UploadIsEnabled
    {
        get => uploadIsEnabled;
        set => this.RaiseAndSetIfChanged(ref uploadIsEnabled, value);
    }

    private Visibility loadingVisibility;
    public Visibility LoadingVisibility
    {
        get => loadingVisibility;
        set => this.RaiseAndSetIfChanged(ref loadingVisibility, value);
    }

    private string? message;
    public string? Message
    {
        get => message;
        set => this.RaiseAndSetIfChanged(ref message, value);
    }

    private Visibility messageVisibility;
    public Visibility MessageVisibility
    {
        get => messageVisibility;
        set => this.RaiseAndSetIfChanged(ref messageVisibility, value);
    }

    private Visibility buttonsVisibility;
    public Visibility ButtonsVisibility
    {
        get => buttonsVisibility;
        set => this.RaiseAndSetIfChanged(ref buttonsVisibility, value);
    }

    [RelayCommand]
    public async Task UploadAsync()
    {
        // Without a snapshot container the command returns at once and leaves all flags unchanged.
        if (SnapshotSourceContainer != default)
        {
            // The semaphore guards only the check-and-clear of UploadIsEnabled. Of two overlapping
            // calls, the first clears the flag and goes on, and the second finds it false and
            // returns. The semaphore is released before the upload, so it is never held across the
            // network call.
            await uploadSemaphoreSlim.WaitAsync();
            if (UploadIsEnabled)
            {
                UploadIsEnabled = false;
                uploadSemaphoreSlim.Release();
            }
            else
            {
                uploadSemaphoreSlim.Release();
                return;
            }
            try
            {
                // Clears any message left from an earlier attempt before the new one starts.
                LoadingVisibility = Visibility.Visible;
                Message = default;
                MessageVisibility = Visibility.Collapsed;

                var buffer = await RandomAccessStreamHelper.ConvertIRandomAccessStreamToByteArrayAsync(SnapshotSourceContainer.ImageRandomAccessStream);

                // Coordinates are formatted with the invariant culture, so a latitude of 47.5 is
                // sent as "47.5" even where the system culture writes "47,5".
                var photoUploadRequest = new PhotoUploadRequestV2()
                {
                    Description = Description,
                    Latitude = TectonicSettings.MapCenterLatitude.ToString(CultureInfo.InvariantCulture),
                    Longitude = TectonicSettings.MapCenterLongitude.ToString(CultureInfo.InvariantCulture),
                    SourceEnum = SnapshotSourceContainer.Source,
                    Platform = LanviTixApp.UserAgent,
                    ImageBinary = buffer,
                    ImageExtension = SnapshotSourceContainer.ImageExtension
                };

                var photoUploadHttpResponse = await PhotoShareService.UploadPhotoAsync(photoUploadRequest);

                MessageVisibility = Visibility.Visible;
                // Only 202 Accepted counts as success. Any other status, including 200 OK, shows
                // the failure message and leaves the buttons visible for another try.
                if (photoUploadHttpResponse.HttpStatusCode == System.Net.HttpStatusCode.Accepted)
                {
                    Message = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                        nameof(UploadPicturePage), "ImageUploaded", "Image Uploaded.");
                    ButtonsVisibility = Visibility.Collapsed;

                    // The delay keeps the success message on screen for two seconds. The
                    // continuation runs on the thread pool, so the navigation is queued back onto
                    // the UI thread through WinUISyncProvider. Because the continuation is
                    // awaited, the finally block runs only after the delay.
                    await Task.Delay(2000).ContinueWith(t =>
                    {
                        WinUISyncProvider.EnqueueAsync(
                        () =>
                        {
                            FrameContainer.NavigateClearBackStack<Presentation.Controls.Blade.UploadOptionsPages.UploadPictureFinishedPage>();
                        }, DispatcherQueuePriority.Normal
                        );
                    }, TaskScheduler.Default);
                }
                else
                {
                    Message = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                            nameof(UploadPicturePage), "ImageCouldNotBeUploaded",
                            "Sorry, the image could not be uploaded. Please, try in another momment.");
                }
            }
            catch (Exception ex)
            {
                // An exception from reading the stream or from the service is logged and shows the
                // same failure message as an unsuccessful status.
                Logger.LogException(ex);
                MessageVisibility = Visibility.Visible;
                Message = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                        nameof(UploadPicturePage), "ImageCouldNotBeUploaded",
                        "Sorry, the image could not be uploaded. Please, try in another momment.");
            }
            finally
            {
                // Re-enables the command under the same semaphore, so this write cannot interleave
                // with another call's check above.
                await uploadSemaphoreSlim.WaitAsync();
                UploadIsEnabled = true;
                LoadingVisibility = Visibility.Collapsed;
                uploadSemaphoreSlim.Release();
            }
        }
    }

    public string EnterOptionalPhotoDescriptionTextBlockPlaceholderText => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
        nameof(UploadPicturePage), "EnterOptionalPhotoDescriptionTextBlockPlaceholderText",
        "Enter an optional photo description"
    );

    private string? description;
    public string? Description
    {
        get => description;
        set => this.RaiseAndSetIfChanged(ref description, value);
    }

    #endregion

    public ILanviTixLogger Logger { get; }
    public IStringResourceObtainer StringResourceObtainer { get; }
    public ITectonicSettings TectonicSettings { get; }
    public IWinUISyncProvider WinUISyncProvider { get; }
    public ILanviTixApp LanviTixApp { get; }

    /// <summary>
    /// Single-slot lock (initial and maximum count 1) shared by the two guarded sections in
    /// UploadAsync.
    /// </summary>
    private SemaphoreSlim uploadSemaphoreSlim = new(1, 1);
}
