/*
 * URL states; an unset value reads as Valid, the 0 member.
 */
namespace LanviTix.WinUI.Core.Enums.Webhook
{
    public enum WebhookUrlStatus
    {
        Valid,
        Invalid
    }
}
