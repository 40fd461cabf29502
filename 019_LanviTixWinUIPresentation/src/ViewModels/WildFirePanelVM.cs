/*
 * Loads one wildfire's detailed record and turns it into bindable text for a panel. The
 * constructor starts a background load that asks the wildfire service for the record at the fire's
 * details URL. The Fill methods then set labelled strings for the origin, time, fire, area and
 * discussion sections, each with a Has flag the view can use to hide it. ShowDetailState switches
 * four visibility properties together to show the downloading, loaded, error or unavailable state.
 * News articles are fetched only after the details are shown, and commands retry the load or share
 * a deeplink to the same fire.
 */
using Acme.Core;
using Acme.Core.Helpers;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using LanviTix.Languages;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using Newtonsoft.Json;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using TectonicWinUI.Models;

namespace LanviTix.WinUI.Presentation.ViewModels;

public partial class WildFirePanelVM : LanviTixViewModel
{
    /// <summary>
    /// Localized resource group for this panel. Here it only supplies the share description used by
    /// ShareDeeplink.
    /// </summary>
    private static Localized.PresentationResources.WildfirepanelResources Wildfirepanel => Localized.Presentation.Wildfirepanel;

    /// <summary>
    /// Lets callers build a panel from a Wildfire alone, leaving every other constructor argument
    /// to dependency injection.
    /// </summary>
    public delegate WildFirePanelVM Factory(Wildfire wildfire);

    public static Factory CreateFactory(IServiceProvider services)
    {
        // Declaring Wildfire as the only explicit argument type makes ActivatorUtilities resolve
        // the logger, string resources, wildfire service and sharing window from the container.
        // Only the Wildfire is passed per call.
        ObjectFactory<WildFirePanelVM> create = ActivatorUtilities.CreateFactory<WildFirePanelVM>([typeof(Wildfire)]);
        // The returned delegate captures this provider, so every panel it creates resolves its
        // services from the same container.
        return wildfire => create(services, [wildfire]);
    }

    public WildFirePanelVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, Wildfire wildfire, IWildfireService<WildfireV5, NewsArticle> wildfireService, ISharingFileWindow sharingFileWindow)
    {
        Logger = logger;
        StringResourceObtainer = stringResourceObtainer;
        Wildfire = wildfire;
        WildfireService = wildfireService;
        SharingFileWindow = sharingFileWindow;
        // Not awaited. The async method runs synchronously up to its first await, which reads
        // Wildfire and WildfireService and sets the downloading state. That is why every
        // assignment above must come before this call, and why the visibility properties already
        // hold values when the constructor returns.
        TaskExtensions.FireAndForget(ProcessWildfire5Async(), nameof(WildFirePanelVM), Environment.StackTrace);
    }

    public ILanviTixLogger Logger { get; }

    public IStringResourceObtainer StringResourceObtainer { get; }

    /// <summary>
    /// Drives the whole load. The state goes from downloading to unavailable (null result, 404 or
    /// JSON failure), to error (any other exception), or to loaded. It is also rerun by
    /// TryAgainAsync.
    /// </summary>
    private async Task ProcessWildfire5Async()
    {
        try
        {
            ShowDetailState(downloading: true);
            WildfireV5? wildFire5 = await WildfireService.GetWildfireV5Async(Wildfire.DetailsUrl);
            // A null record is shown the same way as a missing fire, not as an error.
            if (wildFire5 is null)
            {
                ShowDetailState(unavailable: true);
                return;
            }

            Title = wildFire5.Title;
            FireId = wildFire5.DisplayFireid;
            // The link is assigned only when it is non-blank, so HasFireIdUrl stays false when no
            // link exists.
            if (!string.IsNullOrWhiteSpace(wildFire5.Details?.InciWeb?.Link))
            {
                FireIdUrlString = wildFire5.Details.InciWeb.Link;
            }

            // An exception thrown by any Fill method lands in the catch below and shows the error
            // state instead of partial details.
            FillPooDetails(wildFire5);
            FillTimeDetails(wildFire5);
            FillFireDetails(wildFire5);
            FillAreaDetails(wildFire5);
            FillDiscussion(wildFire5);
            // Details become visible before articles are requested, so a slow article fetch does
            // not hold back the panel.
            ShowDetailState(loaded: true);
            await LoadNewsArticlesAsync(wildFire5);
        }
        catch (Exception ex)
        {
            Logger.Log(ex);
            // Example: a 404 response or malformed JSON shows the unavailable message. A 500
            // response, or a network failure with no status code, shows the generic error with its
            // retry.
            if (IsNoLongerAvailable(ex))
            {
                ShowDetailState(unavailable: true);
                return;
            }

            ShowDetailState(error: true);
        }
    }

    /// <summary>
    /// Catches and logs its own failures, so a failed article fetch never replaces the already
    /// loaded details with the error state.
    /// </summary>
    private async Task LoadNewsArticlesAsync(WildfireV5 wildfire5)
    {
        try
        {
            if (!string.IsNullOrWhiteSpace(wildfire5.ArticlesUrl))
            {
                List<NewsArticle> newsArticles = await WildfireService.GetFireNewsArticlesAsync(wildfire5.ArticlesUrl);
                // A new collection replaces the old one, so the binding sees one property change.
                // A null list becomes an empty collection.
                FireNewsArticles = new(newsArticles ?? []);
                if (FireNewsArticles.Any())
                {
                    // Only ever set to true. A later load with no articles does not clear it.
                    HasCoverage = true;
                }
            }
        }
        catch (Exception ex)
        {
            Logger.Log(ex);
        }
    }

    /// <summary>
    /// Public and static so other code can classify the same exceptions. A JsonException here is
    /// Newtonsoft's, from parsing the service response.
    /// </summary>
    public static bool IsNoLongerAvailable(Exception exception)
    {
        return exception is HttpRequestException { StatusCode: HttpStatusCode.NotFound }
            or JsonException;
    }

    /// <summary>
    /// Only the flags that are passed become Visible and all others collapse. Each call in this
    /// class passes one flag, so exactly one of the four grids shows at a time.
    /// </summary>
    private void ShowDetailState(bool downloading = false, bool loaded = false, bool error = false, bool unavailable = false)
    {
        WildfireDetailsDownloadingGridVisibility = downloading ? Visibility.Visible : Visibility.Collapsed;
        WildfireDetailsScrollViewerVisibility = loaded ? Visibility.Visible : Visibility.Collapsed;
        WildfireDownloadErrorMessageGridVisibility = error ? Visibility.Visible : Visibility.Collapsed;
        WildfireUnavailableMessageGridVisibility = unavailable ? Visibility.Visible : Visibility.Collapsed;
    }

    #region Properties
    public string Title
    {
        get => title;
        set => this.RaiseAndSetIfChanged(ref title, value);
    }
    private string? title;

    public string FireId
    {
        get => fireId;
        set => this.RaiseAndSetIfChanged(ref fireId, value);
    }
    private string? fireId;

    public bool HasFireIdUrl => FireIdUrlString != null;
    public string? FireIdUrlString
    {
        get => fireIdUrlString;
        // Also raises change for HasFireIdUrl and FireIdUrl, since both are computed from this
        // string and have no setters of their own.
        set => this.RaiseAndSetIfChangedAlso(ref fireIdUrlString, value, [nameof(HasFireIdUrl), nameof(FireIdUrl)]);
    }
    private string? fireIdUrlString;

    /// <summary>
    /// Rebuilt from FireIdUrlString on every read. The class and property name are passed to the
    /// helper as context for its logging.
    /// </summary>
    public Uri? FireIdUrl => UriHelper.ToSafeUri(FireIdUrlString, Logger, $"{nameof(WildFirePanelVM)}.{nameof(FireIdUrl)}");

    public IWildfireService<WildfireV5, NewsArticle> WildfireService { get; }

    public Visibility WildfireDownloadErrorMessageGridVisibility
    {
        get => wildfireDownloadErrorMessageGridVisibility;
        set => this.RaiseAndSetIfChanged(ref wildfireDownloadErrorMessageGridVisibility, value);
    }
    private Visibility wildfireDownloadErrorMessageGridVisibility;

    public Visibility WildfireUnavailableMessageGridVisibility
    {
        get => wildfireUnavailableMessageGridVisibility;
        set => this.RaiseAndSetIfChanged(ref wildfireUnavailableMessageGridVisibility, value);
    }
    private Visibility wildfireUnavailableMessageGridVisibility;

    public ISharingFileWindow SharingFileWindow { get; }

    public Visibility WildfireDetailsScrollViewerVisibility
    {
        get => wildfireDetailsScrollViewerVisibility;
        set => this.RaiseAndSetIfChanged(ref wildfireDetailsScrollViewerVisibility, value);
    }
    private Visibility wildfireDetailsScrollViewerVisibility;

    public Visibility WildfireDetailsDownloadingGridVisibility
    {
        get => wildfireDetailsDownloadingGridVisibility;
        set => this.RaiseAndSetIfChanged(ref wildfireDetailsDownloadingGridVisibility, value);
    }
    private Visibility wildfireDetailsDownloadingGridVisibility;

    /// <summary>
    /// Setting this only raises a change notification and does not reload. The next TryAgainAsync
    /// or ShareDeeplink reads the new DetailsUrl.
    /// </summary>
    public Wildfire Wildfire
    {
        get => wildfire;
        set => this.RaiseAndSetIfChanged(ref wildfire, value);
    }
    private Wildfire wildfire;

    public bool HasPooDetails { get => hasPooDetails; set => this.RaiseAndSetIfChanged(ref hasPooDetails, value); }
    private bool hasPooDetails;

    public string PooLocation { get => pooLocation; set => this.RaiseAndSetIfChanged(ref pooLocation, value); }
    private string pooLocation;

    public string PooCity { get => pooCity; set => this.RaiseAndSetIfChanged(ref pooCity, value); }
    private string pooCity;

    public string PooCounty { get => pooCounty; set => this.RaiseAndSetIfChanged(ref pooCounty, value); }
    private string pooCounty;

    public string PooOwner { get => pooOwner; set => this.RaiseAndSetIfChanged(ref pooOwner, value); }
    private string pooOwner;

    public string PooOwnerKind { get => pooOwnerKind; set => this.RaiseAndSetIfChanged(ref pooOwnerKind, value); }
    private string pooOwnerKind;

    public string PooCouncilArea { get => pooCouncilArea; set => this.RaiseAndSetIfChanged(ref pooCouncilArea, value); }
    private string pooCouncilArea;

    public bool HasTimeDetails { get => hasTimeDetails; set => this.RaiseAndSetIfChanged(ref hasTimeDetails, value); }
    private bool hasTimeDetails;

    public string TimeUpdated { get => timeUpdated; set => this.RaiseAndSetIfChanged(ref timeUpdated, value); }
    private string timeUpdated;

    public string TimeDiscovered { get => timeDiscovered; set => this.RaiseAndSetIfChanged(ref timeDiscovered, value); }
    private string timeDiscovered;
    public string TimeReported { get => timeReported; set => this.RaiseAndSetIfChanged(ref timeReported, value); }
    private string timeReported;

    public bool HasFireDetails { get => hasFireDetails; set => this.RaiseAndSetIfChanged(ref hasFireDetails, value); }
    private bool hasFireDetails;

    public string FireDetailsCause { get => fireDetailsCause; set => this.RaiseAndSetIfChanged(ref fireDetailsCause, value); }
    private string fireDetailsCause;

    public string FireDetailsFuel { get => fireDetailsFuel; set => this.RaiseAndSetIfChanged(ref fireDetailsFuel, value); }
    private string fireDetailsFuel;

    public string FireDetailsBehaviors { get => fireDetailsBehaviors; set => this.RaiseAndSetIfChanged(ref fireDetailsBehaviors, value); }
    private string fireDetailsBehaviors;

    public bool HasAreaDetails { get => hasAreaDetails; set => this.RaiseAndSetIfChanged(ref hasAreaDetails, value); }
    private bool hasAreaDetails;

    public string AreaDetailsContained { get => areaDetailsContained; set => this.RaiseAndSetIfChanged(ref areaDetailsContained, value); }
    private string areaDetailsContained;

    public string AreaDetailsReportedSize { get => areaDetailsReportedSize; set => this.RaiseAndSetIfChanged(ref areaDetailsReportedSize, value); }
    private string areaDetailsReportedSize;

    public string AreaDetailsDiscoverySize { get => areaDetailsDiscoverySize; set => this.RaiseAndSetIfChanged(ref areaDetailsDiscoverySize, value); }
    private string areaDetailsDiscoverySize;

    public string AreaDetailsPersonnel { get => areaDetailsPersonnel; set => this.RaiseAndSetIfChanged(ref areaDetailsPersonnel, value); }
    private string areaDetailsPersonnel;

    public bool HasDiscussion { get => hasDiscussion; set => this.RaiseAndSetIfChanged(ref hasDiscussion, value); }
    private bool hasDiscussion;

    public string DiscussionText { get => discussionText; set => this.RaiseAndSetIfChanged(ref discussionText, value); }
    private string discussionText;

    public bool HasCoverage { get => hasCoverage; set => this.RaiseAndSetIfChanged(ref hasCoverage, value); }
    private bool hasCoverage;

    public ObservableCollection<NewsArticle> FireNewsArticles { get => fireNewsArticles; set => this.RaiseAndSetIfChanged(ref fireNewsArticles, value); }
    private ObservableCollection<NewsArticle> fireNewsArticles;

    #endregion Properties

    /// <summary>
    /// CommunityToolkit generates TryAgainCommand from this method. Unlike the constructor, it
    /// awaits the reload.
    /// </summary>
    [RelayCommand]
    public async Task TryAgainAsync()
    {
        await ProcessWildfire5Async();
    }

    [RelayCommand]
    public void ShareDeeplink()
    {
        try
        {
            // The details URL is escaped with EscapeDataString so its own ?, & and = characters
            // stay inside the url parameter. v=5 matches the V5 record this panel loads.
            Uri detailUri = DeeplinkHelper.GenerateDeeplinkUri($"layers/wildfires/details?v=5&url={Uri.EscapeDataString(Wildfire.DetailsUrl)}", null);

            // Title is null until a load succeeds, so the list item's Header is used as the share
            // title when sharing happens before the details arrive.
            SharingFileWindow.TryShareUri(detailUri,
                Title ?? Wildfire.Header, Wildfirepanel.ShareWildfireDetails);
        }
        catch (Exception e)
        {
            // Errors from building or sharing the link are only logged, so the command never
            // throws into the UI.
            Logger.LogException(e);
        }
    }

    #region Panel constructor
    private void FillDiscussion(WildfireV5 wildFireData)
    {
        // A missing Details or InciWeb gives null, which makes HasDiscussion false.
        DiscussionText = wildFireData.Details?.InciWeb?.Description;
        HasDiscussion = !string.IsNullOrWhiteSpace(DiscussionText);
    }

    private void FillAreaDetails(WildfireV5 wildFireData)
    {
        // Concatenating treats null parts as empty. Example: PercentContained "45%" with the rest
        // null gives "45%", so the section shows with only "Contained: 45%".
        HasAreaDetails = !string.IsNullOrWhiteSpace(wildFireData.Details.Incident.PercentContained + wildFireData.Details.Measurements.Daily
            + wildFireData.Details.Measurements.Discovery + wildFireData.Details.Incident.TotalPersonnel);
        if (!string.IsNullOrWhiteSpace(wildFireData.Details.Incident.PercentContained ?? ""))
        {
            // Each label is looked up from string resources, and the English literal is used when
            // the lookup returns null.
            string contained = StringResourceObtainer.GetStringLanguageValueByCallingAssembly("WildFirePanel", "Contained") ?? "Contained";
            AreaDetailsContained = contained + ": " + wildFireData.Details.Incident.PercentContained;
        }

        if (!string.IsNullOrWhiteSpace(wildFireData.Details.Measurements.Daily ?? ""))
        {
            string reportedSize = StringResourceObtainer.GetStringLanguageValueByCallingAssembly("WildFirePanel", "ReportedSize") ?? "Reported Size";
            AreaDetailsReportedSize = reportedSize + ": " + wildFireData.Details.Measurements.Daily;
        }

        if (!string.IsNullOrWhiteSpace(wildFireData.Details.Measurements.Discovery ?? ""))
        {
            string discoverySize = StringResourceObtainer.GetStringLanguageValueByCallingAssembly("WildFirePanel", "DiscoverySize") ?? "Discovery Size";
            AreaDetailsDiscoverySize = discoverySize + ": " + wildFireData.Details.Measurements.Discovery;
        }

        if (!string.IsNullOrWhiteSpace(wildFireData.Details.Incident.TotalPersonnel ?? ""))
        {
            string totalPersonnel = StringResourceObtainer.GetStringLanguageValueByCallingAssembly("WildFirePanel", "TotalPersonnel") ?? "Total Personnel";
            AreaDetailsPersonnel = totalPersonnel + ": " + wildFireData.Details.Incident.TotalPersonnel;
        }
    }

    /// <summary>
    /// Builds three labelled lines. HasFireDetails becomes true if any of them is non-blank and is
    /// never set back to false.
    /// </summary>
    private void FillFireDetails(WildfireV5 wildFireData)
    {
        string? cause = wildFireData.Details?.Causes.Cause;
        string fuel = wildFireData.Details.Fuel.Primary;
        // The " - " separator is added only when both fuels are present. Example: "Grass" and
        // "Brush" give "Grass - Brush". Null and "Brush" give "Brush", because a null string
        // concatenates as empty. "Grass" and null give "Grass".
        fuel += ((string.IsNullOrWhiteSpace(fuel) || string.IsNullOrWhiteSpace(wildFireData.Details.Fuel.Secondary)) ? "" : " - ")
            + wildFireData.Details.Fuel.Secondary;
        string behaviors = wildFireData.Details.Behaviors.General;
        if (!string.IsNullOrWhiteSpace(wildFireData.Details.Behaviors.General1))
        {
            // Example: General "Smoldering" plus General1 "Creeping" gives "Smoldering, Creeping".
            // With General null, the result is just "Creeping".
            behaviors += Commaify(behaviors) + wildFireData.Details.Behaviors.General1;
        }
        if (!string.IsNullOrWhiteSpace(wildFireData.Details.Behaviors.General2))
        {
            behaviors += Commaify(behaviors) + wildFireData.Details.Behaviors.General2;
        }
        if (!string.IsNullOrWhiteSpace(wildFireData.Details.Behaviors.General3))
        {
            behaviors += Commaify(behaviors) + wildFireData.Details.Behaviors.General3;
        }
        // Don't show the fire details if they're not available
        if (!string.IsNullOrWhiteSpace(cause))
        {
            HasFireDetails = true;
            string causeText = StringResourceObtainer.GetStringLanguageValueByCallingAssembly("WildFirePanel", "Cause") ?? "Cause";
            FireDetailsCause = causeText + ": " + cause;
        }
        if (!string.IsNullOrWhiteSpace(fuel))
        {
            HasFireDetails = true;
            string fuelText = StringResourceObtainer.GetStringLanguageValueByCallingAssembly("WildFirePanel", "Fuel") ?? "Fuel";
            FireDetailsFuel = fuelText + ": " + fuel;
        }
        if (!string.IsNullOrWhiteSpace(behaviors))
        {
            HasFireDetails = true;
            string behaviorText = StringResourceObtainer.GetStringLanguageValueByCallingAssembly("WildFirePanel", "Behavior") ?? "Behavior";
            FireDetailsBehaviors = behaviorText + ": " + behaviors;
        }
    }

    private void FillTimeDetails(WildfireV5 wildFireData)
    {
        // Null parts concatenate as empty, so the section shows if any one of the three dates is
        // non-blank.
        HasTimeDetails = !string.IsNullOrWhiteSpace(wildFireData.LastUpdated + wildFireData.Details?.Dates?.Discovery + wildFireData.Details?.Dates?.Reported);
        if (!string.IsNullOrWhiteSpace(wildFireData.LastUpdated ?? ""))
        {
            string timeUpdatedText = StringResourceObtainer.GetStringLanguageValueByCallingAssembly("WildFirePanel", "LastUpdated") ?? "Last Updated";
            TimeUpdated = timeUpdatedText + ": " + wildFireData.LastUpdated;
        }
        if (!string.IsNullOrWhiteSpace(wildFireData.Details?.Dates?.Discovery ?? ""))
        {
            string timeDiscoveredText = StringResourceObtainer.GetStringLanguageValueByCallingAssembly("WildFirePanel", "Discovered") ?? "Discovered";
            TimeDiscovered = timeDiscoveredText + ": " + wildFireData.Details.Dates.Discovery;
        }
        if (!string.IsNullOrWhiteSpace(wildFireData.Details?.Dates?.Reported ?? ""))
        {
            string timeReportedText = StringResourceObtainer.GetStringLanguageValueByCallingAssembly("WildFirePanel", "Reported") ?? "Reported";
            TimeReported = timeReportedText + ": " + wildFireData.Details.Dates.Reported;
        }
    }

    private void FillPooDetails(WildfireV5 wildFireData)
    {
        POO poo = wildFireData.Details.POO;
        // Interpolation turns null parts into empty text, so this check still works when poo is
        // null and only hides the section when every part is blank. The lines after it also read poo
        // with a null check.
        HasPooDetails = !string.IsNullOrWhiteSpace($"{poo?.State}{wildFireData.Details?.Incident?.Description}{poo?.City}{poo?.County}{poo?.LandownerCategory}{poo?.LandownerKind}");

        // The comma is inserted only when both the state and the incident description are present.
        // Example: "CA" and "5 mi N of town" give "CA, 5 mi N of town", while "CA" alone stays
        // "CA".
        PooLocation = poo?.State + (!string.IsNullOrWhiteSpace(poo?.State) && !string.IsNullOrWhiteSpace(wildFireData.Details.Incident?.Description) ? ", " : "") + wildFireData.Details.Incident?.Description;

        if (!string.IsNullOrWhiteSpace(poo?.City ?? ""))
        {
            string cityText = StringResourceObtainer.GetStringLanguageValueByCallingAssembly("WildFirePanel", "City") ?? "City";
            PooCity = cityText + ": " + poo.City;
        }
        if (!string.IsNullOrWhiteSpace(poo?.County ?? ""))
        {
            string countyText = StringResourceObtainer.GetStringLanguageValueByCallingAssembly("WildFirePanel", "County") ?? "County";
            PooCounty = countyText + ": " + poo.County;
        }
        if (!string.IsNullOrWhiteSpace(poo?.LandownerCategory ?? ""))
        {
            string landownerCategoryText = StringResourceObtainer.GetStringLanguageValueByCallingAssembly("WildFirePanel", "LandownerCategory") ?? "Landowner Category";
            PooOwner = landownerCategoryText + ": " + poo.LandownerCategory;
        }
        if (!string.IsNullOrWhiteSpace(poo?.LandownerKind ?? ""))
        {
            string landownerKindText = StringResourceObtainer.GetStringLanguageValueByCallingAssembly("WildFirePanel", "LandownerKind") ?? "Landowner Kind";
            PooOwnerKind = landownerKindText + ": " + poo.LandownerKind;
        }
        if (!string.IsNullOrWhiteSpace(poo?.CouncilArea ?? ""))
        {
            string councilAreaText = StringResourceObtainer.GetStringLanguageValueByCallingAssembly("WildFirePanel", "CouncilArea") ?? "Council Area";
            PooCouncilArea = councilAreaText + ": " + poo.CouncilArea;
        }
    }

    /// <summary>
    /// Returns the separator to put before the next item. It is empty when nothing precedes it or
    /// when the text already ends in ", ", so joining never starts with, or doubles, a comma.
    /// Example: "Running" gives ", ", while null or "Running, " give "".
    /// </summary>
    private static string Commaify(string firstBit)
    {
        bool hasNoSecond = string.IsNullOrWhiteSpace(firstBit) || firstBit.EndsWith(", ");
        return hasNoSecond ? "" : ", ";
    }
    #endregion
}
