/*
 * Loads and shows the full details of a Hurricane map object. On page load, OnBladePageLoadedAsync
 * switches three bound visibilities to the downloading state and fetches a HurricaneV2 from the
 * model's DetailsUrl through IHttpClientService. It copies that data onto the shared Model and
 * then reveals the details, while any exception is logged and switches the page to the error state
 * instead. Header, location and discussion text are chosen by ClientSettings.CurrentLanguage, and
 * each falls back to the feed's non-localized value.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Imaging;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Settings;
using ReactiveUI;
using ReactiveUI;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using WinRT;
using Microsoft.UI;
using Windows.Foundation.Diagnostics;
using Microsoft.UI.Xaml.Controls;
using System.Net.Http;
using TectonicWinUI.Models;
using Windows.Devices.Bluetooth;
using TectonicWinUI.Models.MapObjects.Hurricane;
using System.Net.Http.Headers;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

public class HurricanesPageVM : MapObjectDetailPageVM<Hurricane>
{
    public HurricanesPageVM(
        ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer,
        IClientSettings clientSettings,
        IFrameContainer frameContainer,
        Hurricane model,
        IHttpClientService downloadService)
        : base(
            frameContainer,
            model
        )
    {
        Logger = logger;
        StringResourceObtainer = stringResourceObtainer;
        ClientSettings = clientSettings;
        DownloadService = downloadService;
    }

    public ILanviTixLogger Logger { get; }
    public IStringResourceObtainer StringResourceObtainer { get; }
    public IClientSettings ClientSettings { get; }
    
    /// <summary>
    /// The ?? covers a null from the resource lookup, so the title is never null.
    /// </summary>
    public override string Title => (StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("HurricanesPage", "Title", "Hurricanes") ?? "Hurricanes");

    public IHttpClientService DownloadService { get; }

    public override async Task OnBladePageLoadedAsync()
    {
        try
        {
            DownloadingGridVisibility = Visibility.Visible;
            DownloadErrorMessageGridVisibility = Visibility.Collapsed;
            HurricaneDetailsScrollViewerVisibility = Visibility.Collapsed;

            // With no DetailsUrl the download is skipped and the details view shows the model as
            // it already is. The same happens when the download yields null, because
            // OverrideModelFrom then returns without touching the model.
            if (Model.DetailsUrl != null)
            {
                HurricaneV2? hv2 = await DownloadService.GetDataAsync<HurricaneV2>(Model.DetailsUrl, null);
                OverrideModelFrom(hv2);
            }


            DownloadingGridVisibility = Visibility.Collapsed;
            DownloadErrorMessageGridVisibility = Visibility.Collapsed;
            HurricaneDetailsScrollViewerVisibility = Visibility.Visible;
        }
        catch (Exception ex)
        {
            // Model fields copied before a failure stay changed, and WasSuccessfullyParsed is not
            // set, because it is written last.
            Logger.Log(ex);
            DownloadingGridVisibility = Visibility.Collapsed;
            DownloadErrorMessageGridVisibility = Visibility.Visible;
            HurricaneDetailsScrollViewerVisibility = Visibility.Collapsed;
        }
    }

    /// <summary>
    /// Copies a downloaded HurricaneV2 onto Model and always marks it as a StormPoint.
    /// WasSuccessfullyParsed is set only after every step before it has completed.
    /// </summary>
    private void OverrideModelFrom(HurricaneV2? hurricaneV2)
    {
        if (hurricaneV2 == null)
        {
            return;
        }

        Model.Id = hurricaneV2.Id;
        Model.HurricanePointType = HurricanePointType.StormPoint;
        Model.WindSpeed = hurricaneV2.Winds;

        SetHeader(hurricaneV2);

        Model.TimeStamp = hurricaneV2.Date;
        Model.Name = hurricaneV2.Name;
        Model.Gusts = hurricaneV2.Gusts;
        Model.Pressure = hurricaneV2.Pressure;
        Model.Course = hurricaneV2.Heading;
        Model.GroundSpeed = hurricaneV2.Groundspeed;

        SetLocation(hurricaneV2);
        SetDiscussion(hurricaneV2);

        Model.WasSuccessfullyParsed = true;
    }

    /// <summary>
    /// Starts from the plain Discussion and replaces it with the first Discussions entry whose
    /// Language matches. For example, a CurrentLanguage of "es-MX" selects "Spanish" and "en-US"
    /// selects "English". Any other language, or a matching entry with null Text, keeps the plain
    /// value. It is called only after OverrideModelFrom's null check.
    /// </summary>
    private void SetDiscussion(HurricaneV2? hurricaneV2)
    {
        DiscussionInfo? disc = null;
        
        Model.Discussion = hurricaneV2.Discussion;

        if ((ClientSettings.CurrentLanguage?.StartsWith("es") ?? false) && (hurricaneV2?.Discussions != null))
        {
            disc = hurricaneV2.Discussions.FirstOrDefault(disc => disc.Language == "Spanish");
        }
        else if ((ClientSettings.CurrentLanguage?.StartsWith("en") ?? false) && (hurricaneV2?.Discussions != null))
        {
            disc = hurricaneV2.Discussions.FirstOrDefault(disc => disc.Language == "English");
        }

        if (disc?.Text != null)
        {
            Model.Discussion = disc.Text;
        }
    }

    /// <summary>
    /// Uses the same selection as SetDiscussion, applied to Locations and their Content, and falls
    /// back to Location.
    /// </summary>
    private void SetLocation(HurricaneV2? hurricaneV2)
    {
        LocationInfo? loc = null;

        Model.LocationString = hurricaneV2.Location;

        if ((ClientSettings.CurrentLanguage?.StartsWith("es") ?? false) && (hurricaneV2?.Locations != null))
        {
            loc = hurricaneV2.Locations.FirstOrDefault(loc => loc.Language == "Spanish");
        }
        else if ((ClientSettings.CurrentLanguage?.StartsWith("en") ?? false) && (hurricaneV2?.Locations != null))
        {
            loc = hurricaneV2.Locations.FirstOrDefault(loc => loc.Language == "English");
        }

        if (loc?.Content != null)
        {
            Model.LocationString = loc.Content;
        }
    }

    private void SetHeader(HurricaneV2? hurricaneV2)
    {
        Model.Header = hurricaneV2.TitleAlt;

        // This is an exact match, unlike the StartsWith checks in SetDiscussion and SetLocation.
        // So "es-MX" keeps TitleAlt, and there is no English lookup.
        if (ClientSettings.CurrentLanguage == "es")
        {
            TitleInfo? titleInfo = hurricaneV2?.Titles?.FirstOrDefault(ti => ti.Language == "Spanish");
            if (titleInfo?.Title != null)
            {
                Model.Header = titleInfo.Title;
            }
        }
    }

    #region  Bound to XAML 

    /// <summary>
    /// The backing fields start at default(Visibility), which is Visible, until
    /// OnBladePageLoadedAsync first assigns them. RaiseAndSetIfChanged notifies the view only when
    /// a value actually changes.
    /// </summary>
    private Visibility _DownloadErrorMessageGridVisibility;
    public  Visibility     DownloadErrorMessageGridVisibility
    {
        get => _DownloadErrorMessageGridVisibility;
        set => this.RaiseAndSetIfChanged(ref _DownloadErrorMessageGridVisibility, value);
    }
 
    private Visibility _HurricaneDetailsScrollViewerVisibility;
    public  Visibility     HurricaneDetailsScrollViewerVisibility
    {
        get => _HurricaneDetailsScrollViewerVisibility;
        set => this.RaiseAndSetIfChanged(ref _HurricaneDetailsScrollViewerVisibility, value);
    }

    private Visibility _DownloadingGridVisibility;
    public  Visibility     DownloadingGridVisibility
    {
        get => _DownloadingGridVisibility;
        set => this.RaiseAndSetIfChanged(ref _DownloadingGridVisibility, value);
    }

    #endregion
}
