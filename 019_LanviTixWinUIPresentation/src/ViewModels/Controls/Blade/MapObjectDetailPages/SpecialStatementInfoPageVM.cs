/*
 * Detail page view model for a special weather statement. On load it switches between three
 * mutually exclusive visual states, downloading, content and error, through three Visibility
 * properties. Test statements are filled straight from the model's headline. Otherwise the details
 * JSON is fetched from the model's DetailsUrl, deserialized into DetailsBase and turned into
 * display strings: a start/end line, the description, a phenomenon key and a title-cased type
 * name. Any exception along the way is logged and flips the page to the error state.
 */
using System;
using System.Threading.Tasks;
using Acme.Core;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using Newtonsoft.Json;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using ReactiveUI;
using TectonicWinUI.Models;
using TectonicWinUI.Models.Alerts;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
    public class SpecialStatementInfoPageVM
        : MapObjectDetailPageVM<SpecialStatementInfo>
    {
        public ILanviTixLogger Logger { get; }
        public IStringResourceObtainer StringResourceObtainer { get; }
        public IClientSettings ClientSettings { get; }

        /// <summary>
        /// Built in the constructor from the clientSettings argument itself, before the
        /// ClientSettings property is assigned.
        /// </summary>
        public IRelayCommand<string> ShutOffAlertTypeCommand { get; }
        public SpecialStatementInfoPageVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, IClientSettings clientSettings, IFrameContainer frameContainer, SpecialStatementInfo model, IHttpClientService downloadService)
           : base(frameContainer, model)
        {
            this.ShutOffAlertTypeCommand = CreateShutOffAlertTypeCommand(clientSettings);
            Logger = logger;
            StringResourceObtainer = stringResourceObtainer;
            ClientSettings = clientSettings;
            DownloadService = downloadService;
        }

        public override string Title
        {
            get
            {
                return this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("SpecialStatementInfoPage", "Title", "Special Statement Info");
            }
        }
        public IHttpClientService DownloadService { get; }

        private string phenomKey;
        /// <summary>
        /// Either "Phenomenon.Significance" from the downloaded details, or the fallback "sps" when
        /// either part is missing or the statement is a test.
        /// </summary>
        public string PhenomKey
        {
            get => phenomKey;
            set
            {
                this.RaiseAndSetIfChanged(ref phenomKey, value);
            }
        }

        private string phenomTypeString;
        /// <summary>
        /// Heading text: the test headline tag, a localized Special Weather Statement default, or
        /// the title-cased phenomenon and significance descriptions.
        /// </summary>
        public string PhenomTypeString
        {
            get => phenomTypeString;
            set
            {
                this.RaiseAndSetIfChanged(ref phenomTypeString, value);
            }
        }

        private string alertTypeDisplayName;
        public string AlertTypeDisplayName
        {
            get => alertTypeDisplayName;
            set
            {
                this.RaiseAndSetIfChanged(ref alertTypeDisplayName, value);
            }
        }

        private string descriptionTextBlockText;
        public string DescriptionTextBlockText
        {
            get => descriptionTextBlockText;
            set
            {
                this.RaiseAndSetIfChanged(ref descriptionTextBlockText, value);
            }
        }

        private string startEndTextBlockText;
        public string StartEndTextBlockText
        {
            get => startEndTextBlockText;
            set
            {
                this.RaiseAndSetIfChanged(ref startEndTextBlockText, value);
            }
        }

        /// <summary>
        /// These three visibilities are set together at every state change, so after a load exactly
        /// one of downloading, content and error is Visible.
        /// </summary>
        private Visibility phenomDetailsDownloadingGridVisibility;
        public Visibility PhenomDetailsDownloadingGridVisibility
        {
            get => phenomDetailsDownloadingGridVisibility;
            set
            {
                this.RaiseAndSetIfChanged(ref phenomDetailsDownloadingGridVisibility, value);
            }
        }

        private Visibility phenomDetailsScrollViewerVisibility;
        public Visibility PhenomDetailsScrollViewerVisibility
        {
            get => phenomDetailsScrollViewerVisibility;
            set
            {
                this.RaiseAndSetIfChanged(ref phenomDetailsScrollViewerVisibility, value);
            }
        }

        private Visibility phenomDetailsErrorMessageGridVisibility;
        public Visibility PhenomDetailsErrorMessageGridVisibility
        {
            get => phenomDetailsErrorMessageGridVisibility;
            set
            {
                this.RaiseAndSetIfChanged(ref phenomDetailsErrorMessageGridVisibility, value);
            }
        }

        /// <summary>
        /// Does not rethrow: every failure path ends in the error state, so the task completes
        /// normally for the caller.
        /// </summary>
        public override async Task OnBladePageLoadedAsync()
        {
            try
            {
                // Start in the downloading state so the grid shows progress while the request is
                // in flight.
                this.PhenomDetailsDownloadingGridVisibility = Visibility.Visible;
                this.PhenomDetailsErrorMessageGridVisibility = Visibility.Collapsed;
                this.PhenomDetailsScrollViewerVisibility = Visibility.Collapsed;

                // Test and test-toast statements skip the network; start and end are both 0 and
                // the key is the generic "sps".
                if (Model.IsTest || Model.IsTestToast)
                {
                    this.PhenomTypeString = $"{Model.Headline} - TEST Push Notify";
                    this.AlertTypeDisplayName = this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("SpecialStatementInfoPage", "Statement", "Statement");
                    this.DescriptionTextBlockText = Model.Headline;
                    this.StartEndTextBlockText = MapObjectDetailHelper.BuildStartEndString(0, 0);
                    this.PhenomKey = "sps";

                    this.PhenomDetailsDownloadingGridVisibility = Visibility.Collapsed;
                    this.PhenomDetailsErrorMessageGridVisibility = Visibility.Collapsed;
                    this.PhenomDetailsScrollViewerVisibility = Visibility.Visible;
                    return;
                }
                //https://api.weather.gov/alerts/urn:oid:2.49.0.1.840.0.54cf9501bb1d3fc748aa668c06bd34dc4e9621c8.003.1
                var result = await this.DownloadService.GetDataAsync(Model.DetailsUrl);
                // Deserialization yields null for a body of "null"; the result is checked here
                // before any of its members are read.
                var details = JsonConvert.DeserializeObject<DetailsBase>(result);
                ExceptionEmitterHelper.ThrowWhenNull(details, "");
                this.FillMapObjectDetails(details);
                // Missing Properties leaves both times at 0, the same values the test path passes
                // to BuildStartEndString.
                int begin = details.Properties?.Begin ?? 0;
                int end = details.Properties?.End ?? 0;
                this.AlertTypeDisplayName = this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("SpecialStatementInfoPage", "Statement", "Statement");
               
                this.StartEndTextBlockText = MapObjectDetailHelper.BuildStartEndString(begin, end);
                this.DescriptionTextBlockText = details.Properties.Description;

                // Both parts are needed for a specific key; with Phenomenon "X" and Significance
                // "Y" the key is "X.Y", and if either is null the key is "sps".
                if (details.Properties?.Phenomenon != null && details.Properties?.Significance != null)
                {
                    PhenomKey = $"{details.Properties.Phenomenon}.{details.Properties.Significance}";
                }
                else
                {
                    PhenomKey = "sps";
                }
                // A null description is coalesced to an empty string, so null and empty both
                // choose the localized Special Weather Statement text.
                if (string.IsNullOrEmpty(details.Properties?.PhenomenonDescription ?? ""))
                {
                    this.PhenomTypeString = this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("SpecialStatementInfoPage", "SpecialWeatherStatement", "Special Weather Statement");
                }
                else
                {
                    // Lower-casing first matters because ToTitleCase leaves all-caps words
                    // untouched; "WINTER STORM" and "WARNING" become "Winter Storm Warning" under
                    // an English culture.
                    var myTI = System.Globalization.CultureInfo.CurrentCulture.TextInfo;
                    this.PhenomTypeString = $"{myTI.ToTitleCase(details.Properties.PhenomenonDescription.ToLower())} {myTI.ToTitleCase(details.Properties.SignificanceDescription.ToLower())}";
                }
                // Success: hide the progress grid and show the filled content.
                this.PhenomDetailsDownloadingGridVisibility = Visibility.Collapsed;
                this.PhenomDetailsErrorMessageGridVisibility = Visibility.Collapsed;
                this.PhenomDetailsScrollViewerVisibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the error grid replaces whatever state was showing,
                // including a partly filled content view.
                this.Logger.Log(ex);
                this.PhenomDetailsErrorMessageGridVisibility = Visibility.Visible;
                this.PhenomDetailsDownloadingGridVisibility = Visibility.Collapsed;
                this.PhenomDetailsScrollViewerVisibility = Visibility.Collapsed;
            }
        }
    }
}
