/*
 * Tests the helpers in LanviTix.WinUI.Core: mapping weather values to hex colours, validating
 * webhook URLs, turning a Retry-After header into a retry time, retrying HTTP gets, and formatting
 * package versions. Each test calls a static helper directly with fixed inputs. The one network
 * test uses a Stub of IHttpClientService that counts calls, so retries are observed without any
 * real HTTP traffic.
 */
using System.Net;
using System.Net.Http.Headers;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Enums.Webhook;
using LanviTix.WinUI.Core.Helpers;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.ColorMaps;
using LanviTix.WinUI.Core.StaticHelpers;
using Windows.ApplicationModel;
using Xunit;

namespace LanviTix.App.Tests;

/// <summary>
/// The helpers the settings, forecast and webhook jobs rest on.
/// </summary>
public class CoreTestsHelpers
{
    [Fact]
    public void Temperatures_map_to_the_colour_table_with_celsius_converted_first()
    {
        // The temperature table is indexed in Fahrenheit, so the Metric input must be converted
        // before the lookup.
        var table = MapSource.Get(MapSource.MapType.Temperature);

        Assert.Equal(table[68], ValueColorMapper.GetColorString(68, MapSource.MapType.Temperature, MeasurementSystemType.Imperial));
        // 20 °C is 68 °F, so the metric call must land on the same table entry as the imperial 68
        // above it.
        Assert.Equal(table[68], ValueColorMapper.GetColorString(20, MapSource.MapType.Temperature, MeasurementSystemType.Metric));
        // 200 °F has no entry in the table, and the mapper falls back to grey 808080.
        Assert.Equal("808080", ValueColorMapper.GetColorString(200, MapSource.MapType.Temperature, MeasurementSystemType.Imperial));
    }

    [Fact]
    public void Cloud_cover_is_coloured_in_ninths_and_hex_colours_parse_to_rgb()
    {
        // Clear sky (0) and half cover (0.5) give different blues; the Wpc map is checked at 1
        // with the same mapper.
        Assert.Equal("56a0f5", ValueColorMapper.GetColorString(0, MapSource.MapType.Cloudcover, MeasurementSystemType.Metric));
        Assert.Equal("b8d8fc", ValueColorMapper.GetColorString(0.5, MapSource.MapType.Cloudcover, MeasurementSystemType.Metric));
        Assert.Equal("313840", ValueColorMapper.GetColorString(1, MapSource.MapType.Wpc, MeasurementSystemType.Metric));
        Assert.Equal(((byte)0x56, (byte)0xa0, (byte)0xf5), ValueColorMapper.GetRgb("#56a0f5"));
        // A blank string does not parse as hex, so GetRgb returns the same grey as the colour
        // fallback.
        Assert.Equal(((byte)0x80, (byte)0x80, (byte)0x80), ValueColorMapper.GetRgb(" "));
    }

    /// <summary>
    /// Each row gives a URL, whether it is valid, and the one reason expected; a valid URL reports
    /// None.
    /// </summary>
    [Theory]
    [InlineData("https://hooks.example.com/weather", true, URLUnsuccessRequiredResult.None)]
    [InlineData(null, false, URLUnsuccessRequiredResult.NotEmpty)]
    [InlineData("   ", false, URLUnsuccessRequiredResult.NotEmpty)]
    [InlineData("hooks.example.com/weather", false, URLUnsuccessRequiredResult.WellFormedUri)]
    [InlineData("http://hooks.example.com/weather", false, URLUnsuccessRequiredResult.UriSchemeHttps)]
    [InlineData("https://LocalHost/hook", false, URLUnsuccessRequiredResult.NotLocalHost)]
    [InlineData("https://127.8.0.1/hook", false, URLUnsuccessRequiredResult.NotLoopbackHost)]
    public void Webhook_urls_must_be_https_and_not_local(string? url, bool valid, URLUnsuccessRequiredResult reason)
    {
        Assert.Equal((valid, reason), WebhookHelper.IsValidURL(url));
    }

    [Fact]
    public void Webhook_urls_longer_than_2048_characters_are_refused()
    {
        // The base part adds 26 characters to the 2048 'a's, so the URL is 2074 characters long,
        // over the limit.
        var url = "https://hooks.example.com/" + new string('a', 2048);
        Assert.Equal((false, URLUnsuccessRequiredResult.URLMaxLength), WebhookHelper.IsValidURL(url));
    }

    [Fact]
    public void Retry_after_reads_seconds_or_a_date_and_otherwise_waits_a_minute()
    {
        // A fixed receive time, so every expected retry time is an exact offset from it.
        var received = new DateTimeOffset(2026, 3, 1, 12, 0, 0, TimeSpan.Zero);
        // Builds a headers object holding just the given Retry-After value; null leaves the header
        // out.
        static HttpResponseHeaders With(string? value)
        {
            var headers = new HttpResponseMessage().Headers;
            // TryAddWithoutValidation lets an unparsable value such as "soon" in, so the helper's
            // own fallback is tested.
            if (value is not null) headers.TryAddWithoutValidation("Retry-After", value);
            return headers;
        }

        // A number is read as delta seconds: 120 gives 12:02.
        Assert.Equal(received.AddSeconds(120), HttpRetryAfterHelper.GetRetryAtUtc(With("120"), received));
        // An HTTP date one hour after receipt gives exactly that date.
        Assert.Equal(received.AddHours(1), HttpRetryAfterHelper.GetRetryAtUtc(With("Sun, 01 Mar 2026 13:00:00 GMT"), received));
        // A date already past does not yield an earlier time; the result is clamped to the receive
        // time.
        Assert.Equal(received, HttpRetryAfterHelper.GetRetryAtUtc(With("Sun, 01 Mar 2026 11:00:00 GMT"), received));
        // An unparsable value and a missing header both fall back to one minute after receipt.
        Assert.Equal(received.AddMinutes(1), HttpRetryAfterHelper.GetRetryAtUtc(With("soon"), received));
        Assert.Equal(received.AddMinutes(1), HttpRetryAfterHelper.GetRetryAtUtc(With(null), received));
    }

    [Fact]
    public async Task A_get_retries_once_on_a_retry_after_hint_and_then_gives_up()
    {
        var calls = 0;
        // The stub answers 503 on calls one and two and would answer 200 on call three;
        // "Retry-After: 0" means the retry needs no wait.
        var http = Stub<IHttpClientService>.With(("GetResponseMessageAsync", (Func<object?[], object?>)(_ =>
        {
            var response = new HttpResponseMessage(++calls < 3 ? HttpStatusCode.ServiceUnavailable : HttpStatusCode.OK) { Content = new StringContent("late") };
            response.Headers.TryAddWithoutValidation("Retry-After", "0");
            return Task.FromResult(response);
        })));

        // The caller retries once after the first 503, gets a second 503 and stops, so the 200 is
        // never reached.
        var (succeeded, _) = await WebApiCallerService.TryGetApiDataAsync(http, "https://api.example.com/data", "agent");

        Assert.False(succeeded);
        Assert.Equal(2, calls);
    }

    [Fact]
    public void Package_versions_format_as_major_minor_build_and_take_the_last_build_digit()
    {
        // Build 125 with Revision 9: the version string leaves out the revision, and GetMRwRev
        // takes 125's last digit, 5.
        var version = new PackageVersion { Major = 3, Minor = 2, Build = 125, Revision = 9 };
        Assert.Equal("3.2.125", version.ToMajMinBldRevString());
        Assert.Equal((ushort)5, version.GetMRwRev());
    }
}
