/*
 * Supplies the map object detail default page's texts: its prompt, its title and the names of map
 * object categories such as earthquake bands and flight restrictions. Each is fetched from
 * Strings.Get under a fixed "-presentation_mapobjectdetaildefaultpage-" key whenever its property
 * is read. NumericRewrite converts named placeholders to numeric ones using the class's
 * _placeholderCache. GetKeyDirectly looks up any key under the prefix by its suffix, with a
 * fallback.
 */
namespace LanviTix.Languages;

public static partial class Localized
{
	public sealed partial class PresentationResources
	{
		public sealed partial class MapobjectdetaildefaultpageResources
		{
			/// <summary>
			/// Looks up the key's ordered placeholder list in _placeholderCache. If the key is
			/// absent or lists none, the text comes back as is. Otherwise each "{Name}" becomes
			/// "{index}"; for example, a second entry "count" turns "{count}" into "{1}".
			/// </summary>
			private static string NumericRewrite(string localizedValue, string key)
			{
				if (!_placeholderCache.TryGetValue(key, out var info) || info.Count == 0)
				{
					return localizedValue;
				}

				// Indices follow list order, not the order in which names appear in the text, so
				// string.Format arguments must be supplied in list order.
				for (int i = 0; i < info.Count; i++)
				{
					var placeholder = info[i];
					localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
				}

				return localizedValue;
			}

			/// <summary>
			/// Each property calls Strings.Get on every read; nothing is stored, so repeated reads
			/// repeat the lookup.
			/// </summary>
			public string PleaseSelectAnObjectTextBlockText
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-please_select_an_object_text_block_text");
				}
			}

			public string Title
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-title");
				}
			}

			public string MapObjectList
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-map_object_list");
				}
			}

			public string HurricaneTracker
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-hurricane_tracker");
				}
			}

			public string RadarStations
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-radar_stations");
				}
			}

			public string WeatherOutlooks
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-weather_outlooks");
				}
			}

			public string WeatherAlerts
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-weather_alerts");
				}
			}

			public string Airmets
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-airmets");
				}
			}

			public string Sigmets
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-sigmets");
				}
			}

			public string TemporaryFlightRestrictions
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-temporary_flight_restrictions");
				}
			}

			/// <summary>
			/// Each earthquake band has its own key, and the property names mirror the key
			/// suffixes. A direct lookup must use the exact lower-case suffix.
			/// </summary>
			public string EarthquakesMagnitudeLtEt1
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-earthquakes_magnitude_lt_et_1");
				}
			}

			public string EarthquakesMagnitudeGt1
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-earthquakes_magnitude_gt_1");
				}
			}

			public string EarthquakesMagnitudeGt25
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-earthquakes_magnitude_gt_25");
				}
			}

			public string EarthquakesMagnitudeGt4
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-earthquakes_magnitude_gt_4");
				}
			}

			public string Wildfires
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-wildfires");
				}
			}

			public string AreasOfInterest
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-areas_of_interest");
				}
			}

			public string PowerOutages
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-power_outages");
				}
			}

			/// <summary>
			/// The key is "custom_datas", spelled as the property is; GetKeyDirectly needs that
			/// exact suffix.
			/// </summary>
			public string CustomDatas
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-custom_datas");
				}
			}

			public string Avalanches
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-avalanches");
				}
			}

			public string LiveStreams
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-live_streams");
				}
			}

			public string CameraStreams
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-camera_streams");
				}
			}

			public string WeatherDataSample
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-weather_data_sample");
				}
			}

			public string WeatherPhotos
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapobjectdetaildefaultpage-weather_photos");
				}
			}

			/// <summary>
			/// Builds "-presentation_mapobjectdetaildefaultpage-" + key and calls Strings.Get once.
			/// A null or empty result yields defaultValue, so with the default "" a caller cannot
			/// tell a missing entry from an empty one.
			/// </summary>
			public string GetKeyDirectly(string key, string defaultValue = "")
			{
				var fullKey = "-" + "presentation_mapobjectdetaildefaultpage" + "-" + key;
				var value = Strings.Get(fullKey);
				return string.IsNullOrEmpty(value) ? defaultValue : value;
			}
		}
	}
}
