/*
 * Provides the Uploadpicturepage strings, such as the retry and upload labels, the description
 * placeholder text and the upload result messages. Each property passes its own constant key to
 * Strings.Get and returns whatever comes back. GetKeyDirectly accepts a bare suffix, adds the page
 * prefix to it, and replaces a null or empty result with the caller's default. NumericRewrite
 * reads the static placeholder table to turn named placeholders into numbered ones. Every key
 * registered here has an empty list, so for these strings the method only takes its early return.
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
            public sealed class UploadpicturepageResources
            {
                /// <summary>
                /// This is a private helper that the properties shown here do not call, so their
                /// text never passes through it.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // TryGetValue fails for any key not in the table. That key may be a different
                    // case, or may be missing the "-presentation_uploadpicturepage-" prefix. In
                    // either case the input is returned as it is.
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }
                    // Numbering follows list order, starting at 0. The placeholder at index 2
                    // becomes "{2}", whatever its name.
                    for (int index = 0; index < placeholders.Count; index++)
                    {
                        PlaceholderInfo placeholder = placeholders[index];
                        // Replace returns a new string, so the loop assigns the result back to
                        // localizedValue to carry each rewrite into the next pass.
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                    }
                    return localizedValue;
                }

                public string RetryTextBlockText
                {
                    get { return Strings.Get("-presentation_uploadpicturepage-retry_text_block_text"); }
                }

                public string UploadTextBlockText
                {
                    get { return Strings.Get("-presentation_uploadpicturepage-upload_text_block_text"); }
                }

                public string Title
                {
                    get { return Strings.Get("-presentation_uploadpicturepage-title"); }
                }

                /// <summary>
                /// The key ends in "placeholder_text" and is longer than the others. It still
                /// follows the same prefix-plus-suffix form.
                /// </summary>
                public string EnterOptionalPhotoDescriptionTextBlockPlaceholderText
                {
                    get { return Strings.Get("-presentation_uploadpicturepage-enter_optional_photo_description_text_block_placeholder_text"); }
                }

                public string UploadToggleButtonLabel
                {
                    get { return Strings.Get("-presentation_uploadpicturepage-upload_toggle_button_label"); }
                }

                /// <summary>
                /// ImageUploaded and ImageCouldNotBeUploaded read two separate keys, one for each
                /// outcome of an upload.
                /// </summary>
                public string ImageUploaded
                {
                    get { return Strings.Get("-presentation_uploadpicturepage-image_uploaded"); }
                }

                public string ImageCouldNotBeUploaded
                {
                    get { return Strings.Get("-presentation_uploadpicturepage-image_could_not_be_uploaded"); }
                }

                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // Passing "image_uploaded" looks up the same key as ImageUploaded, so both
                    // routes return the same text.
                    string value = Strings.Get("-presentation_uploadpicturepage-" + key);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// The keys match the seven property keys exactly, and each comes with an empty
                /// placeholder list.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal){
                    { "-presentation_uploadpicturepage-retry_text_block_text", new List<PlaceholderInfo>() },
                    { "-presentation_uploadpicturepage-upload_text_block_text", new List<PlaceholderInfo>() },
                    { "-presentation_uploadpicturepage-title", new List<PlaceholderInfo>() },
                    { "-presentation_uploadpicturepage-enter_optional_photo_description_text_block_placeholder_text", new List<PlaceholderInfo>() },
                    { "-presentation_uploadpicturepage-upload_toggle_button_label", new List<PlaceholderInfo>() },
                    { "-presentation_uploadpicturepage-image_uploaded", new List<PlaceholderInfo>() },
                    { "-presentation_uploadpicturepage-image_could_not_be_uploaded", new List<PlaceholderInfo>() }
                };

                private sealed class PlaceholderInfo
                {
                    public string Name { get; }
                    public string TypeName { get; }
                    /// <summary>
                    /// Both values come straight from the arguments, and nothing is checked or
                    /// normalised.
                    /// </summary>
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
