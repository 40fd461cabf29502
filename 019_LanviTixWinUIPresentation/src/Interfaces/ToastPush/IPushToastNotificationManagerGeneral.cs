/*
 * Contract for the push and toast manager. It takes app activation arguments or raw JSON payloads,
 * keeps the latest toast payload and details payload, and raises a change event for each. Raw
 * payloads default to the Arrived source.
 */
using Windows.Foundation;
using Microsoft.Windows.AppLifecycle;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Presentation.Classes.ToastPush;

namespace LanviTix.WinUI.Presentation.Interfaces.ToastPush;

public interface IPushToastNotificationManagerGeneral
{
	public void ProcessAppActivationArguments(AppActivationArguments actArgs);
	void ProcessRawJsonPayload(string jsonPayload, PushPayloadSource source = PushPayloadSource.Arrived);
	ToastPayloadBase? ToastPayload { get; }

	event TypedEventHandler<IPushToastNotificationManagerGeneral, ToastPayloadBase?> ToastPayloadChanged;

	ToastPayloadBase? DetailsPayload { get; }

	event TypedEventHandler<IPushToastNotificationManagerGeneral, ToastPayloadBase?> DetailsPayloadChanged;
}
