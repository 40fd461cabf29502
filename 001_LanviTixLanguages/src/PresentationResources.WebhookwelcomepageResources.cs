/*
 * Gives the webhook welcome page its three strings as properties, each calling Strings.Get with a
 * fixed full key whenever it is read. GetKeyDirectly resolves a suffix under
 * "-presentation_webhookwelcomepage-" and substitutes a default for a null or empty result.
 * NumericRewrite numbers named placeholders by their order in the static map's lists, but all
 * three lists are empty, so it returns its input as given.
 */
using System;
using System.Collections.Generic;

namespace LanviTix.Languages;

public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        public sealed class WebhookwelcomepageResources
        {
            /// <summary>
            /// One entry per property key, matched ordinally. A key absent from this map is treated
            /// the same as one with no placeholders.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
            {
                ["-presentation_webhookwelcomepage-create_webhook_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookwelcomepage-configure_webhook_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookwelcomepage-webhooks_text_block_text"] = new List<PlaceholderInfo>()
            };

            public string CreateWebhookTextBlockText => Strings.Get("-presentation_webhookwelcomepage-create_webhook_text_block_text");
            public string ConfigureWebhookTextBlockText => Strings.Get("-presentation_webhookwelcomepage-configure_webhook_text_block_text");
            public string WebhooksTextBlockText => Strings.Get("-presentation_webhookwelcomepage-webhooks_text_block_text");

            /// <summary>
            /// Expects the part after the page prefix, for example "webhooks_text_block_text",
            /// which matches WebhooksTextBlockText.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string value = Strings.Get("-presentation_webhookwelcomepage-" + key);
                return !string.IsNullOrEmpty(value) ? value : defaultValue;
            }

            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                // Numbers come only from list order, so reordering a list changes which name
                // becomes {0}.
                for (int index = 0; index < placeholders.Count; index++)
                {
                    localizedValue = localizedValue.Replace("{" + placeholders[index].Name + "}", "{" + index + "}");
                }

                return localizedValue;
            }

            private sealed class PlaceholderInfo
            {
                public PlaceholderInfo(string name, string typeName)
                {
                    Name = name;
                    TypeName = typeName;
                }

                public string Name { get; }

                public string TypeName { get; }
            }
        }
    }
}
