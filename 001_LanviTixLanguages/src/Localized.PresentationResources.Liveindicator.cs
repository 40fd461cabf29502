/*
 * Provides the live indicator's single display string and GetKeyDirectly for lookups by key
 * suffix. The string is read from Strings.Get under
 * "-presentation_liveindicator-live_text_block_text" on each property access. The placeholder
 * table lists that key with no placeholders, so NumericRewrite would hand back its input unchanged
 * for it.
 */
namespace LanviTix.Languages;

public static partial class Localized
{
	public sealed partial class PresentationResources
	{
		public sealed class LiveindicatorResources
		{
			private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<PlaceholderInfo>>(global::System.StringComparer.Ordinal)
			{
				[@"-presentation_liveindicator-live_text_block_text"] = new global::System.Collections.Generic.List<PlaceholderInfo>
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
			/// Replaces each "{Name}" with "{i}", where i is the placeholder's position in the
			/// key's list. A key absent from the table, or one with an empty list, returns the text
			/// as is.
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

			public string LiveTextBlockText
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_liveindicator-live_text_block_text");
				}
			}

			/// <summary>
			/// Builds "-presentation_liveindicator-" + key; a null or empty result gives
			/// defaultValue.
			/// </summary>
			public string GetKeyDirectly(string key, string defaultValue = "")
			{
				var fullKey = "-" + "presentation_liveindicator" + "-" + key;
				var value = Strings.Get(fullKey);
				return string.IsNullOrEmpty(value) ? defaultValue : value;
			}
		}
	}
}
