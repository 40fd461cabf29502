/*
 * Drives ForecastViewModel with a hand-built forecast and checks what it derives from it: the
 * current-condition labels, the hour lists for the ring and for the next 24 hours, the day
 * summaries and the week's temperature range. It also tests the ring layout, the polar placement
 * helper and the cloud-cover summary. Forecast makes 45 hourly rows with fixed temperature and
 * sky-cover hours. Initializer wraps a caller-supplied forecast call with a location, a location
 * name and a logger that collects exceptions. All times use one fixed offset, so the hour
 * arithmetic does not depend on the machine's time zone.
 */
using System.Globalization;
using Acme.Core;
using LanviTix.Controls.Forecast;
using LanviTix.Controls.Forecast.ViewModels;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Forecast;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.Forecast;
using LanviTix.WinUI.Core.StaticHelpers;
using Xunit;

namespace LanviTix.App.Tests;

/// <summary>The forecast blade's controls: the forecast view model fed by the forecast service, and the chart maths.</summary>
public sealed class ControlsTests
{
    /// <summary>
    /// Every time in these tests carries this UTC-5 offset, which the view model must report back
    /// as its UtcOffset.
    /// </summary>
    static readonly TimeSpan Cdt = TimeSpan.FromHours(-5);
    static readonly DateTimeOffset Now = new(2024, 6, 1, 10, 30, 0, Cdt);

    // ------------------------------------------------------------------ job

    [Fact]
    public async Task ForecastBlade_LoadsForecastIntoRingHoursAndDays()
    {
        // Fixed so that hour labels such as "3 PM" and the number formats match the asserted
        // strings on any machine culture.
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        // The forecast call returns the 45-row forecast plus a string in the second slot. Nothing
        // below asserts on that string.
        var (initializer, _) = Initializer(_ => Task.FromResult<(ForecastV2?, string?)>((Forecast(), "url")));
        var vm = new ForecastViewModel(initializer, null);

        await vm.LoadAsync();
        vm.Apply(vm.ForecastData!, Now); // the fetched forecast again, as of a fixed time

        Assert.Equal("Springfield", vm.LocationName);
        Assert.False(vm.IsBusy);
        Assert.Equal(Cdt, vm.UtcOffset);
        Assert.Equal(new DateTimeOffset(2024, 6, 1, 10, 0, 0, Cdt), vm.AllHours[0].Time); // the 9:00 hour has ended
        Assert.Equal(24, vm.Todays24.Count);
        // Sunset today and sunrise tomorrow fall in the next 24 hours; this morning's sunrise does not.
        Assert.Equal(["Sunset", "Sunrise"], vm.Next24.Where(h => h.IsSunInfo).Select(h => h.TemperatureLabel));
        // The list starts at 10:00, so hours 10 to 20 take indexes 0 to 10. The 20:25 sunset row
        // then sits at index 11, before the 21:00 hour at index 12.
        Assert.True(vm.Next24[11].IsSunInfo && vm.Next24[10].Time.Hour == 20 && vm.Next24[12].Time.Hour == 21);
        // The only temperatures among all 45 rows are 58, 70 and 85, so the week's range is 58 to
        // 85.
        Assert.Equal((58d, 85d), (vm.WeekMinTemp, vm.WeekMaxTemp));
        // Temperature 71.4 shows as "71°" and wind direction 315 degrees reads as from the NW. The
        // other labels come from CurrentConditions with imperial units.
        Assert.Equal(("71°", "73°", "55%", "12 mph", "From the NW", "30.01 in", "10 mi"),
            (vm.NowTemperatureLabel, vm.NowFeelsLikeLabel, vm.NowHumidityLabel, vm.NowWindSpeedLabel, vm.NowWindDirectionDescription, vm.NowPressureLabel, vm.NowVisibilityLabel));
        Assert.Equal(("Today text", "Tomorrow text"), (vm.NowForecastText, vm.NowUpcomingForecastText));

        // The day ring (DayArcTemperatureGradient) lays the hours out with DayArcRingLayout.
        var slots = DayArcRingLayout.Build(vm.Todays24.Where(h => !h.IsSunInfo), DayArcRingLayout.NowHour(Now.ToUniversalTime(), vm.UtcOffset));
        Assert.Equal(24, slots.Count);
        // The rows for 1 June start at 09:00, so the 58° reading at 05:00 within these 24 hours
        // can only be the next morning's row.
        Assert.Equal((10, 15, 5), (slots.Single(s => s.IsNow).Hour, slots.Single(s => s.IsHigh).Hour, slots.Single(s => s.IsLow).Hour));

        // Today from 10:00 on and all of tomorrow have 24 hours; the third day is cut short and is not listed.
        Assert.Equal([1, 2], vm.Days.Select(d => d.Date.Day));
        var today = vm.Days[0];
        Assert.Equal(24, today.Hours.Count);
        Assert.Equal(("3 PM", "5 AM", "85°", "58°"), (today.High.HourLabel, today.Low.HourLabel, today.HighTempLabel, today.LowTempLabel));
        // Sky cover is 95% at 10:00 and 11:00 and 20% at 12:00 and 13:00. The first 95% hour (10)
        // is the cloudiest and the first 20% hour (12) the clearest.
        Assert.Equal((10, 12), (today.HighCloud.LocalTime.Hour, today.LowCloud.LocalTime.Hour)); // first of the ties wins
        Assert.Single(today.Hours, h => h.IsHighTemp);
        // In this 24-hour window, 22 hours sit at 95% and 2 at 20%.
        Assert.Equal("Mostly Overcast", today.CloudCoverSummary);
        // The high's colour must equal the shared value-to-colour mapping at 85 in imperial units.
        Assert.Equal(ValueColorMapper.GetColor(85, MeasurementSystemType.Imperial), today.High.TempColor);
    }

    // ------------------------------------------------------------------ rules

    [Fact]
    public async Task LoadAsync_WithoutLocationNothingIsFetched_AndAFailureIsLoggedKeepingTheForecast()
    {
        var calls = 0;
        // The forecast function counts its calls. With no forecast location set, LoadAsync must
        // return without reaching the service.
        var (noLocation, _) = Initializer(_ => { calls++; return Task.FromResult<(ForecastV2?, string?)>((Forecast(), null)); }, hasLocation: false);
        await new ForecastViewModel(noLocation, null).LoadAsync();
        Assert.Equal(0, calls);

        var fail = false;
        // The fail flag lets the same initializer succeed on the first load and throw on the
        // second.
        var (initializer, logged) = Initializer(_ => fail ? throw new HttpRequestException("down") : Task.FromResult<(ForecastV2?, string?)>((Forecast(), null)));
        var vm = new ForecastViewModel(initializer, null);
        await vm.LoadAsync();
        var shown = vm.ForecastData;
        fail = true;
        await vm.LoadAsync();
        // After the failed reload, the first load's forecast object is still shown, the busy flag
        // is cleared, and exactly one exception reached the logger.
        Assert.Same(shown, vm.ForecastData);
        Assert.False(vm.IsBusy);
        Assert.IsType<HttpRequestException>(Assert.Single(logged));
    }

    [Fact]
    public void CalculateXY_PlacesAnglesClockwiseFromTheRight()
    {
        // Radius 50 at 0 degrees from centre (100, 100) lands at (150, 100), so angle zero points
        // right.
        Assert.Equal(new(150f, 100f), ForecastHelpers.CalculateXY(50, 0, 100, 100));
        var below = ForecastHelpers.CalculateXY(50, 90, 100, 100);
        // At 90 degrees the point lies straight below the centre, because screen y grows downward.
        // X is rounded because cos 90° is not exactly zero in floating point.
        Assert.Equal((100f, 150f), (MathF.Round(below.X, 3), below.Y));
        // The ring's first slot centre at the default 310 degree arc: 115 + 0.5 * 310 / 24 degrees.
        var first = ForecastHelpers.CalculateXY(70.5, 115 + 0.5 * 310 / 24d, 100, 100);
        // 115 + 6.458 gives about 121.46 degrees. At radius 70.5 that is roughly 100 - 36.8 across
        // and 100 + 60.1 down.
        Assert.Equal((63.2, 160.1), (Math.Round(first.X, 1), Math.Round(first.Y, 1)));
    }

    [Fact]
    public void SummarizeCloudCover_NamesTheBandMostHoursShare()
    {
        Assert.Equal("Overcast", DayForecastViewModel.SummarizeCloudCover([90, 100, 95]));
        // A unanimous set gives the plain band name, while two of three hours in one band give
        // "Mostly" plus that band's name.
        Assert.Equal("Mostly Cloudy", DayForecastViewModel.SummarizeCloudCover([75, 80, 5]));
        Assert.Equal("Mostly Patchy", DayForecastViewModel.SummarizeCloudCover([40, 69, 15, 20])); // a tie goes to the cloudier band
        // 0 and 14.9 both count as clear, so the clear band's upper edge lies above 14.9.
        Assert.Equal("Clear", DayForecastViewModel.SummarizeCloudCover([0, 14.9]));
    }

    // ------------------------------------------------------------------ helpers

    /// <summary>Hourly rows from 09:00 on 1 June to 05:00 on 3 June (CDT): 85° at 15:00, 58° at 05:00, 70° otherwise;
    /// sky cover 20% at noon and 1 PM, 95% otherwise.</summary>
    static ForecastV2 Forecast()
    {
        // Index 44 is 44 hours after 09:00 on 1 June, which is 05:00 on 3 June. That leaves the
        // third day only six rows, 00:00 to 05:00.
        var start = new DateTimeOffset(2024, 6, 1, 9, 0, 0, Cdt);
        var hours = Enumerable.Range(0, 45).Select(i => start.AddHours(i)).Select(t => new Hour
        {
            Time = t,
            Temperature = t.Hour switch { 15 => 85, 5 => 58, _ => 70 },
            SkyCover = t.Hour is 12 or 13 ? 20 : 95,
            PrecipitationProbablity = 10,
            WindSpeed = 8,
            WindDirection = 200,
            Icon = "Cloudy"
        }).ToList();
        // Each day's sunrise at 05:15 and sunset at 20:25 become the sun rows that the view model
        // slots between hours.
        Day DayOf(int day, string text) => new()
        {
            Date = new DateTimeOffset(2024, 6, day, 0, 0, 0, Cdt),
            Sunrise = new DateTimeOffset(2024, 6, day, 5, 15, 0, Cdt),
            Sunset = new DateTimeOffset(2024, 6, day, 20, 25, 0, Cdt),
            MoonPhase = 0.3,
            Text = text
        };
        return new ForecastV2
        {
            Hourly = hours,
            Daily = [DayOf(1, "Today text"), DayOf(2, "Tomorrow text"), DayOf(3, "Later")],
            Current = new CurrentConditions
            {
                Temperature = 71.4, FeelsLike = 73, Humidity = 55, DewPoint = 54, Visibility = 10, Pressure = 30.01,
                WindSpeed = 12, WindDirection = 315, Icon = "PartlyCloudy"
            }
        };
    }

    /// <summary>
    /// Returns the initializer together with the list its logger fills. getForecast receives the
    /// service call's arguments and supplies its result.
    /// </summary>
    static (IForecastInitializer, List<Exception>) Initializer(Func<object?[], object?> getForecast, bool hasLocation = true)
    {
        // A null forecast location is the case in which LoadAsync fetches nothing.
        IPoint? location = hasLocation ? new SimpleLocation(41.9, -87.6) : null;
        var logged = new List<Exception>();
        var service = Stub<IForecastService>.With(
            ("GetForecastAsync", getForecast),
            ("GetForecastLocationNameAsync", Task.FromResult<string?>("Springfield")));
        var settings = Stub<IClientSettings>.With(("ForecastLocation", location));
        // Only an exception passed as the first argument of Log is recorded.
        var logger = Stub<ILanviTixLogger>.With(("Log", (Func<object?[], object?>)(a => { if (a[0] is Exception ex) logged.Add(ex); return null; })));
        var initializer = Stub<IForecastInitializer>.With(
            ("ForecastService", service), ("ClientSettings", settings),
            ("Logger", logger), ("StringResourceObtainer", Stub<IStringResourceObtainer>.Of()));
        return (initializer, logged);
    }
}
