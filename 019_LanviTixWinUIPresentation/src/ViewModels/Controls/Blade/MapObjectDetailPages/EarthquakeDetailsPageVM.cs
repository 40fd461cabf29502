/*
 * Shows one earthquake's details on a blade page. When the page loads, OnBladePageLoadedAsync
 * fills the display strings, taking them either from info already on the model or from the
 * earthquake service, and then may fetch related news articles. Four Visibility properties act as
 * a small state machine for the downloading, details, error and article views, and each load path
 * sets them so the matching grids show. Failures are logged and turned into ErrorInfoMessage,
 * which CopyToClipboard places on the clipboard. ShareDeeplinkAsync shares a deeplink built from
 * the model's details URL, and every bindable property raises change notifications through
 * ReactiveUI's RaiseAndSetIfChanged.
 */
using Acme.Core;
using Acme.Core.Helpers;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.Earthquake;
using ReactiveUI;
using TectonicWinUI.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel.DataTransfer;
using Microsoft.UI.Xaml;
using LanviTix.Languages;
using LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

public partial class EarthquakeDetailsPageVM : MapObjectDetailPageVM<Earthquake>
{
    /// <summary>
    /// Generated resource accessor that supplies the share dialog text used in ShareDeeplinkAsync.
    /// </summary>
    private static Localized.PresentationResources.EarthquakedetailspageResources Earthquakedetailspage => Localized.Presentation.Earthquakedetailspage;
    public ILanviTixLogger Logger { get; }
    public IStringResourceObtainer StringResourceObtainer { get; }

    private IEarthquakeService<EarthquakeNewsArticle> _earthquakeService;
    private Visibility _copiedVisibility;
    private Visibility _earthquakeDownloadErrorMessageGridVisibility;
    /// <summary>
    /// Holds the article rows for the items control. It is cleared on each successful details load
    /// and filled only when a lookup returns at least one article.
    /// </summary>
    private List<EarthquakeDetailsPage.EarthquakeNewsArticleVM> _earthquakeNewsArticleItemsControlItemsSource;
    private Visibility _earthquakeNewsArticleItemsControlVisibility;
    private Visibility _earthquakeDetailsDownloadingGridVisibility;
    private Visibility _earthquakeDetailsGridVisibility;
    private string _sigText;
    private string _magnitudeText;
    private string _cdiText;
    private string _rmsText;
    private string _depthText;
    private string _gapText;
    private string _locationText;
    private string _alertText;
    private string _earthquakeHeaderText;
    private string _timestampText;
    private string _statusText;
    private string _errorInfoMessage;

    /// <summary>
    /// Starts in the downloading state with every other grid and the copied indicator collapsed, so
    /// the view shows the loading grid before OnBladePageLoadedAsync runs.
    /// </summary>
    public EarthquakeDetailsPageVM(
        ILanviTixLogger logger, 
        IStringResourceObtainer stringResourceObtainer,
        IFrameContainer frameContainer, 
        Earthquake model, 
        IEarthquakeService<EarthquakeNewsArticle> earthquakeService,
        ISharingFileWindow sharingFileWindow) : base(frameContainer, model)
    {
        Logger = logger;
        this.StringResourceObtainer = stringResourceObtainer;
        EarthquakeService = earthquakeService;
        EarthquakeDetailsDownloadingGridVisibility = Visibility.Visible;
        EarthquakeDetailsGridVisibility = Visibility.Collapsed;
        EarthquakeDownloadErrorMessageGridVisibility = Visibility.Collapsed;
        EarthquakeNewsArticleItemsControlVisibility = Visibility.Collapsed;
        CopiedVisibility = Visibility.Collapsed;
        SharingFileWindow = sharingFileWindow;
    }

    public override string Title
    {
        // Falls back to "Earthquake" both through the lookup's default argument and through the
        // null-coalescing operator. The error messages and the share call build on this title.
        get { return StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("EarthquakeDetailsPage", "Title", "Earthquake") ?? "Earthquake"; }
    }

    public IEarthquakeService<EarthquakeNewsArticle> EarthquakeService
    {
        get { return _earthquakeService; }
        set
        {
            this.RaiseAndSetIfChanged(ref _earthquakeService, value);
        }
    }

    /// <summary>
    /// Resets to the downloading state first, so a repeated load starts clean, and then follows one
    /// of three paths: a test notification, details found, or details missing. Exceptions end in
    /// the error state and do not propagate to the caller.
    /// </summary>
    public override async Task OnBladePageLoadedAsync()
    {
        try
        {
            EarthquakeDetailsDownloadingGridVisibility = Visibility.Visible;
            EarthquakeDetailsGridVisibility = Visibility.Collapsed;
            EarthquakeDownloadErrorMessageGridVisibility = Visibility.Collapsed;
            EarthquakeNewsArticleItemsControlVisibility = Visibility.Collapsed;

            EarthquakeInfo earthquakeInfo;
            // A test push notification shows only a header and a magnitude line, and the method
            // returns early without calling the service.
            if (Model.IsTest)
            {
                var magnitude = StringResourceObtainer.GetStringLanguageValueOrDefault("EarthquakeDetailsPage", "Magnitude", "Magnitude");
                EarthquakeHeaderText = Model.Header + " - TEST Push Notify";
                // With a localized label of "Magnitude" and a model magnitude of 5.2, AlertText
                // becomes "Magnitude - 5.2".
                AlertText = $"{magnitude} - {Model.Magnitude}";
                EarthquakeDetailsDownloadingGridVisibility = Visibility.Collapsed;
                EarthquakeDetailsGridVisibility = Visibility.Visible;
                return;
            }

            // Reuses details already attached to the model and skips a second request. Otherwise
            // it fetches the details from the model's details URL.
            earthquakeInfo = Model.AreDetailsAlreadyRetrieved ? Model.EarthquakeInfo : await EarthquakeService.GetEarthquakeInfoAsync(Model.DetailsUrl);
            if (earthquakeInfo != null)
            {
                EarthquakeHeaderText = GetTitleFrom(earthquakeInfo);
                TimestampText = earthquakeInfo.DisplayDatetime;
                LocationText = earthquakeInfo.DisplayLocation;
                AlertText = earthquakeInfo.DisplayAlert;
                GapText = earthquakeInfo.DisplayGap;
                DepthText = earthquakeInfo.DisplayDepth;
                RmsText = earthquakeInfo.DisplayRms;
                SigText = earthquakeInfo.DisplaySignificance;
                MagnitudeText = earthquakeInfo.DisplayMagnitude;
                CdiText = earthquakeInfo.DisplayCdi;
                StatusText = earthquakeInfo.DisplayStatus;
                // The details grid is shown before the articles are requested, so the page is
                // usable while the article lookup is pending.
                EarthquakeDetailsDownloadingGridVisibility = Visibility.Collapsed;
                EarthquakeDetailsGridVisibility = Visibility.Visible;
                EarthquakeNewsArticleItemsControlVisibility = Visibility.Collapsed;
                // Clears any article list from an earlier load, so old rows cannot remain when
                // this lookup returns nothing.
                EarthquakeNewsArticleItemsControlItemsSource = null;

                // A missing lookup key means no request is made.
                var earthquakeNewsArticles = earthquakeInfo.ArticlesUrlLookup == null
                    ? null
                    : await EarthquakeService.GetEarthquakeNewsArticlesAsync(earthquakeInfo.ArticlesUrlLookup);
                // The ?.Count > 0 test is false for a null list, so both null and empty results
                // leave the article list hidden.
                if (earthquakeNewsArticles?.Count > 0)
                {
                    EarthquakeNewsArticleItemsControlVisibility = Visibility.Visible;
                    EarthquakeNewsArticleItemsControlItemsSource = earthquakeNewsArticles.Select(e => new EarthquakeDetailsPage.EarthquakeNewsArticleVM(e)).ToList();
                }
            }
            else
            {
                // A null result from the service is handled as a failure even though no exception
                // was thrown.
                ErrorInfoMessage = CreateErrorInfoMessage();
                EarthquakeDetailsDownloadingGridVisibility = Visibility.Collapsed;
                EarthquakeDetailsGridVisibility = Visibility.Collapsed;
                EarthquakeNewsArticleItemsControlVisibility = Visibility.Collapsed;
                EarthquakeDownloadErrorMessageGridVisibility = Visibility.Visible;
            }
        }
        catch (HttpResponseException e)
        {
            Logger.Log(e);
            ErrorInfoMessage = CreateErrorInfoMessageFromHttpResponseException(e);
            EarthquakeDetailsDownloadingGridVisibility = Visibility.Collapsed;
            EarthquakeDetailsGridVisibility = Visibility.Collapsed;
            EarthquakeNewsArticleItemsControlVisibility = Visibility.Collapsed;
            EarthquakeDownloadErrorMessageGridVisibility = Visibility.Visible;
        }
        catch (Exception e)
        {
            Logger.Log(e);
            ErrorInfoMessage = CreateErrorInfoMessage();
            EarthquakeDetailsDownloadingGridVisibility = Visibility.Collapsed;
            EarthquakeDetailsGridVisibility = Visibility.Collapsed;
            EarthquakeNewsArticleItemsControlVisibility = Visibility.Collapsed;
            EarthquakeDownloadErrorMessageGridVisibility = Visibility.Visible;
        }
    }

    /// <summary>
    /// Returns the first non-blank value among DisplayTitle, Title and a magnitude line, and
    /// otherwise the fixed "Earthquake". For example, with both titles blank and DisplayMagnitude
    /// "4.8", it returns "Magnitude - 4.8" when the label resolves to "Magnitude".
    /// </summary>
    private string GetTitleFrom(EarthquakeInfo earthQuakeInfo)
    {
        if (!string.IsNullOrWhiteSpace(earthQuakeInfo.DisplayTitle))
        {
            return earthQuakeInfo.DisplayTitle;
        }

        if (!string.IsNullOrWhiteSpace(earthQuakeInfo.Title))
        {
            return earthQuakeInfo.Title;
        }

        if (!string.IsNullOrWhiteSpace(earthQuakeInfo.DisplayMagnitude))
        {
            var magnitude = StringResourceObtainer.GetStringLanguageValueOrDefault("EarthquakeDetailsPage", "Magnitude", "Magnitude");
            return magnitude + " - " + earthQuakeInfo.DisplayMagnitude;
        }

        return "Earthquake";
    }

    [RelayCommand]
    public void CopyToClipboard()
    {
        // Copies ErrorInfoMessage to the clipboard as plain text and then shows the copied
        // indicator.
        var dataPackage = new DataPackage
        {
            RequestedOperation = DataPackageOperation.Copy
        };

        dataPackage.SetText(ErrorInfoMessage);
        Clipboard.SetContent(dataPackage);
        CopiedVisibility = Visibility.Visible;
    }

    private string CreateErrorInfoMessageFromHttpResponseException(HttpResponseException exception)
    {
        // With Title "Earthquake" and a Code of 404, this yields "Earthquake - httpCode: 404 : "
        // followed by the details URL.
        return $"{Title} - httpCode: {exception.Code} : {Model.DetailsUrl}";
    }

    /// <summary>
    /// Used for a null service result and for non-HTTP exceptions. It carries only the title and
    /// the details URL.
    /// </summary>
    private string CreateErrorInfoMessage()
    {
        return Title + " - " + Model.DetailsUrl;
    }

    public Visibility EarthquakeDownloadErrorMessageGridVisibility
    {
        get { return _earthquakeDownloadErrorMessageGridVisibility; }
        set
        {
            this.RaiseAndSetIfChanged(ref _earthquakeDownloadErrorMessageGridVisibility, value);
        }
    }

    public List<EarthquakeDetailsPage.EarthquakeNewsArticleVM> EarthquakeNewsArticleItemsControlItemsSource
    {
        get { return _earthquakeNewsArticleItemsControlItemsSource; }
        set { this.RaiseAndSetIfChanged(ref _earthquakeNewsArticleItemsControlItemsSource, value); }
    }

    public Visibility EarthquakeNewsArticleItemsControlVisibility
    {
        get { return _earthquakeNewsArticleItemsControlVisibility; }
        set { this.RaiseAndSetIfChanged(ref _earthquakeNewsArticleItemsControlVisibility, value); }
    }

    public Visibility EarthquakeDetailsDownloadingGridVisibility
    {
        get { return _earthquakeDetailsDownloadingGridVisibility; }
        set
        {
            this.RaiseAndSetIfChanged(ref _earthquakeDetailsDownloadingGridVisibility, value);
        }
    }

    public Visibility EarthquakeDetailsGridVisibility
    {
        get { return _earthquakeDetailsGridVisibility; }
        set
        {
            this.RaiseAndSetIfChanged(ref _earthquakeDetailsGridVisibility, value);
        }
    }

    public Visibility CopiedVisibility
    {
        get { return _copiedVisibility; }
        set
        {
            this.RaiseAndSetIfChanged(ref _copiedVisibility, value);
        }
    }

    public string SigText
    {
        get { return _sigText; }
        set
        {
            this.RaiseAndSetIfChanged(ref _sigText, value);
        }
    }

    public string MagnitudeText
    {
        get { return _magnitudeText; }
        private set
        {
            this.RaiseAndSetIfChanged(ref _magnitudeText, value);
        }
    }

    public string CdiText
    {
        get { return _cdiText; }
        private set
        {
            this.RaiseAndSetIfChanged(ref _cdiText, value);
        }
    }

    public string RmsText
    {
        get { return _rmsText; }
        set
        {
            this.RaiseAndSetIfChanged(ref _rmsText, value);
        }
    }

    public string DepthText
    {
        get { return _depthText; }
        set
        {
            this.RaiseAndSetIfChanged(ref _depthText, value);
        }
    }

    public string GapText
    {
        get { return _gapText; }
        set
        {
            this.RaiseAndSetIfChanged(ref _gapText, value);
        }
    }

    public string LocationText
    {
        get { return _locationText; }
        set
        {
            this.RaiseAndSetIfChanged(ref _locationText, value);
        }
    }

    public string AlertText
    {
        get { return _alertText; }
        set { this.RaiseAndSetIfChanged(ref _alertText, value); }
    }

    public string EarthquakeHeaderText
    {
        get { return _earthquakeHeaderText; }
        set { this.RaiseAndSetIfChanged(ref _earthquakeHeaderText, value); }
    }

    public string TimestampText
    {
        get { return _timestampText; }
        set { this.RaiseAndSetIfChanged(ref _timestampText, value); }
    }

    public string StatusText
    {
        get { return _statusText; }
        private set
        {
            this.RaiseAndSetIfChanged(ref _statusText, value);
        }
    }

    /// <summary>
    /// Localized explanation shown with the error grid. It is read from resources again on every
    /// get.
    /// </summary>
    public string ErrorMessage
    {
        get { return StringResourceObtainer.GetStringLanguageValueOrDefault("EarthquakeDetailsPage", "ErrorMessage", "LanviTix encountered an unexpected error retrieving earthquake details.  Please tap the icon on the map and try again.\r\nIf still unable to retrieve data, please contact Customer Service : support@example.com and included this text"); }
    }

    public ISharingFileWindow SharingFileWindow { get; }

    /// <summary>
    /// Diagnostic text set on each failure path. CopyToClipboard copies it.
    /// </summary>
    public string ErrorInfoMessage
    {
        get { return _errorInfoMessage; }
        set
        {
            this.RaiseAndSetIfChanged(ref _errorInfoMessage, value);
        }
    }

    [RelayCommand]
    public async Task ShareDeeplinkAsync()
    {
        try
        {
            // Uri.EscapeDataString keeps the details URL's own query characters inside the
            // deeplink's url parameter.
            var uri = DeeplinkHelper.GenerateDeeplinkUri($"layers/earthquakes/details?v=2&url={Uri.EscapeDataString(Model.DetailsUrl)}", null);
            SharingFileWindow.TryShareUri(uri, Title, Earthquakedetailspage.ShareEarthquakeDetails);
        }
        catch (Exception ex)
        {
            // Sharing failures are only logged, so the command does not throw to the view.
            Logger.LogException(ex);
        }
    }
}
