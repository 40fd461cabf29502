/*
 * Decides which messages and prompts appear at launch, and delivers them either as modal dialogs
 * through the UI sync provider or as items pushed to observable streams that other code subscribes
 * to. On a first run or an update launch, startup shows the app's update messages. On other
 * launches of builds that are neither in-house nor enterprise, it fetches a marketing payload, may
 * emit a premium trial or an investment popover, and otherwise may run a chain of rating dialogs.
 * A separate entry point fetches remote startup messages, shows one unseen banner and one unseen
 * modal, and persists their ids so they are not offered again. The counters and dates behind the
 * rating prompt live in setting persistence, so they survive restarts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Services.Messaging.Models;
using LanviTix.WinUI.Services.Messaging.Notifications;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Newtonsoft.Json;
using WinRT.Interop;

namespace LanviTix.WinUI.Services.Messaging
{
    public class WhatsNewService : IWhatsNewService
    {
        /// <summary>
        /// Setting key for a JSON array of message ids that have already been offered.
        /// GetListOfPreviousMessages reads it, and CheckMothershipMessagesAsync writes it back.
        /// </summary>
        const string kPastMsgs = "PastMsgs";
        const string kPreviousVersion = "PreviousVersion";
        private readonly ILanviTixApp _lanviTixApp;
        private readonly IClientSettings _clientSettings;
        private readonly SettingsManager _settingManager;
        private readonly IIdentityServices _identityServices;
        private readonly IWinUISyncProvider _uISyncProvider;
        private readonly IHttpClientService _httpClientService;
        private readonly ISettingPersistence _settingPersistence;
        private readonly ILanviTixLogger _logger;
        /// <summary>
        /// Stays null until SetPremiumTrialMessageObserver is called. Because the call below is
        /// null-conditional, a trial found before registration is dropped, not queued.
        /// </summary>
        private IObserver<PremiumTrialModel>? _premiumTrialMessageObserver;
        private readonly MothershipMessages _mothershipMessages;
        /// <summary>
        /// Holds the last marketing payload that deserialized successfully. A failed or empty fetch
        /// leaves the previous value in place.
        /// </summary>
        private MarketingModel? _serverValues;

        /// <summary>
        /// Both subjects are hot with no replay, so only subscribers attached at the moment OnNext
        /// fires receive an item.
        /// </summary>
        private readonly Subject<InvestmentPopoverModel> _investmentPopoverModel = new();
        private readonly Subject<AcmeMessage> _messageBannerModelSubject = new();

        public WhatsNewService(
            ILanviTixApp lanviTixApp, 
            IClientSettings clientSettings,
            IIdentityServices identityService,
            IWinUISyncProvider uISyncProvider,
            ILanviTixLogger lanviTixLogger,
            ISettingPersistence settingPersistence,
            SettingsManager settingMan,
            IHttpClientService httpClientService
            )
        {
            _lanviTixApp = lanviTixApp;
            _logger = lanviTixLogger;
            _clientSettings = clientSettings;
            _settingManager = settingMan;
            _settingPersistence = settingPersistence;
            _identityServices = identityService;
            _uISyncProvider = uISyncProvider;
            _httpClientService = httpClientService;
            // Built here rather than injected, and it shares the same HTTP client service as the
            // marketing fetch.
            _mothershipMessages = new MothershipMessages(httpClientService);
        }

        /// <summary>
        /// AsObservable hides the Subject, so subscribers cannot push items into it or complete it.
        /// </summary>
        public IObservable<AcmeMessage> OnMessageBanner => _messageBannerModelSubject.AsObservable();

		public IObservable<InvestmentPopoverModel> OnInvestmentPopover => _investmentPopoverModel.AsObservable();

        public void SetPremiumTrialMessageObserver(IObserver<PremiumTrialModel> premiumTrialMessageObserver)
        {
            _premiumTrialMessageObserver = premiumTrialMessageObserver;
        }

        /// <summary>
        /// The two branches are exclusive: a first-run or update launch shows only the update
        /// messages and skips the marketing and rating checks.
        /// </summary>
        public async Task ProcessAppropriateStartupAsync()
        {
            if (SystemInformation.IsFirstRun || SystemInformation.IsAppUpdated)
            {
                var firstRunMessages = _lanviTixApp.UpdateMessages();
                foreach (var uiElement in firstRunMessages)
                {
                    // Show the message, even if it waits until later to be dismissed.
                    // Later launches, update or not, will skip this step.
                    if(uiElement is not null)
                    {
                        // Each dialog is awaited before the next one, so the update messages
                        // appear one after another rather than stacked.
                        await _uISyncProvider.ShowModalAsync(uiElement);
                    }
                }
            }
            else if (!_lanviTixApp.AppConfiguration.IsInHouse && !_lanviTixApp.AppConfiguration.IsEnterprise)
            {
                await CheckSpecialMarketingCampaignsAsync();
            }
        }

        /// <summary>
        /// Returns early for in-house or enterprise builds and on first-run or update launches.
        /// Remote messages therefore appear only on ordinary later launches.
        /// </summary>
        public async Task ProcessMothershipStuffAsync()
        {
            if(_lanviTixApp.AppConfiguration.IsInHouse || _lanviTixApp.AppConfiguration.IsEnterprise)
            {
                return;
            }

            if (SystemInformation.IsFirstRun || SystemInformation.IsAppUpdated)
            {
                return; // We want to ignore unless we're in a later launch
            }

            await CheckMothershipMessagesAsync();
        }

        internal AcmeMessage? NotifyMessage { get; set; }
        internal bool IsNotifyVisible { get; set; }

        private async Task CheckMothershipMessagesAsync()
        {
            if (_lanviTixApp.AppConfiguration.IsEnterprise)
            {
                return;
            }

            // Get startup Messages
            await _mothershipMessages.GetStartupMessagesAsync();

            // we should be done here now
            if (_mothershipMessages.StartupMessages.Count == 0)
            {
                return;
            }

            // The ids are loaded once, changed in place below, and then saved back as a whole
            // list.
            var pastMsgs = GetListOfPreviousMessages();

            // we don't really do queued messages, but just take the first item
            var banner = _mothershipMessages.StartupMessages.Where(m => m.IsBanner).Where(m => !pastMsgs.Contains(m.Id)).FirstOrDefault();
            // Takes the first unseen banner and the first unseen modal in the order the server
            // returned them. For example, given [A banner, B banner, C modal] with A already in
            // pastMsgs, B and C are chosen.
            var modal = _mothershipMessages.StartupMessages.Where(m => !m.IsBanner).Where(m => !pastMsgs.Contains(m.Id)).FirstOrDefault();
           

            // we want to throw banner, even if modal was shown
            if (banner is not null)
            {
                // The id is recorded as soon as the banner is emitted, whether or not any
                // subscriber displayed it.
                pastMsgs.Add(banner.Id);
                ShowBanner(banner);
            }

            if (modal is not null)
            {
                pastMsgs.Add(modal.Id);
                // ShowModalAsync logs and swallows its own errors, so the save below still runs
                // after the dialog closes or fails.
                await ShowModalAsync(modal);
            }

            if (banner is not null || modal is not null)
            {
                try
                {
                    //we saved the new messages, let's resave
                    var msgs = JsonConvert.SerializeObject(pastMsgs);
                    // Writes the whole list back, including the seeded id when the stored list
                    // started out empty.
                    _settingPersistence.SetSetting(kPastMsgs, msgs);
                }
                catch (Exception e)
                {
                    var ex = new Exception($"Error attempting to serializing previous messages string: {pastMsgs}", e);
                }
            }
        }

        /// <summary>
        /// Returns the ids already offered. When the stored list is empty, one fixed id is added so
        /// the message with that id counts as seen. When the stored JSON cannot be read, the error
        /// is logged, the setting is reset to an empty array and an unseeded empty list is
        /// returned.
        /// </summary>
        private List<string> GetListOfPreviousMessages()
        {
            string str = "";
            try
            {
                // The default is a serialized empty list, so the first read deserializes to an
                // empty list. The cast expects the stored value to be a string.
                str = (string)_settingPersistence.GetSettingWithDefault(kPastMsgs, JsonConvert.SerializeObject(new List<string>()))!;
                // The null-coalescing fallback covers a stored JSON null, which deserializes to
                // null rather than to a list.
                var pastMsgs = JsonConvert.DeserializeObject<List<string>>(str) ?? new();

                if (pastMsgs.Count == 0)
                {
                    // let's consider the first version irrelevant by forcing a one time setting of a value here
                    pastMsgs.Add("en_windows_20260506T0700_637");
                }

                return pastMsgs;
            }
            catch (Exception e)
            {
                var ex = new Exception("Error deserializing previous messages string: " + str, e);
                _logger.Log(ex);
                _logger.Log(str, LogLevel.Error);
                // After this reset, the next read finds an empty array and applies the seed.
                _settingPersistence.SetSetting(kPastMsgs, JsonConvert.SerializeObject(new List<string>())); // reset
                return new List<string>();
            }
        }

        private void ShowBanner(AcmeMessage banner)
        { 
            // Subject.OnNext runs the subscribers synchronously on the calling thread before
            // returning.
            _messageBannerModelSubject.OnNext(banner);
        }

        /// <summary>
        /// Failures while building or showing the dialog are logged and swallowed so the caller can
        /// continue. The debugger break happens only when a debugger is attached.
        /// </summary>
        internal async Task ShowModalAsync(AcmeMessage message)
        {
            try
            {
                var notifyDlg = new NotificationContentDialog(message);
                await _uISyncProvider.ShowModalAsync(notifyDlg);
            }
            catch (Exception e)
            {
                _logger.Log(e);
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }
            }
        }

        /// <summary>
        /// The steps run in a fixed order: fetch the payload, maybe emit the premium trial, maybe
        /// emit the investment popover and stop, and otherwise consider the rating prompt.
        /// </summary>
        private async Task CheckSpecialMarketingCampaignsAsync()
        {
            // If this fetch fails, _serverValues may still hold a payload from an earlier call.
            await GetSettingsAsync();

            if (_lanviTixApp.AppConfiguration.IsEnterprise)
            {
                return;
            }

            // do this first so we don't make people wait for background API call related to popup
            if (_serverValues is not null)
            {
                // The trial goes only to users whose license level is None. No return follows, so
                // a popover or a rating prompt can come in the same launch.
                if(_identityServices.LicenseService.LicenseLevel == LicenseLevelType.None && ShouldShowPremiumTrial(_serverValues))
                {
                    _premiumTrialMessageObserver?.OnNext(_serverValues.PremiumTrial);
                }

                var invPopover = _serverValues.InvestmentPopover;
                if (invPopover is not null)
                {
                    if (invPopover.IsEnabled && invPopover.ShouldShow(_settingManager))
                    {
                        _investmentPopoverModel.OnNext(invPopover);
                        // Returning here means a launch that shows the investment popover never
                        // also shows the rating prompt.
                        return;
                    }
                    //else nothing to show, don't block on OnNext
                }
                    
            }

            // Only goal here is to get them to review in app store, don't double prompt
            if (ShowRateMe())
            {
                // Primary means the user likes the app, Secondary means they do not, and Close
                // defers the question.
                var whatsNewDialogue = new ContentDialog
                {
                    Title = "LanviTix",
                    Content = "Soooo...! Do you like LanviTix?",
                    PrimaryButtonText = "YES",
                    SecondaryButtonText = "NO",
                    CloseButtonText = "Remind Me Later"
                };

                var result = await _uISyncProvider.ShowModalAsync(whatsNewDialogue);
                // YES leads to the store confirmation, NO turns off future prompts and offers a
                // feedback form, and Remind Me Later or dismissal keeps prompting enabled.
                switch (result)
                {
                    case ContentDialogResult.Primary:
                        await ConfirmStoreRedirectAsync();
                        LastSolicitationDate = DateTimeOffset.UtcNow;
                        break;
                    case ContentDialogResult.Secondary:
                        // ShowRateMe requires ShouldSolicit, so the rating prompt stops appearing
                        // on later launches.
                        ShouldSolicit = false;
                        await SorryYouDontLikeAsync();
                        break;
                    case ContentDialogResult.None:
                    default:
                        ShouldSolicit = true;
                        break;
                }
                // The date is set after every outcome, so the waiting window always restarts from
                // this prompt.
                LastSolicitationDate = DateTimeOffset.UtcNow;
            }
        }

        /// <summary>
        /// Shown after the user answers NO. Only YES opens the feedback page in the browser, and
        /// launch failures are logged.
        /// </summary>
        private async Task SorryYouDontLikeAsync()
        {
            var whatSorry = new ContentDialog
            {
                Title = "SORRY ",
                Content = "That's a bummer to hear! We'd really love your feedback - any chance to improve the app would be greatly appreciated!"
                            + System.Environment.NewLine + "Care to tell us what you don't like?",
                PrimaryButtonText = "YES",
                CloseButtonText = "NO"
            };

            var result2 = await _uISyncProvider.ShowModalAsync(whatSorry);

            if (result2 == ContentDialogResult.Primary)
            {
                try
                {
                    await Windows.System.Launcher.LaunchUriAsync(new System.Uri("https://support.example/support/tickets/new/?ticket_form=report_in-app_issues"));
                }
                catch (Exception e)
                {
                    _logger.Log(e);
                    if (System.Diagnostics.Debugger.IsAttached)
                    {
                        System.Diagnostics.Debugger.Break();
                    }
                }
            }
        }

        /// <summary>
        /// Only Pro or store-release builds offer a real store review. Other builds show a
        /// thank-you note and leave ShouldSolicit unchanged.
        /// </summary>
        private async Task ConfirmStoreRedirectAsync()
        {
            if (_lanviTixApp.AppConfiguration.IsPro || _lanviTixApp.AppConfiguration.IsStoreRelease)
            {
                var confirmStoreDlg = new ContentDialog
                {
                    Title = "Thanks!",
                    Content = "Would you consider giving us a quick rating and review in the Microsoft Store?",
                    PrimaryButtonText = "YES",
                    CloseButtonText = "NO"
                };

                var result = await _uISyncProvider.ShowModalAsync(confirmStoreDlg);
                if (result == ContentDialogResult.Primary)
                {
                    var storeContext = Windows.Services.Store.StoreContext.GetDefault();
                    // In a desktop app, StoreContext must be tied to a window handle before it can
                    // show its rating UI.
                    InitializeWithWindow.Initialize(storeContext, _uISyncProvider.GetHwnd());
                    await storeContext.RequestRateAndReviewAppAsync();
                }
                else
                {
                    // Declining the store review turns off future prompts, even though the user
                    // said they like the app.
                    ShouldSolicit = false;
                }
            }
            else
            {
                var userResponse = _uISyncProvider;
                var result = await userResponse.ShowModalAsync(new ContentDialog
                {
                    Title = "Thanks!",
                    Content = "We have recorded your response and are glad you are enjoying using the app",
                    CloseButtonText = "OK"
                });
            }
        }

        /// <summary>
        /// Each call changes the persisted launch counter and possibly the date, so call it once
        /// per launch. With the defaults, a user last asked 20 days ago whose counter moves from 9
        /// to 10 is prompted; at 9 they are not.
        /// </summary>
        private bool ShowRateMe()
        {
            if(SystemInformation.IsAppUpdated)
            {
                LaunchesSinceLastUpgrade = 0;
                // After an update, the prompt waits at least DaysToWaitForAskAgain days and
                // MinLaunchesForAsk further launches counted from this point.
                LastSolicitationDate = DateTimeOffset.UtcNow;  // give two settings sessions before asking in an update scenario
            }
            else
            {
                LaunchesSinceLastUpgrade++;
            }

            // On a fresh install LastSolicitationDate defaults to DateTimeOffset.MinValue, so the
            // day check passes at once and only the launch count holds the prompt back.
            var doit = !_lanviTixApp.AppConfiguration.IsEnterprise && !_lanviTixApp.AppConfiguration.IsInHouse 
                && ShouldSolicit && ((DateTimeOffset.UtcNow - LastSolicitationDate).TotalDays >= DaysToWaitForAskAgain)
                && LaunchesSinceLastUpgrade >= MinLaunchesForAsk;

            if (doit)
            {
                // Setting the date here and again after the dialog closes both restart the waiting
                // window.
                LastSolicitationDate = DateTimeOffset.UtcNow;
            }

            return doit;
        }

        /// <summary>
        /// Requires ads to be active, no premium subscription, the trial to be enabled, a launch
        /// count strictly above SessionCount and a non-blank code different from the last one
        /// shown. With SessionCount 5, the trial can appear from the sixth launch. Recording the
        /// code makes a repeat call with the same code return false.
        /// </summary>
        internal bool ShouldShowPremiumTrial(MarketingModel serverValues)
        {
            if (serverValues is not null
                && _identityServices.LicenseService.AreAdsActive
                && !_identityServices.LicenseService.IsPremiumSubcriptionActive              
                && serverValues.PremiumTrial.Enabled
                && SystemInformation.LaunchCount > serverValues.PremiumTrial.SessionCount
                && (!string.IsNullOrWhiteSpace(serverValues.PremiumTrial.Code) && !serverValues.PremiumTrial.Code.Equals(PremiumTrialModel.PremiumTrialLastShownCode, StringComparison.OrdinalIgnoreCase))
                )
            {
                PremiumTrialModel.PremiumTrialLastShownCode = serverValues.PremiumTrial.Code;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Item1 of the response signals success and Item2 carries the body. Any exception,
        /// including a JSON parse error, is swallowed and leaves _serverValues unchanged.
        /// </summary>
        private async Task GetSettingsAsync()
        {
            var url = UrlManager.InvestmentPopupUrl;
            try
            {
                var response = await WebApiCallerService.TryGetApiDataAsync(_httpClientService, url, _clientSettings.UserAgent);
                if (response.Item1 && !string.IsNullOrWhiteSpace(response.Item2))
                {
                    //Track downloaded data
                    _serverValues = JsonConvert.DeserializeObject<MarketingModel>(response.Item2);
                }
            }
            catch(Exception)
            {
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }
            }
        }

        /// <summary>
        /// Stored as a JSON string and read back with DateTimeOffset.MinValue as the default, so
        /// "never asked" counts as long overdue.
        /// </summary>
        public DateTimeOffset LastSolicitationDate
        {
            get
            {
                var json = (string)_settingPersistence.GetSettingWithDefault("LastSolicitationDate", JsonConvert.SerializeObject(DateTimeOffset.MinValue))!;
                return JsonConvert.DeserializeObject<DateTimeOffset>(json);
            }
            set => _settingPersistence.SetSetting("LastSolicitationDate", JsonConvert.SerializeObject(value));
        }

        public bool ShouldSolicit
        {
            // The defaults are true, 14 days, 10 launches and 0. The casts expect the stored
            // values to keep those types.
            get => (bool)_settingPersistence.GetSettingWithDefault("ShouldSolicit", true)!;
            set => _settingPersistence.SetSetting("ShouldSolicit", value);
        }

        public int DaysToWaitForAskAgain
        {
            get => (int)_settingPersistence.GetSettingWithDefault("DaysToWaitForAskAgain", 14)!;
            set => _settingPersistence.SetSetting("DaysToWaitForAskAgain", value);
        }

        public int MinLaunchesForAsk
        {
            get => (int)_settingPersistence.GetSettingWithDefault("MinLaunchesForAsk", 10)!;
            set => _settingPersistence.SetSetting("MinLaunchesForAsk", value);
        }

        public int LaunchesSinceLastUpgrade
        {
            // LaunchesSinceLastUpgrade++ is a separate get and set on persistence, so each
            // increment costs one read and one write.
            get => (int)_settingPersistence.GetSettingWithDefault("LaunchesSinceLastUpgrade", 0)!;
            set => _settingPersistence.SetSetting("LaunchesSinceLastUpgrade", value);
        }
    }
}
