/*
 * Groups three failure descriptions for a webhook's activity, read from JSON: the last one, the
 * dominant one and a heuristic one. Each setter raises a ReactiveUI change notification.
 */
using ReactiveUI;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Webhook
{
    public class WebhookActivitySummary : ReactiveObject
    {
        WebhookErrorDescription _LastFailure;
        WebhookErrorDescription _DominantFailure;
        WebhookErrorDescription _HeuristicFailure;

        [JsonProperty("last_failure")]
        public WebhookErrorDescription LastFailure
        {
            get => _LastFailure;
            // The notification fires only on reference change. Mutating the held
            // WebhookErrorDescription raises that object's own notifications instead.
            set => this.RaiseAndSetIfChanged(ref _LastFailure, value);
        }

        [JsonProperty("dominant_failure")]
        public WebhookErrorDescription DominantFailure
        {
            get => _DominantFailure;
            set => this.RaiseAndSetIfChanged(ref _DominantFailure, value);
        }

        [JsonProperty("heuristic_failure")]
        public WebhookErrorDescription HeuristicFailure
        {
            get => _HeuristicFailure;
            set => this.RaiseAndSetIfChanged(ref _HeuristicFailure, value);
        }
    }
}
