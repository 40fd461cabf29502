namespace LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;

/// <summary>
/// Navigation model for a single Meteorology Note details page, carrying the note's detail URL and ID.
/// </summary>
public class MeteorologyNoteDetailRequest : UrlBackedDetailRequest
{
    /// <summary>
    /// The note ID travels with its URL for display and deep linking.
    /// </summary>
    public MeteorologyNoteDetailRequest(string detailsUrl, string noteId) : base(detailsUrl)
    {
        NoteId = noteId;
    }

    public string NoteId { get; }
}

/// <summary>
/// Builds the detail URL of a Meteorology Note from the feed URL, and parses
/// note IDs out of deep links.
/// </summary>
public static class MeteorologyNoteUrlHelper
{
    private const string DeepLinkDetailsPrefix = "layers/metnotes/details/";

    public static string DetailUrlFor(string feedUrl, string noteId)
    {
        // Trims the slash before checking for ".json", so a trailing slash does not hide the
        // extension.
        var baseUrl = feedUrl.Trim().TrimEnd('/');
        if (baseUrl.EndsWith(".json", StringComparison.OrdinalIgnoreCase))
        {
            baseUrl = baseUrl[..^".json".Length];
        }

        return $"{baseUrl}/{Uri.EscapeDataString(noteId)}.json";
    }

    /// <summary>
    /// Takes the segment following <c>layers/metnotes/details/</c>, matched after stripping any
    /// host and query/fragment.
    /// </summary>
    public static bool TryParseNoteId(string deepLink, out string noteId)
    {
        noteId = string.Empty;
        if (string.IsNullOrWhiteSpace(deepLink))
        {
            return false;
        }

        var path = deepLink.Trim();
        // Relative deep links are not absolute URIs, so they keep their raw text and are split on
        // "?" and "#" below.
        if (Uri.TryCreate(path, UriKind.Absolute, out var uri))
        {
            path = uri.AbsolutePath;
        }

        var queryIndex = path.IndexOfAny(['?', '#']);
        if (queryIndex >= 0)
        {
            path = path[..queryIndex];
        }

        path = path.Trim('/');

        var markerIndex = path.IndexOf(DeepLinkDetailsPrefix, StringComparison.OrdinalIgnoreCase);
        if (markerIndex < 0)
        {
            return false;
        }

        var encodedId = path[(markerIndex + DeepLinkDetailsPrefix.Length)..].Trim('/');
        // Accepts exactly one segment; nested paths after the prefix are rejected.
        if (string.IsNullOrWhiteSpace(encodedId) || encodedId.Contains('/'))
        {
            return false;
        }

        // Reverses the escaping done in DetailUrlFor.
        noteId = Uri.UnescapeDataString(encodedId);
        return true;
    }
}
