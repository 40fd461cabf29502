/*
 * Webhook errors from None (0) to Unknown (5), matching WebhookActDeliveryErrorCode member for
 * member.
 */
namespace LanviTix.WinUI.Core.Enums.Webhook;

public enum WebhookError
{
    None,
    NetworkError,
    TlsError,
    Timeout,
    HttpError,
    Unknown
}
