/*
 * Exposes the webhook sign-in page's strings under the all-lowercase prefix
 * "-presentation_webhooksigninpage-". Each property asks Strings.Get for its full key every time
 * it is read. GetKeyDirectly builds a key from the prefix and a suffix and returns the caller's
 * default when the lookup gives null or empty. NumericRewrite depends on the static placeholder
 * map, where every list is empty, so it passes all texts through.
 */
using System;
using System.Collections.Generic;

namespace LanviTix.Languages;

public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        public sealed class WebhooksigninpageResources
        {
            /// <summary>
            /// The key casing must stay lowercase here: the comparer is ordinal, and the capital-I
            /// variant belongs to a different class.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
            {
                ["-presentation_webhooksigninpage-learn_more_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhooksigninpage-sign_in_to_get_started_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhooksigninpage-content_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhooksigninpage-header_text_block_text"] = new List<PlaceholderInfo>()
            };

            public string LearnMoreText => Strings.Get("-presentation_webhooksigninpage-learn_more_text");
            public string SignInToGetStartedText => Strings.Get("-presentation_webhooksigninpage-sign_in_to_get_started_text");

            public string ContentTextBlockText => Strings.Get("-presentation_webhooksigninpage-content_text_block_text");

            public string HeaderTextBlockText => Strings.Get("-presentation_webhooksigninpage-header_text_block_text");

            /// <summary>
            /// "header_text_block_text" yields the same entry as HeaderTextBlockText, except that a
            /// null or empty value becomes defaultValue.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string value = Strings.Get("-presentation_webhooksigninpage-" + key);
                return !string.IsNullOrEmpty(value) ? value : defaultValue;
            }

            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                // With a list such as [user], "Hi {user}" would become "Hi {0}"; names not in the
                // list keep their braces untouched.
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
