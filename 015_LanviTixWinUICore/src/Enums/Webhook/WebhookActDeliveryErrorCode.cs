/*
 * Delivery error codes, with the same members in the same order as WebhookError.
 */
namespace LanviTix.WinUI.Core.Enums.Webhook
{
    public enum WebhookActDeliveryErrorCode
    {
        None,
        NetworkError,
        TlsError,
        Timeout,
        HttpError,
        Unknown
    }
}
