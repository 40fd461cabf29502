/*
 * Nested resource classes supply localized UI text for several pages, each looked up through
 * Strings.Get with a full key made of a page prefix such as "-presentation_pictureinfo-" plus a
 * suffix. Properties pass hard-coded full keys, while GetKeyDirectly adds the prefix to a caller's
 * suffix and returns a fallback when the lookup gives null or an empty string. Most classes also
 * keep a static ordinal dictionary from full key to an ordered placeholder list, which
 * NumericRewrite uses to turn named braces into positional ones. Every list in these dictionaries
 * is empty, so rewriting leaves text unchanged. Every property read does a fresh lookup, and no
 * class shares state with another.
 */
using System;
using System.Collections.Generic;
using Microsoft.Windows.ApplicationModel.Resources;

namespace LanviTix.Languages
{
    public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        public sealed partial class Photoshareregstep2pageResources
        {
            /// <summary>
            /// Maps each full, prefixed key to its ordered placeholders; the list order fixes the
            /// positional index a name gets. StringComparer.Ordinal makes matching exact and
            /// case-sensitive, so a lookup must use the same prefix and casing as these entries.
            /// Some keys here, such as agree_continue_button_content or legal_age_button_text, have
            /// no property and are reached only through GetKeyDirectly.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_photoshareregstep2page-agree_continue_button_content"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep2page-by_uploading_photos_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep2page-legal_age_button_text"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep2page-legal_age_v3_button_text"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep2page-terms_of_service_run_text"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep2page-terms_of_service_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep2page-title"] = new List<PlaceholderInfo>(),
            };

        /// <summary>
        /// Describes one named placeholder. Each resources class declares its own private copy, so
        /// instances cannot be passed from one class to another.
        /// </summary>
        private sealed class PlaceholderInfo
        {
            /// <summary>
            /// The text between the braces; NumericRewrite matches the exact sequence "{" + Name +
            /// "}".
            /// </summary>
            public string Name { get; }
            public string TypeName { get; }

            /// <summary>
            /// Both values are stored as given, with no check for null or empty.
            /// </summary>
            public PlaceholderInfo(string name, string typeName)
            {
                Name = name;
                TypeName = typeName;
            }
        }

            /// <summary>
            /// Each read calls Strings.Get again, so text reflects whatever the resource layer
            /// returns at that moment rather than a value captured once.
            /// </summary>
            public string TermsOfServiceRunText => Strings.Get("-presentation_photoshareregstep2page-terms_of_service_run_text");

            public string TermsOfServiceTextBlockText => Strings.Get("-presentation_photoshareregstep2page-terms_of_service_text_block_text");

            public string Title => Strings.Get("-presentation_photoshareregstep2page-title");

            /// <summary>
            /// Lets callers fetch any key of this page by its suffix alone, including keys that
            /// have no property.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // The prefix must match the one in the dictionary and properties exactly; for
                // example, key "title" becomes "-presentation_photoshareregstep2page-title", the
                // same key the Title property uses.
                var fullKey = "-presentation_photoshareregstep2page-" + key;
                var localizedValue = Strings.Get(fullKey);
                // Null and empty are treated alike, so a resource defined as an empty string also
                // falls back to defaultValue.
                if (!string.IsNullOrEmpty(localizedValue))
                    return localizedValue;
                // With the default argument, a missing or empty resource yields "" rather than
                // null, so callers can use the result without a null check.
                return defaultValue;
            }
        }

        /// <summary>
        /// Resources for the step 3 page, which mostly holds username and social handle validation
        /// messages and registration outcome messages, one property per dictionary key.
        /// </summary>
        public sealed class Photoshareregstep3pageResources
        {
            /// <summary>
            /// Twenty-three keys, each with an empty placeholder list, so NumericRewrite returns
            /// every one of these values untouched.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_photoshareregstep3page-no_content_register_message"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-bad_request_register_message"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-please_fill_warning_text"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-save_continue_button_content"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-social_handle_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-title"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-when_posting_photos_text_block_title"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-when_posting_photos_text_block_title_v3"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-username_minimum_length"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-unauthorized_register_message"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-problem_processing_info"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-version_problem_processing_info"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-when_posting_photos_text_block_placeholdertext"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-username_cannot_be_empty"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-username_too_long"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-username_no_leading_or_trailing_spaces"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-username_allowed_characters"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-username_allowed_characters_v3"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-social_handle_already_in_use"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-social_handle_suggestions_by_server"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-social_handle_cannot_be_used"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-username_maximum_digits"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep3page-in_progress_register_message"] = new List<PlaceholderInfo>(),
            };

        /// <summary>
        /// Separate private copy of the placeholder descriptor, used only by this class's
        /// dictionary.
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
            /// Turns named placeholders into positional ones for the given full key. Example: with
            /// the list [count, name], "Hi {name}, you have {count}" becomes "Hi {1}, you have
            /// {0}", because index 0 goes to count and index 1 to name.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // An unknown key or an empty list returns the input object itself, so no string is
                // allocated in the common case.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;

                // Replacements run in list order; a name written as a digit, such as "1", could
                // match an index that an earlier step already wrote, so names and indices interact
                // through this order.
                for (int i = 0; i < placeholders.Count; i++)
                {
                    var ph = placeholders[i];
                    // String.Replace swaps every occurrence, so a name repeated in the text maps
                    // to the same index each time. Matching is exact and case-sensitive, so
                    // "{Name}" is not replaced for the name "name".
                    localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                }

                return localizedValue;
            }

            /// <summary>
            /// Like the other properties, this passes its full key straight to Strings.Get and
            /// never runs NumericRewrite.
            /// </summary>
            public string NoContentRegisterMessage => Strings.Get("-presentation_photoshareregstep3page-no_content_register_message");

            public string BadRequestRegisterMessage => Strings.Get("-presentation_photoshareregstep3page-bad_request_register_message");

            public string PleaseFillWarningText => Strings.Get("-presentation_photoshareregstep3page-please_fill_warning_text");

            public string SaveContinueButtonContent => Strings.Get("-presentation_photoshareregstep3page-save_continue_button_content");

            public string SocialHandleTextBlockText => Strings.Get("-presentation_photoshareregstep3page-social_handle_text_block_text");

            public string Title => Strings.Get("-presentation_photoshareregstep3page-title");

            public string WhenPostingPhotosTextBlockTitle => Strings.Get("-presentation_photoshareregstep3page-when_posting_photos_text_block_title");

            public string WhenPostingPhotosTextBlockTitleV3 => Strings.Get("-presentation_photoshareregstep3page-when_posting_photos_text_block_title_v3");

            /// <summary>
            /// This and the other username rule messages are read one by one, in the same way as
            /// every other property.
            /// </summary>
            public string UsernameMinimumLength => Strings.Get("-presentation_photoshareregstep3page-username_minimum_length");

            public string UnauthorizedRegisterMessage => Strings.Get("-presentation_photoshareregstep3page-unauthorized_register_message");

            public string ProblemProcessingInfo => Strings.Get("-presentation_photoshareregstep3page-problem_processing_info");

            public string VersionProblemProcessingInfo => Strings.Get("-presentation_photoshareregstep3page-version_problem_processing_info");

            public string WhenPostingPhotosTextBlockPlaceholdertext => Strings.Get("-presentation_photoshareregstep3page-when_posting_photos_text_block_placeholdertext");

            public string UsernameCannotBeEmpty => Strings.Get("-presentation_photoshareregstep3page-username_cannot_be_empty");

            public string UsernameTooLong => Strings.Get("-presentation_photoshareregstep3page-username_too_long");

            public string UsernameNoLeadingOrTrailingSpaces => Strings.Get("-presentation_photoshareregstep3page-username_no_leading_or_trailing_spaces");

            public string UsernameAllowedCharacters => Strings.Get("-presentation_photoshareregstep3page-username_allowed_characters");

            public string UsernameAllowedCharactersV3 => Strings.Get("-presentation_photoshareregstep3page-username_allowed_characters_v3");

            public string SocialHandleAlreadyInUse => Strings.Get("-presentation_photoshareregstep3page-social_handle_already_in_use");

            public string SocialHandleSuggestionsByServer => Strings.Get("-presentation_photoshareregstep3page-social_handle_suggestions_by_server");

            public string SocialHandleCannotBeUsed => Strings.Get("-presentation_photoshareregstep3page-social_handle_cannot_be_used");

            public string UsernameMaximumDigits => Strings.Get("-presentation_photoshareregstep3page-username_maximum_digits");

            public string InProgressRegisterMessage => Strings.Get("-presentation_photoshareregstep3page-in_progress_register_message");

            /// <summary>
            /// Same suffix-prefixing lookup as the step 2 class, using this page's prefix. For
            /// example, "username_too_long" resolves to the same key as UsernameTooLong.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var fullKey = "-presentation_photoshareregstep3page-" + key;
                // Any result Strings.Get gives for an unknown key, whether null or empty, is
                // handled by the check below.
                var localizedValue = Strings.Get(fullKey);
                if (!string.IsNullOrEmpty(localizedValue))
                    return localizedValue;
                return defaultValue;
            }
        }

        /// <summary>
        /// Resources for the page shown after a social handle is updated, covering its title,
        /// explanations and accept button.
        /// </summary>
        public sealed class Photoshareregstep4sochandleupdatedv3pageResources
        {
            /// <summary>
            /// Five keys, each with no placeholders.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_photoshareregstep4sochandleupdatedv3page-title"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep4sochandleupdatedv3page-social_handle_updated_text"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep4sochandleupdatedv3page-assigned_social_handle_text"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep4sochandleupdatedv3page-visible_social_handle_description_text"] = new List<PlaceholderInfo>(),
                ["-presentation_photoshareregstep4sochandleupdatedv3page-accept_button_content"] = new List<PlaceholderInfo>(),
            };

        /// <summary>
        /// Private descriptor scoped to this class, identical in shape to the others.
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
            /// Same rewrite as in the step 3 class. A string such as "{handle}" would become "{0}"
            /// only if "handle" were listed for that key, and every list here is empty.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;

                for (int i = 0; i < placeholders.Count; i++)
                {
                    var ph = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                }

                return localizedValue;
            }

            /// <summary>
            /// The full key repeats the dictionary entry character for character, since the ordinal
            /// comparison there would not match a variant.
            /// </summary>
            public string Title => Strings.Get("-presentation_photoshareregstep4sochandleupdatedv3page-title");

            public string SocialHandleUpdatedText => Strings.Get("-presentation_photoshareregstep4sochandleupdatedv3page-social_handle_updated_text");

            public string AssignedSocialHandleText => Strings.Get("-presentation_photoshareregstep4sochandleupdatedv3page-assigned_social_handle_text");

            public string VisibleSocialHandleDescriptionText => Strings.Get("-presentation_photoshareregstep4sochandleupdatedv3page-visible_social_handle_description_text");

            public string AcceptButtonContent => Strings.Get("-presentation_photoshareregstep4sochandleupdatedv3page-accept_button_content");

            /// <summary>
            /// Suffixes are joined to this page's own prefix, so asking for "title" here returns
            /// this page's title, not another page's.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var fullKey = "-presentation_photoshareregstep4sochandleupdatedv3page-" + key;
                var localizedValue = Strings.Get(fullKey);
                if (!string.IsNullOrEmpty(localizedValue))
                    return localizedValue;
                return defaultValue;
            }
        }

        /// <summary>
        /// Resources for a page whose only string is its title.
        /// </summary>
        public sealed class PhotosharetopzoneimagespageResources
        {
            /// <summary>
            /// A single entry; its empty list means rewriting never changes the title.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_photosharetopzoneimagespage-title"] = new List<PlaceholderInfo>(),
            };

        /// <summary>
        /// Private descriptor for this class's single-entry dictionary.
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
            /// Returns the input as is when the key is absent or has no placeholders, which covers
            /// every key in this class.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;

                for (int i = 0; i < placeholders.Count; i++)
                {
                    var ph = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                }

                return localizedValue;
            }

            /// <summary>
            /// The only property here; any other key of this page is reached through
            /// GetKeyDirectly.
            /// </summary>
            public string Title => Strings.Get("-presentation_photosharetopzoneimagespage-title");

            /// <summary>
            /// For example, GetKeyDirectly("subtitle", "Images") builds
            /// "-presentation_photosharetopzoneimagespage-subtitle" and returns "Images" if that
            /// lookup gives null or an empty string.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var fullKey = "-presentation_photosharetopzoneimagespage-" + key;
                var localizedValue = Strings.Get(fullKey);
                if (!string.IsNullOrEmpty(localizedValue))
                    return localizedValue;
                return defaultValue;
            }
        }

        /// <summary>
        /// Resources for error messages shown while loading or adding comments.
        /// </summary>
        public sealed class PictureinfoResources
        {
            /// <summary>
            /// Two error message keys, neither with placeholders.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_pictureinfo-add_new_comments_error_message"] = new List<PlaceholderInfo>(),
                ["-presentation_pictureinfo-comments_error_message"] = new List<PlaceholderInfo>(),
            };

        /// <summary>
        /// Private descriptor duplicated for this class.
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
            /// Index order follows list order, not where a name appears in the text: with the list
            /// [a, b], "{b} then {a}" becomes "{1} then {0}".
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;

                for (int i = 0; i < placeholders.Count; i++)
                {
                    var ph = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                }

                return localizedValue;
            }

            /// <summary>
            /// The two messages are read separately so callers can tell a failed add from a failed
            /// load.
            /// </summary>
            public string AddNewCommentsErrorMessage => Strings.Get("-presentation_pictureinfo-add_new_comments_error_message");

            public string CommentsErrorMessage => Strings.Get("-presentation_pictureinfo-comments_error_message");

            /// <summary>
            /// Passing a null key still works, because concatenation treats null as empty; the
            /// lookup then uses the bare prefix "-presentation_pictureinfo-".
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var fullKey = "-presentation_pictureinfo-" + key;
                var localizedValue = Strings.Get(fullKey);
                if (!string.IsNullOrEmpty(localizedValue))
                    return localizedValue;
                return defaultValue;
            }
        }

        /// <summary>
        /// Resources for a page whose only string is its title, in the same layout as the
        /// single-key class above.
        /// </summary>
        public sealed class PoweroutageinfopageResources
        {
            /// <summary>
            /// One entry, with no placeholders.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_poweroutageinfopage-title"] = new List<PlaceholderInfo>(),
            };

        /// <summary>
        /// Descriptor private to this class.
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
            /// Leaves any brace text not named in the list alone, so "{0}" already in a value
            /// passes through unchanged.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;

                for (int i = 0; i < placeholders.Count; i++)
                {
                    var ph = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                }

                return localizedValue;
            }

            /// <summary>
            /// Fresh lookup on each read, with no default applied.
            /// </summary>
            public string Title => Strings.Get("-presentation_poweroutageinfopage-title");

            /// <summary>
            /// The fallback applies only through this method; the Title property returns whatever
            /// Strings.Get gives.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var fullKey = "-presentation_poweroutageinfopage-" + key;
                var localizedValue = Strings.Get(fullKey);
                if (!string.IsNullOrEmpty(localizedValue))
                    return localizedValue;
                return defaultValue;
            }
        }

        /// <summary>
        /// Resources for the premium feature descriptions, one text per feature plus a webhooks
        /// header and a longer webhooks text.
        /// </summary>
        public sealed class PremiumdetailsResources
        {
            /// <summary>
            /// Seven description keys, all with empty placeholder lists.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_premiumdetails-historical_radar_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_premiumdetails-hurricane_tracker_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_premiumdetails-per_station_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_premiumdetails-road_weather_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_premiumdetails-route_cast_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_premiumdetails-webhooks_header_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_premiumdetails-webhooks_in_depth_text"] = new List<PlaceholderInfo>(),
            };

        /// <summary>
        /// Descriptor private to this class.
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
            /// The same rewrite as the other classes; each class keeps its own copy tied to its own
            /// dictionary, so a key from another page is never found here.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;

                for (int i = 0; i < placeholders.Count; i++)
                {
                    var ph = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                }

                return localizedValue;
            }

            /// <summary>
            /// Each feature description is a separate key, so translations can be changed one by
            /// one.
            /// </summary>
            public string HistoricalRadarTextBlockText => Strings.Get("-presentation_premiumdetails-historical_radar_text_block_text");

            public string HurricaneTrackerTextBlockText => Strings.Get("-presentation_premiumdetails-hurricane_tracker_text_block_text");

            public string PerStationTextBlockText => Strings.Get("-presentation_premiumdetails-per_station_text_block_text");

            public string RoadWeatherTextBlockText => Strings.Get("-presentation_premiumdetails-road_weather_text_block_text");

            public string RouteCastTextBlockText => Strings.Get("-presentation_premiumdetails-route_cast_text_block_text");

            public string WebhooksHeaderTextBlockText => Strings.Get("-presentation_premiumdetails-webhooks_header_text_block_text");

            public string WebhooksInDepthText => Strings.Get("-presentation_premiumdetails-webhooks_in_depth_text");

            /// <summary>
            /// Example: "route_cast_text_block_text" resolves to the same key as
            /// RouteCastTextBlockText, and a made-up suffix returns defaultValue if its lookup
            /// gives null or an empty string.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var fullKey = "-presentation_premiumdetails-" + key;
                var localizedValue = Strings.Get(fullKey);
                if (!string.IsNullOrEmpty(localizedValue))
                    return localizedValue;
                return defaultValue;
            }
        }

        public sealed partial class PremiumpurchasepageResources
        {
            /// <summary>
            /// Rewrites named placeholders for this page's keys by looking them up in
            /// _placeholderCache and swapping each "{name}" for its list index.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // A key not found in the cache, or found with no placeholders, returns the input
                // unchanged.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;

                for (int i = 0; i < placeholders.Count; i++)
                {
                    var ph = placeholders[i];
                    // Example: with the list [price], "Only {price} per month" becomes "Only {0}
                    // per month"; a later name in the list would get {1}.
                    localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                }

                return localizedValue;
            }

            /// <summary>
            /// Title and the other properties below each call Strings.Get with a full key that
            /// starts "-presentation_premiumpurchasepage-".
            /// </summary>
            public string Title => Strings.Get("-presentation_premiumpurchasepage-title");

            public string HeaderTextBlockText => Strings.Get("-presentation_premiumpurchasepage-header_text_block_text");

            public string FreeTrialTextBlockText => Strings.Get("-presentation_premiumpurchasepage-free_trial_text_block_text");

            public string WeekFreeTrialTextBlockText => Strings.Get("-presentation_premiumpurchasepage-week_free_trial_text_block_text");

            public string StartTrialTextBlockText => Strings.Get("-presentation_premiumpurchasepage-start_trial_text_block_text");

            public string PurchaseTextBlockText => Strings.Get("-presentation_premiumpurchasepage-purchase_text_block_text");

            public string LoadingTextBlockText => Strings.Get("-presentation_premiumpurchasepage-loading_text_block_text");

            /// <summary>
            /// The key segment is lower case ("lanvitix") although the property name mixes case;
            /// lookups depend on the key string, not the property name.
            /// </summary>
            public string LanviTixPremiumSummaryTextBlockText => Strings.Get("-presentation_premiumpurchasepage-lanvitix_premium_summary_text_block_text");

            public string LanviTixPremiumLearnMoreTextBlockContent => Strings.Get("-presentation_premiumpurchasepage-lanvitix_premium_learn_more_text_block_content");

            public string LanviTixPremiumListProText => Strings.Get("-presentation_premiumpurchasepage-lanvitix_premium_list_pro_text");

            public string LanviTixPremiumListText => Strings.Get("-presentation_premiumpurchasepage-lanvitix_premium_list_text");

            public string RestorePreviousPurchasesTextBlockText => Strings.Get("-presentation_premiumpurchasepage-restore_previous_purchases_text_block_text");

            /// <summary>
            /// Gives access by suffix to any purchase page key, including ones without a property,
            /// with defaultValue returned when the lookup gives null or an empty string.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // A suffix with different casing, such as "Title", builds a different key from the
                // one the Title property uses.
                var fullKey = "-presentation_premiumpurchasepage-" + key;
                var localizedValue = Strings.Get(fullKey);
                if (!string.IsNullOrEmpty(localizedValue))
                    return localizedValue;
                return defaultValue;
            }
        }
    }
}
}
