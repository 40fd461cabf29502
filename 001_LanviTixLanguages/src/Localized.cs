/*
 * Exposes localized UI text as typed properties grouped by area. The static Localized class holds
 * one shared instance per area, and each nested resource class turns a property into a Strings.Get
 * lookup on a fixed, dash-prefixed key. Texts with named placeholders such as {age} or {count}
 * also get a Format method. That method passes the raw text through NumericRewrite, which swaps
 * each {Name} for its positional {index} as listed in the class's _placeholderCache, and then
 * fills it with string.Format. GetKeyDirectly builds a key from a short name and falls back to a
 * default when the text is null or empty.
 */
using System;
using System.Collections.Generic;
using Microsoft.Windows.ApplicationModel.Resources;

namespace LanviTix.Languages
{
    public static partial class Localized
{
    /// <summary>
    /// Each area property is a getter-only auto-property with an initializer, so its instance is
    /// created once when Localized is initialized, cannot be reassigned and is shared by every
    /// caller. The text properties on these instances call Strings.Get again on every read, so a
    /// result always reflects what Strings.Get returns at that moment.
    /// </summary>
    public static ChatResources Chat {
        get;
    } = new ChatResources();
    
        public static CommonResources Common
        {
            get;
        } = new CommonResources();
        public static ControlsResources Controls
        {
            get;
        } = new ControlsResources();
        public static CoreResources Core
        {
            get;
        } = new CoreResources();
        public static CultureResources Culture
        {
            get;
        } = new CultureResources();
        public static ForecastResources Forecast
        {
            get;
        } = new ForecastResources();
        public static PresentationResources Presentation
        {
            get;
        } = new PresentationResources();
        public static ServicesResources Services
        {
            get;
        } = new ServicesResources();
        public static TectonicResources Tectonic
        {
            get;
        } = new TectonicResources();
        public static TectonicwinuiResources Tectonicwinui
        {
            get;
        } = new TectonicwinuiResources();
        public static WidgetsResources Widgets
        {
            get;
        } = new WidgetsResources();

        #region Nested Classes

        #region Chat
        /// <summary>
        /// Groups the chat texts into two sub-areas, Livevideochat and Provision, each a separate
        /// instance owned by this object. Its own placeholder cache has no entries, so the rewrite
        /// helper declared here hands back any text unchanged.
        /// </summary>
        public sealed class ChatResources
        {
            /// <summary>
            /// The ordinal comparer means keys must match exactly, including case; with no entries,
            /// every TryGetValue in this class's NumericRewrite fails.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
    {
    };
            /// <summary>
            /// Pairs a placeholder name as written in the text with a type name; the position of
            /// the instance in its cache list decides the numeric index that name is rewritten to.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                /// <summary>
                /// Must equal the text between the braces exactly, since the rewrite matches "{" +
                /// Name + "}" ordinally.
                /// </summary>
                public string Name { get; }
                /// <summary>
                /// Recorded alongside the name; the rewrite matches on Name alone.
                /// </summary>
                public string TypeName { get; }
                public PlaceholderInfo(string name, string typeName)
                {
                    Name = name;
                    TypeName = typeName;
                }
            }
            /// <summary>
            /// Converts named placeholders into the positional form string.Format understands. For
            /// a key mapped to [age], the text "Updated {age} ago" becomes "Updated {0} ago". Keys
            /// missing from the cache, or mapped to an empty list, return the input as is.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // A missing key and an empty list both skip the loop and return the same string
                // reference that was passed in.
                if (!_placeholderCache.TryGetValue(key, out var infos) || infos.Count == 0)
                {
                    return localizedValue;
                }
                // Rewrite {Name} -> {index} so runtime can format with args[index]
                for (var i = 0; i < infos.Count; i++)
                {
                    var info = infos[i];
                    // Replace is ordinal and case-sensitive and swaps every occurrence, so a name
                    // used twice becomes {0} twice. A text containing "{Age}" would not match
                    // "age" and stays named, and string.Format then throws a FormatException for
                    // it.
                    localizedValue = localizedValue.Replace("{" + info.Name + "}", "{" + i.ToString() + "}");
                }
                // The result still has to go through string.Format; callers pass arguments in list
                // order, index 0 first.
                return localizedValue;
            }
            public ChatResources() { }
        /// <summary>
        /// Created once per ChatResources instance. Because Localized.Chat holds a single instance,
        /// callers share one LivevideochatResources.
        /// </summary>
        public LivevideochatResources Livevideochat {
            get;
        } = new LivevideochatResources();
        
        /// <summary>
        /// Same pattern as Livevideochat, for the provisioning texts.
        /// </summary>
        public ProvisionResources Provision {
            get;
        } = new ProvisionResources();
        
        #region Chat_livevideochat
        /// <summary>
        /// Texts for the live video chat view. Plain texts are exposed as properties; texts with
        /// placeholders also get a Format method whose parameters follow the order of that key's
        /// cache list.
        /// </summary>
        public sealed class LivevideochatResources
        {
            /// <summary>
            /// Maps each full resource key to its placeholders in argument order. An empty list
            /// marks a text without placeholders; only keys with a non-empty list, such as
            /// last_updated with age or typing_single with clientId, are rewritten before
            /// formatting. Every list here holds at most one entry, so each rewrite yields {0}.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
    {
        ["-chat_livevideochat-status_connecting"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-last_updated"] = new List<PlaceholderInfo>
        {
                    new PlaceholderInfo("age", "string"),
        },
        ["-chat_livevideochat-relative_age_minute"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-relative_age_minutes"] = new List<PlaceholderInfo>
        {
                    new PlaceholderInfo("count", "string"),
        },
        ["-chat_livevideochat-relative_age_hour"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-relative_age_hours"] = new List<PlaceholderInfo>
        {
                    new PlaceholderInfo("count", "string"),
        },
        ["-chat_livevideochat-relative_age_day"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-relative_age_days"] = new List<PlaceholderInfo>
        {
                    new PlaceholderInfo("count", "string"),
        },
        ["-chat_livevideochat-status_out_of_date"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-status_unavailable"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-title"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-chat_messages_automation_name"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-join_prompt"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-message_placeholder"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-new_message_notification"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-go_to_latest_message"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-message_deleted"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-message_edited"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-time_now"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-time_minutes"] = new List<PlaceholderInfo>
        {
                    new PlaceholderInfo("count", "string"),
        },
        ["-chat_livevideochat-time_hours"] = new List<PlaceholderInfo>
        {
                    new PlaceholderInfo("count", "string"),
        },
        ["-chat_livevideochat-time_day"] = new List<PlaceholderInfo>
        {
                    new PlaceholderInfo("count", "string"),
        },
        ["-chat_livevideochat-time_days"] = new List<PlaceholderInfo>
        {
                    new PlaceholderInfo("count", "string"),
        },
        ["-chat_livevideochat-time_weeks"] = new List<PlaceholderInfo>
        {
                    new PlaceholderInfo("count", "string"),
        },
        ["-chat_livevideochat-no_conversation_yet"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-no_messages_yet"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-typing_single"] = new List<PlaceholderInfo>
        {
                    new PlaceholderInfo("clientId", "string"),
        },
        ["-chat_livevideochat-typing_multiple"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_livevideochat-message_failed_to_send"] = new List<PlaceholderInfo>
        {

        }
    };
            /// <summary>
            /// Declared again inside this class, so within LivevideochatResources the name
            /// PlaceholderInfo refers to this type rather than the one in ChatResources.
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
            /// Same algorithm as in ChatResources, but it reads this class's own static cache, so
            /// only keys listed there can be rewritten.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // A lookup miss covers keys passed with a different prefix or spelling; those
                // texts go to string.Format with their named placeholders intact.
                if (!_placeholderCache.TryGetValue(key, out var infos) || infos.Count == 0)
                {
                    return localizedValue;
                }
                // Rewrite {Name} -> {index} so runtime can format with args[index]
                for (var i = 0; i < infos.Count; i++)
                {
                    var info = infos[i];
                    // Each pass builds a new string, and with single-entry lists the loop runs at
                    // most once. The text has to be non-null here, because Replace is called on
                    // it.
                    localizedValue = localizedValue.Replace("{" + info.Name + "}", "{" + i.ToString() + "}");
                }
                return localizedValue;
            }
        /// <summary>
        /// Each getter calls Strings.Get with the full key every time it is read; nothing is stored
        /// in the instance.
        /// </summary>
        public string StatusConnecting => Strings.Get("-chat_livevideochat-status_connecting");
        public string LastUpdated => Strings.Get("-chat_livevideochat-last_updated");
        /// <summary>
        /// Example: if LastUpdated yields "Updated {age} ago", NumericRewrite turns it into
        /// "Updated {0} ago", and age "5 min" gives "Updated 5 min ago". Unescaped braces that are
        /// not a valid placeholder make string.Format throw a FormatException.
        /// </summary>
        public string LastUpdatedFormat(string age)
            => string.Format(NumericRewrite(LastUpdated, "-chat_livevideochat-last_updated"), age);
        /// <summary>
        /// The singular minute, hour and day texts have no placeholders and therefore no Format
        /// method; choosing between the singular and plural property is left to the caller.
        /// </summary>
        public string RelativeAgeMinute => Strings.Get("-chat_livevideochat-relative_age_minute");
        public string RelativeAgeMinutes => Strings.Get("-chat_livevideochat-relative_age_minutes");
        /// <summary>
        /// The count is passed as a string, so the caller formats the number: for count "3" and the
        /// text "{count} minutes ago", the result is "3 minutes ago".
        /// </summary>
        public string RelativeAgeMinutesFormat(string count)
            => string.Format(NumericRewrite(RelativeAgeMinutes, "-chat_livevideochat-relative_age_minutes"), count);
        public string RelativeAgeHour => Strings.Get("-chat_livevideochat-relative_age_hour");
        public string RelativeAgeHours => Strings.Get("-chat_livevideochat-relative_age_hours");
        public string RelativeAgeHoursFormat(string count)
            => string.Format(NumericRewrite(RelativeAgeHours, "-chat_livevideochat-relative_age_hours"), count);
        public string RelativeAgeDay => Strings.Get("-chat_livevideochat-relative_age_day");
        public string RelativeAgeDays => Strings.Get("-chat_livevideochat-relative_age_days");
        public string RelativeAgeDaysFormat(string count)
            => string.Format(NumericRewrite(RelativeAgeDays, "-chat_livevideochat-relative_age_days"), count);
        public string StatusOutOfDate => Strings.Get("-chat_livevideochat-status_out_of_date");
        public string StatusUnavailable => Strings.Get("-chat_livevideochat-status_unavailable");
        public string Title => Strings.Get("-chat_livevideochat-title");
        public string ChatMessagesAutomationName => Strings.Get("-chat_livevideochat-chat_messages_automation_name");
        public string JoinPrompt => Strings.Get("-chat_livevideochat-join_prompt");
        public string MessagePlaceholder => Strings.Get("-chat_livevideochat-message_placeholder");
        public string NewMessageNotification => Strings.Get("-chat_livevideochat-new_message_notification");
        public string GoToLatestMessage => Strings.Get("-chat_livevideochat-go_to_latest_message");
        public string MessageDeleted => Strings.Get("-chat_livevideochat-message_deleted");
        public string MessageEdited => Strings.Get("-chat_livevideochat-message_edited");
        /// <summary>
        /// TimeNow has no placeholder; each of the TimeMinutes to TimeWeeks texts below takes one
        /// count, which is rewritten to {0}.
        /// </summary>
        public string TimeNow => Strings.Get("-chat_livevideochat-time_now");
        public string TimeMinutes => Strings.Get("-chat_livevideochat-time_minutes");
        public string TimeMinutesFormat(string count)
            => string.Format(NumericRewrite(TimeMinutes, "-chat_livevideochat-time_minutes"), count);
        public string TimeHours => Strings.Get("-chat_livevideochat-time_hours");
        public string TimeHoursFormat(string count)
            => string.Format(NumericRewrite(TimeHours, "-chat_livevideochat-time_hours"), count);
        /// <summary>
        /// Unlike RelativeAgeDay, the singular TimeDay text is listed with a count placeholder, so
        /// it has a Format method too.
        /// </summary>
        public string TimeDay => Strings.Get("-chat_livevideochat-time_day");
        public string TimeDayFormat(string count)
            => string.Format(NumericRewrite(TimeDay, "-chat_livevideochat-time_day"), count);
        public string TimeDays => Strings.Get("-chat_livevideochat-time_days");
        public string TimeDaysFormat(string count)
            => string.Format(NumericRewrite(TimeDays, "-chat_livevideochat-time_days"), count);
        public string TimeWeeks => Strings.Get("-chat_livevideochat-time_weeks");
        /// <summary>
        /// Every Format method here supplies exactly one argument, matching the single-entry lists;
        /// a text that used {1} would make string.Format throw because no second argument exists.
        /// </summary>
        public string TimeWeeksFormat(string count)
            => string.Format(NumericRewrite(TimeWeeks, "-chat_livevideochat-time_weeks"), count);
        public string NoConversationYet => Strings.Get("-chat_livevideochat-no_conversation_yet");
        public string NoMessagesYet => Strings.Get("-chat_livevideochat-no_messages_yet");
        public string TypingSingle => Strings.Get("-chat_livevideochat-typing_single");
        /// <summary>
        /// The clientId is inserted as given: with the text "{clientId} is typing" and "user42",
        /// the result is "user42 is typing".
        /// </summary>
        public string TypingSingleFormat(string clientId)
            => string.Format(NumericRewrite(TypingSingle, "-chat_livevideochat-typing_single"), clientId);
        /// <summary>
        /// No placeholders are listed for this key, so the text is returned as looked up, with no
        /// names inserted.
        /// </summary>
        public string TypingMultiple => Strings.Get("-chat_livevideochat-typing_multiple");
        public string MessageFailedToSend => Strings.Get("-chat_livevideochat-message_failed_to_send");

        /// <summary>
        /// Looks up a text in this area by its short name, so key "title" becomes
        /// "-chat_livevideochat-title". Unlike the Format methods, it does not go through
        /// NumericRewrite, so any placeholders stay in named form.
        /// </summary>
        public string GetKeyDirectly(string key, string defaultValue = "")
        {
            string fullKey = "-chat_livevideochat-" + key;
            string value = Strings.Get(fullKey);
            // Null and empty are both treated as not found, so a text that is deliberately empty
            // also yields defaultValue, which is itself empty unless the caller passes one.
            return !string.IsNullOrEmpty(value) ? value : defaultValue;
        }
        public LivevideochatResources() { }
        }
        #endregion

        #region Chat_provision
        /// <summary>
        /// Texts for the chat provisioning flow. Every key in its cache has an empty placeholder
        /// list, so the class has no Format methods and exposes each text through a plain property.
        /// </summary>
        public sealed class ProvisionResources
        {
            /// <summary>
            /// Lists the provisioning keys with their placeholders. Giving a text a placeholder
            /// means adding its name here in argument order, together with a Format method that
            /// passes arguments in that order.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
    {
        ["-chat_provision-back"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-welcome_title"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-welcome_description"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-choose_handle_title"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-your_handle"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-handle_description"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-handle_placeholder"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-join_chat"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-consent_prefix"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-consent_suffix"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-consent_automation_name"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-check_consent_error"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-handle_rejected_error"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-registration_failed_error"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-confirmations_update_failed_error"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-sign_in_refresh_failed_error"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-profile_reload_failed_error"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-cannot_post_error"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-requirements_not_met_error"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-publishing_unavailable_error"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-sign_in_refresh_required_error"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-profile_load_failed_error"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-unavailable_error"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-reaction_thumbs_up"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-reaction_heart"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-reaction_laughing"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-reaction_fire"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-reaction_sad"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-reaction_surprised"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_title"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_get_profile"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_profile_result"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_http_status"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_account_id"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_social_handle"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_age_attestation"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_attested_at"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_birth_date"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_terms_agreed_at"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_muted"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_enabled"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_chat_access"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_credential"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_expires_at"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_can_write"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_created_at"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_deleted_at"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_name"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_value"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_valid"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_requirement"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_update_profile"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_provision"] = new List<PlaceholderInfo>
        {

        },
        ["-chat_provision-tester_get_snapshot"] = new List<PlaceholderInfo>
        {

        }
    };
            /// <summary>
            /// A third copy of the placeholder type, which hides the one in ChatResources within
            /// this class.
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
            /// Same logic as the other helpers; because every list here is empty, each call returns
            /// the text unchanged, whether or not the key is listed.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var infos) || infos.Count == 0)
                {
                    return localizedValue;
                }
                // Rewrite {Name} -> {index} so runtime can format with args[index]
                for (var i = 0; i < infos.Count; i++)
                {
                    var info = infos[i];
                    localizedValue = localizedValue.Replace("{" + info.Name + "}", "{" + i.ToString() + "}");
                }
                return localizedValue;
            }
        /// <summary>
        /// Each provisioning property makes its own Strings.Get call with the full dash-prefixed
        /// key and returns the text as is, without rewriting or formatting.
        /// </summary>
        public string Back => Strings.Get("-chat_provision-back");
        public string WelcomeTitle => Strings.Get("-chat_provision-welcome_title");
        public string WelcomeDescription => Strings.Get("-chat_provision-welcome_description");
        public string ChooseHandleTitle => Strings.Get("-chat_provision-choose_handle_title");
        public string YourHandle => Strings.Get("-chat_provision-your_handle");
        public string HandleDescription => Strings.Get("-chat_provision-handle_description");
        public string HandlePlaceholder => Strings.Get("-chat_provision-handle_placeholder");
        public string JoinChat => Strings.Get("-chat_provision-join_chat");
        public string ConsentPrefix => Strings.Get("-chat_provision-consent_prefix");
        public string ConsentSuffix => Strings.Get("-chat_provision-consent_suffix");
        public string ConsentAutomationName => Strings.Get("-chat_provision-consent_automation_name");
        public string CheckConsentError => Strings.Get("-chat_provision-check_consent_error");
        public string HandleRejectedError => Strings.Get("-chat_provision-handle_rejected_error");
        public string RegistrationFailedError => Strings.Get("-chat_provision-registration_failed_error");
        public string ConfirmationsUpdateFailedError => Strings.Get("-chat_provision-confirmations_update_failed_error");
        public string SignInRefreshFailedError => Strings.Get("-chat_provision-sign_in_refresh_failed_error");
        public string ProfileReloadFailedError => Strings.Get("-chat_provision-profile_reload_failed_error");
        public string CannotPostError => Strings.Get("-chat_provision-cannot_post_error");
        public string RequirementsNotMetError => Strings.Get("-chat_provision-requirements_not_met_error");
        public string PublishingUnavailableError => Strings.Get("-chat_provision-publishing_unavailable_error");
        public string SignInRefreshRequiredError => Strings.Get("-chat_provision-sign_in_refresh_required_error");
        public string ProfileLoadFailedError => Strings.Get("-chat_provision-profile_load_failed_error");
        public string UnavailableError => Strings.Get("-chat_provision-unavailable_error");
        public string ReactionThumbsUp => Strings.Get("-chat_provision-reaction_thumbs_up");
        public string ReactionHeart => Strings.Get("-chat_provision-reaction_heart");
        public string ReactionLaughing => Strings.Get("-chat_provision-reaction_laughing");
        public string ReactionFire => Strings.Get("-chat_provision-reaction_fire");
        public string ReactionSad => Strings.Get("-chat_provision-reaction_sad");
        public string ReactionSurprised => Strings.Get("-chat_provision-reaction_surprised");
        public string TesterTitle => Strings.Get("-chat_provision-tester_title");
        public string TesterGetProfile => Strings.Get("-chat_provision-tester_get_profile");
        public string TesterProfileResult => Strings.Get("-chat_provision-tester_profile_result");
        public string TesterHttpStatus => Strings.Get("-chat_provision-tester_http_status");
        public string TesterAccountId => Strings.Get("-chat_provision-tester_account_id");
        public string TesterSocialHandle => Strings.Get("-chat_provision-tester_social_handle");
        public string TesterAgeAttestation => Strings.Get("-chat_provision-tester_age_attestation");
        public string TesterAttestedAt => Strings.Get("-chat_provision-tester_attested_at");
        public string TesterBirthDate => Strings.Get("-chat_provision-tester_birth_date");
        public string TesterTermsAgreedAt => Strings.Get("-chat_provision-tester_terms_agreed_at");
        public string TesterMuted => Strings.Get("-chat_provision-tester_muted");
        public string TesterEnabled => Strings.Get("-chat_provision-tester_enabled");
        public string TesterChatAccess => Strings.Get("-chat_provision-tester_chat_access");
        public string TesterCredential => Strings.Get("-chat_provision-tester_credential");
        public string TesterExpiresAt => Strings.Get("-chat_provision-tester_expires_at");
        public string TesterCanWrite => Strings.Get("-chat_provision-tester_can_write");
        public string TesterCreatedAt => Strings.Get("-chat_provision-tester_created_at");
        public string TesterDeletedAt => Strings.Get("-chat_provision-tester_deleted_at");
        public string TesterName => Strings.Get("-chat_provision-tester_name");
        public string TesterValue => Strings.Get("-chat_provision-tester_value");
        public string TesterValid => Strings.Get("-chat_provision-tester_valid");
        public string TesterRequirement => Strings.Get("-chat_provision-tester_requirement");
        public string TesterUpdateProfile => Strings.Get("-chat_provision-tester_update_profile");
        public string TesterProvision => Strings.Get("-chat_provision-tester_provision");
        public string TesterGetSnapshot => Strings.Get("-chat_provision-tester_get_snapshot");

        /// <summary>
        /// Builds the full key from the "-chat_provision-" prefix, so GetKeyDirectly("back") reads
        /// the same text as Back. A null key concatenates as empty, which looks up the bare prefix.
        /// </summary>
        public string GetKeyDirectly(string key, string defaultValue = "")
        {
            string fullKey = "-chat_provision-" + key;
            string value = Strings.Get(fullKey);
            return !string.IsNullOrEmpty(value) ? value : defaultValue;
        }
        public ProvisionResources() { }
        }
        #endregion
        }
        #endregion

        #region Common
        public sealed partial class CommonResources
        {
            /// <summary>
            /// Same rewrite algorithm for the common area, driven by the common area's placeholder
            /// cache; keys without an entry there come back unchanged.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var infos) || infos.Count == 0)
                {
                    return localizedValue;
                }
                // Rewrite {Name} -> {index} so runtime can format with args[index]
                for (var i = 0; i < infos.Count; i++)
                {
                    var info = infos[i];
                    localizedValue = localizedValue.Replace("{" + info.Name + "}", "{" + i.ToString() + "}");
                }
                return localizedValue;
            }
        /// <summary>
        /// Exposes the notification alert texts as a sub-area, created once per CommonResources
        /// instance and reached through Localized.Common.Notificationalerts.
        /// </summary>
        public NotificationalertsResources Notificationalerts {
            get;
        } = new NotificationalertsResources();
        
        public CommonResources() { }
        }
        #endregion


        #endregion
    }
}
