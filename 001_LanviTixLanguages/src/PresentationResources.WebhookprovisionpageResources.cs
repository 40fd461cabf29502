/*
 * Supplies the webhook provisioning page's strings as properties that call Strings.Get with a
 * fixed full key on each read. GetKeyDirectly covers other keys of this page by prefixing the
 * given suffix and returning a default when the result is null or empty. NumericRewrite would
 * rewrite named placeholders into indices taken from the static map, but every list there is
 * empty, so it leaves these texts as they are.
 */
using System;
using System.Collections.Generic;

namespace LanviTix.Languages;

public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        public sealed class WebhookprovisionpageResources
        {
            /// <summary>
            /// Keys here must match the property keys character for character, because the comparer
            /// is ordinal. The map is shared by every instance.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
            {
                ["-presentation_webhookprovisionpage-create_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookprovisionpage-create_your_first_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookprovisionpage-create_your_webhook_easy_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookprovisionpage-webhook_settings"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookprovisionpage-title"] = new List<PlaceholderInfo>()
            };

            public string CreateTextBlockText => Strings.Get("-presentation_webhookprovisionpage-create_text_block_text");

            public string CreateYourFirstTextBlockText => Strings.Get("-presentation_webhookprovisionpage-create_your_first_text_block_text");

            public string CreateYourWebhookEasyTextBlockText => Strings.Get("-presentation_webhookprovisionpage-create_your_webhook_easy_text_block_text");

            public string WebhookSettings => Strings.Get("-presentation_webhookprovisionpage-webhook_settings");

            public string Title => Strings.Get("-presentation_webhookprovisionpage-title");

            /// <summary>
            /// Given "title", it reads the same entry as Title, but it returns defaultValue where
            /// Title would return a null or empty result unchanged.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string value = Strings.Get("-presentation_webhookprovisionpage-" + key);
                return !string.IsNullOrEmpty(value) ? value : defaultValue;
            }

            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                // Placeholders are numbered by their order in the list, the first becoming {0}.
                // The string is rewritten one name at a time, each pass working on the output of
                // the previous one.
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
