using System.Text;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Presentation.Interfaces.ToastPush;
using Microsoft.Extensions.Logging;
using Microsoft.Windows.PushNotifications;
using Windows.Foundation;

namespace LanviTix.WinUI.Presentation.Services;

/// <summary>
/// The app's push channel (Windows App SDK push over the Azure app's object id): opens the channel with a few
/// tries, reports its URI (NotificationTagManager sends it as the push token) and hands each push that arrives
/// while the app runs to the push toast manager on the UI thread.
/// </summary>
public class AutoPushNotificationManager(
    ILanviTixLogger logger,
    ILanviTixAppConfig appConfiguration,
    IWinUISyncProvider winUISyncProvider,
    INetworkMonitor networkMonitor,
    string? azureObjectId,
    Func<IPushToastNotificationManagerGeneral?> pushToastNotificationManager,
    int channelAttempts) : IPushNotificationManager
{
    private PushNotificationChannel? _channel;
    private bool _registered;

    public Uri? Uri { get; private set; }
    public event TypedEventHandler<IPushNotificationManager, Uri> UriChanged;
    public bool IsOpen => _channel is not null;

    public async Task<bool> StartAsync()
    {
        if (IsOpen) return true;
        if (!Guid.TryParse(azureObjectId, out var remoteId) || !PushNotificationManager.IsSupported())
        {
            logger.Log($"Push not started ({appConfiguration.Name}): no object id or push not supported", LogLevel.Warning);
            return false;
        }
        if (!networkMonitor.IsInternetAccessAvailable)
        {
            logger.Log("Push not started: no internet access", LogLevel.Warning);
            return false;
        }
        if (!_registered)
        {
            // The handler must be attached before Register, or pushes that arrive first are lost.
            PushNotificationManager.Default.PushReceived += OnPushReceived;
            PushNotificationManager.Default.Register();
            _registered = true;
        }
        for (var attempt = 1; attempt <= Math.Max(1, channelAttempts); attempt++)
        {
            var result = await PushNotificationManager.Default.CreateChannelAsync(remoteId);
            if (result.Status == PushNotificationChannelStatus.CompletedSuccess)
            {
                _channel = result.Channel;
                Uri = _channel.Uri;
                UriChanged?.Invoke(this, Uri);
                return true;
            }
            logger.Log($"Push channel attempt {attempt} failed: {result.Status} 0x{result.ExtendedError?.HResult:X8}", LogLevel.Warning);
            await Task.Delay(TimeSpan.FromSeconds(attempt));
        }
        return false;
    }

    public void Close()
    {
        _channel?.Close();
        _channel = null;
        Uri = null;
    }

    private void OnPushReceived(PushNotificationManager sender, PushNotificationReceivedEventArgs args)
    {
        var payload = Encoding.UTF8.GetString(args.Payload);
        winUISyncProvider.Queue.TryEnqueue(() => pushToastNotificationManager()?.ProcessRawJsonPayload(payload));
    }
}
