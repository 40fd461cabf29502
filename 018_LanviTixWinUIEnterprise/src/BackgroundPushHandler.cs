using System.Text;
using Microsoft.Windows.AppLifecycle;
using Microsoft.Windows.AppNotifications;
using Microsoft.Windows.PushNotifications;
using LanviTix.WinUI.Core.Classes.ToastPush;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Enterprise;

/// <summary>
/// A push delivered while the app is not running starts this process in the background: the push is shown as a
/// notification whose argument is the raw payload, so opening it starts the app with the payload
/// (PushToastNotificationManagerGeneral.ProcessAppActivationArguments). No UI host is started.
/// </summary>
public static class BackgroundPushHandler
{
    public static void HandleAndExit()
    {
        try
        {
            var activation = AppInstance.GetCurrent().GetActivatedEventArgs();
            if (activation.Kind != ExtendedActivationKind.Push || activation.Data is not PushNotificationReceivedEventArgs push)
            {
                return;
            }

            var deferral = push.GetDeferral();
            try
            {
                var payload = Encoding.UTF8.GetString(push.Payload);
                var toast = JsonConvert.DeserializeObject<ToastPayloadBase>(payload);
                string Escape(string? text) => System.Security.SecurityElement.Escape(text ?? string.Empty);
                // The launch attribute is the notification's argument as a whole: the raw JSON payload.
                var xml = $"<toast launch=\"{Escape(payload)}\"><visual><binding template=\"ToastGeneric\">" +
                          $"<text>{Escape(toast?.Title ?? "LanviTix")}</text>" +
                          $"<text>{Escape(toast?.Text)}</text></binding></visual></toast>";
                AppNotificationManager.Default.Show(new AppNotification(xml));
            }
            finally
            {
                deferral.Complete();
            }
        }
        catch
        {
            // A background activation has no one to report to; the process simply ends.
        }
    }
}
