/*
 * Exposes the localized texts of an aviation chart purchase preview page: title, description,
 * loading label, renewal and price text, cancel and purchase buttons, an error message,
 * subscription descriptions, a coverage note and a learn-more button. Each property passes its own
 * fixed key under the -presentation_aviationchartpurchpreviewpage- prefix to Strings.Get and
 * returns the result unchanged. GetKeyDirectly reaches the same keys by suffix and substitutes a
 * default for null or empty text. NumericRewrite uses this class's placeholder table to turn named
 * braces into positional ones.
 */
using System.Collections.Generic;
using System.Dynamic;

namespace LanviTix.Languages
{
    public static partial class Localized
    {
        /// <summary>
        /// Presentation resources
        /// </summary>
        public sealed partial class PresentationResources
        {
            /// <summary>
            /// aviationChartPurchPreviewPage resources
            /// Resource Path: -presentation-aviationChartPurchPreviewPage
            /// </summary>
            public sealed partial class AviationchartpurchpreviewpageResources
            {
                /// <summary>
                /// Looks up the key in the class's placeholder table and returns the text unchanged
                /// when there is no entry or the parameter list is empty.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    List<PlaceholderInfo>? orderedParameters;
                    // Both a missing key and an empty list take the early return.
                    if (!_placeholderCache.TryGetValue(key, out orderedParameters) || orderedParameters.Count == 0)
                        return localizedValue;

                    for (int i = 0; i < orderedParameters.Count; i++)
                    {
                        var param = orderedParameters[i];
                        // Each listed name becomes its list index, for example {price} becomes {0}
                        // when price is first, so the list order must match the argument order
                        // given to string.Format.
                        localizedValue = localizedValue.Replace("{" + param.Name + "}", "{" + i + "}");
                    }
                    return localizedValue;
                }



                /// <summary>
                /// Reads the page title; like every property here, it returns the Strings.Get
                /// result with no fallback.
                /// </summary>
                public string Title
                {
                    get
                    {
                        return Strings.Get("-presentation_aviationchartpurchpreviewpage-title");
                    }
                }

                public string ParagraphTextBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_aviationchartpurchpreviewpage-paragraph_text_block_text");
                    }
                }

                /// <summary>
                /// Reads the loading label for the loading_three_points key.
                /// </summary>
                public string LoadingThreePoints
                {
                    get
                    {
                        return Strings.Get("-presentation_aviationchartpurchpreviewpage-loading_three_points");
                    }
                }

                /// <summary>
                /// Reads the yearly auto-renew text.
                /// </summary>
                public string YearAutoRenew
                {
                    get
                    {
                        return Strings.Get("-presentation_aviationchartpurchpreviewpage-year_auto_renew");
                    }
                }

                /// <summary>
                /// Reads the price text block as stored, without applying any formatting.
                /// </summary>
                public string PriceTextBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_aviationchartpurchpreviewpage-price_text_block_text");
                    }
                }

                public string CancelButtonTextBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_aviationchartpurchpreviewpage-cancel_button_text_block_text");
                    }
                }

                public string PurchaseTextBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_aviationchartpurchpreviewpage-purchase_text_block_text");
                    }
                }

                /// <summary>
                /// Reads the error message asking the user to try again.
                /// </summary>
                public string ErrorTryAgainMessage
                {
                    get
                    {
                        return Strings.Get("-presentation_aviationchartpurchpreviewpage-error_try_again_message");
                    }
                }

                public string SubscriptionAviationIncludesPremium
                {
                    get
                    {
                        return Strings.Get("-presentation_aviationchartpurchpreviewpage-subscription_aviation_includes_premium");
                    }
                }

                public string SubscriptionSubtitleAviationCharts
                {
                    get
                    {
                        return Strings.Get("-presentation_aviationchartpurchpreviewpage-subscription_subtitle_aviation_charts");
                    }
                }

                /// <summary>
                /// Reads the note that coverage is limited to the United States.
                /// </summary>
                public string CoverageLimitedToUnitedStates
                {
                    get
                    {
                        return Strings.Get("-presentation_aviationchartpurchpreviewpage-coverage_limited_to_united_states");
                    }
                }

                /// <summary>
                /// Reads the learn-more button label from the paywall_v1_learn_more_button key.
                /// </summary>
                public string PaywallV1LearnMoreButton
                {
                    get
                    {
                        return Strings.Get("-presentation_aviationchartpurchpreviewpage-paywall_v1_learn_more_button");
                    }
                }

                /// <summary>
                /// Builds -presentation_aviationchartpurchpreviewpage- plus the suffix, for example
                /// "title" for the Title key. It returns defaultValue, empty unless given, when the
                /// text is null or empty, and returns stored text without any placeholder
                /// rewriting.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    string resourcePath = "-presentation_aviationchartpurchpreviewpage-" + key;
                    string value = Strings.Get(resourcePath);
                    if (!string.IsNullOrEmpty(value))
                        return value;
                    return defaultValue;
                }
            }
        }
    }
}
