using System;
using System.Collections.Generic;
using System.Linq;

namespace LanviTix.WinUI.Services.Models.Registration
{
    public static class Helpers
    {
        /// <summary>
        /// Receives a license identifier and provides the Microsoft Store identifier.
        /// If the provided identifier is not a known license identifier: this will return false.
        /// </summary>
        public static bool TryParseMsStoreIdFromAcmeLicenseId(string acmeId, out string msstoreId)
        {
            msstoreId = string.Empty;

            // Maps a licence id back to the store name. Both "avch1" and
            // "aviationchartssubscription" give the same store id, and any unknown or differently
            // cased id gives an empty string, so the method returns false.
            msstoreId = acmeId switch {
                "microhur" => "hurricanes",
                "microperst" => "perstation",
                "prem1" => "premiummonthly",
                "microadfre" => "removeads",
                "lanvitixsubscription" => "lanvitixsubscription",
                "avch1" or "aviationchartssubscription" => "aviationchartssubscription",
                "entprem1" => "entprem1",
                _ => string.Empty,
            };

            // False exactly when no case matched, because every mapped value is non-empty.
            return !string.IsNullOrWhiteSpace(msstoreId);
        }

        /// <summary>
        /// Receives an identifier: which should be the Microsoft Store identifier and provides a License identifier.
        /// If the provided identifier is not a known Microsoft Store product Identifier: this will return false.
        /// </summary>
        public static bool TryParseAcmeLicenseId(string msstoreId, out string acmeLic)
        {
            acmeLic = string.Empty;

            // The input is lower-cased first, so "PremiumMonthly" and "premiummonthly" both give
            // "prem1". A null input throws here instead of returning false. Several store ids and
            // names can fold into one licence, for example both "premiummonthly" and
            // "premiumyearly" give "prem1".
            acmeLic = msstoreId.ToLowerInvariant() switch {

                // Store ids
                "hurricanes" or "microhur" or "9wzdncrdt99b" or "9wzdncrdz8mz" => "microhur",
                "perstation" or "microperst" or "9nblggh50w2w" or "9nblggh50w2v" => "microperst",
                "9pj73jqksbnh" or "9p63jmcwc7cv" or "9ppgxhk9jgf6" or "premiummonthly" or "premiumyearly" or "prem1" => "prem1",
                "microadfre" or "9wzdncrdz8mh" or "removeads" => "microadfre",
                "9mx04xk0805j" or "9nh049r0wh3f" or "micromyra" or "lanvitixsubscription" => "lanvitixsubscription",
                "9p8xd184441d" or "9mxvzhb52xd4" or "9pp633kbd90r" or "9n9rqg2fks29" or "aviationcharts" or "avch1" or "aviationchartssubscription" => "avch1",
                "entprem1" => "entprem1",

                _ => string.Empty
            };

            return !string.IsNullOrWhiteSpace(acmeLic);
        }

        /// <summary>
        /// Maps an in-app offer token or store id to a purchase name. Matching is case-sensitive
        /// except for the two prefix patterns.
        /// </summary>
        public static bool TryParseMsPurchaseIdFromMsStoreList(string inAppOfferToken, out string id)
        {
            id = string.Empty;

            // Cases are tried from top to bottom, so the exact ids are checked before the prefix
            // patterns. For example "premiumyearly_2024" matches the prefix and gives
            // "premiumyearly". A null token falls through to the discard without throwing.
            id = inAppOfferToken switch {
                "GodMode" or "godmode" or "9N1F59P06C3X" or "9NL7S32861P8" => "godmode",
                "9P63JMCWC7CV" or "9PPGXHK9JGF6" or "9N36KTL3TSBG" => "premiumyearly",
                var yearly when yearly.StartsWith("premiumyearly", StringComparison.OrdinalIgnoreCase) => "premiumyearly",

                "9N7T72H8D20J" or "9PJ73JQKSBNH" => "premiummonthly",
                var monthly when monthly.ToLower().StartsWith("premiummonthly", StringComparison.OrdinalIgnoreCase) => "premiummonthly",

                "Hurricanes" or "hurricanes" or "9WZDNCRDT99B" or "9WZDNCRDZ8MZ" => "hurricanes",
                "PerStation" or "perstation" or "9NBLGGH50W2W" or "9NBLGGH50W2V" => "perstation",
                "9WZDNCRDZ8MH" or "RemoveAds" or "removeads" => "removeads",
                "9MX04XK0805J" or "9NH049R0WH3F" or "LanviTixSubscription" or "lanvitixsubscription" => "lanvitixsubscription",
                "9P8XD184441D" or "9MXVZHB52XD4" or "AviationChartsSubscription" or "aviationchartssubscription" => "aviationchartssubscription",
                "9PP633KBD90R" or "9N9RQG2FKS29" or "AviationCharts" or "aviationcharts" => "aviationcharts",

                _ => string.Empty,
            };

            return !string.IsNullOrWhiteSpace(id);
        }


        /// <summary>
        /// Converts each item to its licence id and drops unknown items. Duplicates are kept, so
        /// "hurricanes" and "microhur" produce "microhur" twice. An empty list gives an empty
        /// result, and a null list or null item throws.
        /// </summary>
        public static IEnumerable<string> ConvertListToAcmeLicenses(IEnumerable<string> list)
        {
            List<string> rList = new();
            foreach (var item in list) {
                if (TryParseAcmeLicenseId(item, out var newid)) {
                    rList.Add(newid);
                }
            }

            return rList;
        }

        /// <summary>
        /// True when every Microsoft Store purchase, turned into its licence id, is already in the
        /// licence list the servers returned (case ignored); purchases with no licence id are not
        /// counted.
        /// </summary>
        public static bool DoesAcmeProductListIncludeMicrosoftPurchases(IEnumerable<string> acmeLicenses, IEnumerable<string> msPurchaseIds)
            => ConvertListToAcmeLicenses(msPurchaseIds).All(id => acmeLicenses.Contains(id, StringComparer.OrdinalIgnoreCase));
    }
}
