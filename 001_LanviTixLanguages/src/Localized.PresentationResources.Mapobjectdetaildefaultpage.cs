/*
 * Holds the placeholder table for the map-object detail page's resource strings, keyed by full
 * resource key. Every entry maps to an empty list, so no key on this page carries named
 * placeholders to renumber.
 */
using System;
using System.Collections.Generic;
using Microsoft.Windows.ApplicationModel.Resources;

namespace LanviTix.Languages
{
    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            public sealed partial class MapobjectdetaildefaultpageResources
            {
                /// <summary>
                /// Static and read-only, so the table is built once when the type is first used and
                /// shared by every instance. StringComparer.Ordinal makes lookups exact and
                /// case-sensitive, so a key that differs only in letter case finds no entry. An
                /// empty list means the string is used as it is, with nothing to rewrite.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
        ["-presentation_mapobjectdetaildefaultpage-please_select_an_object_text_block_text"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-title"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-map_object_list"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-hurricane_tracker"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-radar_stations"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-weather_outlooks"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-weather_alerts"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-airmets"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-sigmets"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-temporary_flight_restrictions"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-earthquakes_magnitude_lt_et_1"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-earthquakes_magnitude_gt_1"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-earthquakes_magnitude_gt_25"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-earthquakes_magnitude_gt_4"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-wildfires"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-areas_of_interest"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-power_outages"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-custom_datas"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-avalanches"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-live_streams"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-camera_streams"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-weather_data_sample"] = new() { },
        ["-presentation_mapobjectdetaildefaultpage-weather_photos"] = new() { },
                };

                /// <summary>
                /// Records one named placeholder: Name is the text between the braces in the
                /// translated string, and TypeName is the argument's type as written in the table.
                /// </summary>
                private sealed class PlaceholderInfo
                {
                    public string Name { get; }
                    public string TypeName { get; }
                    /// <summary>
                    /// Both values are set only here and exposed through get-only properties, so an
                    /// entry can't change after the table is built.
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
