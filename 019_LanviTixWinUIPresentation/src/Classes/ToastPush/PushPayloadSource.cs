/*
 * Whether a push payload was processed on arrival or from a notification click.
 */
namespace LanviTix.WinUI.Presentation.Classes.ToastPush;

public enum PushPayloadSource
{
	Arrived,
	NotificationClicked
}
