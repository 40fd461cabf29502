using LanviTix.WinUI.Core.Enums.ToastPush;

namespace LanviTix.WinUI.Presentation.Classes.ToastPush;

/// <summary>
/// Notification types that, when clicked in the notification list, open their details
/// instead of the toast popup.
/// </summary>
public static class NonCriticalPushTypes
{
	/// <summary>
	/// Membership alone decides the routing in ProcessRawJsonPayload, so adding a type here changes
	/// where a clicked notification opens.
	/// </summary>
	private static readonly HashSet<ToastAlertType> _types =
	[
		ToastAlertType.SPC_MCD,
		ToastAlertType.METNOTE,
	];

	public static bool Contains(ToastAlertType alertType) => _types.Contains(alertType);
}
