/*
 * Provides the location search field's text from Strings.Get under a fixed key, read afresh on
 * each access. GetKeyDirectly handles other keys that share the "-presentation_locationsearch-"
 * prefix. The placeholder table holds one entry with no placeholders.
 */
namespace LanviTix.Languages;

public static partial class Localized
{
	public sealed partial class PresentationResources
	{
		public sealed class LocationsearchResources
		{
			/// <summary>
			/// Keys are compared ordinally, so a lookup must match the full key exactly, including
			/// the leading hyphen and the lower case.
			/// </summary>
			private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<PlaceholderInfo>>(global::System.StringComparer.Ordinal)
			{
				[@"-presentation_locationsearch-location_search_text_block_text"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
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
			/// Leaves the text untouched when the key has no placeholders. Otherwise each named
			/// placeholder becomes its list index in braces.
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

			public string LocationSearchTextBlockText
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_locationsearch-location_search_text_block_text");
				}
			}

			/// <summary>
			/// With key "x", the lookup key is "-presentation_locationsearch-x".
			/// </summary>
			public string GetKeyDirectly(string key, string defaultValue = "")
			{
				var fullKey = "-" + "presentation_locationsearch" + "-" + key;
				var value = Strings.Get(fullKey);
				return string.IsNullOrEmpty(value) ? defaultValue : value;
			}
		}
	}
}
