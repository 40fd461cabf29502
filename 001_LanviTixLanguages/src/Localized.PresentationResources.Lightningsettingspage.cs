/*
 * Supplies the lightning settings page's display strings, fetching each one from Strings.Get under
 * a fixed key of the form "-presentation_lightningsettingspage-<name>". Each property reads its
 * string anew on every access, so nothing is held here. GetKeyDirectly builds the same kind of key
 * from a caller-given suffix and falls back to a default. The static placeholder table and
 * NumericRewrite together turn named placeholders into numeric ones, but every entry in this table
 * has an empty list, so a rewrite would return its input unchanged.
 */
namespace LanviTix.Languages;

public static partial class Localized
{
	public sealed partial class PresentationResources
	{
		public sealed class LightningsettingspageResources
		{
			/// <summary>
			/// Maps each full resource key to its placeholders, in the order their numeric indices
			/// are assigned. Keys are compared ordinally, so the match is exact and case-sensitive.
			/// An empty list means the string takes no arguments.
			/// </summary>
			private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<PlaceholderInfo>>(global::System.StringComparer.Ordinal)
			{
				[@"-presentation_lightningsettingspage-lightning_warning_label_text"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_lightningsettingspage-show_flashes_text_block_text"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_lightningsettingspage-show_markers_text_block_text"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
				[@"-presentation_lightningsettingspage-title"] = new global::System.Collections.Generic.List<PlaceholderInfo>
				{
				},
			};

			/// <summary>
			/// Names one placeholder and records its type name as text; NumericRewrite reads only
			/// Name.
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

			public string LightningWarningLabelText
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_lightningsettingspage-lightning_warning_label_text");
				}
			}

			public string ShowFlashesTextBlockText
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_lightningsettingspage-show_flashes_text_block_text");
				}
			}

			public string ShowMarkersTextBlockText
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_lightningsettingspage-show_markers_text_block_text");
				}
			}

			public string Title
			{
				get
				{
					return global::LanviTix.Languages.Strings.Get("-presentation_lightningsettingspage-title");
				}
			}

			/// <summary>
			/// Prefixes the suffix, so key "title" reads the same entry as Title. A null or empty
			/// lookup result yields defaultValue, which is "" unless given.
			/// </summary>
			public string GetKeyDirectly(string key, string defaultValue = "")
			{
				var fullKey = "-" + "presentation_lightningsettingspage" + "-" + key;
				var value = Strings.Get(fullKey);
				return string.IsNullOrEmpty(value) ? defaultValue : value;
			}
		}
	}
}
