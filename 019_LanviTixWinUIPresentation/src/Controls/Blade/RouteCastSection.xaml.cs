/*
 * A blade section that navigates its frame container to the RouteCastBlade page every time it is
 * loaded, and whose unload handler does nothing.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Blade
{
    public class RouteCast : BladeSection
    {
        public RouteCast()
        {
            Loaded += RouteCastBladeSection_Loaded;
            Unloaded += RouteCastBladeSection_Unloaded;
        }

        private void RouteCastBladeSection_Loaded(object sender, RoutedEventArgs e)
        {
            FrameContainer.Navigate(typeof(RouteCastPages.RouteCastBlade));
        }

        private void RouteCastBladeSection_Unloaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
