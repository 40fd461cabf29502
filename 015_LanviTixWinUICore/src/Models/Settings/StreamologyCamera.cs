/*
 * Holds one observable URL read from vast_url; it starts null and raises PropertyChanged only when
 * a new value differs.
 */
using Newtonsoft.Json;
using ReactiveUI;

namespace LanviTix.WinUI.Core.Models.Settings;

public class StreamologyCamera : ReactiveObject
{
    [JsonProperty("vast_url", NullValueHandling = NullValueHandling.Ignore)]
    public string VAST_Url
    {
        get => _vast_url;
        set => this.RaiseAndSetIfChanged(ref _vast_url, value);
    }

    private string _vast_url;
}
