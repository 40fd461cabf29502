/*
 * Holds an alert feature's common fields as a ReactiveUI object that Newtonsoft can fill from JSON
 * and that views can bind to. Every setter notifies only on a real change, and AlertInTectonic
 * derives from it to add map fields.
 */
using Newtonsoft.Json;
using ReactiveUI;

namespace LanviTix.WinUI.Core.Models.Alerts;

public class FeatureV2 : ReactiveObject
{
    [JsonProperty("begin", NullValueHandling = NullValueHandling.Ignore)]
    public int? Begin {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }
        
    [JsonProperty("color", NullValueHandling = NullValueHandling.Ignore)]
    public string? Color {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }
        
    /// <summary>
    /// StringEnumConverter reads and writes the emphasis by its enum member name rather than its
    /// number.
    /// </summary>
    [JsonProperty("emphasis", NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public AlertEmphasis? Emphasis {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }
        
    [JsonProperty("details_url", NullValueHandling = NullValueHandling.Ignore)]
    public string? DetailsUrl {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }
        
    [JsonProperty("end", NullValueHandling = NullValueHandling.Ignore)]
    public int? End {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }
        
    [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
    public string? Id {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }
        
    /// <summary>
    /// The initializer writes the backing field directly, so "en" is in place before
    /// deserialization and raises no change notification. Because nulls are ignored, a JSON null
    /// keeps "en".
    /// </summary>
    [JsonProperty("lang_default", NullValueHandling = NullValueHandling.Ignore)]
    public string? DefaultLanguage {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value) ;
    } = "en";

    [JsonProperty("tag", NullValueHandling = NullValueHandling.Ignore)]
    public string? Tag {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("headlines", NullValueHandling = NullValueHandling.Ignore)]
    public JsonPropertiesDictionary? Headlines {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }
        
    /// <summary>
    /// This starts as an empty dictionary. Because nulls are ignored on read, a JSON null leaves it
    /// empty, not null; only a null assigned in code clears it.
    /// </summary>
    [JsonProperty("descriptions", NullValueHandling = NullValueHandling.Ignore)]
    public JsonPropertiesDictionary Descriptions {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    } = new();
}
