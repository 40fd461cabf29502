/*
 * Lists the four kinds of detail a five-day forecast view can show.
 */
namespace LanviTix.Controls.Forecast.ViewModels
{
    public enum FiveDayDetailType
    {
        Temp,
        Precip,
        Wind,
        Cloud
    }
}
