/*
 * Location-zoom toast payload that adds an event time, read as a DateTime, and a log string.
 */
using System;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Common.Classes.ToastPush;

public class EarthquakePayload : LocationZoomPayload
{
    [JsonProperty("event_datetime")]
    public DateTime EventDateTime { get; set; }

    [JsonProperty("log")]
    public string Log { get; set; }
}
