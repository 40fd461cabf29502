/*
 * Serves the temperature-settings page's labels, button text and run text as properties, each a
 * direct Strings.Get call on a key with the "-presentation_temperaturesettingspage-" prefix.
 * GetKeyDirectly reaches any key under that prefix by suffix and returns a default when the value
 * is null or empty. The placeholder table records, per key, which named tokens NumericRewrite
 * should renumber. All ten entries here have empty lists, so that rewrite leaves every one of
 * these texts as it is. Nothing is cached, so each property read or GetKeyDirectly call performs a
 * fresh lookup.
 */
namespace LanviTix.Languages
{
    using System.Collections.Generic;

    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            public sealed class TemperaturesettingspageResources
            {

                /// <summary>
                /// Ordinal, case-sensitive keys. A key absent from this table is treated by
                /// NumericRewrite the same as a key with an empty list.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
            new Dictionary<string, List<PlaceholderInfo>>(System.StringComparer.Ordinal)
            {
                ["-presentation_temperaturesettingspage-map_legend_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_temperaturesettingspage-options_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_temperaturesettingspage-top_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_temperaturesettingspage-title"] = new List<PlaceholderInfo>{  },
                ["-presentation_temperaturesettingspage-tempest_weather_systems_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_temperaturesettingspage-some_tempest_weather_systems_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_temperaturesettingspage-more_infos_button_content"] = new List<PlaceholderInfo>{  },
                ["-presentation_temperaturesettingspage-land_temperature_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_temperaturesettingspage-water_temperature_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_temperaturesettingspage-tempest_weather_system_run_text"] = new List<PlaceholderInfo>{  }
            };

        /// <summary>
        /// The position of a placeholder in the list sets its number. With [min, max], "{max} /
        /// {min}" becomes "{1} / {0}". Replace acts on every occurrence, so a token repeated in the
        /// text gets the same index each time. Keys missing from the table, or with an empty list,
        /// return the text as given.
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
        /// Each expression-bodied property calls Strings.Get on every read, so the value is
        /// whatever that lookup returns at the moment of access.
        /// </summary>
        public string MapLegendTextBlockText => Strings.Get("-presentation_temperaturesettingspage-map_legend_text_block_text");
        public string OptionsTextBlockText => Strings.Get("-presentation_temperaturesettingspage-options_text_block_text");
        public string TopTextBlockText => Strings.Get("-presentation_temperaturesettingspage-top_text_block_text");
        public string Title => Strings.Get("-presentation_temperaturesettingspage-title");
        public string TempestWeatherSystemsTextBlockText => Strings.Get("-presentation_temperaturesettingspage-tempest_weather_systems_text_block_text");
        public string SomeTempestWeatherSystemsTextBlockText => Strings.Get("-presentation_temperaturesettingspage-some_tempest_weather_systems_text_block_text");
        public string MoreInfosButtonContent => Strings.Get("-presentation_temperaturesettingspage-more_infos_button_content");
        public string LandTemperatureTextBlockText => Strings.Get("-presentation_temperaturesettingspage-land_temperature_text_block_text");
        public string WaterTemperatureTextBlockText => Strings.Get("-presentation_temperaturesettingspage-water_temperature_text_block_text");
        public string TempestWeatherSystemRunText => Strings.Get("-presentation_temperaturesettingspage-tempest_weather_system_run_text");
        /// <summary>
        /// Builds the key as prefix plus suffix; "title" maps to the same key that Title reads.
        /// When Strings.Get yields null or an empty string, defaultValue (empty unless given) is
        /// returned instead.
        /// </summary>
        public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var xamlKey = $"-presentation_temperaturesettingspage-{key}";
                    var value = Strings.Get(xamlKey);
                    if (!string.IsNullOrEmpty(value))
                    {
                        return value;
                    }
                    return defaultValue;
                }

                /// <summary>
                /// Holds one named token; only the constructor sets its values, and NumericRewrite
                /// uses Name to build the "{Name}" search string.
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
