// Stand-in for the unserved TimeZoneNames package (TZNames.GetAbbreviationsForTimeZone), written from the app's
// calls: abbreviations are the initials of the zone's standard and daylight names as the system reports them
// ("Central Standard Time" gives "CST"); a name that is already short ("GMT+02") is kept as it is.
using System.Globalization;

namespace TimeZoneNames;

/// <summary>A zone's names in one form (here: abbreviations).</summary>
public sealed class TimeZoneValues
{
    public string? Generic { get; init; }
    public string? Standard { get; init; }
    public string? Daylight { get; init; }
}

public static class TZNames
{
    /// <summary>The abbreviations of <paramref name="timeZoneId"/> (IANA or Windows id); the language is not used.</summary>
    public static TimeZoneValues GetAbbreviationsForTimeZone(string timeZoneId, string languageKey)
    {
        var zone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
        return new TimeZoneValues
        {
            Generic = Abbreviate(zone.DisplayName),
            Standard = Abbreviate(zone.StandardName),
            Daylight = Abbreviate(zone.DaylightName),
        };
    }

    private static string Abbreviate(string name)
    {
        var words = name.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length < 2) return name;
        return string.Concat(words.Where(w => char.IsLetter(w[0])).Select(w => char.ToUpper(w[0], CultureInfo.InvariantCulture)));
    }
}
