/*
 * Detail page view model for a push notification map object, adding only a localized title.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
    public class PushNotificationMapObjectPageVM
        : MapObjectDetailPageVM<PushNotificationMapObject>
    {
        public IStringResourceObtainer StringResourceObtainer { get; }


        public PushNotificationMapObjectPageVM(IStringResourceObtainer stringResourceObtainer, IFrameContainer frameContainer, PushNotificationMapObject model)
           : base(frameContainer, model)
        {
            StringResourceObtainer = stringResourceObtainer;
        }

        public override string Title
        {
            get
            {
                // A null string obtainer and a null lookup result both fall back to "Notification"
                // instead of throwing.
                return StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("PushNotificationMapObjectPage", "Title", "Notification") ?? "Notification";
            }
        }
    }
}
