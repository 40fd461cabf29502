/*
 * Adds the wildfire detail panel's strings to the partial WildfirepanelResources class as
 * properties, each calling Strings.Get with its full "-presentation_wildfirepanel-" key on every
 * read. GetKeyDirectly serves other keys of the panel by prefixing a suffix and falling back to a
 * default on a null or empty result. NumericRewrite reads _placeholderCache and PlaceholderInfo
 * from the rest of the partial class and renumbers named placeholders in list order.
 */
namespace LanviTix.Languages;

public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        public sealed partial class WildfirepanelResources
        {
            /// <summary>
            /// Like every property here, it returns the Strings.Get result as is, with no default
            /// applied.
            /// </summary>
            public string RetrievingWildfireDetailsBlocText => Strings.Get("-presentation_wildfirepanel-retrieving_wildfire_details_bloc_text");

            public string DiscussionTextBlockText => Strings.Get("-presentation_wildfirepanel-discussion_text_block_text");

            public string TapForMoreInformationTextBlockText => Strings.Get("-presentation_wildfirepanel-tap_for_more_information_text_block_text");

            public string MediaCoverageTextBlockText => Strings.Get("-presentation_wildfirepanel-media_coverage_text_block_text");

            public string ErrorTextBlockText => Strings.Get("-presentation_wildfirepanel-error_text_block_text");

            public string ShareWildfireDetails => Strings.Get("-presentation_wildfirepanel-share_wildfire_details");

            public string Contained => Strings.Get("-presentation_wildfirepanel-contained");

            public string ReportedSize => Strings.Get("-presentation_wildfirepanel-reported_size");

            public string TotalPersonnel => Strings.Get("-presentation_wildfirepanel-total_personnel");

            public string Cause => Strings.Get("-presentation_wildfirepanel-cause");

            public string Fuel => Strings.Get("-presentation_wildfirepanel-fuel");

            public string Behavior => Strings.Get("-presentation_wildfirepanel-behavior");

            public string LastUpdated => Strings.Get("-presentation_wildfirepanel-last_updated");

            public string Discovered => Strings.Get("-presentation_wildfirepanel-discovered");

            public string Reported => Strings.Get("-presentation_wildfirepanel-reported");

            public string City => Strings.Get("-presentation_wildfirepanel-city");

            public string County => Strings.Get("-presentation_wildfirepanel-county");

            public string LandownerCategory => Strings.Get("-presentation_wildfirepanel-landowner_category");

            public string LandownerKind => Strings.Get("-presentation_wildfirepanel-landowner_kind");

            public string CouncilArea => Strings.Get("-presentation_wildfirepanel-council_area");

            public string DiscoverySizeMessage => Strings.Get("-presentation_wildfirepanel-discovery_size_message");

            /// <summary>
            /// For example, "cause" reads "-presentation_wildfirepanel-cause", the same entry as
            /// Cause. A null key concatenates as empty and looks up the bare prefix.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string value = Strings.Get("-presentation_wildfirepanel-" + key);
                return !string.IsNullOrEmpty(value) ? value : defaultValue;
            }

            /// <summary>
            /// Takes the full prefixed key, since that is how _placeholderCache is indexed. Entries
            /// are numbered by their list index, so a list [acres] turns "{acres}" into "{0}".
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // Text comes back unchanged when the key has no entry or its list is empty, so
                // callers can pass any key.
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
        }
    }
}
