using Acme.Core;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Services.Messaging.Models.V3;
using LanviTix.WinUI.Services.Messaging.Notifications;
using ReactiveUI;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;


namespace LanviTix.WinUI.Services.Messaging
{
    /// <summary>
    /// Holds the merged startup message container, keeps it in client settings, and shows an
    /// undismissed modal once the window can host it.
    /// </summary>
    public class MessageManager : ReactiveObject, IMessageManager, INotifyPropertyChanged
    {
        private readonly IMessageService messageService;
        private readonly IClientSettings clientSettings;
        private readonly ILanviTixLogger logger;
        private readonly IWinUISyncProvider winUISyncProvider;
        private readonly ILanviTixApp lanviTixApp;

        public MessageManager(
            IMessageService messageService,
            IClientSettings clientSettings,
            ILanviTixLogger logger,
            IWinUISyncProvider winUISyncProvider,
            ILanviTixApp lanviTixApp)
        {
            this.messageService = messageService;
            this.clientSettings = clientSettings;
            this.logger = logger;
            this.winUISyncProvider = winUISyncProvider;
            this.lanviTixApp = lanviTixApp;
        }

        private bool _isReady;
        /// <summary>
        /// Whether or not the message manager is ready to distribute server messages through the user interface.
        /// </summary>
        public bool IsReady
        {
            get { return _isReady; }
            set
            {
                if (_isReady != value)
                {
                    _isReady = value;
                    // Raised only on a real change, so setting IsReady to true twice notifies
                    // listeners once.
                    IsReadyEvent?.Invoke(this, System.EventArgs.Empty);
                }
            }
        }
        public event System.EventHandler? IsReadyEvent;
        AcmeMessageLogicContainerV3? _currentAcmeMessageLogicContainerV3;
        /// <summary>
        /// Primary acme message mechanism that is used by the UI.
        /// Keep in mind the model must support both Banner and Modal messages on the same stream as servers return combined results.
        /// </summary>
        public AcmeMessageLogicContainerV3? CurrentAcmeMessageLogicContainerV3
        {
            get => _currentAcmeMessageLogicContainerV3;
            private set => this.RaiseAndSetIfChanged(ref _currentAcmeMessageLogicContainerV3, value);
        }

        /// <summary>
        /// Kicks off initial loading of acme messages.
        /// </summary>
        public async Task StartProcessAsync()
        {
            // In-house and enterprise builds, first runs and updates never fetch or show messages,
            // and IsReady stays false for them.
            if (lanviTixApp.AppConfiguration.IsInHouse || lanviTixApp.AppConfiguration.IsEnterprise ||
                SystemInformation.IsFirstRun || SystemInformation.IsAppUpdated)
            {
                return;
            }
            // Merging must finish first, because the modal check reads the merged container and
            // its saved dismiss state.
            await TryUpdateCurrentAcmeMessageLogicContainerV3Async();
            await TryToShowModalAcmeMessageAsync();
            // Set even when fetching or showing failed, since both steps log their exceptions
            // instead of throwing.
            IsReady = true;
        }

        /// <summary>
        /// Attempt to show the modal message of the current response, unless it was dismissed.
        /// </summary>
        private async Task TryToShowModalAcmeMessageAsync()
        {
            try
            {
                var acmeMessageV3Info = CurrentAcmeMessageLogicContainerV3?.ModalInfo;
                if (acmeMessageV3Info is not null && acmeMessageV3Info.IsDismissed is false)
                {
                    var message = new NotificationContentDialog(acmeMessageV3Info.AcmeMessageV3);
                    // Waits for the XAML root, because a content dialog cannot be shown before the
                    // window has one.
                    await winUISyncProvider.WaitXamlRootAvailableAsync();
                    await winUISyncProvider.ShowModalAsync(message);
                    // Set only after the dialog closes, so this also raises IsDismissedChanged and
                    // the dismissal is saved.
                    acmeMessageV3Info.IsDismissed = true;
                }
            }
            catch (System.Exception e)
            {
                logger.LogException(e);
            }
        }

        /// <summary>
        /// Method to kick off the work of parsing out the new message from the server.
        /// </summary>
        private async Task TryUpdateCurrentAcmeMessageLogicContainerV3Async()
        {
            try
            {
                var newMessage = await this.messageService.GetAcmeMessageV3ContainerAsync();
                // A null response leaves the container null, and the merge then keeps the
                // persisted one.
                var newlyReceivedAcmeMessageLogicContainerV3 = newMessage switch
                {
                    not null => new AcmeMessageLogicContainerV3(newMessage),
                    _ => null
                };
                var currentPersistedAcmeMessageLogicContainerV3 = clientSettings.CurrentAcmeMessageLogicContainerV3;
                var mergedAcmeMessageLogicContainerV3 = MergeAcmeMessageLogicContainerV3Elements(
                    currentPersistedAcmeMessageLogicContainerV3,
                    newlyReceivedAcmeMessageLogicContainerV3);
                // Saved before the subscriptions are attached, so later dismissals rewrite the
                // same merged object.
                clientSettings.CurrentAcmeMessageLogicContainerV3 = mergedAcmeMessageLogicContainerV3;
                CurrentAcmeMessageLogicContainerV3 = mergedAcmeMessageLogicContainerV3;
                // Subscriptions attach to the merged container, which may be the persisted one
                // rather than the fresh one.
                TrySubscribeToBannerInfo();
                TrySubscribeToModalInfo();
            }
            catch (System.Exception e)
            {
                logger.LogException(e);
            }
        }

        private void TrySubscribeToModalInfo()
        {
            var modalInfo = CurrentAcmeMessageLogicContainerV3?.ModalInfo;
            modalInfo?.IsDismissedChanged += ModalInfo_IsDismissedChanged;
        }

        private void TrySubscribeToBannerInfo()
        {
            var bannerInfo = CurrentAcmeMessageLogicContainerV3?.BannerInfo;
            bannerInfo?.DismissTopEvent += BannerInfo_DismissTopEvent;
        }

        private void ModalInfo_IsDismissedChanged(object? sender, System.EventArgs e)
        {
            UpdateClientCurrentAcmeMessageLogicContainerV3();
        }

        private void BannerInfo_DismissTopEvent(object? sender, System.EventArgs e)
        {
            UpdateClientCurrentAcmeMessageLogicContainerV3();
        }

        /// <summary>
        /// Writes the whole current container back to settings so every dismiss survives a restart.
        /// </summary>
        private void UpdateClientCurrentAcmeMessageLogicContainerV3()
        {
            clientSettings.CurrentAcmeMessageLogicContainerV3 = CurrentAcmeMessageLogicContainerV3;
        }

        /// <summary>
        /// Replaces new received logic container from the server with whatever is in the saved client settings as existing.
        /// When adding a new modal or banner to the top the user's previous dismisses are cleared for that banner.
        /// </summary>
        AcmeMessageLogicContainerV3? MergeAcmeMessageLogicContainerV3Elements(
            AcmeMessageLogicContainerV3? currentAcmeMessageV3Container,
            AcmeMessageLogicContainerV3? newAcmeMessageLogicContainerV3)
        {
            // A missing server response keeps the saved state, and a first response is taken as it
            // is.
            if (newAcmeMessageLogicContainerV3 is null)
            {
                return currentAcmeMessageV3Container;
            }
            else if (currentAcmeMessageV3Container is null)
            {
                return newAcmeMessageLogicContainerV3;
            }
            else
            {
                // A new modal id returns before banners are looked at; a same-id modal with banners
                // goes on to merge banner dismissals.
                if (newAcmeMessageLogicContainerV3.ModalInfo is not null)
                {
                    // Same modal id: its dismiss flag is kept; without new banners the saved
                    // container is kept and only the message content is refreshed.
                    if (currentAcmeMessageV3Container.ModalInfo?.AcmeMessageV3.Id == newAcmeMessageLogicContainerV3.ModalInfo.AcmeMessageV3.Id)
                    {
                        if (newAcmeMessageLogicContainerV3.BannerInfo is null)
                        {
                            currentAcmeMessageV3Container.ModalInfo.AcmeMessageV3 = newAcmeMessageLogicContainerV3.ModalInfo.AcmeMessageV3;
                            return currentAcmeMessageV3Container;
                        }
                        newAcmeMessageLogicContainerV3.ModalInfo.IsDismissed = currentAcmeMessageV3Container.ModalInfo.IsDismissed;
                    }
                    else
                    {
                        // A different modal id replaces the saved container, so the new modal
                        // starts undismissed.
                        return newAcmeMessageLogicContainerV3;
                    }
                }
                if (newAcmeMessageLogicContainerV3.BannerInfo is not null)
                {
                    if (currentAcmeMessageV3Container.BannerInfo is not null)
                    {
                        // ToDictionary throws on duplicate ids among the saved banners, and the
                        // outer catch then logs it and nothing is stored.
                        var currentBannerDictionaryById = currentAcmeMessageV3Container.BannerInfo.OriginalAcmeMessageV3List.ToDictionary(e => e.AcmeMessageV3.Id);
                        foreach (var newBannerInfo in newAcmeMessageLogicContainerV3.BannerInfo.OriginalAcmeMessageV3List)
                        {
                            if (currentBannerDictionaryById.TryGetValue(
                                newBannerInfo.AcmeMessageV3.Id,
                                out var currentBannerInfo))
                            {
                                // Dismissals carry over only for banner ids present in both lists;
                                // new banners start undismissed.
                                newBannerInfo.IsDismissed = currentBannerInfo.IsDismissed;
                            }
                        }
                    }
                    return newAcmeMessageLogicContainerV3;
                }
            }
            // Reached when the new container has neither a modal nor banners, so the saved state
            // is kept.
            return currentAcmeMessageV3Container;
        }
    }
}
