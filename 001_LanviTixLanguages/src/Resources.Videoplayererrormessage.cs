/*
 * Supplies the Videoplayererrormessage strings: the error text, two apology texts and the retry
 * button label. Each property sends its own fixed key to Strings.Get and returns the result
 * without changing it. GetKeyDirectly adds the "-presentation_videoplayererrormessage-" prefix to
 * a suffix and returns the caller's default on a null or empty result. NumericRewrite changes
 * named placeholders into numbered ones using the static table, and every key in that table has an
 * empty list.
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
            public sealed class VideoplayererrormessageResources
            {
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // Checks for the key first. Returning early when the key is missing or has no
                    // placeholders keeps the loop below from running on an empty list.
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }
                    // The loop runs once for each placeholder, in list order. With placeholders
                    // [code, detail], "Error {code}: {detail}" becomes "Error {0}: {1}".
                    for (int index = 0; index < placeholders.Count; index++)
                    {
                        PlaceholderInfo placeholder = placeholders[index];
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                    }
                    return localizedValue;
                }

                public string VideoErrorTextBlockText
                {
                    get { return Strings.Get("-presentation_videoplayererrormessage-video_error_text_block_text"); }
                }

                public string SorryTextBlockText
                {
                    get { return Strings.Get("-presentation_videoplayererrormessage-sorry_text_block_text"); }
                }

                /// <summary>
                /// This key is separate from the one SorryTextBlockText uses, so the two apology
                /// texts come from different resource entries.
                /// </summary>
                public string SorryVideoCodecsTextBlockText
                {
                    get { return Strings.Get("-presentation_videoplayererrormessage-sorry_video_codecs_text_block_text"); }
                }

                public string RetryButtonContent
                {
                    get { return Strings.Get("-presentation_videoplayererrormessage-retry_button_content"); }
                }

                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // Both properties and this method use the same prefix. "retry_button_content"
                    // therefore reaches the same entry as RetryButtonContent.
                    string value = Strings.Get("-presentation_videoplayererrormessage-" + key);
                    // An empty string found under a valid key gets the same treatment as a key
                    // that is not found: both return defaultValue.
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// The table keys match the four property keys exactly, and none of them has
                /// placeholders.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal){
                    { "-presentation_videoplayererrormessage-video_error_text_block_text", new List<PlaceholderInfo>() },
                    { "-presentation_videoplayererrormessage-sorry_text_block_text", new List<PlaceholderInfo>() },
                    { "-presentation_videoplayererrormessage-sorry_video_codecs_text_block_text", new List<PlaceholderInfo>() },
                    { "-presentation_videoplayererrormessage-retry_button_content", new List<PlaceholderInfo>() }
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
