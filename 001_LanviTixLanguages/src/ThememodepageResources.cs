/*
 * Gives the theme-mode page's title, its three theme option names, a restart message and a prompt,
 * each a Strings.Get lookup on a key prefixed "-presentation_thememodepage-". GetKeyDirectly
 * reaches any key under that prefix by suffix and falls back to a default for null or empty
 * values. The placeholder table feeds NumericRewrite, which renumbers named tokens. All six lists
 * are empty, so these texts come back unchanged from that method.
 */
namespace LanviTix.Languages
{
    using System.Collections.Generic;

    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            public sealed class ThememodepageResources
            {

                /// <summary>
                /// Ordinal keys; "-presentation_thememodepage-Theme_dark" would not match
                /// "-theme_dark".
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
            new Dictionary<string, List<PlaceholderInfo>>(System.StringComparer.Ordinal)
            {
                ["-presentation_thememodepage-title"] = new List<PlaceholderInfo>{  },
                ["-presentation_thememodepage-theme_system"] = new List<PlaceholderInfo>{  },
                ["-presentation_thememodepage-theme_dark"] = new List<PlaceholderInfo>{  },
                ["-presentation_thememodepage-theme_light"] = new List<PlaceholderInfo>{  },
                ["-presentation_thememodepage-theme_restart_app_message_message"] = new List<PlaceholderInfo>{  },
                ["-presentation_thememodepage-choose_option_message_text"] = new List<PlaceholderInfo>{  }
            };

        /// <summary>
        /// Each placeholder's list index becomes its number. With [mode], "Switch to {mode}?"
        /// becomes "Switch to {0}?". An empty or absent list short-circuits, so the text is
        /// returned untouched.
        /// </summary>
        private static string NumericRewrite(string localizedValue, string key)
        {
            if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
            {
                return localizedValue;
            }

            for (int i = 0; i < placeholders.Count; i++)
            {
                var p = placeholders[i];
                // Replace "{name}" (or whatever literal is used) with "{i}"
                localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i.ToString() + "}");
            }
            return localizedValue;
        }

        /// <summary>
        /// No caching or formatting happens in these properties; each read hands back exactly what
        /// Strings.Get returns for its key.
        /// </summary>
        public string Title => Strings.Get("-presentation_thememodepage-title");
        public string ThemeSystem => Strings.Get("-presentation_thememodepage-theme_system");
        public string ThemeDark => Strings.Get("-presentation_thememodepage-theme_dark");
        public string ThemeLight => Strings.Get("-presentation_thememodepage-theme_light");
        public string ThemeRestartAppMessageMessage => Strings.Get("-presentation_thememodepage-theme_restart_app_message_message");
        public string ChooseOptionMessageText => Strings.Get("-presentation_thememodepage-choose_option_message_text");
        /// <summary>
        /// The suffix is appended to the page prefix, so "theme_dark" yields the same text as
        /// ThemeDark. A null or empty result gives defaultValue.
        /// </summary>
        public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var xamlKey = $"-presentation_thememodepage-{key}";
                    var value = Strings.Get(xamlKey);
                    if (!string.IsNullOrEmpty(value))
                    {
                        return value;
                    }
                    return defaultValue;
                }

                /// <summary>
                /// Its values are fixed once constructed; Name is the token text that
                /// NumericRewrite looks for between braces.
                /// </summary>
                private sealed class PlaceholderInfo
                {
                    public string Name { get; }
                    public string TypeName { get; }
                    public PlaceholderInfo(string name, string typeName)
                    {
                        Name = name;
                        TypeName = typeName;
                    }
                }
            }
        }
    }
}
