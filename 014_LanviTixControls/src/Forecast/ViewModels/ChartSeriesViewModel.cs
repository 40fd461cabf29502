/*
 * Builds the chart data for the forecast view from the hourly forecast. Load stores the caller's
 * string-resource source in a static property. It scales each hour's temperature against the
 * week's minimum and range, and shifts each time to the forecast's hour offset. It also sets the
 * caller's chart label to match how many hours are taken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LanviTix.WinUI.Core.Interfaces;
using ReactiveUI;

namespace LanviTix.Controls.Forecast.ViewModels;

public class ChartSeriesViewModel : ReactiveObject
{
    public static IStringResourceObtainer StringResourceObtainer { get; private set; }

    public long? MinTemp { get; set; }

    public long? MaxTemp { get; set; }

    public List<ChartSeriesItemViewModel> Values { get; set; }

    public int UtcOffsetByHour { get; set; }

    public readonly Guid InstanceGuid = Guid.NewGuid();

    internal static ChartSeriesViewModel Load(ForecastViewModel forecastViewModel)
    {
        // This is static, so every instance shares the obtainer from the most recent Load, and it
        // must be set before the string lookups below run.
        StringResourceObtainer = forecastViewModel.StringResourceObtainer;
        var assemblyTools = Assembly.GetExecutingAssembly();

        // These fallbacks apply when the week's extremes are missing, and they give a range of 5.
        var min = forecastViewModel.WeekMinTemp ?? -2;
        var max = forecastViewModel.WeekMaxTemp ?? 3;

        var tempAbsoluteRange = max - min; // from -12°C to 15°C temp, then the magnitude is 27.


        // Held as an int, so the offset is carried in whole hours and reused for each point's
        // time.
        var utcOffset = forecastViewModel.UtcOffset.Hours;


        // 240 hours is ten days and 168 is seven; Take returns fewer points when fewer hours
        // exist.
        var hoursCount = forecastViewModel.AllHours.Count >= 240 ? 240 : 168;

        var tenDaysAtAGlanceText = StringResourceObtainer.GetStringLanguageValue(assemblyTools.GetName().Name,
            "ChartSeriesViewModel", "TenDaysAtAGlance");
        var thisWeekAtAGlanceText = StringResourceObtainer.GetStringLanguageValue(assemblyTools.GetName().Name,
            "ChartSeriesViewModel", "WeekAtAGlance");

        // Uses the same 240-hour threshold as hoursCount, so the label matches the points taken.
        forecastViewModel.ChartSeriesTextLabel = forecastViewModel.AllHours.Count >= 240
            ? tenDaysAtAGlanceText
            : thisWeekAtAGlanceText;


        // Axis bounds are padded by 2 beyond the rounded extremes, and a zero range gives every
        // point ratio 0 instead of dividing by zero. With the fallbacks, min is -2 and max is 3;
        // an hour at 0.5 gives (0.5 + 2) / 5 = 0.5, MinTemp -4 and MaxTemp 5.
        var viewModel = new ChartSeriesViewModel
        {
            MinTemp = (long)(Math.Round(min) - 2),
            MaxTemp = (long)(Math.Round(max) + 2),
            UtcOffsetByHour = utcOffset,
            Values = forecastViewModel.AllHours
                .Select(h => new ChartSeriesItemViewModel
                {
                    Time = h.Time.ToOffset(TimeSpan.FromHours(utcOffset)),
                    PrecipitationProbability = h.PrecipitationProbability,
                    TemperatureRatio = tempAbsoluteRange != 0 ? (h.Temperature - min) / tempAbsoluteRange : 0
                }).Take(hoursCount).ToList()
        };
            
        
        return viewModel;
    }
}
