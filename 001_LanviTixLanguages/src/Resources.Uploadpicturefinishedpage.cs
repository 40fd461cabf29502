/*
 * Serves the Uploadpicturefinishedpage strings through properties that each pass one fixed key to
 * Strings.Get. GetKeyDirectly does the same for any suffix and returns a default when nothing
 * comes back. NumericRewrite checks the static placeholder table, where every key has an empty
 * list, and turns named placeholders into numbered ones in list order.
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
            public sealed class UploadpicturefinishedpageResources
            {
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // A key that is missing from the table and a key with no placeholders are
                    // handled the same way: the text comes back untouched.
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }
                    for (int index = 0; index < placeholders.Count; index++)
                    {
                        PlaceholderInfo placeholder = placeholders[index];
                        // Each Replace call changes every occurrence of "{Name}", so a placeholder
                        // used twice gets the same number both times. For example, index 1 turns
                        // "{n} and {n}" into "{1} and {1}".
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                    }
                    return localizedValue;
                }

                public string AcceptButtonContent
                {
                    get { return Strings.Get("-presentation_uploadpicturefinishedpage-accept_button_content"); }
                }

                /// <summary>
                /// The key keeps the suffix "imagen_successfully_uploaded_text_block_text" exactly
                /// as written, so the resource data must use that same spelling.
                /// </summary>
                public string ImagenSuccessfullyUploadedTextBlockText
                {
                    get { return Strings.Get("-presentation_uploadpicturefinishedpage-imagen_successfully_uploaded_text_block_text"); }
                }

                public string Title
                {
                    get { return Strings.Get("-presentation_uploadpicturefinishedpage-title"); }
                }

                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // The suffix is added to "-presentation_uploadpicturefinishedpage-" without
                    // any checks. So "accept_button_content" resolves to the same key that
                    // AcceptButtonContent uses.
                    string value = Strings.Get("-presentation_uploadpicturefinishedpage-" + key);
                    // Only an empty or null lookup result is replaced by defaultValue; whitespace
                    // text is returned as it is.
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Holds exactly the three keys used by the properties, each with no placeholders.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal){
                    { "-presentation_uploadpicturefinishedpage-accept_button_content", new List<PlaceholderInfo>() },
                    { "-presentation_uploadpicturefinishedpage-imagen_successfully_uploaded_text_block_text", new List<PlaceholderInfo>() },
                    { "-presentation_uploadpicturefinishedpage-title", new List<PlaceholderInfo>() }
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
