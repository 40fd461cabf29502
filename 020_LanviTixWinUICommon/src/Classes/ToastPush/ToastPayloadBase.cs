/*
 * Fields shared by toast notification payloads, mapped to JSON names with Newtonsoft.Json. The
 * alert type is stored as an enum and exchanged as a string.
 */
using System;

using LanviTix.WinUI.Core.Enums.ToastPush;

using Newtonsoft.Json;

namespace LanviTix.WinUI.Common.Classes.ToastPush
{
    public class ToastPayloadBase
    {
        [JsonProperty("notif_type")]
        public string NotifType
        {
            // Written out as the upper-case enum name, for example NONE.
            get => this.AlertType.ToString().ToUpper();
            // Parsing ignores case, and a null or unknown name becomes NONE instead of throwing.
            set => this.AlertType = Enum.TryParse(value, true, out ToastAlertType type) ? type : ToastAlertType.NONE;
        }

        public ToastAlertType AlertType { get; set; }

        [JsonProperty("wns_text")]
        public string Text { get; set; }

        [JsonProperty("wns_title")]
        public string Title { get; set; }

        /// <summary>
        /// Ignore leaves this key out of serialized JSON when the value is null.
        /// </summary>
        [JsonProperty("deep_link", NullValueHandling = NullValueHandling.Ignore)]
        public string DeepLink { get; set; }

        [JsonProperty("map_object", NullValueHandling = NullValueHandling.Ignore)]
        public string MapObject { get; set; }

        [JsonProperty("notification", NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("occurred_at", NullValueHandling = NullValueHandling.Ignore)]
        public string ServerOccurredAt { get; set; }
    }
}
