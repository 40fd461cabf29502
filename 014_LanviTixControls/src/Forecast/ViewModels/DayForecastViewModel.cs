using System.Globalization;
using LanviTix.Languages;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Models.ColorMaps;
using LanviTix.WinUI.Core.Models.Forecast;
using LanviTix.WinUI.Core.StaticHelpers;
using Microsoft.UI.Xaml.Media;

namespace LanviTix.Controls.Forecast.ViewModels;

/// <summary>
/// One day of the daily forecast: its 24 hours for the temperature and cloud cover bars, with the
/// warmest, coolest, cloudiest and clearest hour marked, and a one-word cloud cover summary.
/// </summary>
public class DayForecastViewModel
{
    public DayForecastViewModel(Day day, IReadOnlyList<Hour> hours, MeasurementSystemType measurementSystem)
    {
        Date = day.Date;
        MoonPhase = day.MoonPhase;
        Hours = hours.Select(h => new DayHourlyViewModel
        {
            LocalTime = h.Time,
            Temperature = h.Temperature,
            PrecipitationPercent = h.PrecipitationProbablity,
            CloudCover = h.SkyCover,
            TempColor = ValueColorMapper.GetColor(h.Temperature, measurementSystem),
            // The cloud colours are banded over 0..1, the sky cover comes in percent.
            CloudColor = ValueColorMapper.GetColor(h.SkyCover / 100d, measurementSystem, false, MapSource.MapType.Cloudcover)
        }).ToList();

        // MaxBy and MinBy keep the first hour on a tie, so exactly one hour carries each mark.
        High = Hours.MaxBy(h => h.Temperature)!;
        Low = Hours.MinBy(h => h.Temperature)!;
        HighCloud = Hours.MaxBy(h => h.CloudCover)!;
        LowCloud = Hours.MinBy(h => h.CloudCover)!;
        High.IsHighTemp = Low.IsLowTemp = HighCloud.IsHighCloud = LowCloud.IsLowCloud = true;
        CloudCoverSummary = SummarizeCloudCover(Hours.Select(h => h.CloudCover));
    }

    public DateTimeOffset Date { get; }

    /// <summary>
    /// 0 is a new moon, 0.5 a full moon.
    /// </summary>
    public double MoonPhase { get; }

    public List<DayHourlyViewModel> Hours { get; }

    public DayHourlyViewModel High { get; }

    public DayHourlyViewModel Low { get; }

    public DayHourlyViewModel HighCloud { get; }

    public DayHourlyViewModel LowCloud { get; }

    public string DayLabel => Date.ToString("dddd d", CultureInfo.CurrentCulture);

    public string HighTempLabel => $"{High.Temperature:0}°";

    public string LowTempLabel => $"{Low.Temperature:0}°";

    public Brush HighTempBrush => new SolidColorBrush(High.TempColor);

    public Brush LowTempBrush => new SolidColorBrush(Low.TempColor);

    public string HighCloudLabel => $"{HighCloud.CloudCover:0}%";

    public string LowCloudLabel => $"{LowCloud.CloudCover:0}%";

    public Brush HighCloudBrush => new SolidColorBrush(HighCloud.CloudColor);

    public Brush LowCloudBrush => new SolidColorBrush(LowCloud.CloudColor);

    public string CloudCoverSummary { get; }

    /// <summary>
    /// Each hour falls in a band by its sky cover in percent: overcast from 90, cloudy from 70, patchy
    /// from 40, hazy from 15, clear below. The day is named after the band most of its hours share (the
    /// cloudier band on a tie), plainly when every hour is in it and "Mostly …" otherwise.
    /// </summary>
    public static string SummarizeCloudCover(IEnumerable<double> skyCoverPercent)
    {
        var bands = skyCoverPercent.Select(c => c switch { >= 90 => 0, >= 70 => 1, >= 40 => 2, >= 15 => 3, _ => 4 }).ToList();
        var top = bands.GroupBy(b => b).OrderByDescending(g => g.Count()).ThenBy(g => g.Key).First();
        var all = top.Count() == bands.Count;
        var text = Localized.Controls.Dayforecastviewmodel;
        return top.Key switch
        {
            0 => all ? text.Overcast : text.MostlyOvercast,
            1 => all ? text.Cloudy : text.MostlyCloudy,
            2 => all ? text.Patchy : text.MostlyPatchy,
            3 => all ? text.Hazy : text.MostlyHazy,
            _ => all ? text.Clear : text.MostlyClear
        };
    }
}
