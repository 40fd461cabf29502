/*
 * Holds one piece of discussion content with its id and language, read from JSON. Each setter
 * raises a ReactiveUI change notification, but only when the new value differs from the stored
 * one.
 */
using ReactiveUI;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models;

public class Discussion : ReactiveObject
{
    #region Private Members
    private string _Id;
    private string _Language;
    private string _Content;
    #endregion Private Members

    [JsonProperty("id")]
    public string Id
    {
        get => this._Id;
        set => this.RaiseAndSetIfChanged(ref this._Id, value);
    }

    [JsonProperty("language")]
    public string Language
    {
        get => this._Language;
        set => this.RaiseAndSetIfChanged(ref this._Language, value);
    }

    [JsonProperty("content")]
    public string Content
    {
        get => this._Content;
        set => this.RaiseAndSetIfChanged(ref this._Content, value);
    }
}
