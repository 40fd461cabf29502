/*
 * View model for push payloads that have no dedicated page. It passes its services and the payload
 * straight to the generic base page view model and adds only a title.
 */
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using Windows.UI.Popups;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages
{
    public partial class CommonPNPageVM : PushNotificationPageVM<ToastPayloadBase>
    {
        public CommonPNPageVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer frameContainer, ToastPayloadBase model) 
            : base(logger, stringResourceObtainer, tectonicSettings, frameContainer, model)
        { }


        /// <summary>
        /// Returns an empty title rather than one built from the payload.
        /// </summary>
        public override string Title => string.Empty;
    }
}
