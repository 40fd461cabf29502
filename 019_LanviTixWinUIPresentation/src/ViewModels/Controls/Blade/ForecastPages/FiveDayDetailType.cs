/*
 * Which measure the five-day forecast detail shows: temperature, precipitation, wind or cloud.
 */
namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.ForecastPages;

public enum FiveDayDetailType
{
	Temp = 0,
	Precip = 1,
	Wind = 2,
	Cloud = 3
}
