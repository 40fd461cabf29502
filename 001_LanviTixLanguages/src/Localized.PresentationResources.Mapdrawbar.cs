/*
 * Provides the map drawing bar's labels, tooltips and vertical slice tutorial texts. Each is
 * fetched from Strings.Get under a fixed "-presentation_mapdrawbar-" key every time its property
 * is read. None of the eleven keys in the placeholder table lists a placeholder, so there are no
 * Format methods and NumericRewrite would return any of these texts unchanged. GetKeyDirectly
 * reaches any key under the same prefix by its suffix and substitutes a default when the result is
 * null or empty.
 */
namespace LanviTix.Languages;

public static partial class Localized
{
	public sealed partial class PresentationResources
	{
		public sealed class MapdrawbarResources
		{
			/// <summary>
			/// Keys use ordinal comparison and must match the property's key character for
			/// character; an empty list marks a string with no arguments.
			/// </summary>
			private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<PlaceholderInfo>>(global::System.StringComparer.Ordinal)
			{
				[@"-presentation_mapdrawbar-draw_tool_toggle_button_label"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_mapdrawbar-draw_tool_toggle_button_tooltip"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_mapdrawbar-inspector_toggle_button_label"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_mapdrawbar-inspector_toggle_button_tooltip"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_mapdrawbar-range_toggle_button_label"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_mapdrawbar-range_tool_toggle_button_tooltip"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_mapdrawbar-vertical_slice_toggle_button_label"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_mapdrawbar-vertical_slice_toggle_button_tooltip"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_mapdrawbar-vertical_slice_tutorial_text"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_mapdrawbar-vertical_slice_tutorial_dont_show_again"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_mapdrawbar-vertical_slice_tutorial_menu"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
			};

			/// <summary>
			/// Pairs a placeholder name with its type name. The instance's list index, not a field,
			/// decides its numeric slot.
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
			/// Each iteration replaces every "{Name}" occurrence with "{i}". With names a and b in
			/// that order, "{b} {a}" becomes "{1} {0}". Replace is case-sensitive, so "{A}" would
			/// stay as is.
			/// </summary>
			private static string NumericRewrite(string localizedValue, string key)
			{
				if (!_placeholderCache.TryGetValue(key, out var info) || info.Count == 0)
				{
					return localizedValue;
				}

				for (int i = 0; i < info.Count; i++)
				{
					var placeholder = info[i];
					localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
				}

				return localizedValue;
			}

			public string DrawToolToggleButtonLabel
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapdrawbar-draw_tool_toggle_button_label");
				}
			}

			public string DrawToolToggleButtonTooltip
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapdrawbar-draw_tool_toggle_button_tooltip");
				}
			}

			public string InspectorToggleButtonLabel
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapdrawbar-inspector_toggle_button_label");
				}
			}

			public string InspectorToggleButtonTooltip
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapdrawbar-inspector_toggle_button_tooltip");
				}
			}

			public string RangeToggleButtonLabel
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapdrawbar-range_toggle_button_label");
				}
			}

			/// <summary>
			/// The key uses "range_tool_toggle_button_tooltip", while the label above uses
			/// "range_toggle_button_label"; each matches its own table entry.
			/// </summary>
			public string RangeToolToggleButtonTooltip
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapdrawbar-range_tool_toggle_button_tooltip");
				}
			}

			public string VerticalSliceToggleButtonLabel
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapdrawbar-vertical_slice_toggle_button_label");
				}
			}

			public string VerticalSliceToggleButtonTooltip
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapdrawbar-vertical_slice_toggle_button_tooltip");
				}
			}

			/// <summary>
			/// Each read calls Strings.Get again, so no value is stored in this type.
			/// </summary>
			public string VerticalSliceTutorialText
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapdrawbar-vertical_slice_tutorial_text");
				}
			}

			public string VerticalSliceTutorialDontShowAgain
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapdrawbar-vertical_slice_tutorial_dont_show_again");
				}
			}

			public string VerticalSliceTutorialMenu
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapdrawbar-vertical_slice_tutorial_menu");
				}
			}

			/// <summary>
			/// Example: key "vertical_slice_tutorial_menu" builds
			/// "-presentation_mapdrawbar-vertical_slice_tutorial_menu", the same lookup as
			/// VerticalSliceTutorialMenu. An empty result returns defaultValue.
			/// </summary>
			public string GetKeyDirectly(string key, string defaultValue = "")
			{
				var fullKey = "-" + "presentation_mapdrawbar" + "-" + key;
				var value = Strings.Get(fullKey);
				return string.IsNullOrEmpty(value) ? defaultValue : value;
			}
		}
	}
}
