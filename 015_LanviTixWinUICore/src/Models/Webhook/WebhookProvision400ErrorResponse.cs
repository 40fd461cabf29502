/*
 * Models the JSON body of a 400 response from webhook provisioning: a numeric status, a title and
 * a list of detail error codes. Setters raise ReactiveUI notifications.
 */
using ReactiveUI;
using System.Collections.Generic;

using LanviTix.WinUI.Core.Enums.Webhook;

using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Webhook;

public class WebhookProvision400ErrorResponse : ReactiveObject
{
    #region Private Members
    private int _Status;
    private string _Title;
    /// <summary>
    /// The backing field is named _DetailErrors, but the public property and the JSON key are both
    /// "detail".
    /// </summary>
    private List<WebhookProvisionDetailError> _DetailErrors;
    #endregion Private Members

    [JsonProperty("status")]
    public int Status
    {
        get => this._Status;
        set => this.RaiseAndSetIfChanged(ref this._Status, value);
    }

    [JsonProperty("title")]
    public string Title
    {
        get => this._Title;
        set => this.RaiseAndSetIfChanged(ref this._Title, value);
    }

    /// <summary>
    /// The custom converter turns the JSON "detail" value into a list of
    /// WebhookProvisionDetailError members instead of leaving it as raw strings.
    /// </summary>
    [JsonProperty("detail")]
    [JsonConverter(typeof(Acme.Core.Geo.Helpers.JsonConversion.EnumListStringConverter<WebhookProvisionDetailError>))]
    public List<WebhookProvisionDetailError> Detail
    {
        get => this._DetailErrors;
        set => this.RaiseAndSetIfChanged(ref this._DetailErrors, value);
    }
}
