/*
 * Exposes the single string Some for the map and push alert group base, read from Strings.Get each
 * time the property is accessed. GetKeyDirectly handles other suffixes under the same prefix. The
 * placeholder table has one entry, and it lists no placeholders.
 */
namespace LanviTix.Languages;

public static partial class Localized
{
	public sealed partial class PresentationResources
	{
		public sealed class MapandpushalertgroupbaseResources
		{
			private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<PlaceholderInfo>>(global::System.StringComparer.Ordinal)
			{
				[@"-presentation_mapandpushalertgroupbase-some"] = new global::System.Collections.Generic.List<PlaceholderInfo>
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
			/// Returns localizedValue unchanged when the key is missing or lists nothing, as with
			/// this type's only entry. Otherwise it rewrites each "{Name}" to its index.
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

			public string Some
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_mapandpushalertgroupbase-some");
				}
			}

			/// <summary>
			/// Key "some" resolves to the same entry the Some property reads; a null or empty
			/// result gives defaultValue.
			/// </summary>
			public string GetKeyDirectly(string key, string defaultValue = "")
			{
				var fullKey = "-" + "presentation_mapandpushalertgroupbase" + "-" + key;
				var value = Strings.Get(fullKey);
				return string.IsNullOrEmpty(value) ? defaultValue : value;
			}
		}
	}
}
