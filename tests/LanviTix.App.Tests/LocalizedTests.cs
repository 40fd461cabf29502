/*
 * Reads two localized string groups with no resource index present. A known key returns its
 * English text, an unknown key returns a bracketed marker built from the group and key, and a
 * counted text formats its number.
 */
using LanviTix.Languages;
using Xunit;

namespace LanviTix.App.Tests;

/// <summary>Without LanviTix.Languages.pri beside the binaries, Localized reads the built-in en-US table.</summary>
public class LocalizedTests
{
    [Fact]
    public void Lookup_falls_back_to_English_and_marks_missing_keys()
    {
        Assert.Equal("Close", Localized.Presentation.Common.Close);
        Assert.Equal("[-presentation_common-no_such_key]", Localized.Presentation.Common.GetKeyDirectly("no_such_key", "unused"));
    }

    [Fact]
    public void Hours_ago_texts_format_their_count()
    {
        var timestuff = Localized.Forecast.Text.Timestuff;
        Assert.Equal("1 hour ago", timestuff.XHoursAgoPlural(1));
        Assert.Equal("0 hours ago", timestuff.XHoursAgoPlural(0));
    }
}
