/*
 * Maps each full Ukweatheralertpage resource key to its list of named placeholders. Every key
 * listed here maps to an empty list, so none of these strings has placeholders to rewrite. Each
 * key is the common prefix "-presentation_ukweatheralertpage-" followed by a snake_case suffix. A
 * small nested type holds the name and type name of one placeholder.
 */
using System;
using System.Collections.Generic;
using Windows.ApplicationModel.Resources;

namespace LanviTix.Languages
{
    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            public sealed partial class UkweatheralertpageResources
            {
                /// <summary>
                /// The table is static and read-only, so every instance of the class shares one
                /// copy, and the field can never point to a different dictionary. The lists inside
                /// it can still be changed. StringComparer.Ordinal makes lookups exact and
                /// case-sensitive, so a key must match the full prefixed string character for
                /// character, for example "-presentation_ukweatheralertpage-title".
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal){
                    { "-presentation_ukweatheralertpage-at", new List<PlaceholderInfo>() },
                    { "-presentation_ukweatheralertpage-canceled", new List<PlaceholderInfo>() },
                    { "-presentation_ukweatheralertpage-days", new List<PlaceholderInfo>() },
                    { "-presentation_ukweatheralertpage-error_message_text_block_text", new List<PlaceholderInfo>() },
                    { "-presentation_ukweatheralertpage-expired", new List<PlaceholderInfo>() },
                    { "-presentation_ukweatheralertpage-hours", new List<PlaceholderInfo>() },
                    { "-presentation_ukweatheralertpage-issued", new List<PlaceholderInfo>() },
                    { "-presentation_ukweatheralertpage-met_office_text_block_text", new List<PlaceholderInfo>() },
                    { "-presentation_ukweatheralertpage-min", new List<PlaceholderInfo>() },
                    { "-presentation_ukweatheralertpage-ongoing_until_further_notice", new List<PlaceholderInfo>() },
                    { "-presentation_ukweatheralertpage-remaining", new List<PlaceholderInfo>() },
                    { "-presentation_ukweatheralertpage-retrieving_event_details_text_block_text", new List<PlaceholderInfo>() },
                    { "-presentation_ukweatheralertpage-source_text_block_text", new List<PlaceholderInfo>() },
                    { "-presentation_ukweatheralertpage-status_text_block_text", new List<PlaceholderInfo>() },
                    { "-presentation_ukweatheralertpage-title", new List<PlaceholderInfo>() },
                    { "-presentation_ukweatheralertpage-valid_from_text_block_text", new List<PlaceholderInfo>() },
                    { "-presentation_ukweatheralertpage-valid_to_text_block_text", new List<PlaceholderInfo>() }
                };

                /// <summary>
                /// Describes a single placeholder by its name and a type name.
                /// </summary>
                private sealed class PlaceholderInfo
                {
                    public string Name { get; }
                    public string TypeName { get; }
                    /// <summary>
                    /// Both values are stored exactly as passed, with no null or format checks. The
                    /// properties only expose them for reading afterwards.
                    /// </summary>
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
