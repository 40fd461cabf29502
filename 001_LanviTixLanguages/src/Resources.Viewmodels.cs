/*
 * Groups the view-model strings as a chain of nested resource classes. ViewmodelsResources holds a
 * ControlsResources, ControlsResources holds an AnimationResources, and the Animation level
 * carries the actual strings. Callers reach a string with a path such as
 * Controls.Animation.HdRadarTitle. Each level pairs a NumericRewrite helper with a static
 * placeholder table. The two tables declared here are empty, so at these levels NumericRewrite
 * always returns its input unchanged. Each animation string is a title and description pair read
 * from Strings.Get under a fixed key. GetKeyDirectly gives access by suffix and falls back to a
 * default on a null or empty result.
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
            public sealed partial class ViewmodelsResources
            {
                /// <summary>
                /// With the table empty, TryGetValue fails for every key, so the text is returned
                /// before the loop runs.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }
                    for (int index = 0; index < placeholders.Count; index++)
                    {
                        PlaceholderInfo placeholder = placeholders[index];
                        // Each named placeholder becomes its list position. With [from, to],
                        // "{from}-{to}" becomes "{0}-{1}".
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                    }
                    return localizedValue;
                }

                /// <summary>
                /// Created once when ViewmodelsResources is constructed. The property has no
                /// setter, so every read of Controls on the same instance returns the same object.
                /// </summary>
                public ControlsResources Controls { get; } = new ControlsResources();

                /// <summary>
                /// Has no entries. Every NumericRewrite lookup at this level misses, whatever key
                /// it is given.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal){
                };

                /// <summary>
                /// Holds a placeholder's name and type name; NumericRewrite reads only Name.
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
                public sealed partial class ControlsResources
                {
                    /// <summary>
                    /// Works the same way as the outer helper but uses the _placeholderCache
                    /// declared in ControlsResources.
                    /// </summary>
                    private static string NumericRewrite(string localizedValue, string key)
                    {
                        if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        {
                            return localizedValue;
                        }
                        // Each pass swaps one "{Name}" for "{index}" and stores the new string
                        // before the next pass.
                        for (int index = 0; index < placeholders.Count; index++)
                        {
                            PlaceholderInfo placeholder = placeholders[index];
                            localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                        }
                        return localizedValue;
                    }

                    /// <summary>
                    /// Created once with each ControlsResources and never replaced, so
                    /// Controls.Animation always returns one shared instance for its parent.
                    /// </summary>
                    public AnimationResources Animation { get; } = new AnimationResources();

                    /// <summary>
                    /// This table also has no entries, so NumericRewrite at this level always takes
                    /// its early return.
                    /// </summary>
                    private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal){
                    };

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
                    public sealed partial class AnimationResources
                    {
                        /// <summary>
                        /// Uses the same early-return check as the other levels: a missing key or a
                        /// key with no placeholders gives back the input text untouched.
                        /// </summary>
                        private static string NumericRewrite(string localizedValue, string key)
                        {
                            if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                            {
                                return localizedValue;
                            }
                            // Numbering starts at 0 for each call. The list order, not the order
                            // of appearance in the text, decides which argument each placeholder
                            // takes.
                            for (int index = 0; index < placeholders.Count; index++)
                            {
                                PlaceholderInfo placeholder = placeholders[index];
                                // Replaces every occurrence of the named token. A repeated
                                // "{name}" at index 0 becomes "{0}" each time.
                                localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                            }
                            return localizedValue;
                        }

                        /// <summary>
                        /// Each description property reads its own key. Changing a title key does
                        /// not affect its paired description, and changing a description key does
                        /// not affect its title.
                        /// </summary>
                        public string HdRadarDescription
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-hd_radar_description"); }
                        }

                        public string HdRadarTitle
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-hd_radar_title"); }
                        }

                        public string SatelliteImageryTitle
                        {
                            // This key keeps its capital letters as written, unlike the lowercase
                            // keys around it, so the resource data has to spell it the same way
                            // for an exact-match lookup.
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-Satellite_Imagery_Title"); }
                        }

                        public string SatelliteImageryDescription
                        {
                            // Uses the same capital letters as SatelliteImageryTitle, so the two
                            // keys differ only in their last word.
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-Satellite_Imagery_Description"); }
                        }

                        public string HistoricalTitle
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-historical_title"); }
                        }

                        public string HistoricalDescription
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-historical_description"); }
                        }

                        public string TempMapTitle
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-temp_map_title"); }
                        }

                        public string TempMapDescription
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-temp_map_description"); }
                        }

                        public string CompositeRadarTitle
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-composite_radar_title"); }
                        }

                        public string CompositeRadarDescription
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-composite_radar_description"); }
                        }

                        public string RadarForecastTitle
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-radar_forecast_title"); }
                        }

                        public string RadarForecastDescription
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-radar_forecast_description"); }
                        }

                        public string PrecipitationRateTitle
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-precipitation_rate_title"); }
                        }

                        public string PrecipitationRateDescription
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-precipitation_rate_description"); }
                        }

                        public string PastHourAccumulationTitle
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-past_hour_accumulation_title"); }
                        }

                        public string PastHourAccumulationDescription
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-past_hour_accumulation_description"); }
                        }

                        public string StormTotalAccumulationTitle
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-storm_total_accumulation_title"); }
                        }

                        public string StormTotalAccumulationDescription
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-storm_total_accumulation_description"); }
                        }

                        public string HydrometeorClassificationHybridTitle
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-hydrometeor_classification_hybrid_title"); }
                        }

                        public string HydrometeorClassificationHybridDescription
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-hydrometeor_classification_hybrid_description"); }
                        }

                        public string IntegratedLiquidTitle
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-integrated_liquid_title"); }
                        }

                        public string IntegratedLiquidDescription
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-integrated_liquid_description"); }
                        }

                        public string EchotopsTitle
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-echotops_title"); }
                        }

                        public string EchotopsDescription
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-echotops_description"); }
                        }

                        /// <summary>
                        /// The no-animation pair uses the same title-and-description key pattern as
                        /// the animation entries above it.
                        /// </summary>
                        public string NoAnimationTitle
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-no_animation_title"); }
                        }

                        public string NoAnimationDescription
                        {
                            get { return Strings.Get("-presentation_viewmodels_controls_animation-no_animation_description"); }
                        }

                        /// <summary>
                        /// Any suffix works here, including the capitalised ones.
                        /// "Satellite_Imagery_Title" reaches the same entry as
                        /// SatelliteImageryTitle, while "satellite_imagery_title" forms a different
                        /// key.
                        /// </summary>
                        public string GetKeyDirectly(string key, string defaultValue = "")
                        {
                            string value = Strings.Get("-presentation_viewmodels_controls_animation-" + key);
                            // Returns defaultValue when the lookup gives null or an empty string.
                            // When the caller omits defaultValue, that result is "".
                            return string.IsNullOrEmpty(value) ? defaultValue : value;
                        }
                    }
                }
            }
        }
    }
}
