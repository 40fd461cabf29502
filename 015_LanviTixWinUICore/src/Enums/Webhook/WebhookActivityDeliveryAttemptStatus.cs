/*
 * Attempt states; InProgress is 0, so an unset attempt reads as in progress.
 */
namespace LanviTix.WinUI.Core.Enums.Webhook;

public enum WebhookActivityDeliveryAttemptStatus
{
    InProgress,
    Completed
}
