/*
 * Pairs a webhook error enum value with a free-text detail, read from JSON. Changes raise
 * ReactiveUI notifications.
 */
using ReactiveUI;
using LanviTix.WinUI.Core.Enums.Webhook;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Webhook;

public class WebhookErrorDescription : ReactiveObject
{
    #region Private Members
    /// <summary>
    /// A missing "error" leaves this at the enum's default value.
    /// </summary>
    private WebhookError _Error;
    private string _Detail;
    #endregion Private Members

    [JsonProperty("error")]
    public WebhookError Error
    {
        get => this._Error;
        set => this.RaiseAndSetIfChanged(ref this._Error, value);
    }

    [JsonProperty("detail")]
    public string Detail
    {
        get => this._Detail;
        set => this.RaiseAndSetIfChanged(ref this._Detail, value);
    }
}
