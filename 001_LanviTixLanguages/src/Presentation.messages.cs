namespace LanviTix.Languages
{
	using System;
	using System.Collections.Generic;

	public static partial class Localized
	{
		/// <summary>
		/// Presentation.messages.resw
		/// </summary>
		/// <remarks>
		/// This resource should be used for messages coded in LanviTix.Presentation.
		/// </remarks>
		public sealed partial class PresentationResources
		{
			public sealed partial class OperatingsystemmessageResources
			{
				private sealed partial class PlaceholderInfo
				{
					public string TypeName { get; }
					
					public PlaceholderInfo(string name, string typeName)
					{
						Name = name;
						TypeName = typeName;
					}
				}
			}
			
			public sealed partial class OverlayviewmodelResources
			{
				/// <summary>
				/// No refresh
				/// </summary>
				public string NoRefresh => Strings.Get("-presentation_overlayviewmodel-no_refresh");
				
				/// <summary>
				/// min
				/// </summary>
				public string Min => Strings.Get("-presentation_overlayviewmodel-min");
				
				/// <summary>
				/// Converts named placeholders such as "{name}" into the numbered form that
				/// composite formatting expects, using the list stored for the key.
				/// </summary>
				private static string NumericRewrite(string localizedValue, string key)
				{
					// Returns the text unchanged when the key has no entry or an empty placeholder
					// list. Every entry in this class's table is empty, so for these keys the
					// input always comes back as passed.
					if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
					{
						return localizedValue;
					}
					
					// A placeholder's position in the list becomes its number. For the list [city,
					// minutes], "{city} in {minutes}" becomes "{0} in {1}". Reordering the list
					// swaps which argument fills which slot.
					for (Int32 index = 0; index < placeholders.Count; index++)
					{
						var placeholder = placeholders[index];
						// The replacement is ordinal and case-sensitive and runs one name at a
						// time over the already rewritten text. A placeholder named with digits
						// could therefore match a "{n}" written by an earlier pass, so names must
						// not be bare numbers. Names that do not occur in the text are skipped
						// without error.
						localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index.ToString() + "}");
					}
					
					return localizedValue;
				}
				
				/// <summary>
				/// Maps each full resource key, prefix included, to its named placeholders in
				/// argument order. Lookups use ordinal comparison, so keys must match the property
				/// keys exactly, including case. A key with placeholders needs its list filled in
				/// here, or its names stay unrewritten.
				/// </summary>
				private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
				{
					["-presentation_overlayviewmodel-no_refresh"] = [],
					["-presentation_overlayviewmodel-min"] = [],
				};
				
				/// <summary>
				/// Describes one named placeholder. Name is the text matched inside the braces.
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
				/// Gets a localized string by calling GetString with the key expliclty specified, plus a string
				/// to append for the specific message.
				/// Use the actual string desired to maintain consistency if it is re-used
				/// in multiple views.
				/// </summary>
				public string GetKeyDirectly(string key, string defaultValue = "")
				{
					// The caller passes only the suffix after this class's prefix; passing a full
					// key would double the prefix. A null key concatenates as an empty string, so
					// the lookup uses the bare prefix.
					var resourceString = "-presentation_overlayviewmodel-" + key;
				
					var result = Strings.Get(resourceString);
					// A null result and an empty result are treated alike. A resource whose
					// localized text is intentionally empty therefore yields defaultValue instead.
					if (!string.IsNullOrEmpty(result))
						return result;
				
					// With the default argument, a missing key yields an empty string, not null.
					return defaultValue;
				}
			}
			
			public sealed partial class PerstationmapobjectpageResources
			{
				/// <summary>
				/// Station
				/// </summary>
				public string Title => Strings.Get("-presentation_perstationmapobjectpage-title");
				
				/// <summary>
				/// Station:
				/// </summary>
				public string Station => Strings.Get("-presentation_perstationmapobjectpage-station");
				
				/// <summary>
				/// was activated
				/// </summary>
				public string WasActivated => Strings.Get("-presentation_perstationmapobjectpage-was_activated");
				
				/// <summary>
				/// Same rewrite as the other resource classes, driven by this class's own table. A
				/// key missing from the table is returned unchanged.
				/// </summary>
				private static string NumericRewrite(string localizedValue, string key)
				{
					if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
					{
						return localizedValue;
					}
					
					for (Int32 index = 0; index < placeholders.Count; index++)
					{
						var placeholder = placeholders[index];
						localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index.ToString() + "}");
					}
					
					return localizedValue;
				}
				
				/// <summary>
				/// All lists are empty, so no text from this class is rewritten.
				/// </summary>
				private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
				{
					["-presentation_perstationmapobjectpage-title"] = [],
					["-presentation_perstationmapobjectpage-station"] = [],
					["-presentation_perstationmapobjectpage-was_activated"] = [],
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
				/// Gets a localized string by calling GetString with the key expliclty specified, plus a string
				/// to append for the specific message.
				/// Use the actual string desired to maintain consistency if it is re-used
				/// in multiple views.
				/// </summary>
				public string GetKeyDirectly(string key, string defaultValue = "")
				{
					// Only the suffix goes in, for example "title". The result is then the same
					// lookup the Title property makes.
					var resourceString = "-presentation_perstationmapobjectpage-" + key;
				
					var result = Strings.Get(resourceString);
					// An empty localized value falls through to defaultValue.
					if (!string.IsNullOrEmpty(result))
						return result;
				
					return defaultValue;
				}
			}
			
			public sealed partial class PerstationradarsettingspageResources
			{
				/// <summary>
				/// Animation Slider:
				/// </summary>
				public string AnimationSliderTextBlockText => Strings.Get("-presentation_perstationradarsettingspage-animation_slider_text_block_text");
				
				/// <summary>
				/// Animation Speed (milliseconds):
				/// </summary>
				public string AnimationSpeedTextBlockText => Strings.Get("-presentation_perstationradarsettingspage-animation_speed_text_block_text");
				
				/// <summary>
				/// Loop Interval (seconds):
				/// </summary>
				public string LoopIntervalTextBlockText => Strings.Get("-presentation_perstationradarsettingspage-loop_interval_text_block_text");
				
				/// <summary>
				/// Loop Length (minutes):
				/// </summary>
				public string LoopLengthTextBlockText => Strings.Get("-presentation_perstationradarsettingspage-loop_length_text_block_text");
				
				/// <summary>
				/// Opacity
				/// </summary>
				public string OpacityTextBlockText => Strings.Get("-presentation_perstationradarsettingspage-opacity_text_block_text");
				
				/// <summary>
				/// Radar Settings Per Station
				/// </summary>
				public string PerStationTitle => Strings.Get("-presentation_perstationradarsettingspage-per_station_title");
				
				/// <summary>
				/// Positional numbers follow list order in this class's table. With every list
				/// empty here, the text is returned as is.
				/// </summary>
				private static string NumericRewrite(string localizedValue, string key)
				{
					if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
					{
						return localizedValue;
					}
					
					for (Int32 index = 0; index < placeholders.Count; index++)
					{
						var placeholder = placeholders[index];
						localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index.ToString() + "}");
					}
					
					return localizedValue;
				}
				
				/// <summary>
				/// Keys must equal the property keys character for character, because the comparer
				/// is ordinal.
				/// </summary>
				private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
				{
					["-presentation_perstationradarsettingspage-animation_slider_text_block_text"] = [],
					["-presentation_perstationradarsettingspage-animation_speed_text_block_text"] = [],
					["-presentation_perstationradarsettingspage-loop_interval_text_block_text"] = [],
					["-presentation_perstationradarsettingspage-loop_length_text_block_text"] = [],
					["-presentation_perstationradarsettingspage-opacity_text_block_text"] = [],
					["-presentation_perstationradarsettingspage-per_station_title"] = [],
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
				/// Gets a localized string by calling GetString with the key expliclty specified, plus a string
				/// to append for the specific message.
				/// Use the actual string desired to maintain consistency if it is re-used
				/// in multiple views.
				/// </summary>
				public string GetKeyDirectly(string key, string defaultValue = "")
				{
					// The key is appended to this class's prefix, so a full key passed in would
					// produce a doubled prefix.
					var resourceString = "-presentation_perstationradarsettingspage-" + key;
				
					var result = Strings.Get(resourceString);
					// An empty or null lookup falls back to defaultValue.
					if (!string.IsNullOrEmpty(result))
						return result;
				
					return defaultValue;
				}
			}
			
			public sealed partial class PhotogalleryResources
			{
				/// <summary>
				/// An error occured while downloading the list of images. Try again later.
				/// </summary>
				public string ExceptionTextBlockText => Strings.Get("-presentation_photogallery-exception_text_block_text");
				
				/// <summary>
				/// Loading...
				/// </summary>
				public string ThumbnailMessageLoading => Strings.Get("-presentation_photogallery-thumbnail_message_loading");
				
				/// <summary>
				/// Thumbnail not available
				/// </summary>
				public string ThumbnailNotAvailable => Strings.Get("-presentation_photogallery-thumbnail_not_available");
				
				/// <summary>
				/// Returns the text unchanged when the key is absent or has no placeholders. That
				/// covers every key in this class.
				/// </summary>
				private static string NumericRewrite(string localizedValue, string key)
				{
					if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
					{
						return localizedValue;
					}
					
					for (Int32 index = 0; index < placeholders.Count; index++)
					{
						var placeholder = placeholders[index];
						localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index.ToString() + "}");
					}
					
					return localizedValue;
				}
				
				/// <summary>
				/// Adding a placeholder to a text in this class needs a matching list entry here,
				/// in argument order.
				/// </summary>
				private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
				{
					["-presentation_photogallery-exception_text_block_text"] = [],
					["-presentation_photogallery-thumbnail_message_loading"] = [],
					["-presentation_photogallery-thumbnail_not_available"] = [],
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
				/// Gets a localized string by calling GetString with the key expliclty specified, plus a string
				/// to append for the specific message.
				/// Use the actual string desired to maintain consistency if it is re-used
				/// in multiple views.
				/// </summary>
				public string GetKeyDirectly(string key, string defaultValue = "")
				{
					// The key is the part after "-presentation_photogallery-".
					var resourceString = "-presentation_photogallery-" + key;
				
					var result = Strings.Get(resourceString);
					// An empty localized value cannot be told apart from a missing one here; both
					// return defaultValue.
					if (!string.IsNullOrEmpty(result))
						return result;
				
					return defaultValue;
				}
			}
			
			public sealed partial class PhotoshareaccountpageResources
			{
				/// <summary>
				/// Are you sure you want to <Bold>permanently</Bold> delete your profile?
				/// </summary>
				public string AreYouSureDelete => Strings.Get("-presentation_photoshareaccountpage-are_you_sure_delete");
				
				/// <summary>
				/// Cancel
				/// </summary>
				public string Cancel => Strings.Get("-presentation_photoshareaccountpage-cancel");
				
				/// <summary>
				/// Deactivate Account
				/// </summary>
				public string DeactivateAccountButtonContent => Strings.Get("-presentation_photoshareaccountpage-deactivate_account_button_content");
				
				/// <summary>
				/// Delete
				/// </summary>
				public string Delete => Strings.Get("-presentation_photoshareaccountpage-delete");
				
				/// <summary>
				/// Read through Strings.Get on every access. The value is neither cached nor
				/// rewritten, and no fallback applies.
				/// </summary>
				public string MessageWarningText => Strings.Get("-presentation_photoshareaccountpage-message_warning_text");
				
				/// <summary>
				/// Display My Share Photos on Map:
				/// </summary>
				public string PhotoShareOnMapToggleButtonText => Strings.Get("-presentation_photoshareaccountpage-photo_share_on_map_toggle_button_text");
				
				/// <summary>
				/// As with every property here, the lookup runs on each read, so a change of
				/// language is picked up on the next access.
				/// </summary>
				public string Title => Strings.Get("-presentation_photoshareaccountpage-title");
				
				/// <summary>
				/// WARNING!
				/// </summary>
				public string Warning => Strings.Get("-presentation_photoshareaccountpage-warning");
				
				/// <summary>
				/// Each placeholder name is replaced in list order, so a name must not itself look
				/// like a number produced by an earlier pass.
				/// </summary>
				private static string NumericRewrite(string localizedValue, string key)
				{
					if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
					{
						return localizedValue;
					}
					
					for (Int32 index = 0; index < placeholders.Count; index++)
					{
						var placeholder = placeholders[index];
						localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index.ToString() + "}");
					}
					
					return localizedValue;
				}
				
				/// <summary>
				/// All eight keys carry empty lists, so rewriting leaves their text untouched.
				/// </summary>
				private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
				{
					["-presentation_photoshareaccountpage-are_you_sure_delete"] = [],
					["-presentation_photoshareaccountpage-cancel"] = [],
					["-presentation_photoshareaccountpage-deactivate_account_button_content"] = [],
					["-presentation_photoshareaccountpage-delete"] = [],
					["-presentation_photoshareaccountpage-message_warning_text"] = [],
					["-presentation_photoshareaccountpage-photo_share_on_map_toggle_button_text"] = [],
					["-presentation_photoshareaccountpage-title"] = [],
					["-presentation_photoshareaccountpage-warning"] = [],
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
				/// Gets a localized string by calling GetString with the key expliclty specified, plus a string
				/// to append for the specific message.
				/// Use the actual string desired to maintain consistency if it is re-used
				/// in multiple views.
				/// </summary>
				public string GetKeyDirectly(string key, string defaultValue = "")
				{
					// Only the suffix is passed, for example "delete", which reaches the same
					// resource as the Delete property.
					var resourceString = "-presentation_photoshareaccountpage-" + key;
				
					var result = Strings.Get(resourceString);
					// An empty result and a null result both fall back to defaultValue.
					if (!string.IsNullOrEmpty(result))
						return result;
				
					return defaultValue;
				}
			}
			
			public sealed partial class PhotosharedeletedprofilemessagepageResources
			{
				/// <summary>
				/// Your display options were set to display Photo Share accounts that have been deactivated.
				/// </summary>
				public string DeactivatedTextBlockText => Strings.Get("-presentation_photosharedeletedprofilemessagepage-deactivated_text_block_text");
				
				/// <summary>
				/// The Photo Share account you attempted to display has been deactivated, and is therefore no longer available for viewing. This is normally the result of the account owner deactivating their own account.
				/// </summary>
				public string Message => Strings.Get("-presentation_photosharedeletedprofilemessagepage-message");
				
				/// <summary>
				/// Photo Share Profile (Deactivated)
				/// </summary>
				public string PhotosProfileTextBlockText => Strings.Get("-presentation_photosharedeletedprofilemessagepage-photos_profile_text_block_text");
				
				/// <summary>
				/// Sorry,
				/// </summary>
				public string SorryTextBlockText => Strings.Get("-presentation_photosharedeletedprofilemessagepage-sorry_text_block_text");
				
				/// <summary>
				/// Profile Not Available
				/// </summary>
				public string Title => Strings.Get("-presentation_photosharedeletedprofilemessagepage-title");
				
				/// <summary>
				/// Same rewrite rules as the other classes, using this class's table. Unknown keys
				/// pass through unchanged.
				/// </summary>
				private static string NumericRewrite(string localizedValue, string key)
				{
					if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
					{
						return localizedValue;
					}
					
					for (Int32 index = 0; index < placeholders.Count; index++)
					{
						var placeholder = placeholders[index];
						localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index.ToString() + "}");
					}
					
					return localizedValue;
				}
				
				/// <summary>
				/// Order within each list fixes the numbering, so it must match the order of the
				/// format arguments.
				/// </summary>
				private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
				{
					["-presentation_photosharedeletedprofilemessagepage-deactivated_text_block_text"] = [],
					["-presentation_photosharedeletedprofilemessagepage-message"] = [],
					["-presentation_photosharedeletedprofilemessagepage-photos_profile_text_block_text"] = [],
					["-presentation_photosharedeletedprofilemessagepage-sorry_text_block_text"] = [],
					["-presentation_photosharedeletedprofilemessagepage-title"] = [],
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
				/// Gets a localized string by calling GetString with the key expliclty specified, plus a string
				/// to append for the specific message.
				/// Use the actual string desired to maintain consistency if it is re-used
				/// in multiple views.
				/// </summary>
				public string GetKeyDirectly(string key, string defaultValue = "")
				{
					// A null key leaves just the prefix, which looks up a key with no suffix.
					var resourceString = "-presentation_photosharedeletedprofilemessagepage-" + key;
				
					var result = Strings.Get(resourceString);
					// The fallback covers both a missing and an empty localized value.
					if (!string.IsNullOrEmpty(result))
						return result;
				
					return defaultValue;
				}
			}
			
			public sealed partial class PhotoshareexceptionpageResources
			{
				/// <summary>
				/// Having trouble retrieving your photos:
				/// </summary>
				public string RetrievingIssueTextBlockText => Strings.Get("-presentation_photoshareexceptionpage-retrieving_issue_text_block_text");
				
				/// <summary>
				/// Problem!
				/// </summary>
				public string Title => Strings.Get("-presentation_photoshareexceptionpage-title");
				
				/// <summary>
				/// With an empty list for both keys, the loop never runs and the input is returned.
				/// </summary>
				private static string NumericRewrite(string localizedValue, string key)
				{
					if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
					{
						return localizedValue;
					}
					
					for (Int32 index = 0; index < placeholders.Count; index++)
					{
						var placeholder = placeholders[index];
						localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index.ToString() + "}");
					}
					
					return localizedValue;
				}
				
				/// <summary>
				/// Ordinal comparison makes these keys case-sensitive.
				/// </summary>
				private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
				{
					["-presentation_photoshareexceptionpage-retrieving_issue_text_block_text"] = [],
					["-presentation_photoshareexceptionpage-title"] = [],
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
				/// Gets a localized string by calling GetString with the key expliclty specified, plus a string
				/// to append for the specific message.
				/// Use the actual string desired to maintain consistency if it is re-used
				/// in multiple views.
				/// </summary>
				public string GetKeyDirectly(string key, string defaultValue = "")
				{
					// The suffix is appended as given, with no trimming or case change.
					var resourceString = "-presentation_photoshareexceptionpage-" + key;
				
					var result = Strings.Get(resourceString);
					// An empty localized value returns defaultValue.
					if (!string.IsNullOrEmpty(result))
						return result;
				
					return defaultValue;
				}
			}
			
			public sealed partial class PhotoshareloadingpageResources
			{
				/// <summary>
				/// Loading
				/// </summary>
				public string Title => Strings.Get("-presentation_photoshareloadingpage-title");
				
				/// <summary>
				/// The only key in this class has an empty list, so the text is returned unchanged.
				/// </summary>
				private static string NumericRewrite(string localizedValue, string key)
				{
					if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
					{
						return localizedValue;
					}
					
					for (Int32 index = 0; index < placeholders.Count; index++)
					{
						var placeholder = placeholders[index];
						localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index.ToString() + "}");
					}
					
					return localizedValue;
				}
				
				/// <summary>
				/// Any new key with named placeholders must be listed here with its names in
				/// argument order.
				/// </summary>
				private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
				{
					["-presentation_photoshareloadingpage-title"] = [],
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
				/// Gets a localized string by calling GetString with the key expliclty specified, plus a string
				/// to append for the specific message.
				/// Use the actual string desired to maintain consistency if it is re-used
				/// in multiple views.
				/// </summary>
				public string GetKeyDirectly(string key, string defaultValue = "")
				{
					// For example, "title" reaches the same resource as the Title property.
					var resourceString = "-presentation_photoshareloadingpage-" + key;
				
					var result = Strings.Get(resourceString);
					// A null or empty lookup falls back to defaultValue.
					if (!string.IsNullOrEmpty(result))
						return result;
				
					return defaultValue;
				}
			}
			
			public sealed partial class Photosharereginprogressstepv3pageResources
			{
				/// <summary>
				/// In Progress
				/// </summary>
				public string Title => Strings.Get("-presentation_photosharereginprogressstepv3page-title");
				
				/// <summary>
				/// This usually takes a few moments. Please be patient…
				/// </summary>
				public string ProvisionInProgressTextBlockText => Strings.Get("-presentation_photosharereginprogressstepv3page-provision_in_progress_text_block_text");
				
				/// <summary>
				/// Refresh
				/// </summary>
				public string RefreshButtonContent => Strings.Get("-presentation_photosharereginprogressstepv3page-refresh_button_content");
				
				/// <summary>
				/// Numbering follows list position, starting at zero.
				/// </summary>
				private static string NumericRewrite(string localizedValue, string key)
				{
					if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
					{
						return localizedValue;
					}
					
					for (Int32 index = 0; index < placeholders.Count; index++)
					{
						var placeholder = placeholders[index];
						localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index.ToString() + "}");
					}
					
					return localizedValue;
				}
				
				/// <summary>
				/// Keys are compared ordinally and must include the full prefix.
				/// </summary>
				private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
				{
					["-presentation_photosharereginprogressstepv3page-title"] = [],
					["-presentation_photosharereginprogressstepv3page-provision_in_progress_text_block_text"] = [],
					["-presentation_photosharereginprogressstepv3page-refresh_button_content"] = [],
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
				/// Gets a localized string by calling GetString with the key expliclty specified, plus a string
				/// to append for the specific message.
				/// Use the actual string desired to maintain consistency if it is re-used
				/// in multiple views.
				/// </summary>
				public string GetKeyDirectly(string key, string defaultValue = "")
				{
					// Passing the suffix only keeps the prefix from being doubled.
					var resourceString = "-presentation_photosharereginprogressstepv3page-" + key;
				
					var result = Strings.Get(resourceString);
					// An empty result is treated as missing.
					if (!string.IsNullOrEmpty(result))
						return result;
				
					return defaultValue;
				}
			}
			
			public sealed partial class Photoshareregstep1pageResources
			{
				/// <summary>
				/// The lookup runs on each read, with no rewrite and no fallback.
				/// </summary>
				public string AddImportantInfoTextBlockText => Strings.Get("-presentation_photoshareregstep1page-add_important_info_text_block_text");
				
				/// <summary>
				/// If you are still having trouble, please contact us:
				/// </summary>
				public string ErrorHappeningTextBlockText => Strings.Get("-presentation_photoshareregstep1page-error_happening_text_block_text");
				
				/// <summary>
				/// Get Started!
				/// </summary>
				public string GetStartedButtonContent => Strings.Get("-presentation_photoshareregstep1page-get_started_button_content");
				
				/// <summary>
				/// Photo Share:
				/// </summary>
				public string PhotosTextBlockText => Strings.Get("-presentation_photoshareregstep1page-photos_text_block_text");
				
				/// <summary>
				/// Sign In
				/// </summary>
				public string SignInButtonContent => Strings.Get("-presentation_photoshareregstep1page-sign_in_button_content");
				
				/// <summary>
				/// Returned exactly as stored, with any braces left as written in the resource.
				/// </summary>
				public string TakeShareCommentTextBlockText => Strings.Get("-presentation_photoshareregstep1page-take_share_comment_text_block_text");
				
				/// <summary>
				/// The lookup runs on each access, so the text follows the current resource
				/// language.
				/// </summary>
				public string Title => Strings.Get("-presentation_photoshareregstep1page-title");
				
				/// <summary>
				/// Returns the text unchanged for any key without a non-empty placeholder list. In
				/// this class's table that is every key.
				/// </summary>
				private static string NumericRewrite(string localizedValue, string key)
				{
					if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
					{
						return localizedValue;
					}
					
					for (Int32 index = 0; index < placeholders.Count; index++)
					{
						var placeholder = placeholders[index];
						localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index.ToString() + "}");
					}
					
					return localizedValue;
				}
				
				/// <summary>
				/// Each list entry's position gives the number its placeholder is rewritten to.
				/// </summary>
				private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
				{
					["-presentation_photoshareregstep1page-add_important_info_text_block_text"] = [],
					["-presentation_photoshareregstep1page-error_happening_text_block_text"] = [],
					["-presentation_photoshareregstep1page-get_started_button_content"] = [],
					["-presentation_photoshareregstep1page-photos_text_block_text"] = [],
					["-presentation_photoshareregstep1page-sign_in_button_content"] = [],
					["-presentation_photoshareregstep1page-take_share_comment_text_block_text"] = [],
					["-presentation_photoshareregstep1page-title"] = [],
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
				/// Gets a localized string by calling GetString with the key expliclty specified, plus a string
				/// to append for the specific message.
				/// Use the actual string desired to maintain consistency if it is re-used
				/// in multiple views.
				/// </summary>
				public string GetKeyDirectly(string key, string defaultValue = "")
				{
					// The key is the part after "-presentation_photoshareregstep1page-".
					var resourceString = "-presentation_photoshareregstep1page-" + key;
				
					var result = Strings.Get(resourceString);
					// An empty localized value returns defaultValue.
					if (!string.IsNullOrEmpty(result))
						return result;
				
					return defaultValue;
				}
			}
			
			public sealed partial class Photoshareregstep2pageResources
			{
				/// <summary>
				/// The placeholder with index 0 becomes "{0}", the next "{1}", and so on. Passes
				/// run in that order over the text as rewritten so far.
				/// </summary>
				private static string NumericRewrite(string localizedValue, string key)
				{
					if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
					{
						return localizedValue;
					}
					
					for (Int32 index = 0; index < placeholders.Count; index++)
					{
						var placeholder = placeholders[index];
						localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index.ToString() + "}");
					}
					
					return localizedValue;
				}
				
				/// <summary>
				/// I AGREE, CONTINUE!
				/// </summary>
				public string AgreeContinueButtonContent => Strings.Get("-presentation_photoshareregstep2page-agree_continue_button_content");
				
				/// <summary>
				/// The text is read on each access and returned without placeholder rewriting.
				/// </summary>
				public string ByUploadingPhotosTextBlockText => Strings.Get("-presentation_photoshareregstep2page-by_uploading_photos_text_block_text");
				
				/// <summary>
				/// I&apos;M 13+ YEARS OLD!
				/// </summary>
				public string LegalAgeButtonText => Strings.Get("-presentation_photoshareregstep2page-legal_age_button_text");
				
				/// <summary>
				/// I&apos;M 13+ YEARS OLD AND AGREE!
				/// </summary>
				public string LegalAgeV3ButtonText => Strings.Get("-presentation_photoshareregstep2page-legal_age_v3_button_text");
			}
		}
	}
}
