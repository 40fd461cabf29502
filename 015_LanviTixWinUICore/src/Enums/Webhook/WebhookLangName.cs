/*
 * Language names, ordered to match WebhookLangIso639Code value for value.
 */
namespace LanviTix.WinUI.Core.Enums.Webhook
{
    public enum WebhookLangName {
        English,
        Spanish,
        French,
        Japanese
    }
}
