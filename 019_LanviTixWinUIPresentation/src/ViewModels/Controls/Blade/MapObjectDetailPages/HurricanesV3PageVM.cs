/*
 * Backs a detail page for one hurricane. On load it takes the details already held by the model,
 * or downloads them from the model's Details address, then builds the location list and raises
 * change notices for the display strings. Three visibility properties switch between a downloading
 * panel, an error panel and the details scroll viewer. The display strings choose the entry for
 * the current language, falling back to the first entry, and format values by measurement system,
 * using a dash placeholder when data is missing. Two relay commands share a deeplink to the
 * hurricane and center the map on its position.
 */
using Acme.Core;
using Acme.Core.Geo;
using Acme.Core.Helpers;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.UI.Xaml;
using LanviTix.Languages;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using ReactiveUI;
using System.Text;
using TectonicWinUI.Classes.Messages;
using TectonicWinUI.Models.MapObjects;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

public partial class HurricanesV3PageVM : MapObjectDetailPageVM<HurricaneV3>
{
    private static Localized.PresentationResources.NwseventpageResources Nwseventpage => Localized.Presentation.Nwseventpage;
    /// <summary>
    /// Placeholder returned by the formatters and display properties whenever the value they need
    /// is absent.
    /// </summary>
    private const string StringEmpty3Dashes = "---";

    public ILanviTixLogger Logger { get; }

    public IStringResourceObtainer StringResourceObtainer { get; }

    public IClientSettings ClientSettings { get; }

    public ITectonicSettings TectonicSettings { get; }

    public HurricanesV3PageVM(ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer,
        IClientSettings clientSettings,
        ITectonicSettings tectonicSettings,
        IFrameContainer frameContainer,
        HurricaneV3 model,
        IHttpClientService downloadService,
        ISharingFileWindow sharingFileWindow) : base(frameContainer, model)
    {
        this.Logger = logger;
        this.StringResourceObtainer = stringResourceObtainer;
        this.ClientSettings = clientSettings;
        this.TectonicSettings = tectonicSettings;
        this.DownloadService = downloadService;
        this.SharingFileWindow = sharingFileWindow;
    }


    /// <summary>
    /// The resource lookup may yield null, so the literal default appears both as the lookup's
    /// fallback and after the null check.
    /// </summary>
    public override string Title => this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("HurricanesPage", "Title", "Hurricanes") ?? "Hurricanes";

    public IHttpClientService DownloadService { get; }

    /// <summary>
    /// Shows the downloading panel first. The panels switch to the details view only once
    /// HurricaneDetails is non-null. If there are no stored details and Details is null, or the
    /// download returns null, the downloading panel stays visible.
    /// </summary>
    public override async Task OnBladePageLoadedAsync()
    {
        DownloadingGridVisibility = Visibility.Visible;
        DownloadErrorMessageGridVisibility = Visibility.Collapsed;
        HurricaneDetailsScrollViewerVisibility = Visibility.Collapsed;

        try
        {
            // Test models show the details viewer without loading anything, so HurricaneDetails
            // stays null and the display strings show their fallbacks.
            if (Model.IsTest)
            {
                //tests
                DownloadingGridVisibility = Visibility.Collapsed;
                DownloadErrorMessageGridVisibility = Visibility.Collapsed;
                HurricaneDetailsScrollViewerVisibility = Visibility.Visible;
                return;
            }

            if (Model.IsHurricaneDetailsDownloaded)
            {
                HurricaneDetails = Model.HurricaneDetails;
            }
            else if (Model.Details != null)
            {
                HurricaneDetails = await DownloadService.GetDataAsync<HurricaneDetailsV3>(Model.Details);
            }

            if (HurricaneDetails != null)
            {
                // Locations must be computed before the notices are raised, because Location reads
                // CurrentHDV3Locations and that auto-property raises no change notice itself.
                CurrentHDV3Locations = CalculateHDV3Locations();
                this.RaisePropertyChanged(nameof(PhenomenonUpper));
                this.RaisePropertyChanged(nameof(Location));
                this.RaisePropertyChanged(nameof(WindSpeed));
                this.RaisePropertyChanged(nameof(GroundSpeed));
                this.RaisePropertyChanged(nameof(Gusts));
                this.RaisePropertyChanged(nameof(Pressure));
                this.RaisePropertyChanged(nameof(Discussion));
                this.RaisePropertyChanged(nameof(Course));
                this.RaisePropertyChanged(nameof(TimeStamp));
                DownloadingGridVisibility = Visibility.Collapsed;
                DownloadErrorMessageGridVisibility = Visibility.Collapsed;
                HurricaneDetailsScrollViewerVisibility = Visibility.Visible;
            }
        }
        catch (Exception ex)
        {
            // Any failure in the download or the location step lands here and replaces the loading
            // panel with the error panel.
            Logger.Log(ex);
            DownloadingGridVisibility = Visibility.Collapsed;
            DownloadErrorMessageGridVisibility = Visibility.Visible;
            HurricaneDetailsScrollViewerVisibility = Visibility.Collapsed;
        }
    }

    private Visibility downloadErrorMessageGridVisibility;
    public Visibility DownloadErrorMessageGridVisibility
    {
        get => downloadErrorMessageGridVisibility;
        set => this.RaiseAndSetIfChanged(ref downloadErrorMessageGridVisibility, value);
    }

    private Visibility hurricaneDetailsScrollViewerVisibility;
    public Visibility HurricaneDetailsScrollViewerVisibility
    {
        get => hurricaneDetailsScrollViewerVisibility;
        set => this.RaiseAndSetIfChanged(ref hurricaneDetailsScrollViewerVisibility, value);
    }

    private Visibility downloadingGridVisibility;
    public Visibility DownloadingGridVisibility
    {
        get => downloadingGridVisibility;
        set => this.RaiseAndSetIfChanged(ref downloadingGridVisibility, value);
    }

    /// <summary>
    /// Set only in OnBladePageLoadedAsync. Every display property reads it through null-conditional
    /// access, so the properties can be read before loading finishes.
    /// </summary>
    private HurricaneDetailsV3? HurricaneDetails
    {
        get;
        set;
    }

    public string PhenomenonUpper
    {
        get
        {
            // Picks the title whose Id matches the current language. If none matches, it takes the
            // first title; the Any check keeps First from throwing.
            if (HurricaneDetails?.Titles?.Any() == true)
            {
                var hdV3Title = HurricaneDetails.Titles.FirstOrDefault(e => e.Id == GetRealCurrentLanguage(ClientSettings.CurrentLanguage));
                if (hdV3Title == null)
                {
                    hdV3Title = HurricaneDetails.Titles.First();
                }
                return hdV3Title.Title;
            }
            return StringResourceObtainer?.GetStringLanguageValueByCallingAssembly("Hurricane", "Hurricane") ?? "Hurricane";
        }
        set
        {

        }
    }

    /// <summary>
    /// An empty language setting falls back to the two-letter code of the operating system's UI
    /// culture, such as "en".
    /// </summary>
    private string GetRealCurrentLanguage(string currentLanguage)
    {
        if (string.IsNullOrEmpty(currentLanguage))
        {
            return System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        }
        return currentLanguage;
    }

    public string TimeStamp => FormatTimestampToUTC(Model?.TS);

    public string WindSpeed => GetStringValueFromKPHBasedOnMeasurementSystem(HurricaneDetails?.MswKph);

    /// <summary>
    /// In the imperial system the value is multiplied by 0.621371 and truncated by the int cast:
    /// 100 kph gives 62.1371, shown as "62 Mph". Otherwise 100 is shown as "100 Km/h".
    /// </summary>
    private string GetStringValueFromKPHBasedOnMeasurementSystem(int? kphValue)
    {
        if (kphValue.HasValue)
        {
            var newKphValue = kphValue.Value;
            if (TectonicSettings.MeasurementSystem == MeasurementSystemType.Imperial)
            {
                return $"{(int)(newKphValue * 0.621371f)} Mph";
            }
            else
            {
                return $"{newKphValue} Km/h";
            }
        }
        return StringEmpty3Dashes;
    }

    /// <summary>
    /// Uses the same factor for distances: 250 km gives 155.34, truncated to "155 Mi". A null
    /// distance gives the placeholder.
    /// </summary>
    private string GetStringValueFromKMBasedOnMeasurementSystem(int? kmValue)
    {
        if (kmValue.HasValue)
        {
            var newKmValue = kmValue.Value;
            if (TectonicSettings.MeasurementSystem == MeasurementSystemType.Imperial)
            {
                return $"{(int)(newKmValue * 0.621371f)} Mi";
            }
            else
            {
                return $"{newKmValue} Km";
            }
        }
        return StringEmpty3Dashes;
    }

    public string GroundSpeed => GetStringValueFromKPHBasedOnMeasurementSystem(HurricaneDetails?.GroundspeedKph);

    public string Gusts
    {
        get
        {
            var s = GetStringValueFromKPHBasedOnMeasurementSystem(HurricaneDetails?.GustsKph);

            return s;
        }
    }
    public string Pressure => GetStringValueFromMbBasedOnMeasurementSystem(HurricaneDetails?.PressureMb);

    /// <summary>
    /// No numeric conversion happens here, only the unit label changes, since millibars and
    /// hectopascals are equal: 1000 reads "1000 Mb" in imperial and "1000 hPa" otherwise.
    /// </summary>
    private string GetStringValueFromMbBasedOnMeasurementSystem(int? pressureMbValue)
    {
        if (pressureMbValue.HasValue)
        {
            var newMbValue = pressureMbValue.Value;
            if (TectonicSettings.MeasurementSystem == MeasurementSystemType.Imperial)
            {
                return pressureMbValue.ToString() + " Mb";
            }
            else
            {
                return pressureMbValue.ToString() + " hPa";
            }
        }
        return StringEmpty3Dashes;
    }

    public string Course
    {
        get
        {
            // Appends a degree sign to the raw value, so 275 becomes "275°".
            if (HurricaneDetails?.CourseDegrees != null)
            {
                return HurricaneDetails?.CourseDegrees + "°";
            }
            return StringEmpty3Dashes;
        }
    }

    public IEnumerable<HDV3Location>? CurrentHDV3Locations
    {
        get; set;
    }

    /// <summary>
    /// Writes one line per location as distance, direction and place. AppendLine leaves a trailing
    /// line break after the last entry.
    /// </summary>
    public string Location
    {
        get
        {
            if (CurrentHDV3Locations != null)
            {
                var stringBuilder = new StringBuilder();
                foreach (var cur in CurrentHDV3Locations)
                {
                    stringBuilder.AppendLine($"{GetStringValueFromKMBasedOnMeasurementSystem(cur.DistanceKM)} {cur.Direction} {cur.Place}");
                }
                return stringBuilder.ToString();
            }

            return StringEmpty3Dashes;
        }
    }

    public string Discussion
    {
        get
        {
            // Uses the same language match and first-entry fallback as the title. A discussion
            // with null Text still falls back to the placeholder.
            if (HurricaneDetails?.Discussions?.Any() == true)
            {
                var hdV3Discussion = HurricaneDetails.Discussions.FirstOrDefault(e => e.Id == GetRealCurrentLanguage(ClientSettings.CurrentLanguage));
                if (hdV3Discussion == null)
                {
                    hdV3Discussion = HurricaneDetails.Discussions.First();
                }
                return hdV3Discussion?.Text ?? StringEmpty3Dashes;
            }

            return StringEmpty3Dashes;
        }
    }

    private IEnumerable<HDV3Location>? CalculateHDV3Locations()
    {
        if (HurricaneDetails?.Locations?.Any() == true)
        {
            // Locations hold entries for several languages, grouped by Id. The Where is lazy, so
            // it is evaluated again on each Count and on each read of Location, and it reads the
            // language setting each time. Example: Ids fr, fr, en with language de find no match,
            // so both fr entries are returned.
            var testCollection = HurricaneDetails.Locations.Where(e => e.Id == GetRealCurrentLanguage(ClientSettings.CurrentLanguage));
            if(testCollection.Count() == 0)
            {
                var first = HurricaneDetails.Locations.First();
                // The fallback keeps every entry sharing the first entry's Id, not only the first
                // entry itself.
                testCollection = HurricaneDetails.Locations.Where(e => e.Id == first.Id);
            }

            return testCollection;
        }
        return null;
    }


    /// <summary>
    /// A blank input gives the placeholder. An unparseable string is returned unchanged. A parsed
    /// value is converted to UTC and shown as month/day without leading zeros, then a four-digit
    /// 24-hour time, then "UTC".
    /// </summary>
    private static string FormatTimestampToUTC(string? ts)
    {
        if (string.IsNullOrWhiteSpace(ts))
        {
            return StringEmpty3Dashes;
        }

        if (!DateTimeOffset.TryParse(ts, out var dto))
        {
            return ts ?? StringEmpty3Dashes;
        }

        var utc = dto.ToUniversalTime();
        return $"{utc.Month}/{utc.Day} {utc:HHmm}UTC";
    }

    [RelayCommand]
    public async Task ShareDeeplinkAsync()
    {
        try
        {
            // hurricane deeplink
            var deeplink = DeeplinkHelper.GenerateDeeplinkUri($"layers/tropical/cyclones/active/details?v=3&url={Uri.EscapeDataString(Model.Details)}", null);
            SharingFileWindow.TryShareUri(deeplink, Title, Nwseventpage.ShareWeatherAlertDetails);
        }
        catch (Exception ex)
        {
            // Failures while building or sharing the link are only logged; the command does not
            // rethrow them.
            Logger.LogException(ex);
        }
    }

    public ISharingFileWindow SharingFileWindow { get; }

    [RelayCommand]
    public async Task ShowMapAsync()
    {
        try
        {
            // Nothing changes unless the detail position passes the bounding-box check, which lets
            // the later .Value reads go ahead.
            if (BoundingBoxHelper.IsValidPosition(HurricaneDetails?.Position?.Latitude, HurricaneDetails?.Position?.Longitude))
            {
                // Switches the map to current hurricanes by clearing any historical selection,
                // setting the display type to Current and turning hurricane display on. Each
                // setting is written only when it differs from the target value.
                if (TectonicSettings.SelectedHistoricalHurricaneId != string.Empty)
                {
                    TectonicSettings.SelectedHistoricalHurricaneId = string.Empty;
                }

                if (TectonicSettings.HurricaneDisplayType != HurricaneDisplayType.Current)
                {
                    TectonicSettings.HurricaneDisplayType = HurricaneDisplayType.Current;
                }

                if (!TectonicSettings.IsDisplayingHurricanes)
                {
                    TectonicSettings.IsDisplayingHurricanes = true;
                }

                // The Point is built with latitude first, then longitude.
                TectonicSettings.SetMapCenter(new Point(HurricaneDetails.Position.Latitude.Value, HurricaneDetails.Position.Longitude.Value));

                // After centering, sends a hint message through the default weak-reference
                // messenger and clears IsSelected.
                WeakReferenceMessenger.Default.Send(new ShowMapLocationHintMessage());
                IsSelected = false;
            }
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
    }
}
