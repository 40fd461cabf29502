/*
 * Activity outcomes; Delivered is 0 and so is the unset default.
 */
namespace LanviTix.WinUI.Core.Enums.Webhook;

public enum WebhookActivityStatus
{
    Delivered, 
    Pending, 
    Failed
}
