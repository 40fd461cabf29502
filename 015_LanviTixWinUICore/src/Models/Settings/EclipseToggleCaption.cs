using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using ReactiveUI;

namespace LanviTix.WinUI.Core.Models.Settings;

/// <summary>
/// Localized display text for the eclipse overlay toggle button.
/// Server config shape:
/// <code>
/// "ToggleCaption": {
///   "en":    "Eclipse Mode",
///   "langs": { "de": "Sonnenfinsternis", "fr": "Mode éclipse" }
/// }
/// </code>
/// <see cref="En"/> is the default-language fallback; <see cref="Langs"/> holds keyed
/// translations. <see cref="Resolve(string)"/> picks the right string for a culture.
/// </summary>
public class EclipseToggleCaption : ReactiveObject
{
    /// <summary>
    /// Default-language caption (English). Used when the user's culture isn't
    /// present in <see cref="Langs"/>, or as a fallback when a specific translation
    /// is missing.
    /// </summary>
    [JsonProperty("en", NullValueHandling = NullValueHandling.Ignore)]
    public string En
    {
        get => _en;
        set => this.RaiseAndSetIfChanged(ref _en, value);
    }

    /// <summary>
    /// Map of BCP-47 / ISO-639-1-ish language codes to translated captions.
    /// Keys should be lowercased on the wire (e.g. "en", "de", "fr", "zh-cn").
    /// </summary>
    [JsonProperty("langs", NullValueHandling = NullValueHandling.Ignore)]
    public Dictionary<string, string> Langs
    {
        get => _langs;
        set => this.RaiseAndSetIfChanged(ref _langs, value);
    }

    /// <summary>
    /// Resolve the caption for the supplied culture / language id. Order of
    /// preference: exact <paramref name="languageId"/> match in <see cref="Langs"/>,
    /// then its parent (so "de-AT" falls back to "de"), then <see cref="En"/>.
    /// </summary>
    public string Resolve(string languageId)
    {
        // A null map or a blank id skips both lookups and goes straight to En.
        if (Langs != null && !string.IsNullOrWhiteSpace(languageId))
        {
            // Lookups use the dictionary's own comparer. A dictionary created by Newtonsoft is
            // case-sensitive, so "DE" will not match a "de" key.
            if (Langs.TryGetValue(languageId, out var exact) && !string.IsNullOrWhiteSpace(exact))
            {
                return exact;
            }

            // Split always yields at least one element. For "de-AT" this gives "de"; for "de" it
            // gives "de" again.
            var dash = languageId.Split('-')[0];
            // The parent lookup only runs when a dash actually shortened the id. This avoids
            // repeating the exact lookup.
            if (!string.Equals(dash, languageId, StringComparison.OrdinalIgnoreCase) &&
                Langs.TryGetValue(dash, out var parent) && !string.IsNullOrWhiteSpace(parent))
            {
                return parent;
            }
        }

        // En may be "" when the config gives no "en" key, since its field starts as "".
        return En;
    }

    /// <summary>
    /// Convenience overload that resolves using the current thread's UI culture.
    /// </summary>
    public string Resolve()
    {
        // A two-letter name never contains a dash, so this overload never reaches the parent
        // fallback. Keys such as "zh-cn" can only match through Resolve(string).
        var l2 = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant();
        return Resolve(l2);
    }

    private string _en = "";
    private Dictionary<string, string> _langs;
}
