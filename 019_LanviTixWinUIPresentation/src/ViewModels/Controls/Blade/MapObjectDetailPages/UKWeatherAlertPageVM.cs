/*
 * Backs a detail page for one UK weather alert map object. When the page loads, it shows a
 * downloading state and then fills the description. The text comes from detail data already on the
 * model, or from JSON downloaded from the model's details URL and deserialized. A usable bounding
 * box in that data replaces the model's box, and the model's box then controls the crosshair and
 * the map command. Read-only properties turn the model's status, colour, times and headlines into
 * localized text and brushes for binding. Two relay commands share a deeplink to the details URL
 * and move the map to the alert's area.
 */
using Acme.Core;
using Acme.Core.Geo;
using Acme.Core.Helpers;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanviTix.Languages;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.Alerts;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Core.StaticHelpers;
using Newtonsoft.Json;
using ReactiveUI;
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Encodings.Web;
using TectonicWinUI.Classes.Messages;
using TectonicWinUI.Enums.Alerts;
using TectonicWinUI.Models.Alerts;


namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
    /// <summary>
    /// UK Weather alert
    /// </summary>
    [WinRT.GeneratedBindableCustomProperty]
    public partial class UKWeatherAlertPageVM : MapObjectDetailPageVM<UKAlertMapObject>
    {
    /// <summary>
    /// Shortcut to a localized resource group; only its share text is read, in ShareDeeplinkAsync.
    /// </summary>
    private static Localized.PresentationResources.NwseventpageResources Nwseventpage => Localized.Presentation.Nwseventpage;
        public ILanviTixLogger Logger { get; }
        public IStringResourceObtainer StringResourceObtainer { get; }
        public IClientSettings ClientSettings { get; }
        public ITectonicSettings TectonicSettings { get; }
        /// <summary>
        /// Used only by FillWarningDetailsAsync, and only when the model does not already hold
        /// downloaded details.
        /// </summary>
        private readonly IHttpClientService downloadService;

        public UKWeatherAlertPageVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, IClientSettings clientSettings, ITectonicSettings tectonicSettings, IFrameContainer frameContainer, UKAlertMapObject model, IHttpClientService downloadService, ISharingFileWindow sharingFileWindow) : base(frameContainer, model)
        {
            Logger = logger;
            StringResourceObtainer = stringResourceObtainer;
            ClientSettings = clientSettings;
            TectonicSettings = tectonicSettings;
            this.downloadService = downloadService;

            // WarningDetailsGridVisibility is not set here, so it keeps the enum default, which
            // for Visibility is Visible, until the page load hides it.
            WarningDetailsDownloadingGridVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
            WeatherWarningDownloadErrorMessageGridVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
            SharingFileWindow = sharingFileWindow;

            // The crosshair stays hidden until loading confirms a usable bounding box.
            CrossHairVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
        }

        /// <summary>
        /// The title is looked up from the UKWeatherAlertPage resource on every read, with "Weather
        /// Alert" as the fallback.
        /// </summary>
        public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
            resourceFileName: $"UKWeatherAlertPage",
            keySentence: "Title",
            defaultValue: "Weather Alert");


        /// <summary>
        /// Puts the page into the downloading state, fills the details, and then decides the
        /// crosshair. The box check runs after the fill because the fill may replace
        /// Model.BoundingBox. Any exception from the fill or the check switches to the error grid
        /// instead.
        /// </summary>
        public override async Task OnBladePageLoadedAsync()
        {
            try
            {
                CrossHairVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
                WarningDetailsDownloadingGridVisibility = Microsoft.UI.Xaml.Visibility.Visible;
                WeatherWarningDownloadErrorMessageGridVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
                WarningDetailsGridVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
                // ConfigureAwait(true) resumes on the captured context, so the visibility and
                // description setters after the await run where the load started.
                await FillWarningDetailsAsync().ConfigureAwait(true);

                if (BoundingBoxHelper.IsUsableBoundingBox(Model.BoundingBox))
                {
                    CrossHairVisibility = Microsoft.UI.Xaml.Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                // Wraps the failure so the log carries a fixed label, with the original exception
                // kept as the inner one.
                var newEx = new Exception("Lanvitix.Windows.Common.Controls.MapObjectDetails.DownloadWeatherWarning Failed",ex);
                Logger.LogException(newEx);
                WarningDetailsGridVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
                WarningDetailsDownloadingGridVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
                WeatherWarningDownloadErrorMessageGridVisibility = Microsoft.UI.Xaml.Visibility.Visible;
            }
        }

        private async Task FillWarningDetailsAsync()
        {
            // Test alerts skip the download entirely and build the description from the header
            // plus a fixed suffix.
            if (Model.IsTest)
            {
                Description = Model.Header + " - TEST Push Notify";
                WarningDetailsDownloadingGridVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
                WeatherWarningDownloadErrorMessageGridVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
                WarningDetailsGridVisibility = Microsoft.UI.Xaml.Visibility.Visible; ;
                return;
            }

            // infoDetails stays null when the download yields no non-blank JSON or deserialization
            // returns null. In that case Description is left as it was, but the grids still switch
            // to the details view below.
            UkAlertData? infoDetails = null;
            if (Model.IsUkAlertInfoDetailDownloaded)
            {
                infoDetails = Model.UkAlertInfoDetail;
            }
            else
            {
                // A null download result is turned into an empty string, so the single whitespace
                // check covers both null and blank JSON.
                var json = await downloadService.GetDataAsync(Model.DetailsUrl, null).ConfigureAwait(true)??string.Empty;
                if (!string.IsNullOrWhiteSpace(json))
                {
                    infoDetails = JsonConvert.DeserializeObject<UkAlertData>(json);
                }
            }

            if (infoDetails != null)
            {             
                // Only a box that passes the usability check replaces the model's box; otherwise
                // the existing box is kept for the crosshair and ShowMapAsync.
                if (BoundingBoxHelper.IsUsableBoundingBox(infoDetails.BoundingBox, out _, out _, out _, out _))
                {
                    Model.BoundingBox = infoDetails.BoundingBox;
                }             

                // The English description is stored in the model's Descriptions dictionary under
                // "en" as well as shown. When it is blank, a fixed English message is shown
                // instead.
                if (infoDetails != null && !string.IsNullOrWhiteSpace(infoDetails.Properties.Descriptions.en))
                {
                    string currentLangauge = ClientSettings.CurrentLanguage;
                    Model.Descriptions["en"] = infoDetails.Properties.Descriptions.en;
                    Description = infoDetails.Properties.Descriptions.en;
                }
                else
                {
                    Description = $"No additional details are available at this time";
                }
            }

            // Reached on every non-throwing path, including when no details were found, so the
            // page always ends in the details view rather than the spinner.
            WarningDetailsDownloadingGridVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
            WeatherWarningDownloadErrorMessageGridVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
            WarningDetailsGridVisibility = Microsoft.UI.Xaml.Visibility.Visible;
        }

        /// <summary>
        /// Uses the field keyword for its backing store; RaiseAndSetIfChanged notifies the view
        /// only when the new value differs.
        /// </summary>
        public string Description

        {
            get=>field;
            set => this.RaiseAndSetIfChanged(ref field, value);
        } = default!;

        /// <summary>
        /// These three visibilities act as one state: callers set downloading, error and details
        /// together so that one grid is shown at a time.
        /// </summary>
        public Microsoft.UI.Xaml.Visibility WarningDetailsDownloadingGridVisibility
        {
            get=>field;
            set => this.RaiseAndSetIfChanged(ref field, value);
        }

        public Microsoft.UI.Xaml.Visibility WeatherWarningDownloadErrorMessageGridVisibility
        {
            get=>field;
            set => this.RaiseAndSetIfChanged(ref field, value);
        }

        public Microsoft.UI.Xaml.Visibility WarningDetailsGridVisibility
        {
            get=>field;
            set => this.RaiseAndSetIfChanged(ref field, value);
        }

        /// <summary>
        /// Each ?? step moves on only when the previous lookup returns null: current language, then
        /// the model's default language, then the first stored headline, then a fixed text.
        /// </summary>
        public string Headline => Model.Headlines[ClientSettings.CurrentLanguage] ??
                          Model.Headlines[Model.DefaultLanguage] ??
                          Model.Headlines.Values.Cast<string>().First() ??
                          $"Missing Headline";

        /// <summary>
        /// The type is upper-cased and then sentence-cased, so "RAIN" or "rain" both become "Rain".
        /// A null Type passes through StringToSentenceString as null.
        /// </summary>
        public string AlertTypeText => StringToSentenceString(Model?.Type?.ToUpper());
        /// <summary>
        /// Returns an empty string for a null colour or None; otherwise the enum name is
        /// sentence-cased, for example Amber becomes "Amber".
        /// </summary>
        public string AlertColorText
        {
            get
            {
                if (Model?.UKAlertColor != null && Model.UKAlertColor != UKAlertColor.None)
                {
                    return StringToSentenceString(Model?.UKAlertColor.ToString());
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Expired and Canceled map to plain localized words. Issued and Updated get extra end-time
        /// text from GetStatusTextWithAdditionalText, and any other status gives an empty string.
        /// </summary>
        public string StatusText
        {
            get
            {
                string result;
                switch (Model.Status)
                {
                    case AlertStatus.Expired:
                        result = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                            resourceFileName: "UKWeatherAlertPage",
                            keySentence: "Expired",
                            defaultValue: "Expired");
                        break;
                    case AlertStatus.Canceled:
                        result = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                            resourceFileName: "UKWeatherAlertPage",
                            keySentence: "Canceled",
                            defaultValue: "Canceled");
                        break;
                    case AlertStatus.Issued:
                        result = GetStatusTextWithAdditionalText();
                        break;
                    case AlertStatus.Updated:
                        result = GetStatusTextWithAdditionalText();
                        break;
                    default:
                        result = string.Empty;
                        break;
                }
                return result;
            }
        }
      
        /// <summary>
        /// The sentence-cased status name serves as both the resource key and its fallback. For
        /// example, Updated becomes the key "Updated".
        /// </summary>
        private string GetStatusTextWithAdditionalText()
        {
            var status = Model.Status;
            var statusString = StringToSentenceString(status.ToString());
            var itemText = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                resourceFileName: "UKWeatherAlertPage",
                keySentence: statusString,
                defaultValue: statusString);

            // An End of null or 0 means no end time. The whole text is then sentence-cased, so
            // "Issued (ongoing until further notice)" keeps only its first letter upper-case, and
            // any capitals in localized text are lowered.
            if (Model.End == null || Model.End == 0)
            {
                var tillFurtherNoticeText = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                    resourceFileName: "UKWeatherAlertPage",
                    keySentence: "ongoingUntilFurtherNotice",
                    defaultValue: "ongoing until further notice");
                return StringToSentenceString(itemText + " (" + tillFurtherNoticeText + ")");
            }

            // With time left, the result reads like "Issued (3 days remaining)". Once End has
            // passed, isDate is false and the whole text becomes the localized "Expired", dropping
            // the status word.
            var result = GetRemainingTimeText();
            return result.isDate ? itemText + " (" + result.remainingTimeText + ")" :
                StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                resourceFileName: "UKWeatherAlertPage",
                keySentence: result.remainingTimeText,
                defaultValue: result.remainingTimeText);
        }

        /// <summary>
        /// Treats End as Unix seconds in UTC and compares it with the current UTC time. Callers
        /// must have ruled out a null End, which the ! assumes. The unit is the largest whole one
        /// that fits, and the integer division truncates. For example, 1 day 20 hours gives 1 day,
        /// 59 minutes 50 seconds gives 59 minutes, and 30 seconds gives 0 minutes.
        /// </summary>
        private (bool isDate, string remainingTimeText) GetRemainingTimeText()
        {
            var remainingTime = GetDateTimeFrom(Model.End!.Value) - DateTime.UtcNow;

            if (remainingTime <= TimeSpan.Zero)
            {
                // "Expired" here is a resource key, which the caller passes to the resource lookup
                // before display.
                return (isDate: false, "Expired");
            }

            long timeValue;
            string timeUnit;

            if (remainingTime >= TimeSpan.FromDays(1))
            {
                timeValue = remainingTime.Ticks / TimeSpan.FromDays(1).Ticks;
                timeUnit = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                    resourceFileName: "UKWeatherAlertPage",
                    keySentence: "days",
                    defaultValue: "days");
            }
            else if (remainingTime >= TimeSpan.FromHours(1))
            {
                timeValue = remainingTime.Ticks / TimeSpan.FromHours(1).Ticks;
                timeUnit = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                    resourceFileName: "UKWeatherAlertPage",
                    keySentence: "hours",
                    defaultValue: "hours");
            }
            else // remainingTime < TimeSpan.FromHours(1))
            {
                timeValue = remainingTime.Ticks / TimeSpan.FromMinutes(1).Ticks;
                timeUnit = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                    resourceFileName: "UKWeatherAlertPage",
                    keySentence: "min",
                    defaultValue: "min");

            }

            // Only the minutes branch can produce 0, when under a minute remains, and it is shown
            // as 1. The days and hours branches are always at least 1.
            var tickToMin = timeValue == 0 ? 1 : timeValue;
            var remainingStr = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                    resourceFileName: "UKWeatherAlertPage",
                    keySentence: "remaining",
                    defaultValue: "remaining");

            return (isDate: true, $"{tickToMin} {timeUnit} {remainingStr}");
        }

        /// <summary>
        /// Maps each alert colour to a fixed opaque RGB brush. A colour of None or any unlisted
        /// value falls to default and returns null. The transparent brush is returned only when the
        /// model or its colour is null.
        /// </summary>
        public Microsoft.UI.Xaml.Media.Brush AlertColorTextBackground
        {
            get
            {
                if (Model?.UKAlertColor is not null)
                {
                    Microsoft.UI.Xaml.Media.Brush? result = null;
                    switch (Model?.UKAlertColor)
                    {
                        case UKAlertColor.Amber:
                            result = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.ColorHelper.FromArgb(255, 255, 153, 0)); // Amber
                            break;
                        case UKAlertColor.Yellow:
                            result = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.ColorHelper.FromArgb(255, 255, 233, 35)); // Yellow
                            break;
                        case UKAlertColor.Red:
                            result = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.ColorHelper.FromArgb(255, 204, 0, 51)); // Red
                            break;
                        default:
                            break;
                    }
                    return result;
                }

                return new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.ColorHelper.FromArgb(0, 0, 0, 0));
            }
        }
        /// <summary>
        /// Picks theme token brushes by colour, passing a fallback colour to the lookup: black for
        /// amber and yellow, and white for red. Unlisted colours return null, as in
        /// AlertColorTextBackground.
        /// </summary>
        public Microsoft.UI.Xaml.Media.Brush AlertColorTextForeground
        {
            get
            {
                if (Model?.UKAlertColor is not null)
                {
                    Microsoft.UI.Xaml.Media.Brush? result = null;
                    switch (Model?.UKAlertColor)
                    {
                        case UKAlertColor.Amber:
                            result = TokenBrushes.Get("TextInverseBrush", Microsoft.UI.ColorHelper.FromArgb(255, 0, 0, 0));
                            break;
                        case UKAlertColor.Yellow:
                            result = TokenBrushes.Get("TextInverseBrush", Microsoft.UI.ColorHelper.FromArgb(255, 0, 0, 0));
                            break;
                        case UKAlertColor.Red:
                            result = TokenBrushes.Get("TextPrimaryBrush", Microsoft.UI.ColorHelper.FromArgb(255, 255, 255, 255));
                            break;
                        default:
                            break;
                    }
                    return result;
                }

                return new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.ColorHelper.FromArgb(0, 0, 0, 0));
            }
        }

        /// <summary>
        /// Upper-cases the first character and lower-cases the rest, using the current culture's
        /// casing, so "UPDATED" becomes "Updated". Null or whitespace input is returned unchanged,
        /// which means a null input comes back as null.
        /// </summary>
        private string StringToSentenceString(string? stringValue)
        {
            if (string.IsNullOrWhiteSpace(stringValue))
            {
                return stringValue!;
            }

            var stringBuilder = new StringBuilder();
            stringBuilder.Append(char.ToUpper(stringValue[0]));
            for (int i = 1; i < stringValue.Length; ++i)
            {
                stringBuilder.Append(char.ToLower(stringValue[i]));
            }

            var result = stringBuilder.ToString();

            return result;
        }


        /// <summary>
        /// Empty when the model has no start time; otherwise formatted by GetDateTimeStringFrom.
        /// </summary>
        public string BeginText
        {
            get
            {
                if (Model.Begin.HasValue)
                {
                    return GetDateTimeStringFrom(Model.Begin.Value);
                }

                return string.Empty;
            }        
        }

        /// <summary>
        /// Same rule as BeginText, applied to End.
        /// </summary>
        public string EndText
        {
            get
            {
                if (Model.End.HasValue)
                {
                    return GetDateTimeStringFrom(Model.End.Value);
                }

                return string.Empty;
            }
        }
    
        /// <summary>
        /// Adds the given seconds to the Unix epoch in UTC; for example, 86400 lands exactly one
        /// day after the epoch. The int parameter limits the range of reachable times.
        /// </summary>
        public DateTime GetDateTimeFrom(int seconds)
        {
            var result = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            result = result.AddSeconds(seconds);
            return result;
        }
        /// <summary>
        /// The localized "at" is placed inside single quotes so the format treats it as literal
        /// text. Month abbreviations come from the culture named by the current language, and the
        /// time is shown in 24-hour form with a literal GMT label.
        /// </summary>
        public string GetDateTimeStringFrom(int seconds)
        {
            var atString = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                resourceFileName: "UKWeatherAlertPage",
                keySentence: "at",
                defaultValue: "at");

            var dateTime = GetDateTimeFrom(seconds);

            return dateTime.ToString(format: "dd MMM yyyy '" +atString + "' HH:mm 'GMT'", provider:new CultureInfo(ClientSettings.CurrentLanguage));
        }

        /// <summary>
        /// Used by ShareDeeplinkAsync to hand the deeplink to the system share flow.
        /// </summary>
        public ISharingFileWindow SharingFileWindow { get; }

        [RelayCommand]
        public async Task ShareDeeplinkAsync()
        {
            try
            {
                // Escaping makes the whole details URL travel as a single query value, so its own
                // "?" and "&" do not split the deeplink's query.
                var detailsUrlAsEscapedDataString = Uri.EscapeDataString(Model.DetailsUrl);

                var uri = DeeplinkHelper.GenerateDeeplinkUri($"layers/weatheralerts/details?v=2&url={detailsUrlAsEscapedDataString}", null);
                SharingFileWindow.TryShareUri(uri, this.Title, Nwseventpage.ShareWeatherAlertDetails);

            }
            catch (Exception ex)
            {
                // Share failures are only logged, and the page state is left unchanged.
                Logger.LogException(ex);
            }
        }
        [RelayCommand]
        public async Task ShowMapAsync()
        {
            try
            {
                // Does nothing without a usable bounding box; the out values give the box edges
                // for zoom and centre.
                if (BoundingBoxHelper.IsUsableBoundingBox(Model.BoundingBox, out double west, out double south, out double east, out double north))
                {
                    if (!TectonicSettings.IsDisplayingWarnings)
                    {
                        TectonicSettings.IsDisplayingWarnings = true;
                    }

                    // The zoom, centre, location hint and deselection only happen when the model
                    // has a non-empty Tag. The lower-cased tag names the alert type to switch on,
                    // which is possible only when ClientSettings is a SettingsManager.
                    if (!string.IsNullOrEmpty(Model.Tag))
                    {
                        var alertType = Model.Tag.ToLower();
                        if (ClientSettings is SettingsManager settingsManager )
                        {
                            settingsManager.MapAlerts.TryTurnOnAlertType(alertType);                           
                        }

                        TectonicSettings.MapZoom = MapZoomSuggester.SuggestZoomFor(west, south, east, north);
                        // The point is built with latitude first and then longitude, each taken as
                        // the midpoint of the box edges.
                        TectonicSettings.SetMapCenter(new Point(BoundingBoxHelper.GetCenterLatitude(south, north), BoundingBoxHelper.GetCenterLongitude(west, east)));

                        WeakReferenceMessenger.Default.Send(new ShowMapLocationHintMessage());
                        // Clears IsSelected once the map has been moved to the alert.
                        IsSelected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Set by the constructor and by OnBladePageLoadedAsync; it is visible only when the
        /// model's box passed the usability check after loading.
        /// </summary>
        public Microsoft.UI.Xaml.Visibility CrossHairVisibility
        {
            get=>field;
            set => this.RaiseAndSetIfChanged(ref field, value);
        }
    }
}
