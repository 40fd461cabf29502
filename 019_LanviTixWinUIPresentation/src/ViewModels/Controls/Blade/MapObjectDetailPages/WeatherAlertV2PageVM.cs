/*
 * Drives a blade detail page for one weather alert map object. When the page loads,
 * OnBladePageLoadedAsync shows the downloading state and FillBladeFieldsAsync fills the time,
 * source and graphic fields from the model. FillWarningDetailsAsync then downloads the alert's
 * details JSON and writes descriptions, emphasis, bounding box and tag back into the shared Model.
 * The three grid visibility properties act as one state: downloading, details or error. Two
 * commands share a deeplink to the details URL or move the map to the alert's bounding box, and
 * the settable properties raise change notifications through ReactiveUI.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Acme.Core;
using Acme.Core.Helpers;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Interfaces.UserControl;
using LanviTix.WinUI.Core.Models.Alerts;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;
using Newtonsoft.Json;
using ReactiveUI;
using TectonicWinUI.Classes.Messages;
using TectonicWinUI.Models.Alerts;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
    public partial class WeatherAlertV2PageVM : MapObjectDetailPageVM<AlertMapObject>
    {
        public ISharingFileWindow SharingFileWindow { get; }
        /// <summary>
        /// Fetches the raw details JSON from the model's DetailsUrl; only non-test alerts use it.
        /// </summary>
        private readonly IHttpClientService _downloadService;

        public ILanviTixLogger Logger { get; }
        public IStringResourceObtainer StringResourceObtainer { get; }
        public IClientSettings ClientSettings { get; }
        public ITectonicSettings TectonicSettings { get; }
        public IRelayCommand<string> ShutOffAlertTypeCommand { get; }

        private string description;
        private Visibility warningDetailsGridVisibility;
        private Visibility warningDetailsDownloadingGridVisibility;
        /// <summary>
        /// Starts collapsed so the error grid stays hidden until a load actually fails.
        /// </summary>
        private Visibility weatherWarningDownloadErrorMessageGridVisibility = Visibility.Collapsed;

        private string tag;
        private string alertId;
        private string startTimeText;
        private string endTimeText;
        private string remainingText;
        private string source;
        /// <summary>
        /// English text shown until FillBladeFieldsAsync replaces it with the localized resource.
        /// </summary>
        private string translationUnavailable = "Translation Unavailable";
        private Visibility translationUnavailableVisibility = Visibility.Collapsed;
        private Visibility emphasisBannerVisibility = Visibility.Collapsed;
        private Visibility dontShowAlertButtonVisibility = Visibility.Collapsed;
        private string emphasisBannerTitle;
        private string emphasisBannerSubtitle;
        private Microsoft.UI.Xaml.Media.Brush emphasisBannerBackground;
        private Microsoft.UI.Xaml.Media.Brush emphasisBannerForeground;

        private const string AlertGraphicBasePath = "ms-appx:///lanvitix.winui.resources/Assets/png/AlertGraphics/";
        // Default = Generic, falls Tag leer oder unbekannt.
        private Uri alertGraphicUri = new Uri(AlertGraphicBasePath + "alert_photo_generic@3x.jpg");

        /// <summary>
        /// The base class keeps the model, which later steps read back through Model.
        /// </summary>
        public WeatherAlertV2PageVM(
            ILanviTixLogger logger,
            IStringResourceObtainer stringResourceObtainer,
            IClientSettings clientSettings,
            ITectonicSettings tectonicSettings,
            IFrameContainer frameContainer,
            AlertMapObject model,
            IHttpClientService downloadService,
            ISharingFileWindow sharingFileWindow)
            : base(frameContainer, model)
        {
            ShutOffAlertTypeCommand = CreateShutOffAlertTypeCommand(clientSettings);

            this.Logger = logger;
            this.StringResourceObtainer = stringResourceObtainer;
            this.ClientSettings = clientSettings;
            this.TectonicSettings = tectonicSettings;

            // The crosshair stays hidden until loading confirms a usable bounding box.
            this.CrossHairVisibility = Visibility.Collapsed;

            this._downloadService = downloadService;
            SharingFileWindow = sharingFileWindow;
        }

        /// <summary>
        /// Puts the page into the downloading state before filling fields, so the user never sees
        /// stale details or an old error. FillBladeFieldsAsync catches its own exceptions, so this
        /// catch only sees failures outside it. Those are logged and rethrown.
        /// </summary>
        public override async Task OnBladePageLoadedAsync()
        {
            try
            {
                CrossHairVisibility = Visibility.Collapsed;
                WarningDetailsDownloadingGridVisibility = Visibility.Visible;
                WeatherWarningDownloadErrorMessageGridVisibility = Visibility.Collapsed;
                WarningDetailsGridVisibility = Visibility.Collapsed;
                await FillBladeFieldsAsync(Model);
                // Checked after the fill, so a bounding box taken from the downloaded details can
                // turn the crosshair on.
                if (BoundingBoxHelper.IsUsableBoundingBox(Model.BoundingBox))
                {
                    CrossHairVisibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Fills fields in a fixed order: translation notice, times, source, graphic, then
        /// downloaded details. Only after all succeed does it swap the downloading grid for the
        /// details grid. On any exception the fields already set stay as they are, and only the
        /// error grid is shown.
        /// </summary>
        private async Task FillBladeFieldsAsync(AlertMapObject model)
        {
            try
            {
                if (!model.IsAvailableInRequestedLanguage)
                {
                    TranslationUnavailable = StringResourceObtainer
                        .GetStringLanguageValueOrDefault("TranslationUnavailable", "Translation Unavailable");
                    TranslationUnavailableVisibility = Visibility.Visible;
                }

                // A missing Begin or End becomes 0 before the times are formatted.
                int intstartTime = model.Begin.GetValueOrDefault();
                int intendTime = model.End.GetValueOrDefault();

                var (startTimeText, endTimeText, remainingText) = MapObjectDetailHelper.BuildStartEndStringV2(intstartTime, intendTime);
                StartTimeText = startTimeText;
                EndTimeText = endTimeText;
                RemainingText = remainingText;

                Source = StringResourceObtainer
                             .GetStringLanguageValueOrDefault("AlertSourceText", "Source")
                         + ": " + MapObjectDetailHelper.SourceString(model.Tag);

                // Uses the tag the model has now; FillWarningDetailsAsync may replace model.Tag
                // afterwards, and that later tag does not reach the graphic.
                UpdateAlertGraphic(model.Tag);

                // V2.0-Beschreibung (Descriptions-Dictionary) kommt aus dem DetailsUrl.
                await FillWarningDetailsAsync(model);

                WarningDetailsGridVisibility = Visibility.Visible;
                WarningDetailsDownloadingGridVisibility = Visibility.Collapsed;
                WeatherWarningDownloadErrorMessageGridVisibility = Visibility.Collapsed;
            }
            catch (Exception e)
            {
                // Breaks into the debugger only when one is attached; otherwise it goes straight
                // on to logging.
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
                // Wraps the original exception as the inner exception, so the log keeps its stack
                // and message.
                var ex = new Exception(
                    "Lanvitix.Windows.Common.Controls.MapObjectDetails.DownloadWeatherWarning Failed", e);
                Logger.LogException(ex);
                WarningDetailsDownloadingGridVisibility = Visibility.Collapsed;
                WeatherWarningDownloadErrorMessageGridVisibility = Visibility.Visible;
                WarningDetailsGridVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Replaces the model's bounding box only when the downloaded one passes the usability
        /// check; a null infoDetails passes null and keeps the current box. ShowMapAsync and the
        /// crosshair check both read this box.
        /// </summary>
        private void TryUpdateBbox(FeatureV2ServerRaw infoDetails)
        {
            if (BoundingBoxHelper.IsUsableBoundingBox(
                    infoDetails?.BoundingBox,
                    out _, out _, out _, out _))
            {
                Model.BoundingBox = infoDetails.BoundingBox;
            }
        }

        /// <summary>
        /// Test alerts skip the download and get a synthetic description built from the header. An
        /// empty or whitespace response changes nothing and throws nothing, so the caller still
        /// shows the details grid.
        /// </summary>
        private async Task FillWarningDetailsAsync(AlertMapObject model)
        {
            if (!model.IsTest)
            {
                var downloadDataString = await _downloadService.GetDataAsync(model.DetailsUrl);
                if (!string.IsNullOrWhiteSpace(downloadDataString))
                {
                    var infoDetails = JsonConvert.DeserializeObject<FeatureV2ServerRaw>(downloadDataString);
                    var langAbbrev = ((ILanviTixViewModel)this).GetCurrentLanguage(false);

                    model.Descriptions = infoDetails.Descriptions;
                    // Keeps an emphasis the model already carries and takes the downloaded one
                    // only when the model has none.
                    model.Emphasis ??= infoDetails.Emphasis;
                    // Runs before model.Tag is replaced below, so the banner switch matches
                    // against the tag the model had before this download.
                    UpdateEmphasisBannerVisibility(model);

                    // Each lookup falls through to the next when it yields null: current language,
                    // then the model's default language, then the first description found, then
                    // fixed English text.
                    Description = infoDetails.Descriptions.TryGetValue(langAbbrev)
                                  ?? infoDetails.Descriptions.TryGetValue(Model.DefaultLanguage)
                                  ?? infoDetails.Descriptions.Values.Cast<string>().FirstOrDefault()
                                  ?? "No additional details are available at this time";

                    TryUpdateBbox(infoDetails);

                    // An empty or missing tag in the details leaves the model's tag unchanged.
                    if (!string.IsNullOrEmpty(infoDetails.properties?.Tag))
                    {
                        model.Tag = infoDetails.properties.Tag;
                    }
                }
            }
            else
            {
                Description = model.Header + " - TEST Push Notify";
            }
        }

        /// <summary>
        /// Computed on every read and never raises a change notification; it picks the current
        /// language, then the default language, then the first headline, then fixed text.
        /// </summary>
        public string Headline
        {
            get
            {
                var langAbbrev = ((ILanviTixViewModel)this).GetCurrentLanguage(false);
                return Model.Headlines[langAbbrev]
                       ?? Model.Headlines[Model.DefaultLanguage]
                       ?? Model.Headlines.Values.Cast<string>().FirstOrDefault()
                       ?? "Missing Headline";
            }
        }

        public string Description
        {
            get => description;
            // RaiseAndSetIfChanged stores the value and notifies bindings only when it differs
            // from the current one. The same pattern backs the properties below.
            set => this.RaiseAndSetIfChanged(ref description, value);
        }

        public Visibility WarningDetailsGridVisibility
        {
            get => warningDetailsGridVisibility;
            set => this.RaiseAndSetIfChanged(ref warningDetailsGridVisibility, value);
        }

        public Visibility WarningDetailsDownloadingGridVisibility
        {
            get => warningDetailsDownloadingGridVisibility;
            set => this.RaiseAndSetIfChanged(ref warningDetailsDownloadingGridVisibility, value);
        }

        public Visibility WeatherWarningDownloadErrorMessageGridVisibility
        {
            get => weatherWarningDownloadErrorMessageGridVisibility;
            set => this.RaiseAndSetIfChanged(ref weatherWarningDownloadErrorMessageGridVisibility, value);
        }

        public string Tag
        {
            get => tag;
            set => this.RaiseAndSetIfChanged(ref tag, value);
        }

        public string AlertId
        {
            get => alertId;
            set => this.RaiseAndSetIfChanged(ref alertId, value);
        }

        public string StartTimeText
        {
            get => startTimeText;
            set => this.RaiseAndSetIfChanged(ref startTimeText, value);
        }

        public string EndTimeText
        {
            get => endTimeText;
            set => this.RaiseAndSetIfChanged(ref endTimeText, value);
        }

        public string RemainingText
        {
            get => remainingText;
            set => this.RaiseAndSetIfChanged(ref remainingText, value);
        }

        public string Source
        {
            get => source;
            set => this.RaiseAndSetIfChanged(ref source, value);
        }

        public string TranslationUnavailable
        {
            get => translationUnavailable;
            set => this.RaiseAndSetIfChanged(ref translationUnavailable, value);
        }

        public Visibility TranslationUnavailableVisibility
        {
            get => translationUnavailableVisibility;
            set => this.RaiseAndSetIfChanged(ref translationUnavailableVisibility, value);
        }

        public Visibility EmphasisBannerVisibility
        {
            get => emphasisBannerVisibility;
            set => this.RaiseAndSetIfChanged(ref emphasisBannerVisibility, value);
        }

        public Visibility DontShowAlertButtonVisibility
        {
            get => dontShowAlertButtonVisibility;
            set => this.RaiseAndSetIfChanged(ref dontShowAlertButtonVisibility, value);
        }

        public string EmphasisBannerTitle
        {
            get => emphasisBannerTitle;
            set => this.RaiseAndSetIfChanged(ref emphasisBannerTitle, value);
        }

        public string EmphasisBannerSubtitle
        {
            get => emphasisBannerSubtitle;
            set => this.RaiseAndSetIfChanged(ref emphasisBannerSubtitle, value);
        }

        public Microsoft.UI.Xaml.Media.Brush EmphasisBannerBackground
        {
            get => emphasisBannerBackground;
            set => this.RaiseAndSetIfChanged(ref emphasisBannerBackground, value);
        }

        public Microsoft.UI.Xaml.Media.Brush EmphasisBannerForeground
        {
            get => emphasisBannerForeground;
            set => this.RaiseAndSetIfChanged(ref emphasisBannerForeground, value);
        }

        public Uri AlertGraphicUri
        {
            get => alertGraphicUri;
            set => this.RaiseAndSetIfChanged(ref alertGraphicUri, value);
        }

        /// <summary>
        /// The RelayCommand attribute on this partial class makes the toolkit generate a bindable
        /// command that calls this method.
        /// </summary>
        [RelayCommand]
        public async Task ShareDeeplinkAsync()
        {
            try
            {
                // EscapeDataString encodes the details URL, so its own query characters do not
                // break the outer deeplink query. Errors while building or sharing are logged and
                // not rethrown.
                var url = DeeplinkHelper.GenerateDeeplinkUri(
                    $"layers/weatheralerts/details?v=2&url={Uri.EscapeDataString(Model.DetailsUrl)}",
                    DeeplinkType.App);
                SharingFileWindow.TryShareUri(
                    url,
                    Title,
                    LanviTix.Languages.Localized.Presentation.Nwseventpage.ShareWeatherAlertDetails
                );
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Does nothing unless the model's bounding box is usable. Warnings display is switched on
        /// in any case, but the alert type, zoom, center, hint message and deselection all require
        /// a non-empty tag.
        /// </summary>
        [RelayCommand]
        public async Task ShowMapAsync()
        {
            try
            {
                if (BoundingBoxHelper.IsUsableBoundingBox(
                        Model.BoundingBox,
                        out var minLon, out var minLat, out var maxLon, out var maxLat))
                {
                    if (!TectonicSettings.IsDisplayingWarnings)
                    {
                        TectonicSettings.IsDisplayingWarnings = true;
                    }

                    if (!string.IsNullOrEmpty(Model.Tag))
                    {
                        // Lowercased before it is passed on; the match in ResolveAlertGraphicPath
                        // ignores case on its own.
                        var AlertCode = Model.Tag.ToLower();
                        (ClientSettings as Common.Settings.SettingsManager)?.MapAlerts
                            .TryTurnOnAlertType(AlertCode);

                        TectonicSettings.MapZoom = MapZoomSuggester.SuggestZoomFor(
                            minLon, minLat, maxLon, maxLat);
                        // The point takes latitude first, then longitude, each the midpoint of the
                        // box's range.
                        TectonicSettings.SetMapCenter(new Acme.Core.Geo.Point(
                            BoundingBoxHelper.GetCenterLatitude(minLat, maxLat),
                            BoundingBoxHelper.GetCenterLongitude(minLon, maxLon)));

                        WeakReferenceMessenger.Default.Send(new ShowMapLocationHintMessage());

                        // Deselects this page once the map has been moved and the hint sent.
                        IsSelected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void UpdateAlertGraphic(string tag)
        {
            AlertGraphicUri = new Uri(ResolveAlertGraphicPath(tag));
        }

        // Tag ⇒ NWS-/DWD-Code-Mapping:
        //   nws.ff*  → Flash Flood
        //   nws.cf/nws.fl/nws.fa/nws.ls → Flood
        //   nws.bh/.su/.rp/.ts/.se/.lw/.lo/.mh/.mf/.ms/.sc/.ma/.sr → Marine
        //   nws.sv*  → Thunderstorm
        //   nws.to*  → Tornado
        //   nws.hu/.hls/.hf/.ss/.tr/.ty → Hurricane / Tropical Cyclone
        //   nws.up/.bz/.cw/.ec/.fz/.fr/.is/.le/.sq/.ws/.ww/.zf,
        //   can./aus. winter/ice/wind codes → Ice/Winter
        //   alles andere (z.B. nws.hw, nws.wi, nws.vo, nws.dm, nws.sm etc.) → Generic
        private static string ResolveAlertGraphicPath(string tag)
        {
            // An empty or null tag goes straight to the generic graphic.
            const string generic = AlertGraphicBasePath + "alert_photo_generic@3x.jpg";
            if (string.IsNullOrEmpty(tag))
            {
                return generic;
            }

            // Groups are tested top to bottom and the first match wins, so a prefix added to two
            // groups only ever reaches the earlier one.
            if (TagMatchesAny(tag, "nws.ff", "can.rfw", "de.rain"))
            {
                return AlertGraphicBasePath + "alert_photo_flashflood@3x.jpg";
            }
            if (TagMatchesAny(tag, "nws.cf", "nws.fl", "nws.fa", "nws.ls",
                    "aus.flw", "aus.fla", "can.wlw"))
            {
                return AlertGraphicBasePath + "alert_photo_flood@3x.jpg";
            }
            if (TagMatchesAny(tag, "nws.bh", "nws.su", "nws.rp", "nws.ts", "nws.se",
                    "nws.lw", "nws.lo", "nws.mh", "nws.mf", "nws.ms", "nws.sc", "nws.ma", "nws.sr",
                    "aus.hsw", "aus.mww",
                    "can.mwa", "can.smv", "can.smw", "can.tma", "can.tmv", "can.tmw"))
            {
                return AlertGraphicBasePath + "alert_photo_marine@3x.jpg";
            }
            if (TagMatchesAny(tag, "nws.sv", "aus.stw", "aus.sww", "can.stv", "can.stw", "de.thunderstorm"))
            {
                return AlertGraphicBasePath + "alert_photo_thunderstorm@3x.jpg";
            }
            if (TagMatchesAny(tag, "nws.to", "can.trv", "can.trw", "de.tornado"))
            {
                return AlertGraphicBasePath + "alert_photo_tornado@3x.jpg";
            }
            if (TagMatchesAny(tag, "nws.hu", "nws.hls", "nws.hf", "nws.ss", "nws.tr", "nws.ty",
                    "can.tdw", "can.hrv", "can.hrw", "can.tcs", "can.tsv", "can.tsw",
                    "mex.tropicalcyclone"))
            {
                return AlertGraphicBasePath + "alert_photo_hurricane@3x.jpg";
            }
            if (TagMatchesAny(tag, "nws.up", "nws.bz", "nws.cw", "nws.ec", "nws.fz",
                    "nws.fr", "nws.is", "nws.le", "nws.sq", "nws.ws", "nws.ww", "nws.zf",
                    "aus.frw",
                    "can.aow", "can.bsa", "can.bzw", "can.ecw", "can.fda", "can.ffw",
                    "can.frw", "can.fta", "can.sfw", "can.ssv", "can.ssw", "can.wsv", "can.wsw",
                    "de.snowfall", "de.snowdrift", "de.frost", "de.black_ice", "de.rime_ice"))
            {
                return AlertGraphicBasePath + "alert_photo_ice@3x.jpg";
            }

            return generic;
        }

        // Match den exakten Tag oder Tags mit Sub-Code-Anhang (z.B. "nws.ff" passt auch zu "nws.ff.w").
        private static bool TagMatchesAny(string tag, params string[] prefixes)
        {
            foreach (var prefix in prefixes)
            {
                if (tag.Equals(prefix, StringComparison.OrdinalIgnoreCase)
                    || tag.StartsWith(prefix + ".", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the banner from the emphasis and tag pair. A null emphasis collapses the banner at
        /// once and leaves title, subtitle and brushes as they were.
        /// </summary>
        private void UpdateEmphasisBannerVisibility(AlertMapObject model)
        {
            if (model.Emphasis == null)
            {
                EmphasisBannerVisibility = Visibility.Collapsed;
                UpdateDontShowAlertButtonVisibility();
                return;
            }

            var banner = LanviTix.Languages.Localized.Presentation.Alerttitles.WeatherAlert.Banner;
            // Tags are compared exactly and with case. For example, Pds with "nws.ff.w" shows the
            // flash flood PDS texts, while Pds with "nws.sv.w" falls to the default, hides the
            // banner and clears title and subtitle.
            var (isShown, title, subtitle) = (model.Emphasis, model.Tag) switch
            {
                (AlertEmphasis.Destructive, "nws.sv.w") => (
                    true,
                    banner.Sv.DestructiveTitle,
                    banner.Sv.DestructiveSubtitle),
                (AlertEmphasis.Pds, "nws.ff.w") => (
                    true,
                    banner.Ff.PdsTitle,
                    banner.Ff.PdsSubtitle),
                (AlertEmphasis.Emergency, "nws.ff.w") => (
                    true,
                    banner.Ff.EmergencyTitle,
                    banner.Ff.EmergencySubtitle),
                (AlertEmphasis.Pds, "nws.to.w") => (
                    true,
                    banner.To.PdsTitle,
                    banner.To.PdsSubtitle),
                (AlertEmphasis.Emergency, "nws.to.w") => (
                    true,
                    banner.To.EmergencyTitle,
                    banner.To.EmergencySubtitle),
                _ => (false, (string)null, (string)null),
            };

            EmphasisBannerTitle = title;
            EmphasisBannerSubtitle = subtitle;

            // Brushes are only rebuilt when the banner is shown; a hidden banner keeps its old
            // brushes.
            if (isShown)
            {
                ApplyEmphasisBannerPalette(model.Color);
            }

            EmphasisBannerVisibility = isShown ? Visibility.Visible : Visibility.Collapsed;
            UpdateDontShowAlertButtonVisibility();
        }

        /// <summary>
        /// Collapses the button in every case; both paths of UpdateEmphasisBannerVisibility call
        /// it.
        /// </summary>
        private void UpdateDontShowAlertButtonVisibility()
        {
            DontShowAlertButtonVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Reads both text colors from brush tokens, each with a fixed fallback color. A payload
        /// color that cannot be parsed falls back to the primary text color as the background.
        /// PickForeground receives both text colors as candidates against that background.
        /// </summary>
        private void ApplyEmphasisBannerPalette(string payloadColorHex)
        {
            var textPrimary = TokenBrushes.GetColor("TextPrimaryBrush", Windows.UI.Color.FromArgb(255, 255, 255, 255));
            var textInverse = TokenBrushes.GetColor("TextInverseBrush", Windows.UI.Color.FromArgb(255, 0, 0, 0));

            var payloadColor = WcagContrastHelper.TryParseHex(payloadColorHex) ?? textPrimary;
            var foreground = WcagContrastHelper.PickForeground(payloadColor, textPrimary, textInverse);

            EmphasisBannerBackground = new Microsoft.UI.Xaml.Media.SolidColorBrush(payloadColor);
            EmphasisBannerForeground = new Microsoft.UI.Xaml.Media.SolidColorBrush(foreground);
        }

        /// <summary>
        /// Uses the localized page title. If the lookup returns null, the literal "Weather Alert"
        /// is used instead.
        /// </summary>
        public override string Title =>
            StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WeatherAlertV2Page","Title", "Weather Alert")
            ?? "Weather Alert"; // Fallback bei fehlendem String-Resource

        private Visibility crossHairVisibility;
        /// <summary>
        /// Hides the base member. Every assignment inside this class, including the constructor and
        /// load code, goes to this property and its own field, not to the base one.
        /// </summary>
        public new Visibility CrossHairVisibility
        {
            get => crossHairVisibility;
            set => this.RaiseAndSetIfChanged(ref crossHairVisibility, value);
        }
    }
}
