/*
 * Holds a nullable URI with a change event, plus an async start that returns a bool, an open flag
 * and Close.
 */
using Windows.Foundation;

namespace LanviTix.WinUI.Core.Interfaces.Services;

public interface IPushNotificationManager
{
    Uri? Uri { get; }

    event TypedEventHandler<IPushNotificationManager, Uri> UriChanged;

    Task<bool> StartAsync();

    bool IsOpen { get; }

    void Close();
}
