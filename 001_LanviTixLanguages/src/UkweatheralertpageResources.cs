/*
 * Exposes the UK weather alert page's texts as properties that each call Strings.Get with a key
 * prefixed "-presentation_ukweatheralertpage-". These include time-unit words, status words,
 * date-range labels, a source label, and loading and error messages. GetKeyDirectly reaches any
 * key under the same prefix by suffix and returns a default for null or empty values.
 * NumericRewrite looks the key up in _placeholderCache and renumbers that entry's named tokens by
 * position.
 */
namespace LanviTix.Languages
{
    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            public sealed partial class UkweatheralertpageResources
            {

        /// <summary>
        /// Looks up the key's placeholder list in _placeholderCache and gives entry i the token
        /// "{i}". For example, [hours, minutes] turns "{minutes} min {hours} h" into "{1} min {0}
        /// h". No entry, or an empty list, returns the text unchanged.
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
        /// Short words such as At, Days, Hours and Min come back exactly as Strings.Get returns
        /// them; no number formatting or rewriting is applied in these properties.
        /// </summary>
        public string At => Strings.Get("-presentation_ukweatheralertpage-at");
        public string Canceled => Strings.Get("-presentation_ukweatheralertpage-canceled");
        public string Days => Strings.Get("-presentation_ukweatheralertpage-days");
        public string ErrorMessageTextBlockText => Strings.Get("-presentation_ukweatheralertpage-error_message_text_block_text");
        public string Expired => Strings.Get("-presentation_ukweatheralertpage-expired");
        public string Hours => Strings.Get("-presentation_ukweatheralertpage-hours");
        public string Issued => Strings.Get("-presentation_ukweatheralertpage-issued");
        public string MetOfficeTextBlockText => Strings.Get("-presentation_ukweatheralertpage-met_office_text_block_text");
        public string Min => Strings.Get("-presentation_ukweatheralertpage-min");
        public string OngoingUntilFurtherNotice => Strings.Get("-presentation_ukweatheralertpage-ongoing_until_further_notice");
        public string Remaining => Strings.Get("-presentation_ukweatheralertpage-remaining");
        public string RetrievingEventDetailsTextBlockText => Strings.Get("-presentation_ukweatheralertpage-retrieving_event_details_text_block_text");
        public string SourceTextBlockText => Strings.Get("-presentation_ukweatheralertpage-source_text_block_text");
        public string StatusTextBlockText => Strings.Get("-presentation_ukweatheralertpage-status_text_block_text");
        public string Title => Strings.Get("-presentation_ukweatheralertpage-title");
        public string ValidFromTextBlockText => Strings.Get("-presentation_ukweatheralertpage-valid_from_text_block_text");
        public string ValidToTextBlockText => Strings.Get("-presentation_ukweatheralertpage-valid_to_text_block_text");
        /// <summary>
        /// Builds "-presentation_ukweatheralertpage-" plus the suffix, so
        /// "valid_to_text_block_text" matches ValidToTextBlockText. An empty string is treated like
        /// a missing value and yields defaultValue.
        /// </summary>
        public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var xamlKey = $"-presentation_ukweatheralertpage-{key}";
                    var value = Strings.Get(xamlKey);
                    if (!string.IsNullOrEmpty(value))
                    {
                        return value;
                    }
                    return defaultValue;
                }
            }
        }
    }
}
