/*
 * Works out the app's current two-letter language code and uses it to pick a localized text. If
 * that fails, it falls back to a default language and then to the original text.
 */
using System;
using System.Linq;
using LanviTix.WinUI.Core.Models;
using Windows.Globalization;

namespace TectonicWinUI.Models.Helpers
{
    internal static class LocalizationHelper
    {
        internal static string CurrentAppLanguageTwoLetter
        {
            get
            {
                try
                {
                    // An explicit override wins; otherwise the first entry of the app's language
                    // list is used.
                    var ov = ApplicationLanguages.PrimaryLanguageOverride;
                    if (string.IsNullOrWhiteSpace(ov))
                        ov = ApplicationLanguages.Languages.FirstOrDefault();

                    if (!string.IsNullOrWhiteSpace(ov))
                    {
                        // Cuts at the first dash, so "pt-BR" gives "pt". The dash > 0 test keeps a
                        // value that starts with a dash whole instead of returning an empty code.
                        var dash = ov.IndexOf('-');
                        return (dash > 0 ? ov.Substring(0, dash) : ov).ToLowerInvariant(); // nl, en, de
                    }
                }
                catch
                {
                    // Unpackaged or preview issues – fall back quietly.
                }
                // Reached when neither source gives a value or when reading them throws.
                return System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant();
            }
        }

        public static string? ResolveLocalized(JsonPropertiesDictionary? localized, string original, string langDefault)
        {
            if (localized is not null)
            {
                // Prefer 2-letter (nl, en, de...)
                var two = localized.TryGetValue(CurrentAppLanguageTwoLetter);
                // An empty result falls through to the next choice just as a null one does.
                if (!string.IsNullOrEmpty(two))
                    return two;

                if (!string.IsNullOrEmpty(langDefault))
                {
                    // Lowercased, so a default given as "EN" looks up "en".
                    var def = localized.TryGetValue(langDefault.ToLower());
                    if (!string.IsNullOrEmpty(def))
                        return def;
                }
            }
            // Also returned whenever localized is null.
            return original;
        }
    }
}
