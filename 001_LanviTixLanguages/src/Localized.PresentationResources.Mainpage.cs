/*
 * Supplies the main page's display strings, each fetched from Strings.Get under a
 * "-presentation_mainpage-" key whenever its property is read. Two messages take a link argument.
 * Their Format methods read the raw text through the matching property, pass it with its key to
 * NumericRewrite to turn "{link}" into "{0}", then fill it with string.Format. The placeholder
 * table drives that rewrite, so a key's list must stay in the same order as the Format method's
 * arguments. GetKeyDirectly offers lookups by key suffix with a default.
 */
namespace LanviTix.Languages;

public static partial class Localized
{
	public sealed partial class PresentationResources
	{
		public sealed class MainpageResources
		{
			/// <summary>
			/// Only the two deep-link messages list a placeholder. Every other key maps to an empty
			/// list and has no Format method.
			/// </summary>
			private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<PlaceholderInfo>>(global::System.StringComparer.Ordinal)
			{
				[@"-presentation_mainpage-location_finder_text_block_label"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_mainpage-video_portal_text_block_text"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_mainpage-upload_toggle_button_label"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_mainpage-upload_toggle_button_tooltipservice_tooltip"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_mainpage-storm_chaser_stream_deep_link_content_unavailable_title"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_mainpage-storm_chaser_stream_deep_link_content_unavailable_message"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
					// "link" sits at index 0, so "{link}" in the text becomes "{0}", matching the
					// single argument the Format method passes.
					new PlaceholderInfo("link", "string"),
				},
				[@"-presentation_mainpage-storm_chaser_stream_deep_link_update_required_title"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_mainpage-storm_chaser_stream_deep_link_update_required_message"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
					new PlaceholderInfo("link", "string"),
				},
				[@"-presentation_mainpage-storm_chaser_stream_not_live_title"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_mainpage-storm_chaser_stream_not_live_message"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
			};

			/// <summary>
			/// Holds one named placeholder; NumericRewrite uses Name together with the entry's list
			/// position.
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
			/// Example: with text "See {link}" and a deep-link message key, the list has link at
			/// index 0, giving "See {0}". Keys without placeholders return the text unchanged.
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

			public string LocationFinderTextBlockLabel
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mainpage-location_finder_text_block_label");
				}
			}

			public string VideoPortalTextBlockText
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mainpage-video_portal_text_block_text");
				}
			}

			public string UploadToggleButtonLabel
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mainpage-upload_toggle_button_label");
				}
			}

			public string UploadToggleButtonTooltipserviceTooltip
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mainpage-upload_toggle_button_tooltipservice_tooltip");
				}
			}

			public string StormChaserStreamDeepLinkContentUnavailableTitle
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mainpage-storm_chaser_stream_deep_link_content_unavailable_title");
				}
			}

			/// <summary>
			/// Returns the text exactly as Strings.Get gives it, with no placeholder substitution.
			/// StormChaserStreamDeepLinkContentUnavailableMessageFormat fills in the link.
			/// </summary>
			public string StormChaserStreamDeepLinkContentUnavailableMessage
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mainpage-storm_chaser_stream_deep_link_content_unavailable_message");
				}
			}

			/// <summary>
			/// Rewrites named placeholders to indices before calling string.Format, because Format
			/// only understands numeric items. The key passed must equal the property's key, or the
			/// rewrite finds no placeholders. A brace in the text that is not a valid format item
			/// makes string.Format throw FormatException.
			/// </summary>
			public string StormChaserStreamDeepLinkContentUnavailableMessageFormat(string link)
			{
				return string.Format(NumericRewrite(this.StormChaserStreamDeepLinkContentUnavailableMessage, "-presentation_mainpage-storm_chaser_stream_deep_link_content_unavailable_message"), link);
			}

			public string StormChaserStreamDeepLinkUpdateRequiredTitle
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mainpage-storm_chaser_stream_deep_link_update_required_title");
				}
			}

			public string StormChaserStreamDeepLinkUpdateRequiredMessage
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mainpage-storm_chaser_stream_deep_link_update_required_message");
				}
			}

			/// <summary>
			/// Follows the same steps as the content-unavailable variant: read the text, rewrite
			/// "{link}" to "{0}" using this key's list, then format with link.
			/// </summary>
			public string StormChaserStreamDeepLinkUpdateRequiredMessageFormat(string link)
			{
				return string.Format(NumericRewrite(this.StormChaserStreamDeepLinkUpdateRequiredMessage, "-presentation_mainpage-storm_chaser_stream_deep_link_update_required_message"), link);
			}

			public string StormChaserStreamNotLiveTitle
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mainpage-storm_chaser_stream_not_live_title");
				}
			}

			public string StormChaserStreamNotLiveMessage
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mainpage-storm_chaser_stream_not_live_message");
				}
			}

			/// <summary>
			/// Returns defaultValue ("" by default) when the looked-up value is null or empty. No
			/// placeholder rewriting is applied here.
			/// </summary>
			public string GetKeyDirectly(string key, string defaultValue = "")
			{
				var fullKey = "-" + "presentation_mainpage" + "-" + key;
				var value = Strings.Get(fullKey);
				return string.IsNullOrEmpty(value) ? defaultValue : value;
			}
		}
	}
}
