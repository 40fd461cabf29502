/*
 * Language codes in the same order as WebhookLangName, so each code has the same number as its
 * language name.
 */
namespace LanviTix.WinUI.Core.Enums.Webhook
{
    public enum WebhookLangIso639Code
    {
        en,
        es,
        fr,
        ja
    }
}
