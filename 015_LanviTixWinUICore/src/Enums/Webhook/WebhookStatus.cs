/*
 * Webhook health states; Healthy is 0 and so is the unset default.
 */
namespace LanviTix.WinUI.Core.Enums.Webhook
{
    public enum WebhookStatus
    {
        Healthy,
        Degraded,
        Suspended
    }
}
