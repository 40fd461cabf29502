using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Converters;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Common.Helpers;
using TectonicWinUI;
using TectonicWinUI.Classes.Messages;
using CommunityToolkit.Mvvm.Messaging;
using Newtonsoft.Json;
using Acme.Core;
using Acme.Core.Geo;
using Acme.Core.Messaging;
using Acme.Core.Helpers;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

/// <summary>
/// Base view model for the drawer detail pages of server events (advisories,
/// alerts, watches, ...). Everything that is identical across those pages is
/// built once here: the JSON-details request, the narrative and the optional
/// byline, the expired-content banner, the show-on-world-map command (guarded
/// on a usable polygon), the hero graphic (URL-validated, isolated failure),
/// the share deep link and the retry command.
/// </summary>
/// <typeparam name="TRequest">The navigation request model (carries the details and graphic URLs).</typeparam>
/// <typeparam name="TDetails">The deserialized details JSON payload.</typeparam>
public abstract partial class UrlBackedDetailPageVM<TRequest, TDetails> 
    : MapObjectDetailPageVM<TRequest>
    where TRequest : UrlBackedDetailRequest
    where TDetails : class
{
    private readonly IHttpClientService _httpClientService;
    private readonly ISharingFileWindow _sharingFileWindow;

    private BitmapImage _heroBitmap;

    protected UrlBackedDetailPageVM(ILanviTixLogger logger, ITectonicSettings tectonicSettings, IFrameContainer frameContainer, TRequest model, IHttpClientService httpClientService, ISharingFileWindow sharingFileWindow) 
        : base(frameContainer, model)
    {
        Logger = logger;
        TectonicSettings = tectonicSettings;
        _httpClientService = httpClientService;
        _sharingFileWindow = sharingFileWindow;

        // Starts in the loading state so the page never briefly shows empty content before
        // OnBladePageLoadedAsync runs.
        DetailsLoadingVisibility = Visibility.Visible;
        DetailsErrorVisibility = Visibility.Collapsed;
        DetailsContentVisibility = Visibility.Collapsed;
        HeroHostVisibility = Visibility.Collapsed;
        HeroLoadingVisibility = Visibility.Collapsed;
        HeroImageVisibility = Visibility.Collapsed;
        HeroFailedVisibility = Visibility.Collapsed;
        ExpiredBannerVisibility = Visibility.Collapsed;
        BylineVisibility = Visibility.Collapsed;
        NarrativeText = string.Empty;

        // The map button never fires on a click whose details payload has no
        // usable polygon.
        ShowMapCommand = ReactiveCommand.Create(
            ShowMap,
            Observable.FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                    h => PropertyChanged += h,
                    h => PropertyChanged -= h)
                .Where(e => e.EventArgs.PropertyName == nameof(Details))
                .Select(_ => CanShowMap())
                .StartWith(CanShowMap()));
        // ReactiveCommand routes exceptions from ShowMap to ThrownExceptions; subscribing logs
        // them, and the subscription ends with Disposables.
        ShowMapCommand.ThrownExceptions
            .Subscribe(exception => Logger.LogException(exception))
            .DisposeWith(Disposables);

        // Watches IsSelected so the hero bitmap handlers are dropped when the page is deselected;
        // without it a late ImageOpened or ImageFailed would still flip the hero visibilities of a
        // page no longer shown.
        PropertyChanged += OnSelfPropertyChanged;
    }

    public ILanviTixLogger Logger { get; }

    public ITectonicSettings TectonicSettings { get; }

    #region Per page hooks

    /// <summary>The narrative text to display; `null` or empty collapses the block.</summary>
    protected abstract string GetNarrative(TDetails details);

    /// <summary>Optional byline (effective period, last update, ...); `null`/empty hides it.</summary>
    protected virtual string GetByline(TDetails details) => null;

    /// <summary>The hero graphic URL; `null`/empty or a non-allowlisted URL hides the slot.</summary>
    protected abstract string GetHeroImageUrl(TDetails details);

    /// <summary>The polygon bounding box as [west, south, east, north], or null when unusable.</summary>
    protected abstract float[] GetBoundingBox(TDetails details);

    /// <summary>The details payload expiry (UTC), or null when the payload never expires.</summary>
    protected abstract DateTimeOffset? GetExpiryUtc(TDetails details);

    /// <summary>Optional extra handling once the details payload is loaded (set a feature layer source, ...).</summary>
    protected virtual void OnDetailsLoadedExtras(TDetails details) { }

    /// <summary>Switches on the page feature layer over the rendered polygon.</summary>
    protected abstract void EnableFeatureLayer();

    /// <summary>The web app deep link suffix.</summary>
    protected abstract string BuildShareLinkSuffix();

    #endregion

    #region Bindable state

    private TDetails _details;
    public TDetails Details
    {
        get => _details;
        private set => this.RaiseAndSetIfChanged(ref _details, value);
    }

    private Visibility _detailsLoadingVisibility;
    public Visibility DetailsLoadingVisibility
    {
        get => _detailsLoadingVisibility;
        set => this.RaiseAndSetIfChanged(ref _detailsLoadingVisibility, value);
    }

    private Visibility _detailsErrorVisibility;
    public Visibility DetailsErrorVisibility
    {
        get => _detailsErrorVisibility;
        set => this.RaiseAndSetIfChanged(ref _detailsErrorVisibility, value);
    }

    private Visibility _detailsContentVisibility;
    public Visibility DetailsContentVisibility
    {
        get => _detailsContentVisibility;
        set => this.RaiseAndSetIfChanged(ref _detailsContentVisibility, value);
    }

    private Visibility _heroHostVisibility;
    public Visibility HeroHostVisibility
    {
        get => _heroHostVisibility;
        set => this.RaiseAndSetIfChanged(ref _heroHostVisibility, value);
    }

    private Visibility _heroLoadingVisibility;
    public Visibility HeroLoadingVisibility
    {
        get => _heroLoadingVisibility;
        set => this.RaiseAndSetIfChanged(ref _heroLoadingVisibility, value);
    }

    private Visibility _heroImageVisibility;
    public Visibility HeroImageVisibility
    {
        get => _heroImageVisibility;
        set => this.RaiseAndSetIfChanged(ref _heroImageVisibility, value);
    }

    private Visibility _heroFailedVisibility;
    public Visibility HeroFailedVisibility
    {
        get => _heroFailedVisibility;
        set => this.RaiseAndSetIfChanged(ref _heroFailedVisibility, value);
    }

    private Visibility _expiredBannerVisibility;
    public Visibility ExpiredBannerVisibility
    {
        get => _expiredBannerVisibility;
        set => this.RaiseAndSetIfChanged(ref _expiredBannerVisibility, value);
    }

    private string _narrativeText;
    public string NarrativeText
    {
        get => _narrativeText;
        set => this.RaiseAndSetIfChanged(ref _narrativeText, value);
    }

    private string _bylineText;
    public string BylineText
    {
        get => _bylineText;
        set => this.RaiseAndSetIfChanged(ref _bylineText, value);
    }

    private Visibility _bylineVisibility;
    public Visibility BylineVisibility
    {
        get => _bylineVisibility;
        set => this.RaiseAndSetIfChanged(ref _bylineVisibility, value);
    }

    private ImageSource _heroImageSource;
    public ImageSource HeroImageSource
    {
        get => _heroImageSource;
        set => this.RaiseAndSetIfChanged(ref _heroImageSource, value);
    }

    private IFullScreenImageViewer _fullScreenImageViewer;
    public IFullScreenImageViewer FullScreenImageViewer
    {
        get => _fullScreenImageViewer;
        set => this.RaiseAndSetIfChanged(ref _fullScreenImageViewer, value);
    }

    public Brush ExpiredBannerBackground { get; } = BannerStyleToColorConverter
        .BannerBrushForStyleTarget(BannerStyleType.Danger, BannerStyleToColorConverter.TargetElementType.Background);
    public Brush ExpiredBannerForeground { get; } = BannerStyleToColorConverter
        .BannerBrushForStyleTarget(BannerStyleType.Danger, BannerStyleToColorConverter.TargetElementType.Text);

    #endregion

    #region Lifecycle and data loading

    public override async Task OnBladePageLoadedAsync()
    {
        await base.OnBladePageLoadedAsync();
        // The returned task is not awaited, so base page loading finishes first and the details
        // request runs on after this method returns; LoadDetailsAsync catches its own exceptions
        // and turns them into the error state.
        LoadDetailsAsync();
    }

    [RelayCommand]
    public Task RetryAsync() => LoadDetailsAsync();

    /// <summary>
    /// Also serves as the retry path, so every visibility is reset first; leaving the error or
    /// expired flags from the previous attempt would show stale state over a fresh load.
    /// </summary>
    private async Task LoadDetailsAsync()
    {
        DetailsLoadingVisibility = Visibility.Visible;
        DetailsErrorVisibility = Visibility.Collapsed;
        DetailsContentVisibility = Visibility.Collapsed;
        ExpiredBannerVisibility = Visibility.Collapsed;

        // The allowlist check runs before any request, and a rejected URL lands on the same error
        // state as a failed download, so retry keeps failing until the URL changes.
        if (!IsAllowedContentUrl(Model.DetailsUrl))
        {
            Logger.LogWarning($"{GetType().Name}: details URL rejected by the https/domain allowlist: {Model.DetailsUrl}");
            ShowDetailsError();
            return;
        }

        try
        {
            var (responseData, statusCode) = await _httpClientService.GetDataCodeAsync(Model.DetailsUrl);

            // Any status other than 200 and any blank body count as failure; deserialization is
            // never attempted on them.
            if (statusCode != HttpStatusCode.OK || string.IsNullOrWhiteSpace(responseData))
            {
                ShowDetailsError();
                return;
            }

            // Setting Details raises PropertyChanged, which re-evaluates ShowMapCommand's
            // CanExecute through the constructor's observable.
            Details = JsonConvert.DeserializeObject<TDetails>(responseData);
            // JsonConvert returns null for a body such as "null", which would otherwise reach the
            // per-page hooks.
            if (Details == null)
            {
                ShowDetailsError();
                return;
            }

            NarrativeText = GetNarrative(Details) ?? string.Empty;
            OnDetailsLoadedExtras(Details);
            // Runs after OnDetailsLoadedExtras so an override can prepare state that GetExpiryUtc
            // reads.
            RefreshExpiredBanner();

            BylineText = GetByline(Details);
            // Whitespace-only bylines are hidden as well as null or empty ones.
            BylineVisibility = string.IsNullOrWhiteSpace(BylineText) ? Visibility.Collapsed : Visibility.Visible;

            StartHeroImageLoad(GetHeroImageUrl(Details));

            // Content is revealed only after the hero load has started; an exception in any hook
            // above skips these two lines and shows the error state.
            DetailsLoadingVisibility = Visibility.Collapsed;
            DetailsContentVisibility = Visibility.Visible;
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
            ShowDetailsError();
        }
    }

    private void RefreshExpiredBanner()
    {
        DateTimeOffset? expiry = Details == null ? null : GetExpiryUtc(Details);
        // An expiry equal to the current time already counts as expired; a null expiry never shows
        // the banner.
        ExpiredBannerVisibility = expiry.HasValue && expiry.Value <= DateTimeOffset.UtcNow ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Clears the expired banner too, so it never sits over the error panel.
    /// </summary>
    private void ShowDetailsError()
    {
        DetailsLoadingVisibility = Visibility.Collapsed;
        DetailsContentVisibility = Visibility.Collapsed;
        ExpiredBannerVisibility = Visibility.Collapsed;
        DetailsErrorVisibility = Visibility.Visible;
    }

    /// <summary>
    /// Graphic and details URLs are reference data, never trusted input:
    /// they must pass the allowlist check before any request runs
    /// (the details payload and hero graphic follow the same policy).
    /// </summary>
    protected static bool IsAllowedContentUrl(string url) => UriHelper.IsDeepLinkValidUrl(url);

    #endregion

    #region Hero image

    /// <summary>
    /// Decides the hero slot from the URL: empty, non-absolute or non-allowlisted URLs hide the
    /// whole slot, while a URL that passes but fails to download shows the failed state instead.
    /// </summary>
    private void StartHeroImageLoad(string imageUrl)
    {
        // Unhook the previous graphic before loading a new one, so a reused page
        // instance does not stack handlers.
        UnhookHeroBitmap();

        if (string.IsNullOrWhiteSpace(imageUrl) || !Uri.TryCreate(imageUrl, UriKind.Absolute, out var heroUri))
        {
            HeroHostVisibility = Visibility.Collapsed;
            HeroImageSource = null;
            return;
        }

        if (!IsAllowedContentUrl(imageUrl))
        {
            Logger.LogWarning($"{GetType().Name}: image URL rejected by the https/domain allowlist: {imageUrl}");
            HeroHostVisibility = Visibility.Collapsed;
            HeroImageSource = null;
            return;
        }

        HeroHostVisibility = Visibility.Visible;
        HeroLoadingVisibility = Visibility.Visible;
        HeroImageVisibility = Visibility.Collapsed;
        HeroFailedVisibility = Visibility.Collapsed;

        // A fresh bitmap per load keeps an earlier download's events off this page, since
        // UnhookHeroBitmap has already detached the handlers of the previous one.
        _heroBitmap = new BitmapImage();
        _heroBitmap.ImageOpened += OnHeroImageOpened;
        _heroBitmap.ImageFailed += OnHeroImageFailed;
        // The source is bound before UriSource is set so the image element exists in the tree
        // while the download runs.
        HeroImageSource = _heroBitmap;

        // Assigning UriSource triggers BitmapImage's native asynchronous
        // download; ImageOpened / ImageFailed report the outcome.
        _heroBitmap.UriSource = heroUri;
    }

    private void OnHeroImageOpened(object sender, RoutedEventArgs e)
    {
        HeroLoadingVisibility = Visibility.Collapsed;
        HeroFailedVisibility = Visibility.Collapsed;
        HeroImageVisibility = Visibility.Visible;
    }

    private void OnHeroImageFailed(object sender, ExceptionRoutedEventArgs e)
    {
        Logger.LogInformation($"{GetType().Name}: hero graphic failed to load: {e.ErrorMessage}");
        HeroLoadingVisibility = Visibility.Collapsed;
        HeroImageVisibility = Visibility.Collapsed;
        HeroFailedVisibility = Visibility.Visible;
    }

    private void UnhookHeroBitmap()
    {
        // Safe to call repeatedly; the field is cleared so a second call finds nothing to detach.
        if (_heroBitmap != null)
        {
            _heroBitmap.ImageOpened -= OnHeroImageOpened;
            _heroBitmap.ImageFailed -= OnHeroImageFailed;
            _heroBitmap = null;
        }
    }

    private void OnSelfPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IsSelected) && !IsSelected)
        {
            UnhookHeroBitmap();
        }
    }

    [RelayCommand]
    public void ExpandImage()
    {
        // Nothing happens when no viewer is attached or no hero source is set.
        if (HeroImageSource != null)
        {
            FullScreenImageViewer?.Show(HeroImageSource);
        }
    }

    #endregion

    #region Toolbar actions

    [RelayCommand]
    public void ShareDeepLink()
    {
        // Failures from the page's suffix builder or the share window are logged only; the command
        // itself never throws.
        try
        {
            var shareUri = DeeplinkHelper.GenerateDeeplinkUri(BuildShareLinkSuffix(), null);
            // Title fills both the share title and its description.
            _sharingFileWindow.TryShareUri(shareUri, Title, Title);
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
    }

    public ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> ShowMapCommand { get; }

    /// <summary>
    /// Shows the rendered polygon on the map: switches the feature layer on,
    /// sets the map zoom after the page's zoom suggester and centers the map
    /// on the polygon. The Details bounding box must already be usable.
    /// </summary>
    public void ShowMap()
    {
        try
        {
            // Both guards return silently: without a zoom suggester or a usable box, the layer is
            // not enabled and the map does not move.
            if (MapZoomSuggester == null ||
                !TryGetUsableBoundingBox(out var west, out var south, out var east, out var north))
            {
                return;
            }

            // The feature layer is switched on before the map moves, so the polygon is present
            // when the view lands on it.
            EnableFeatureLayer();

            // Zoom is set before the centre; the centre is built from the box midpoints, latitude
            // from south and north and longitude from west and east, e.g. south 30 and north 40
            // give latitude 35.
            TectonicSettings.MapZoom = MapZoomSuggester.SuggestZoomFor(west, south, east, north);
            TectonicSettings.SetMapCenter(
                new Point(BoundingBoxHelper.GetCenterLatitude(south, north),
                    BoundingBoxHelper.GetCenterLongitude(west, east)));

            // Sent only after a successful move; an exception above skips the hint.
            WeakReferenceMessenger.Default.Send(new ShowMapLocationHintMessage());
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
    }

    /// <summary>
    /// Also the initial CanExecute value through StartWith, when Details is still null and so the
    /// command starts disabled.
    /// </summary>
    public bool CanShowMap()
    {
        return TryGetUsableBoundingBox(out _, out _, out _, out _);
    }

    /// <summary>
    /// The details bounding box, only when the helper deems it usable:
    /// zoom suggestion and map move never run otherwise.
    /// </summary>
    private bool TryGetUsableBoundingBox(out double west, out double south, out double east, out double north)
    {
        // Floats are widened to double for the helper; a null array from the page hook passes
        // through as null.
        float[] boundingBox = Details == null ? null : GetBoundingBox(Details);
        return BoundingBoxHelper.IsUsableBoundingBox(boundingBox?.Select(e => (double)e).ToArray(), out west, out south, out east, out north);
    }

    #endregion
}
