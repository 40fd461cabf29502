/*
 * Checks that VersionedConverter, for each property, takes the JSON value under the newest key
 * version at or below the application version, matching key case loosely. With no such version it
 * takes the unversioned value, and with no key at all the class default stands.
 */
using LanviTix.WinUI.Core.Converters;
using Newtonsoft.Json;
using Xunit;

namespace LanviTix.App.Tests;

public class VersionedConverterTests
{
    public class Config
    {
        public int Lat { get; set; }
        public string Name { get; set; } = "default";
    }

    private static Config Read(string appVersion, string json) =>
        JsonConvert.DeserializeObject<Config>(json, new VersionedConverter<Config>(appVersion))!;

    private const string Json = """{"lat":1,"Lat__Version2":2,"lat__version3":3,"lat__version2.5.1":4}""";

    [Theory]
    [InlineData("2.1", 2)]      // newest version at or below the app's
    [InlineData("2.5.1.0", 4)]
    [InlineData("3", 3)]
    [InlineData("10.0", 3)]
    [InlineData("1.9.9", 1)]    // below every version: the unversioned value
    public void Newest_value_at_or_below_the_app_version_wins(string appVersion, int expected)
    {
        var config = Read(appVersion, Json);
        Assert.Equal(expected, config.Lat);
        Assert.Equal("default", config.Name);
    }

    [Fact]
    public void A_key_with_only_newer_versions_keeps_the_default()
    {
        Assert.Equal(0, Read("1.0", """{"lat__version2":2}""").Lat);
    }
}
