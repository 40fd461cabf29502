/*
 * Provides the webhook purchase page's strings as properties, each resolved through Strings.Get
 * with its full key at every access. GetKeyDirectly forms "-presentation_webhookpurchasepage-"
 * plus a suffix for keys without a property and falls back to a default on a null or empty result.
 * NumericRewrite maps named placeholders to positions using the static map, whose lists are all
 * empty, so it currently returns any text unchanged.
 */
using System;
using System.Collections.Generic;

namespace LanviTix.Languages;

public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        public sealed class WebhookpurchasepageResources
        {
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
            {
                ["-presentation_webhookpurchasepage-continue_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpurchasepage-learn_more_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpurchasepage-restore_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpurchasepage-webhook_purchase"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpurchasepage-webhook_text"] = new List<PlaceholderInfo>()
            };

            public string ContinueTextBlockText => Strings.Get("-presentation_webhookpurchasepage-continue_text_block_text");

            public string LearnMoreTextBlockText => Strings.Get("-presentation_webhookpurchasepage-learn_more_text_block_text");

            public string RestoreTextBlockText => Strings.Get("-presentation_webhookpurchasepage-restore_text_block_text");

            public string WebhookPurchase => Strings.Get("-presentation_webhookpurchasepage-webhook_purchase");

            public string WebhookText => Strings.Get("-presentation_webhookpurchasepage-webhook_text");

            /// <summary>
            /// For example, "continue_text_block_text" resolves the same entry as
            /// ContinueTextBlockText. A suffix that already carries the prefix would not match.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string value = Strings.Get("-presentation_webhookpurchasepage-" + key);
                return !string.IsNullOrEmpty(value) ? value : defaultValue;
            }

            private static string NumericRewrite(string localizedValue, string key)
            {
                // The whole text comes back unchanged either when the key is absent from the map
                // or when its list has no entries.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                for (int index = 0; index < placeholders.Count; index++)
                {
                    localizedValue = localizedValue.Replace("{" + placeholders[index].Name + "}", "{" + index + "}");
                }

                return localizedValue;
            }

            /// <summary>
            /// Each entry records a placeholder's name and type name. Only Name takes part in the
            /// rewrite, and the entry's index in its list supplies the number.
            /// </summary>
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
