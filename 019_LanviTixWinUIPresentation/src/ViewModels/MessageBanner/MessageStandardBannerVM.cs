/*
 * Shows the top message of the message manager's current V3 container as a banner, visible only
 * when that message's presentation is banner, with its content text and, when it carries a content
 * URL or deep link, a link button. The computed properties read the manager live on every get, so
 * the view model raises their change notifications itself whenever the manager reports it is ready
 * or the banner's top message is dismissed. The constructor also checks once right away, so a
 * container already present at construction is shown without waiting for an event.
 */
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Enums.Messaging.Models.V3;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using LanviTix.WinUI.Services.Messaging;
using LanviTix.WinUI.Services.Messaging.Models.V3;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.MessageBanner
{
    /// <summary>
    /// Renders the standard (non-ticker) message banner from the current V3 logic container.
    /// The link button of a Top message shown in this banner targets its external reference URL
    /// (<c>ContentUrl</c>) or, failing that, its deep link (<c>AcmeMessageV3.DeepLink</c>).
    /// </summary>
    public class MessageStandardBannerVM : LanviTixViewModel
    {
        public MessageStandardBannerVM(IMessageManager messageManager)
        {
            MessageManager = messageManager;
            // Subscribe before the first check so a ready event arriving afterwards is not missed.
            MessageManager.IsReadyEvent += MessageManager_IsReadyEvent;
            CheckCurrentAcmeMessageLogicContainerV3();
        }

        #region Event Handler

        private void MessageManager_IsReadyEvent(object sender, EventArgs e)
        {
            // The event can fire while the manager is not ready; then nothing is read or
            // refreshed.
            if (MessageManager.IsReady)
                CheckCurrentAcmeMessageLogicContainerV3();
        }

        private void CheckCurrentAcmeMessageLogicContainerV3()
        {
            // Without banner info the stored BannerInfo keeps its earlier value, but notifications
            // are still raised below, so the computed properties re-read the manager.
            if (MessageManager.CurrentAcmeMessageLogicContainerV3?.BannerInfo != null)
            {
                BannerInfo = MessageManager.CurrentAcmeMessageLogicContainerV3.BannerInfo;
                if (BannerInfo != null)
                {
                    // Dismissing the top message refreshes the bindings through this handler.
                    BannerInfo.DismissTopEvent += MessageBannerVM_MarkTopEvent;
                }
            }
            OnPropertiesChanged();
        }

        private void MessageBannerVM_MarkTopEvent(object sender, EventArgs e)
        {
            OnPropertiesChanged();
        }

        private void OnPropertiesChanged()
        {
            // Only the five computed properties are listed; the brush properties notify through
            // their own setters.
            this.RaisePropertyChanged(nameof(MessageStandardBannerVisibility));
            this.RaisePropertyChanged(nameof(ContentText));
            this.RaisePropertyChanged(nameof(DetailsVisibility));
            this.RaisePropertyChanged(nameof(NotDetailsVisibility));
            this.RaisePropertyChanged(nameof(DetailsNavigateUri));
        }

        #endregion Event Handler

        #region Properties

        public IMessageManager MessageManager { get; }

        public AcmeMessageBannerInfo? BannerInfo { get; private set; }

        public Visibility MessageStandardBannerVisibility
        {
            get
            {
                var presentation =
                    MessageManager.CurrentAcmeMessageLogicContainerV3?.BannerInfo?.Top?.AcmeMessageV3?.Presentation;
                // Any null along the chain yields a null presentation, which is not banner, so the
                // banner collapses.
                return (presentation == AcmePresentationV3Type.banner) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public string ContentText
        {
            get
            {
                var acmeMessageV3 = MessageManager.CurrentAcmeMessageLogicContainerV3?.BannerInfo?.Top?.AcmeMessageV3;
                if (acmeMessageV3 != null)
                {
                    if (acmeMessageV3.Presentation == AcmePresentationV3Type.banner)
                    {
                        // Content of non-banner messages is not shown; they yield an empty string
                        // instead.
                        return acmeMessageV3.Content;
                    }
                }
                return string.Empty;
            }
        }

        public Visibility DetailsVisibility
        {
            get
            {
                var acmeMessageV3 = MessageManager.CurrentAcmeMessageLogicContainerV3?.BannerInfo?.Top?.AcmeMessageV3;
                if (acmeMessageV3 != null)
                {
                    if (acmeMessageV3.Presentation == AcmePresentationV3Type.banner)
                    {
                        // A link button is only meaningful when the Top message actually carries a
                        // navigable link: a deep link (LanviTix URI) or an external reference URL.
                        if (acmeMessageV3.ContentUrl is null && acmeMessageV3.DeepLink is null)
                        {
                            return Visibility.Collapsed;
                        }
                        return Visibility.Visible;
                    }
                }
                return Visibility.Collapsed;
            }
        }

        public Visibility NotDetailsVisibility
        {
            get
            {
                // Exact inverse of DetailsVisibility, recomputed on each get.
                if (DetailsVisibility == Visibility.Visible) { return Visibility.Collapsed; }
                return Visibility.Visible;
            }
        }

        public Uri? DetailsNavigateUri
        {
            get
            {
                var acmeMessageV3 = MessageManager.CurrentAcmeMessageLogicContainerV3?.BannerInfo?.Top?.AcmeMessageV3;
                if (acmeMessageV3 != null)
                {
                    if (acmeMessageV3.Presentation == AcmePresentationV3Type.banner)
                    {
                        // An external reference URL takes precedence over a deep link (LanviTix URI).
                        var link = acmeMessageV3.ContentUrl ?? acmeMessageV3.DeepLink;
                        if (link is null) return null;
                        // The Uri constructor throws for a string that is not a valid absolute
                        // URI.
                        return new Uri(link);
                    }
                }
                return null;
            }
        }

        public Microsoft.UI.Xaml.Media.Brush MessageBannerStyleBackground
        {
            get => field;
            // Set from outside; unlike the computed properties above, this value is stored and
            // notifies only when it changes.
            set => this.RaiseAndSetIfChanged(ref field, value);
        }

        public Microsoft.UI.Xaml.Media.Brush MessageBannerStyleForeground
        {
            get => field;
            set => this.RaiseAndSetIfChanged(ref field, value);
        }

        #endregion Properties
    }
}
