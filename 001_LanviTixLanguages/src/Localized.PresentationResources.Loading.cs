/*
 * Exposes the loading indicator's text, fetched through Strings.Get each time LoadingTextBlockText
 * is read. GetKeyDirectly looks up other suffixes under the "presentation_loading" prefix. The
 * table's one placeholder entry is empty, so the named-to-numeric rewrite has nothing to
 * substitute.
 */
namespace LanviTix.Languages;

public static partial class Localized
{
	public sealed partial class PresentationResources
	{
		public sealed class LoadingResources
		{
			private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<PlaceholderInfo>>(global::System.StringComparer.Ordinal)
			{
				[@"-presentation_loading-loading_text_block_text"] = new global::System.Collections.Generic.List<PlaceholderInfo>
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
			/// Runs the substitutions in list order, each over the whole string, so every
			/// occurrence of a name is replaced. For example, a name b at index 1 turns "{b}" into
			/// "{1}".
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

			public string LoadingTextBlockText
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_loading-loading_text_block_text");
				}
			}

			/// <summary>
			/// Falls back to defaultValue whenever Strings.Get yields null or an empty string.
			/// </summary>
			public string GetKeyDirectly(string key, string defaultValue = "")
			{
				var fullKey = "-" + "presentation_loading" + "-" + key;
				var value = Strings.Get(fullKey);
				return string.IsNullOrEmpty(value) ? defaultValue : value;
			}
		}
	}
}
