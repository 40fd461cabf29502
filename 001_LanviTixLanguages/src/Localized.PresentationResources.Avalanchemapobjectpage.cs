/*
 * Exposes the localized texts of an avalanche map object page: a share label, a no-details message
 * and a test push headline. Plain properties return Strings.Get results for fixed keys.
 * TestPushNotifyHeadlineFormat runs its template through NumericRewrite, turning the named
 * {headline} placeholder into {0}, and then fills it with string.Format. GetKeyDirectly gives
 * suffix-based access with a default for null or empty results.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;

namespace LanviTix.Languages
{
    public static partial class Localized
    {
        /// <summary>
        /// Presentation resources
        /// </summary>
        public sealed partial class PresentationResources
        {
            /// <summary>
            /// avalancheMapObjectPage resources
            /// Resource Path: -presentation-avalancheMapObjectPage
            /// </summary>
            public sealed class AvalanchemapobjectpageResources
            {
                /// <summary>
                /// Enhanced translations for plural forms and parameters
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

                /// <summary>
                /// Only the test push headline key lists a parameter, named headline, so only that
                /// string has a placeholder rewritten; the other two keys map to empty lists.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
                    ["-presentation_avalanchemapobjectpage-share_avalanche_details"] = new List<PlaceholderInfo>(),
                    ["-presentation_avalanchemapobjectpage-no_additional_details_available"] = new List<PlaceholderInfo>(),
                    ["-presentation_avalanchemapobjectpage-test_push_notify_headline"] = new List<PlaceholderInfo> { new PlaceholderInfo("headline", "string") }
                };

                /// <summary>
                /// For the headline key, the single entry at index 0 makes "{headline}" become
                /// "{0}"; for every other key the text comes back unchanged.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    List<PlaceholderInfo>? orderedParameters;
                    if (!_placeholderCache.TryGetValue(key, out orderedParameters) || orderedParameters.Count == 0)
                        return localizedValue;

                    for (int i = 0; i < orderedParameters.Count; i++)
                    {
                        var param = orderedParameters[i];
                        // Every occurrence is replaced, so a template that repeats {headline} gets
                        // the argument in each place.
                        localizedValue = localizedValue.Replace("{" + param.Name + "}", "{" + i + "}");
                    }
                    return localizedValue;
                }




                public string ShareAvalancheDetails
                {
                    get
                    {
                        return Strings.Get("-presentation_avalanchemapobjectpage-share_avalanche_details");
                    }
                }

                public string NoAdditionalDetailsAvailable
                {
                    get
                    {
                        return Strings.Get("-presentation_avalanchemapobjectpage-no_additional_details_available");
                    }
                }

                /// <summary>
                /// Returns the raw template, still containing the named placeholder; use
                /// TestPushNotifyHeadlineFormat to get the filled-in text.
                /// </summary>
                public string TestPushNotifyHeadline
                {
                    get
                    {
                        return Strings.Get("-presentation_avalanchemapobjectpage-test_push_notify_headline");
                    }
                }

                /// <summary>
                /// Fills the headline template with the given value: "Alert: {headline}" becomes
                /// "Alert: {0}" and then "Alert: Slide warning" for headline "Slide warning".
                /// </summary>
                public string TestPushNotifyHeadlineFormat(string headline)
                {
                    // The rewrite must run before string.Format, because Format treats {headline}
                    // as an invalid format item and throws FormatException. The same exception
                    // follows for any other brace text in the translation unless the braces are
                    // doubled.
                    return string.Format(NumericRewrite(this.TestPushNotifyHeadline, "-presentation_avalanchemapobjectpage-test_push_notify_headline"), headline);


                }

                /// <summary>
                /// Builds -presentation_avalanchemapobjectpage- plus the suffix. It returns the raw
                /// text, so a placeholder such as {headline} stays unfilled, and defaultValue is
                /// returned only for null or empty results.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    string resourcePath = "-presentation_avalanchemapobjectpage-" + key;
                    string value = Strings.Get(resourcePath);
                    if (!string.IsNullOrEmpty(value))
                        return value;
                    return defaultValue;
                }
            }
        }
    }
}
