using Newtonsoft.Json;

using LanviTix.WinUI.Core.Classes.ToastPush;

namespace LanviTix.WinUI.Common.Classes.ToastPush;

/// <summary>
/// Notification payload carrying a deep link to open.
/// </summary>
/// <remarks>
/// The deep link is the base payload's "deep_link", so views that read a video payload as a
/// ToastPayloadBase see the same link.
/// </remarks>
public class DeepLinkPayload : ToastPayloadBase
{
}
