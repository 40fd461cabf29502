/*
 * Exposes the localized texts of an attributions page: the heading, AQI data-source lines and
 * links, radar and cloud-layer credits, a library list intro, a more-information line and a
 * map-engine credit. Each property passes its own fixed key under the -presentation_attributions-
 * prefix to Strings.Get and returns the result unchanged. GetKeyDirectly reaches the same keys by
 * suffix and substitutes a default for null or empty text. The placeholder table lists all twelve
 * keys with empty parameter lists, so NumericRewrite leaves each of these strings unchanged.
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
            /// attributions resources
            /// Resource Path: -presentation-attributions
            /// </summary>
            public sealed class AttributionsResources
            {
                /// <summary>
                /// Enhanced translations for plural forms and parameters
                /// </summary>
                private sealed class PlaceholderInfo
                {
                    /// <summary>
                    /// Name written between braces in a translation, for example {name}; it is
                    /// matched as an exact, case-sensitive substring during rewriting.
                    /// </summary>
                    public string Name { get; }
                    public string TypeName { get; }
                    /// <summary>
                    /// Keeps both arguments exactly as given; with get-only properties, an instance
                    /// cannot change after construction.
                    /// </summary>
                    public PlaceholderInfo(string name, string typeName)
                    {
                        Name = name;
                        TypeName = typeName;
                    }
                }

                /// <summary>
                /// Twelve keys, one per property below, each mapped to an empty list. Ordinal
                /// comparison means a key differing only in case, for example Lanvitix instead of
                /// lanvitix, would not be found.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
                    ["-presentation_attributions-aqi_attribution_link_text_block_text"] = new List<PlaceholderInfo>(),
                    ["-presentation_attributions-aqi_attribution_text_block_text"] = new List<PlaceholderInfo>(),
                    ["-presentation_attributions-aqi_finnish_attribution_link_text_block_text"] = new List<PlaceholderInfo>(),
                    ["-presentation_attributions-aqi_global_attribution_text_block_text"] = new List<PlaceholderInfo>(),
                    ["-presentation_attributions-aqi_device_install_response_data_text_block_text"] = new List<PlaceholderInfo>(),
                    ["-presentation_attributions-attribution_heading_text_block_text"] = new List<PlaceholderInfo>(),
                    ["-presentation_attributions-australian_radar_text_block_text"] = new List<PlaceholderInfo>(),
                    ["-presentation_attributions-cloudlayer_provided_text_block_text"] = new List<PlaceholderInfo>(),
                    ["-presentation_attributions-cloud_layer_text_block_text"] = new List<PlaceholderInfo>(),
                    ["-presentation_attributions-following_libraries_text_block_text"] = new List<PlaceholderInfo>(),
                    ["-presentation_attributions-more_information_text_block_text"] = new List<PlaceholderInfo>(),
                    ["-presentation_attributions-lanvitix_map_engine_text_block_text"] = new List<PlaceholderInfo>()
                };

                /// <summary>
                /// Replaces each listed {name} with its position in the list, for example {source}
                /// with {0}, and returns the text unchanged when the key has no entry or no
                /// parameters.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    List<PlaceholderInfo>? orderedParameters;
                    // An empty list takes the early return, which covers every key in this class's
                    // table.
                    if (!_placeholderCache.TryGetValue(key, out orderedParameters) || orderedParameters.Count == 0)
                        return localizedValue;

                    // The loop index is the positional number, so the list order must match the
                    // order of arguments later given to string.Format.
                    for (int i = 0; i < orderedParameters.Count; i++)
                    {
                        var param = orderedParameters[i];
                        localizedValue = localizedValue.Replace("{" + param.Name + "}", "{" + i + "}");
                    }
                    return localizedValue;
                }



                /// <summary>
                /// Reads the link text for the AQI attribution; like every property here, it
                /// applies no fallback to the Strings.Get result.
                /// </summary>
                public string AqiAttributionLinkTextBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_attributions-aqi_attribution_link_text_block_text");
                    }
                }

                /// <summary>
                /// Reads the main AQI attribution sentence.
                /// </summary>
                public string AqiAttributionTextBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_attributions-aqi_attribution_text_block_text");
                    }
                }

                /// <summary>
                /// Reads the Finnish AQI attribution link text.
                /// </summary>
                public string AqiFinnishAttributionLinkTextBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_attributions-aqi_finnish_attribution_link_text_block_text");
                    }
                }

                /// <summary>
                /// Reads the global AQI attribution sentence.
                /// </summary>
                public string AqiGlobalAttributionTextBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_attributions-aqi_global_attribution_text_block_text");
                    }
                }

                /// <summary>
                /// Reads the aqi_device_install_response_data text block.
                /// </summary>
                public string AqiDeviceInstallResponseDataTextBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_attributions-aqi_device_install_response_data_text_block_text");
                    }
                }

                /// <summary>
                /// Reads the heading shown above the attribution entries.
                /// </summary>
                public string AttributionHeadingTextBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_attributions-attribution_heading_text_block_text");
                    }
                }

                /// <summary>
                /// Reads the Australian radar credit.
                /// </summary>
                public string AustralianRadarTextBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_attributions-australian_radar_text_block_text");
                    }
                }

                /// <summary>
                /// Reads the cloudlayer_provided entry; note that it uses a different key from
                /// CloudLayerTextBlockText below, which reads cloud_layer.
                /// </summary>
                public string CloudlayerProvidedTextBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_attributions-cloudlayer_provided_text_block_text");
                    }
                }

                /// <summary>
                /// Reads the cloud_layer entry, a separate key from cloudlayer_provided.
                /// </summary>
                public string CloudLayerTextBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_attributions-cloud_layer_text_block_text");
                    }
                }

                /// <summary>
                /// Reads the text introducing the list of libraries.
                /// </summary>
                public string FollowingLibrariesTextBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_attributions-following_libraries_text_block_text");
                    }
                }

                /// <summary>
                /// Reads the more-information line.
                /// </summary>
                public string MoreInformationTextBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_attributions-more_information_text_block_text");
                    }
                }

                /// <summary>
                /// Reads the map-engine credit from the lanvitix_map_engine key, which is all lower
                /// case even though the property name uses mixed case.
                /// </summary>
                public string LanviTixMapEngineTextBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_attributions-lanvitix_map_engine_text_block_text");
                    }
                }

                /// <summary>
                /// Generic access to any attributions key by its suffix, for example
                /// "cloud_layer_text_block_text", with defaultValue defaulting to the empty string.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // The suffix is used exactly as passed, with no case change or trimming, so it
                    // must match the stored key exactly.
                    string resourcePath = "-presentation_attributions-" + key;
                    string value = Strings.Get(resourcePath);
                    // Null and empty results both fall back to defaultValue, so a blank
                    // translation cannot be told apart from a missing one.
                    if (!string.IsNullOrEmpty(value))
                        return value;
                    return defaultValue;
                }
            }
        }
    }
}
