/*
 * Blade section that opens ForecastBlade as its first page when first selected, and subscribes its
 * own Forecast_Unloaded handler at construction.
 */
using LanviTix.WinUI.Presentation.Controls.Blade.ForecastPages;
using Microsoft.UI.Xaml;

namespace LanviTix.WinUI.Presentation.Controls.Blade;

public partial class Forecast : BladeSection
{
    public Forecast()
    {
        Unloaded += Forecast_Unloaded;
    }

    private void Forecast_Unloaded(object sender, RoutedEventArgs e)
    {
    }

    public override Type? GetFirstNavigationPageType()
    {
        return typeof(ForecastBlade);
    }

}
