/*
 * Exposes localized UI strings through nested resource classes whose properties each look up one
 * fixed key via Strings.Get. Each key is a class-specific prefix followed by an entry name.
 * GetKeyDirectly builds the same prefixed key from a caller-supplied suffix and falls back to a
 * default when the lookup yields null or empty. For strings with named placeholders, a Format
 * method first passes the raw text through NumericRewrite, which uses the declaring class's
 * private _placeholderCache to turn each {name} into its positional {index}, and then calls
 * string.Format with the arguments in that same order. Inner declarations of _placeholderCache and
 * PlaceholderInfo hide the outer ones, so a rewrite only sees keys registered in its own class.
 */
namespace LanviTix.Languages
{
	using Microsoft.Windows.ApplicationModel.Resources;
	using System.Collections.Generic;
	public static partial class Localized
	{
		public sealed partial class TectonicResources
		{
				public sealed partial class UserphotoobjectmapobjectResources
				{
					/// <summary>
					/// Maps a full resource key to its placeholders in argument order. The ordinal
					/// comparer makes lookups exact and case-sensitive. The header key has an empty
					/// list, so a rewrite of its text would return it unchanged.
					/// </summary>
					private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(System.StringComparer.Ordinal)
					{
						["-tectonic_userphotoobjectmapobject-header"] = new List<PlaceholderInfo>
						{
						}
					};
					/// <summary>
					/// Holds one named placeholder. NumericRewrite replaces "{Name}" in the text,
					/// and the object's position in its cache list becomes the numeric format
					/// index.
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
				/// <summary>
				/// Every key read or built here starts with "-tectonic_wildfire-".
				/// </summary>
				public sealed class WildfireResources
				{
					/// <summary>
					/// Only one wildfire key is registered, and it has no placeholders.
					/// </summary>
					private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(System.StringComparer.Ordinal)
					{
						["-tectonic_wildfire-wildfire"] = new List<PlaceholderInfo>
						{
						}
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
					/// <summary>
					/// Calls Strings.Get on every access. This class stores nothing between reads.
					/// </summary>
					public string Wildfire => Strings.Get("-tectonic_wildfire-wildfire");
					/// <summary>
					/// Concatenates the prefix with the caller's suffix. For example, key
					/// "wildfire" gives "-tectonic_wildfire-wildfire", the same key the Wildfire
					/// property reads.
					/// </summary>
					public string GetKeyDirectly(string key, string defaultValue = "")
					{
						var fullKey = "-tectonic_wildfire-" + key;
						var result = Strings.Get(fullKey);
						// A null or an empty lookup result both return defaultValue, which is
						// itself empty unless the caller supplies one.
						return !string.IsNullOrEmpty(result) ? result : defaultValue;
					}
					/// <summary>
					/// Converts named placeholders to positional ones so string.Format can fill
					/// them. The key argument selects the cache entry, and the text is only
					/// rewritten, never looked up here.
					/// </summary>
					private static string NumericRewrite(string localizedValue, string key)
					{
						// Keys missing from the cache and keys registered with no placeholders
						// both come back untouched, so plain strings skip the loop entirely.
						if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
							return localizedValue;
						// The loop index is the format index. The cache list order must therefore
						// match the order in which a Format method passes its arguments to
						// string.Format.
						for (int i = 0; i < placeholders.Count; i++)
						{
							var placeholder = placeholders[i];
							// Replace swaps every occurrence, so a name used twice in the text
							// maps both uses to the same index. A name absent from the text (for
							// example, in a translation that omits it) is skipped with no error.
							localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
						}
						return localizedValue;
					}
				}
		}
		public sealed partial class TectonicwinuiResources
		{
			/// <summary>
			/// Empty at this level, so no key is registered for rewriting in TectonicwinuiResources
			/// itself.
			/// </summary>
			private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(System.StringComparer.Ordinal)
			{
			};
			/// <summary>
			/// Only this class and its members that do not declare their own PlaceholderInfo see
			/// this type.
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
			/// Uses the empty cache above, so it returns its input unchanged for any key.
			/// </summary>
			private static string NumericRewrite(string localizedValue, string key)
			{
				if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
					return localizedValue;
				for (int i = 0; i < placeholders.Count; i++)
				{
					var placeholder = placeholders[i];
					localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
				}
				return localizedValue;
			}
			/// <summary>
			/// Created once with each TectonicwinuiResources instance and exposed get-only, so
			/// repeated access returns the same MapdelegateResources object.
			/// </summary>
			public MapdelegateResources Mapdelegate { get; } = new MapdelegateResources();
			public sealed partial class MapdelegateResources
			{
				/// <summary>
				/// Empty, so rewrites at the Mapdelegate level leave every string as it is.
				/// </summary>
				private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(System.StringComparer.Ordinal)
				{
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
				/// <summary>
				/// Bound to the empty Mapdelegate cache, so it is a pass-through for every key.
				/// </summary>
				private static string NumericRewrite(string localizedValue, string key)
				{
					if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
						return localizedValue;
					for (int i = 0; i < placeholders.Count; i++)
					{
						var placeholder = placeholders[i];
						localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
					}
					return localizedValue;
				}
				/// <summary>
				/// Built once per MapdelegateResources instance. This property is the next step in
				/// the path that leads down to the individual hover groups.
				/// </summary>
				public MousehoverResources Mousehover { get; } = new MousehoverResources();
				public sealed partial class MousehoverResources
				{
						/// <summary>
						/// Empty at the Mousehover level. The hover groups below register their own
						/// keys.
						/// </summary>
						private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(System.StringComparer.Ordinal)
						{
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
						/// <summary>
						/// Returns its input for any key, because the cache it reads is empty.
						/// </summary>
						private static string NumericRewrite(string localizedValue, string key)
						{
							if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
								return localizedValue;
							for (int i = 0; i < placeholders.Count; i++)
							{
								var placeholder = placeholders[i];
								localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
							}
							return localizedValue;
						}
						/// <summary>
						/// Each hover group is created once alongside its MousehoverResources
						/// parent. Callers reach strings as Mousehover.Aqi.AirQuality and so on.
						/// </summary>
						public AqiResources Aqi { get; } = new AqiResources();
						public EclipseResources Eclipse { get; } = new EclipseResources();
						public HailResources Hail { get; } = new HailResources();
						public InspectorResources Inspector { get; } = new InspectorResources();
						public RoadforecastResources Roadforecast { get; } = new RoadforecastResources();
						public SmokeResources Smoke { get; } = new SmokeResources();
						public SpcoutlookResources Spcoutlook { get; } = new SpcoutlookResources();
						public TimeofarrivalResources Timeofarrival { get; } = new TimeofarrivalResources();
						/// <summary>
						/// Air-quality hover text. Its keys start with
						/// "-tectonicwinui_mapdelegate_mousehover_aqi-".
						/// </summary>
						public sealed class AqiResources
						{
							/// <summary>
							/// The single registered key has no placeholders.
							/// </summary>
							private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(System.StringComparer.Ordinal)
							{
								["-tectonicwinui_mapdelegate_mousehover_aqi-air_quality"] = new List<PlaceholderInfo>
								{
								}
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
							/// <summary>
							/// Plain text with no Format variant, so the raw lookup result is
							/// returned as it is.
							/// </summary>
							public string AirQuality => Strings.Get("-tectonicwinui_mapdelegate_mousehover_aqi-air_quality");
							/// <summary>
							/// Passing "air_quality" here reads the same key as AirQuality, but it
							/// substitutes defaultValue for a null or empty result.
							/// </summary>
							public string GetKeyDirectly(string key, string defaultValue = "")
							{
								var fullKey = "-tectonicwinui_mapdelegate_mousehover_aqi-" + key;
								var result = Strings.Get(fullKey);
								return !string.IsNullOrEmpty(result) ? result : defaultValue;
							}
							/// <summary>
							/// A pass-through for the registered key, because that key's
							/// placeholder list is empty.
							/// </summary>
							private static string NumericRewrite(string localizedValue, string key)
							{
								if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
									return localizedValue;
								for (int i = 0; i < placeholders.Count; i++)
								{
									var placeholder = placeholders[i];
									localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
								}
								return localizedValue;
							}
						}
						/// <summary>
						/// Eclipse hover text. Its keys start with
						/// "-tectonicwinui_mapdelegate_mousehover_eclipse-".
						/// </summary>
						public sealed class EclipseResources
						{
							/// <summary>
							/// total_solar is registered with no placeholders.
							/// </summary>
							private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(System.StringComparer.Ordinal)
							{
								["-tectonicwinui_mapdelegate_mousehover_eclipse-total_solar"] = new List<PlaceholderInfo>
								{
								}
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
							/// <summary>
							/// Read fresh from Strings.Get on each access.
							/// </summary>
							public string TotalSolar => Strings.Get("-tectonicwinui_mapdelegate_mousehover_eclipse-total_solar");
							/// <summary>
							/// Suffix "total_solar" resolves to the same key as TotalSolar.
							/// </summary>
							public string GetKeyDirectly(string key, string defaultValue = "")
							{
								var fullKey = "-tectonicwinui_mapdelegate_mousehover_eclipse-" + key;
								var result = Strings.Get(fullKey);
								return !string.IsNullOrEmpty(result) ? result : defaultValue;
							}
							/// <summary>
							/// Returns the text unchanged for total_solar, because its list is
							/// empty.
							/// </summary>
							private static string NumericRewrite(string localizedValue, string key)
							{
								if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
									return localizedValue;
								for (int i = 0; i < placeholders.Count; i++)
								{
									var placeholder = placeholders[i];
									localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
								}
								return localizedValue;
							}
						}
						/// <summary>
						/// Hail hover text: eleven named sizes, a subtitle, and three patterns that
						/// take arguments.
						/// </summary>
						public sealed class HailResources
						{
							/// <summary>
							/// Only hail_hover_size, hail_size_inches and hail_size_millimeters
							/// list placeholders. Every other hail key is plain text.
							/// </summary>
							private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(System.StringComparer.Ordinal)
							{
								["-tectonicwinui_mapdelegate_mousehover_hail-hail_size_pea"] = new List<PlaceholderInfo>
								{
								},
								["-tectonicwinui_mapdelegate_mousehover_hail-hail_size_mothball"] = new List<PlaceholderInfo>
								{
								},
								["-tectonicwinui_mapdelegate_mousehover_hail-hail_size_penny"] = new List<PlaceholderInfo>
								{
								},
								["-tectonicwinui_mapdelegate_mousehover_hail-hail_size_quarter"] = new List<PlaceholderInfo>
								{
								},
								["-tectonicwinui_mapdelegate_mousehover_hail-hail_size_half_dollar"] = new List<PlaceholderInfo>
								{
								},
								["-tectonicwinui_mapdelegate_mousehover_hail-hail_size_ping_pong_ball"] = new List<PlaceholderInfo>
								{
								},
								["-tectonicwinui_mapdelegate_mousehover_hail-hail_size_lime"] = new List<PlaceholderInfo>
								{
								},
								["-tectonicwinui_mapdelegate_mousehover_hail-hail_size_tennis_ball"] = new List<PlaceholderInfo>
								{
								},
								["-tectonicwinui_mapdelegate_mousehover_hail-hail_size_baseball"] = new List<PlaceholderInfo>
								{
								},
								["-tectonicwinui_mapdelegate_mousehover_hail-hail_size_softball"] = new List<PlaceholderInfo>
								{
								},
								["-tectonicwinui_mapdelegate_mousehover_hail-hail_size_grapefruit"] = new List<PlaceholderInfo>
								{
								},
								["-tectonicwinui_mapdelegate_mousehover_hail-hail_hover_size"] = new List<PlaceholderInfo>
								{
									new PlaceholderInfo("sizeName", "string"),
									new PlaceholderInfo("measurement", "string"),
								},
								["-tectonicwinui_mapdelegate_mousehover_hail-hail_size_inches"] = new List<PlaceholderInfo>
								{
									new PlaceholderInfo("inches", "string"),
								},
								["-tectonicwinui_mapdelegate_mousehover_hail-hail_size_millimeters"] = new List<PlaceholderInfo>
								{
									new PlaceholderInfo("mm", "string"),
								},
								["-tectonicwinui_mapdelegate_mousehover_hail-hail_hover_subtitle"] = new List<PlaceholderInfo>
								{
								}
							};
							/// <summary>
							/// Its list position gives the numeric index. For hail_hover_size,
							/// sizeName is 0 and measurement is 1.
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
							/// The named size labels are plain strings, read one key per property.
							/// </summary>
							public string HailSizePea => Strings.Get("-tectonicwinui_mapdelegate_mousehover_hail-hail_size_pea");
							public string HailSizeMothball => Strings.Get("-tectonicwinui_mapdelegate_mousehover_hail-hail_size_mothball");
							public string HailSizePenny => Strings.Get("-tectonicwinui_mapdelegate_mousehover_hail-hail_size_penny");
							public string HailSizeQuarter => Strings.Get("-tectonicwinui_mapdelegate_mousehover_hail-hail_size_quarter");
							public string HailSizeHalfDollar => Strings.Get("-tectonicwinui_mapdelegate_mousehover_hail-hail_size_half_dollar");
							public string HailSizePingPongBall => Strings.Get("-tectonicwinui_mapdelegate_mousehover_hail-hail_size_ping_pong_ball");
							public string HailSizeLime => Strings.Get("-tectonicwinui_mapdelegate_mousehover_hail-hail_size_lime");
							public string HailSizeTennisBall => Strings.Get("-tectonicwinui_mapdelegate_mousehover_hail-hail_size_tennis_ball");
							public string HailSizeBaseball => Strings.Get("-tectonicwinui_mapdelegate_mousehover_hail-hail_size_baseball");
							public string HailSizeSoftball => Strings.Get("-tectonicwinui_mapdelegate_mousehover_hail-hail_size_softball");
							public string HailSizeGrapefruit => Strings.Get("-tectonicwinui_mapdelegate_mousehover_hail-hail_size_grapefruit");
							/// <summary>
							/// Returns the raw pattern with the named placeholders still in it.
							/// HailHoverSizeFormat gives the filled text.
							/// </summary>
							public string HailHoverSize => Strings.Get("-tectonicwinui_mapdelegate_mousehover_hail-hail_hover_size");
							/// <summary>
							/// Suppose the text is "{sizeName} ({measurement})". NumericRewrite
							/// makes it "{0} ({1})", and formatting it with "Golf ball" and "1.75
							/// in" gives "Golf ball (1.75 in)". A brace item not listed in the
							/// cache, such as "{size}", stays named and makes string.Format throw
							/// FormatException.
							/// </summary>
							public string HailHoverSizeFormat(string sizeName, string measurement) => string.Format(NumericRewrite(HailHoverSize, "-tectonicwinui_mapdelegate_mousehover_hail-hail_hover_size"), sizeName, measurement);
							/// <summary>
							/// Raw pattern containing "{inches}". Use HailSizeInchesFormat to fill
							/// it.
							/// </summary>
							public string HailSizeInches => Strings.Get("-tectonicwinui_mapdelegate_mousehover_hail-hail_size_inches");
							/// <summary>
							/// "{inches}" becomes "{0}". For example, "{inches} in" formatted with
							/// "1.5" gives "1.5 in".
							/// </summary>
							public string HailSizeInchesFormat(string inches) => string.Format(NumericRewrite(HailSizeInches, "-tectonicwinui_mapdelegate_mousehover_hail-hail_size_inches"), inches);
							/// <summary>
							/// Raw pattern containing "{mm}".
							/// </summary>
							public string HailSizeMillimeters => Strings.Get("-tectonicwinui_mapdelegate_mousehover_hail-hail_size_millimeters");
							/// <summary>
							/// "{mm}" becomes "{0}". For example, "{mm} mm" formatted with "38"
							/// gives "38 mm".
							/// </summary>
							public string HailSizeMillimetersFormat(string mm) => string.Format(NumericRewrite(HailSizeMillimeters, "-tectonicwinui_mapdelegate_mousehover_hail-hail_size_millimeters"), mm);
							/// <summary>
							/// Registered with an empty placeholder list, so it is read as plain
							/// text with no Format variant.
							/// </summary>
							public string HailHoverSubtitle => Strings.Get("-tectonicwinui_mapdelegate_mousehover_hail-hail_hover_subtitle");
							/// <summary>
							/// Builds a key under the hail prefix. Asking for "hail_hover_size"
							/// returns the unformatted pattern, because this method never calls
							/// NumericRewrite.
							/// </summary>
							public string GetKeyDirectly(string key, string defaultValue = "")
							{
								var fullKey = "-tectonicwinui_mapdelegate_mousehover_hail-" + key;
								var result = Strings.Get(fullKey);
								return !string.IsNullOrEmpty(result) ? result : defaultValue;
							}
							/// <summary>
							/// Rewrites only the three hail patterns. The other hail keys hit the
							/// empty-list check and are returned as they are.
							/// </summary>
							private static string NumericRewrite(string localizedValue, string key)
							{
								if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
									return localizedValue;
								for (int i = 0; i < placeholders.Count; i++)
								{
									var placeholder = placeholders[i];
									localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
								}
								return localizedValue;
							}
						}
						/// <summary>
						/// Inspector hover text. Its keys start with
						/// "-tectonicwinui_mapdelegate_mousehover_inspector-".
						/// </summary>
						public sealed class InspectorResources
						{
							/// <summary>
							/// One key, with no placeholders.
							/// </summary>
							private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(System.StringComparer.Ordinal)
							{
								["-tectonicwinui_mapdelegate_mousehover_inspector-inspector_currently_support_string"] = new List<PlaceholderInfo>
								{
								}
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
							/// <summary>
							/// Returned exactly as Strings.Get yields it. No null or empty fallback
							/// is applied here.
							/// </summary>
							public string InspectorCurrentlySupportString => Strings.Get("-tectonicwinui_mapdelegate_mousehover_inspector-inspector_currently_support_string");
							/// <summary>
							/// Unlike the property, this method substitutes defaultValue when the
							/// lookup is null or empty.
							/// </summary>
							public string GetKeyDirectly(string key, string defaultValue = "")
							{
								var fullKey = "-tectonicwinui_mapdelegate_mousehover_inspector-" + key;
								var result = Strings.Get(fullKey);
								return !string.IsNullOrEmpty(result) ? result : defaultValue;
							}
							/// <summary>
							/// A pass-through for the registered key, because its list is empty.
							/// </summary>
							private static string NumericRewrite(string localizedValue, string key)
							{
								if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
									return localizedValue;
								for (int i = 0; i < placeholders.Count; i++)
								{
									var placeholder = placeholders[i];
									localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
								}
								return localizedValue;
							}
						}
						public sealed partial class RoadforecastResources
						{
							/// <summary>
							/// The road forecast properties each read one fixed key and have no
							/// Format variants, so none of them goes through NumericRewrite.
							/// </summary>
							public string RoadWeather => Strings.Get("-tectonicwinui_mapdelegate_mousehover_roadforecast-road_weather");
							public string WetPatches => Strings.Get("-tectonicwinui_mapdelegate_mousehover_roadforecast-wet_patches");
							public string WetWithSnow => Strings.Get("-tectonicwinui_mapdelegate_mousehover_roadforecast-wet_with_snow");
							public string WetPatchesMeltingSnow => Strings.Get("-tectonicwinui_mapdelegate_mousehover_roadforecast-wet_patches_melting_snow");
							public string WetWithRain => Strings.Get("-tectonicwinui_mapdelegate_mousehover_roadforecast-wet_with_rain");
							public string WetPatchesFromPreviousRain => Strings.Get("-tectonicwinui_mapdelegate_mousehover_roadforecast-wet_patches_from_previous_rain");
							public string FreezingRain => Strings.Get("-tectonicwinui_mapdelegate_mousehover_roadforecast-freezing_rain");
							public string SlushyPatches => Strings.Get("-tectonicwinui_mapdelegate_mousehover_roadforecast-slushy_patches");
							public string SlushyPatchesMeltingSnow => Strings.Get("-tectonicwinui_mapdelegate_mousehover_roadforecast-slushy_patches_melting_snow");
							public string FrozenFromSnow => Strings.Get("-tectonicwinui_mapdelegate_mousehover_roadforecast-frozen_from_snow");
							public string FrozenPatchesFromPreviousSnow => Strings.Get("-tectonicwinui_mapdelegate_mousehover_roadforecast-frozen_patches_from_previous_snow");
							public string FrozenPatchesBlackIce => Strings.Get("-tectonicwinui_mapdelegate_mousehover_roadforecast-frozen_patches_black_ice");
							/// <summary>
							/// Builds keys under
							/// "-tectonicwinui_mapdelegate_mousehover_roadforecast-". For example,
							/// suffix "freezing_rain" reads the same key as FreezingRain.
							/// </summary>
							public string GetKeyDirectly(string key, string defaultValue = "")
							{
								var fullKey = "-tectonicwinui_mapdelegate_mousehover_roadforecast-" + key;
								var result = Strings.Get(fullKey);
								return !string.IsNullOrEmpty(result) ? result : defaultValue;
							}
							/// <summary>
							/// No property in this class calls this rewrite. The rewrite changes
							/// text only when it is given a key registered with placeholders.
							/// </summary>
							private static string NumericRewrite(string localizedValue, string key)
							{
								if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
									return localizedValue;
								for (int i = 0; i < placeholders.Count; i++)
								{
									var placeholder = placeholders[i];
									localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
								}
								return localizedValue;
							}
						}
				}
			}
		}
	}
}
