/*
 * Notification payload type that adds no fields to the shared toast payload base.
 */
using LanviTix.WinUI.Core.Classes.ToastPush;

namespace LanviTix.WinUI.Common.Classes.ToastPush;

public class AqiPayload : ToastPayloadBase
{
}
