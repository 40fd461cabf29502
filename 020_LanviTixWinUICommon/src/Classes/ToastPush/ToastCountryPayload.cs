/*
 * Toast payload that adds a details URL and an "id" JSON field to the base fields.
 */
using Newtonsoft.Json;

using LanviTix.WinUI.Core.Classes.ToastPush;

namespace LanviTix.WinUI.Common.Classes.ToastPush
{
    public class ToastCountryPayload : ToastPayloadBase
    {
        [JsonProperty("details_url")]
        public string DetailsUrl { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }
    }
}
