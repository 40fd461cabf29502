/*
 * Holds one hourly chart point: its local time, scaled temperature and precipitation probability.
 */
using System;
using ReactiveUI;

namespace LanviTix.Controls.Forecast.ViewModels;

public class ChartSeriesItemViewModel : ReactiveObject
{
    public DateTimeOffset? Time { get; set; }

    public double? TemperatureRatio { get; set; }

    public double? PrecipitationProbability { get; set; }
}
