/*
 * Exposes the Uploadoptionsdefaultpage strings as instance properties, and each one reads its text
 * from Strings.Get with a fixed, fully prefixed key. GetKeyDirectly builds the same kind of key
 * from a suffix the caller supplies, and falls back to a default when the lookup comes back null
 * or empty. A static table lists each known key with its named placeholders. NumericRewrite uses
 * that table to change placeholders like {name} into numbered ones like {0}. Every list here is
 * empty, so the rewrite would return these strings unchanged.
 */
using System;
using System.Collections.Generic;
using Windows.ApplicationModel.Resources;

namespace LanviTix.Languages
{
    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            public sealed class UploadoptionsdefaultpageResources
            {
                /// <summary>
                /// Returns localizedValue unchanged when the key is not in the table or its list is
                /// empty. This check runs before localizedValue is used, so a null value passes
                /// straight through in those cases.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }
                    // A placeholder's position in the list becomes its number. With placeholders
                    // [count, unit], "{count} of {unit}" becomes "{0} of {1}", which string.Format
                    // can fill from arguments given in that same order.
                    for (int index = 0; index < placeholders.Count; index++)
                    {
                        PlaceholderInfo placeholder = placeholders[index];
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                    }
                    return localizedValue;
                }

                /// <summary>
                /// Returns the lookup result as it is, with no default value and no placeholder
                /// rewrite.
                /// </summary>
                public string Title
                {
                    get { return Strings.Get("-presentation_uploadoptionsdefaultpage-title"); }
                }

                public string UseCameraTextBlockText
                {
                    get { return Strings.Get("-presentation_uploadoptionsdefaultpage-use_camera_text_block_text"); }
                }

                public string UploadFromGalleryTextBlockText
                {
                    get { return Strings.Get("-presentation_uploadoptionsdefaultpage-upload_from_gallery_text_block_text"); }
                }

                public string PicturesTextBlockText
                {
                    get { return Strings.Get("-presentation_uploadoptionsdefaultpage-pictures_text_block_text"); }
                }

                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // With key "title", this looks up
                    // "-presentation_uploadoptionsdefaultpage-title", the same key the Title
                    // property uses. A null key leaves just the prefix, because C# string
                    // concatenation treats null as an empty string.
                    string value = Strings.Get("-presentation_uploadoptionsdefaultpage-" + key);
                    // Null and empty results both fall back to defaultValue. That parameter
                    // defaults to "", so a call that omits it never returns null.
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Uses an ordinal, case-sensitive lookup. It lists the same four keys that the
                /// properties above use.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal){
                    { "-presentation_uploadoptionsdefaultpage-title", new List<PlaceholderInfo>() },
                    { "-presentation_uploadoptionsdefaultpage-use_camera_text_block_text", new List<PlaceholderInfo>() },
                    { "-presentation_uploadoptionsdefaultpage-upload_from_gallery_text_block_text", new List<PlaceholderInfo>() },
                    { "-presentation_uploadoptionsdefaultpage-pictures_text_block_text", new List<PlaceholderInfo>() }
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
            }
        }
    }
}
