/*
 * Exposes the webhook page's display strings as read-only properties, each passing a fixed full
 * resource key to Strings.Get on every read. The class holds no instance state, so any instance
 * returns the same values. GetKeyDirectly reaches keys of the same page that have no property by
 * adding the page prefix and substituting a caller default when the result is null or empty.
 * NumericRewrite turns named placeholders into numbered ones, using the per-key lists in the
 * static placeholder map. Every list in this map is empty, so for these keys it returns its input
 * unchanged.
 */
using System;
using System.Collections.Generic;

namespace LanviTix.Languages;

public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        public sealed class WebhookpageResources
        {
            /// <summary>
            /// Maps each full resource key of this page to its placeholders, in the order that
            /// decides their positional numbers. The ordinal comparer makes lookups exact and
            /// case-sensitive, so a key that differs only in casing misses, and NumericRewrite then
            /// returns the text as given. The map is static and readonly, so it is built once and
            /// shared by all instances, but the lists inside it can still be changed.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
            {
                ["-presentation_webhookpage-accept"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-are_you_sure"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-cancel"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-create_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-danger_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-delete"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-delete_webhook_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-last_delivery_successful"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-refresh_tool_tip"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-request_timed_out"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-secure_connection_failed"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-send_test_event_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-some_recent_deliveries_not_sucessful"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-successful_update_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-test_event_sent_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-there_was_problem_processing_request"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-to_set_up_webhook_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-unable_connect"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-unexpected_error_ocurred"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-update_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-warning_webhook_will_be_deleted"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-webhook_deleted"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-webhook_enabled_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-webhook_settings"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-webhook_suspended"] = new List<PlaceholderInfo>(),
                ["-presentation_webhookpage-webhook_was_deleted"] = new List<PlaceholderInfo>()
            };

            /// <summary>
            /// None of these properties stores anything. Each hands its full prefixed key to
            /// Strings.Get at every read and returns whatever that call returns. Unlike
            /// GetKeyDirectly, they apply no fallback for a null or empty result.
            /// </summary>
            public string Accept => Strings.Get("-presentation_webhookpage-accept");

            public string AreYouSure => Strings.Get("-presentation_webhookpage-are_you_sure");

            public string Cancel => Strings.Get("-presentation_webhookpage-cancel");

            public string CreateTextBlockText => Strings.Get("-presentation_webhookpage-create_text_block_text");

            public string DangerTextBlockText => Strings.Get("-presentation_webhookpage-danger_text_block_text");

            public string Delete => Strings.Get("-presentation_webhookpage-delete");

            public string DeleteWebhookTextBlockText => Strings.Get("-presentation_webhookpage-delete_webhook_text_block_text");

            public string LastDeliverySuccessful => Strings.Get("-presentation_webhookpage-last_delivery_successful");

            public string RefreshToolTip => Strings.Get("-presentation_webhookpage-refresh_tool_tip");

            public string RequestTimedOut => Strings.Get("-presentation_webhookpage-request_timed_out");

            public string SecureConnectionFailed => Strings.Get("-presentation_webhookpage-secure_connection_failed");

            public string SendTestEventTextBlockText => Strings.Get("-presentation_webhookpage-send_test_event_text_block_text");

            public string SomeRecentDeliveriesNotSucessful => Strings.Get("-presentation_webhookpage-some_recent_deliveries_not_sucessful");

            public string SuccessfulUpdateTextBlockText => Strings.Get("-presentation_webhookpage-successful_update_text_block_text");

            public string TestEventSentTextBlockText => Strings.Get("-presentation_webhookpage-test_event_sent_text_block_text");

            public string ThereWasProblemProcessingRequest => Strings.Get("-presentation_webhookpage-there_was_problem_processing_request");

            public string ToSetUpWebhookTextBlockText => Strings.Get("-presentation_webhookpage-to_set_up_webhook_text_block_text");

            public string UnableConnect => Strings.Get("-presentation_webhookpage-unable_connect");

            public string UnexpectedErrorOcurred => Strings.Get("-presentation_webhookpage-unexpected_error_ocurred");

            public string UpdateTextBlockText => Strings.Get("-presentation_webhookpage-update_text_block_text");

            public string WarningWebhookWillBeDeleted => Strings.Get("-presentation_webhookpage-warning_webhook_will_be_deleted");

            public string WebhookDeleted => Strings.Get("-presentation_webhookpage-webhook_deleted");

            public string WebhookEnabledTextBlockText => Strings.Get("-presentation_webhookpage-webhook_enabled_text_block_text");

            public string WebhookSettings => Strings.Get("-presentation_webhookpage-webhook_settings");

            public string WebhookSuspended => Strings.Get("-presentation_webhookpage-webhook_suspended");

            public string WebhookWasDeleted => Strings.Get("-presentation_webhookpage-webhook_was_deleted");

            /// <summary>
            /// Takes only the suffix of a key. For example, "cancel" looks up
            /// "-presentation_webhookpage-cancel", the same entry the Cancel property reads.
            /// Passing a full key would prefix it twice and miss. A null key concatenates as empty,
            /// so the bare prefix is looked up.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string value = Strings.Get("-presentation_webhookpage-" + key);
                // A null result and an empty one both fall back to defaultValue. Because
                // defaultValue is itself empty unless the caller passes one, a caller that omits
                // it cannot tell a missing entry from an empty one.
                return !string.IsNullOrEmpty(value) ? value : defaultValue;
            }

            /// <summary>
            /// Expects the full prefixed key as stored in _placeholderCache, not the suffix that
            /// GetKeyDirectly takes.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // An unknown key and a key with an empty list both return the text untouched. With
                // every list here empty, that covers all keys of this page.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                // The placeholder at list index i becomes {i}. For a list [count, name], "{count}
                // of {name}" becomes "{0} of {1}", the composite format that string.Format
                // expects. Each Replace swaps every occurrence with ordinal, case-sensitive
                // matching, so "{Count}" would be left as it is.
                for (int index = 0; index < placeholders.Count; index++)
                {
                    localizedValue = localizedValue.Replace("{" + placeholders[index].Name + "}", "{" + index + "}");
                }

                return localizedValue;
            }

            /// <summary>
            /// An immutable pair set once by the constructor. NumericRewrite reads only Name; the
            /// entry's position in its list, not any field, decides the number it gets.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                public PlaceholderInfo(string name, string typeName)
                {
                    Name = name;
                    TypeName = typeName;
                }

                public string Name { get; }

                public string TypeName { get; }
            }
        }
    }
}
