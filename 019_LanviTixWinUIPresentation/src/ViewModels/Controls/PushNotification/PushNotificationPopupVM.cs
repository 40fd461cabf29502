/*
 * Groups the services that a push notification popup needs. They are taken once in the constructor
 * and exposed as get-only properties for views or bindings to reach. It holds no state or logic of
 * its own.
 */
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Presentation.Interfaces.ToastPush;
using Windows.Globalization;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification
{
    public class PushNotificationPopupVM : LanviTixViewModel
    {
        public BladePageActivator PageActivator { get;}
        public IWinUISyncProvider WinUISyncProvider { get; }
        public IPushToastNotificationManagerGeneral PushToastNotificationManagerGeneral { get; }
        public IVideoService VideoService { get; }
        


        /// <summary>
        /// Arguments are stored without checks, so a null one is kept as it is and only shows up
        /// when its property is used.
        /// </summary>
        public PushNotificationPopupVM(IWinUISyncProvider winUISyncProvider, 
                                       IPushToastNotificationManagerGeneral pushToastNotificationManagerGeneral, 
                                       IVideoService videoService, 
                                       BladePageActivator pageActivator)
        {
            this.PageActivator = pageActivator;
            this.WinUISyncProvider = winUISyncProvider;
            this.PushToastNotificationManagerGeneral = pushToastNotificationManagerGeneral;
            this.VideoService = videoService;
        }
    }
}
