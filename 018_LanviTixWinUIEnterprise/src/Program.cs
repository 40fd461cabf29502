using System;
using System.Linq;
using System.Threading;
using Windows.Foundation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.Windows.AppNotifications;
using WinRT;

namespace LanviTix.WinUI.Enterprise;

/// <summary>
/// Custom entry point: handles background push activations and otherwise
/// registers toast handling and calls Application.Start(...).
/// </summary>
public static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        // Must run before any WinRT call, including the notification manager below.
        ComWrappersSupport.InitializeComWrappers();

        // Background push delivery: a push activation launches us with this
        // argument. Handle it and exit without starting the UI host.
        if (args.Any(a => a.StartsWith("----WindowsAppRuntimePushServer:", StringComparison.OrdinalIgnoreCase)))
        {
            BackgroundPushHandler.HandleAndExit();
            return;
        }


        // Register our toast activation handler BEFORE Application.Start()
        // so cold-start activations are not dropped.
        AppNotificationManager.Default.NotificationInvoked += (sender, notifArgs) =>
        {
            try
            {
                // If App or its service provider is not ready yet, the ?. chain leaves pushMgr
                // null and the payload is skipped.
                var pushMgr = (Microsoft.UI.Xaml.Application.Current as LanviTix.WinUI.LanviTixApp)?.ServiceProvider?
                    .GetService<LanviTix.WinUI.Presentation.Interfaces.ToastPush.IPushToastNotificationManagerGeneral>();
                pushMgr?.ProcessRawJsonPayload(notifArgs.Argument,
                    LanviTix.WinUI.Presentation.Classes.ToastPush.PushPayloadSource.NotificationClicked);
            }
            catch
            {
                // Never let this throw during activation.
            }
        };
        // Registered after the handler is attached, so no invocation arrives unhandled.
        AppNotificationManager.Default.Register();
        // The app is unpackaged (no manifest to declare it): register the edition's deep-link scheme
        // each start, so lanvitixent: links activate it by protocol ("" = this exe).
        Microsoft.Windows.AppLifecycle.ActivationRegistrationManager.RegisterForProtocolActivation("lanvitixent", $"{Environment.ProcessPath},0", "LanviTix", "");

        try
        {
            Application.Start((p) => {
              // Installed before App is constructed, so awaits in startup resume on the UI thread.
              var context = new DispatcherQueueSynchronizationContext(
                DispatcherQueue.GetForCurrentThread());
              SynchronizationContext.SetSynchronizationContext(context);
              new App();
            });
        }
        catch (Exception e)
        {
            if (System.Diagnostics.Debugger.IsAttached) System.Diagnostics.Debugger.Break();
            // Rethrown with its stack preserved after giving an attached debugger a break.
            throw;

        }
    }
}
