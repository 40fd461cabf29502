/*
 * Turns push payloads from the toast manager into blade navigation. A change to the toast payload
 * opens or refreshes a page chosen by alert type. A change to the details payload is handed to
 * listeners as a map object details message. Both paths queue their work through
 * winUISyncProvider, so the frame and IsSelected are touched only inside the queued delegate.
 * IsSelected becomes true when a toast page is shown and false when details are sent.
 */
using Acme.Core;
using CommunityToolkit.Mvvm.Messaging;
using LanviTix.WinUI.Presentation.Classes;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.Classes.Blade.Messages;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Enums.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Controls.PushNotification.Pages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages;
using LanviTix.WinUI.Presentation.Interfaces.ToastPush;
using ReactiveUI;
using System;
using System.Threading.Tasks;
using Windows.UI.Popups;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification
{
    public partial class PushNotificationSectionVM : ReactiveObject
    {
        private readonly IFrameContainer frameContainer;
        private readonly IWinUISyncProvider winUISyncProvider;
        private readonly IPushToastNotificationManagerGeneral pushToastNotificationManagerGeneral;



        /// <summary>
        /// Both manager events are subscribed at once, so payloads raised after construction are
        /// processed without any further call. Payloads the manager already holds need
        /// ProcessCurrentToastPayload.
        /// </summary>
        public PushNotificationSectionVM(IWinUISyncProvider winUISyncProvider, IPushToastNotificationManagerGeneral pushToastNotificationManagerGeneral,
                                        IFrameContainer frameContainer)
        {
            ExceptionEmitterHelper.ThrowWhenNull(pushToastNotificationManagerGeneral, "");
            ExceptionEmitterHelper.ThrowWhenNull(winUISyncProvider, "");
            ExceptionEmitterHelper.ThrowWhenNull(frameContainer, "");
            this.frameContainer = frameContainer;
            this.winUISyncProvider = winUISyncProvider;
            this.pushToastNotificationManagerGeneral = pushToastNotificationManagerGeneral;
            this.pushToastNotificationManagerGeneral.ToastPayloadChanged += PushToastNotificationManagerGeneral_ToastPayloadChanged;
            this.pushToastNotificationManagerGeneral.DetailsPayloadChanged += PushToastNotificationManagerGeneral_DetailsPayloadChanged;
        }



        /// <summary>
        /// Processing starts without being awaited, so the manager's event call returns before any
        /// navigation or message happens.
        /// </summary>
        private void PushToastNotificationManagerGeneral_ToastPayloadChanged(IPushToastNotificationManagerGeneral sender, ToastPayloadBase toastPayload)
        => ProcessToastPayloadAsync(toastPayload).FireAndForget();


        private void PushToastNotificationManagerGeneral_DetailsPayloadChanged(IPushToastNotificationManagerGeneral sender, ToastPayloadBase detailsPayload)
        => ProcessDetailsPayloadAsync(detailsPayload).FireAndForget();


        /// <summary>
        /// Runs both processing paths on the payloads the manager holds now, rather than waiting
        /// for a change event. Null payloads are ignored by each path.
        /// </summary>
        public void ProcessCurrentToastPayload()
        {
             ProcessToastPayloadAsync(pushToastNotificationManagerGeneral.ToastPayload).FireAndForget();
            ProcessDetailsPayloadAsync(pushToastNotificationManagerGeneral.DetailsPayload).FireAndForget();
        }




        /// <summary>
        /// Does nothing for a null payload. If the router returns null inside the queued delegate,
        /// neither IsSelected nor any message changes.
        /// </summary>
        private async Task ProcessDetailsPayloadAsync(ToastPayloadBase detailsPayload)
        {
            if (detailsPayload == null) return;
            await winUISyncProvider.EnqueueAsync(() =>
            {
                var detailData = UrlBackedDetailRouter.FromPushPayload(detailsPayload, null);
                if (detailData != null)
                {
                    // Deselects this section before asking listeners to show the details, which
                    // are wrapped in a one-element collection.
                    IsSelected = false;
                    WeakReferenceMessenger.Default.Send(new ShowMapObjectDetailsMessage([detailData]));
                }
            });
        }


        /// <summary>
        /// First tries to reuse the page already in the frame. It navigates only when that page is
        /// of another type or cannot take the payload.
        /// </summary>
        private async Task ProcessToastPayloadAsync(ToastPayloadBase toastPayload)
        {
            if (toastPayload != null)
                await winUISyncProvider.EnqueueAsync(() =>
                {
                    bool result;
                    // This mapping must stay in step with the navigation switch below. If the two
                    // disagree, the reuse check compares against a page that navigation would
                    // never open.
                    Type targetPageType = toastPayload.AlertType switch
                    {
                        ToastAlertType.Video => typeof(VideoPNPage),
                        ToastAlertType.Webvideo => typeof(WebVideoPNPage),
                        ToastAlertType.Rain => typeof(MiniMapPNPage),
                        _ => typeof(CommonPNPage),
                    };
                    // Example: a Rain payload that arrives while MiniMapPNPage is shown only swaps
                    // that page's model. A Video payload that arrives while CommonPNPage is shown
                    // falls through and navigates to VideoPNPage.
                    if (TryUpdateDisplayedPayload(targetPageType, toastPayload))
                    {
                        IsSelected = true;
                        return;
                    }
                    result = toastPayload.AlertType switch
                    {
                        ToastAlertType.Video => MapObjectDetailHelper.NavigateToRelatedPageGeneric<VideoPNPage, VideoPNPageVM, ToastPayloadBase>(frameContainer, toastPayload),
                        ToastAlertType.Webvideo => MapObjectDetailHelper.NavigateToRelatedPageGeneric<WebVideoPNPage, WebVideoPNPageVM, ToastPayloadBase>(frameContainer, toastPayload),
                        ToastAlertType.Rain => MapObjectDetailHelper.NavigateToRelatedPageGeneric<MiniMapPNPage, MiniMapPNPageVM, ToastPayloadBase>(frameContainer, toastPayload),
                        _ => MapObjectDetailHelper.NavigateToRelatedPageGeneric<CommonPNPage, CommonPNPageVM, ToastPayloadBase>(frameContainer, toastPayload),
                    };
                    // A failed navigation leaves IsSelected as it was.
                    if (result) IsSelected = true;
                });
        }


        /// <summary>
        /// Compares exact runtime types, so an empty frame or a derived page type yields false. It
        /// also yields false when the content is not a BladePage or its view model does not take
        /// ToastPayloadBase; the caller then navigates instead.
        /// </summary>
        private bool TryUpdateDisplayedPayload(Type targetPageType, ToastPayloadBase toastPayload)
        {
            if (frameContainer.Content?.GetType() != targetPageType)
                return false;
            var pageVM = (frameContainer.Content as global::LanviTix.WinUI.Presentation.Controls.Blade.BladePage)?.PageViewModel as IMapObjectDetailPageVM<ToastPayloadBase>;
            if (pageVM == null) return false;
            // Setting Model reuses the page already shown instead of creating a new one.
            pageVM.Model = toastPayload;
            return true;
        }


        private bool _IsSelected;
        public bool IsSelected
        {
            get => _IsSelected;
            set => this.RaiseAndSetIfChanged(ref _IsSelected, value);
        }
        
    }
}
