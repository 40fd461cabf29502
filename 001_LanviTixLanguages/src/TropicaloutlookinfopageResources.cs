/*
 * Serves the tropical-outlook info page's texts: a loading message, five-day risk and probability
 * labels, discussion, error and title, plus one name per ocean basin. Each property is a direct
 * Strings.Get lookup under the "-presentation_tropicaloutlookinfopage-" prefix, with no caching
 * between reads. GetKeyDirectly lets a caller reach any of these by suffix, returning a default
 * when the value is null or empty. The placeholder table lists every key for NumericRewrite, which
 * renumbers named tokens by list position. All fifteen lists are empty, so that rewrite leaves
 * every text here unchanged.
 */
namespace LanviTix.Languages
{
    using System.Collections.Generic;

    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            public sealed class TropicaloutlookinfopageResources
            {

                /// <summary>
                /// Ordinal comparer: keys must match exactly, including the spelling "areaof" in
                /// the first key.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
            new Dictionary<string, List<PlaceholderInfo>>(System.StringComparer.Ordinal)
            {
                ["-presentation_tropicaloutlookinfopage-retrieving_areaof_interest_details_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_tropicaloutlookinfopage-five_day_risk_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_tropicaloutlookinfopage-five_day_probability_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_tropicaloutlookinfopage-discussion_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_tropicaloutlookinfopage-error_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_tropicaloutlookinfopage-title"] = new List<PlaceholderInfo>{  },
                ["-presentation_tropicaloutlookinfopage-basin_unknown"] = new List<PlaceholderInfo>{  },
                ["-presentation_tropicaloutlookinfopage-basin_north_atlantic"] = new List<PlaceholderInfo>{  },
                ["-presentation_tropicaloutlookinfopage-basin_south_atlantic"] = new List<PlaceholderInfo>{  },
                ["-presentation_tropicaloutlookinfopage-basin_eastern_pacific"] = new List<PlaceholderInfo>{  },
                ["-presentation_tropicaloutlookinfopage-basin_central_pacific"] = new List<PlaceholderInfo>{  },
                ["-presentation_tropicaloutlookinfopage-basin_northwest_pacific"] = new List<PlaceholderInfo>{  },
                ["-presentation_tropicaloutlookinfopage-basin_south_pacific"] = new List<PlaceholderInfo>{  },
                ["-presentation_tropicaloutlookinfopage-basin_north_indian"] = new List<PlaceholderInfo>{  },
                ["-presentation_tropicaloutlookinfopage-basin_south_indian"] = new List<PlaceholderInfo>{  }
            };

        /// <summary>
        /// Numbering follows list order. For example, [basin, percent] turns "{percent}% in
        /// {basin}" into "{1}% in {0}". Because Replace hits every occurrence, a repeated token
        /// gets the same index each time. A missing key or an empty list returns the input
        /// untouched.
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
        /// As with all properties here, this performs a fresh lookup on every read; the property
        /// name's "AreaofInterest" mirrors the key suffix exactly.
        /// </summary>
        public string RetrievingAreaofInterestDetailsTextBlockText => Strings.Get("-presentation_tropicaloutlookinfopage-retrieving_areaof_interest_details_text_block_text");
        public string FiveDayRiskTextBlockText => Strings.Get("-presentation_tropicaloutlookinfopage-five_day_risk_text_block_text");
        public string FiveDayProbabilityTextBlockText => Strings.Get("-presentation_tropicaloutlookinfopage-five_day_probability_text_block_text");
        public string DiscussionTextBlockText => Strings.Get("-presentation_tropicaloutlookinfopage-discussion_text_block_text");
        public string ErrorTextBlockText => Strings.Get("-presentation_tropicaloutlookinfopage-error_text_block_text");
        public string Title => Strings.Get("-presentation_tropicaloutlookinfopage-title");
        /// <summary>
        /// Basin names are plain lookups like the rest. They take no arguments, and their
        /// placeholder lists are empty, so no token rewriting applies.
        /// </summary>
        public string BasinUnknown => Strings.Get("-presentation_tropicaloutlookinfopage-basin_unknown");
        public string BasinNorthAtlantic => Strings.Get("-presentation_tropicaloutlookinfopage-basin_north_atlantic");
        public string BasinSouthAtlantic => Strings.Get("-presentation_tropicaloutlookinfopage-basin_south_atlantic");
        public string BasinEasternPacific => Strings.Get("-presentation_tropicaloutlookinfopage-basin_eastern_pacific");
        public string BasinCentralPacific => Strings.Get("-presentation_tropicaloutlookinfopage-basin_central_pacific");
        public string BasinNorthwestPacific => Strings.Get("-presentation_tropicaloutlookinfopage-basin_northwest_pacific");
        public string BasinSouthPacific => Strings.Get("-presentation_tropicaloutlookinfopage-basin_south_pacific");
        public string BasinNorthIndian => Strings.Get("-presentation_tropicaloutlookinfopage-basin_north_indian");
        public string BasinSouthIndian => Strings.Get("-presentation_tropicaloutlookinfopage-basin_south_indian");
        /// <summary>
        /// The suffix is joined to the page prefix, so "basin_south_indian" reads the same key as
        /// BasinSouthIndian. An empty or null lookup result makes the method return defaultValue
        /// instead.
        /// </summary>
        public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var xamlKey = $"-presentation_tropicaloutlookinfopage-{key}";
                    var value = Strings.Get(xamlKey);
                    if (!string.IsNullOrEmpty(value))
                    {
                        return value;
                    }
                    return defaultValue;
                }

                /// <summary>
                /// Set only by its constructor; Name supplies the literal between braces that
                /// NumericRewrite replaces with the entry's index.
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
