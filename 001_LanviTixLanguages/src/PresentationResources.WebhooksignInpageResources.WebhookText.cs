/*
 * Holds the single string of the webhook sign-in page under the prefix
 * "-presentation_webhooksignInpage-", written with a capital I. Under ordinal matching this prefix
 * is distinct from "-presentation_webhooksigninpage-" used by WebhooksigninpageResources, so the
 * two classes never share entries. The property and GetKeyDirectly both read through Strings.Get,
 * and NumericRewrite returns text unchanged because the one map entry has an empty list.
 */
using System;
using System.Collections.Generic;

namespace LanviTix.Languages;

public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        public sealed class WebhooksignInpageResources
        {
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
            {
                ["-presentation_webhooksignInpage-webhook_text"] = new List<PlaceholderInfo>()
            };

            public string WebhookText => Strings.Get("-presentation_webhooksignInpage-webhook_text");

            /// <summary>
            /// The suffix is appended to the capital-I prefix. For example, "webhook_text" reads
            /// the same entry as WebhookText, with a null or empty result replaced by defaultValue.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string value = Strings.Get("-presentation_webhooksignInpage-" + key);
                return !string.IsNullOrEmpty(value) ? value : defaultValue;
            }

            private static string NumericRewrite(string localizedValue, string key)
            {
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
