/*
 * Code-behind for a settings blade page: a clicked item's bound attribution is handed to the
 * page's view model to open.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    using LanviTix.WinUI.Presentation.Models;
    using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
    using LanviTix.WinUI.Resources;
    using global::WinRT;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;
    using Windows.System;

    public sealed partial class AttributionsPage : BladePage
    {
        /// <summary>
        /// Null until a view model is assigned; a view model of another type makes this cast throw.
        /// </summary>
        public AttributionsPageVM? ViewModel => (AttributionsPageVM?)PageViewModel;

        public AttributionsPage()
        {
            this.InitializeComponent();
        }

        private void OnAttributionClick(object sender, RoutedEventArgs e)
        {
            // The clicked element's DataContext carries its attribution, and clicks on anything
            // else are ignored.
            if (sender is FrameworkElement element &&
                element.DataContext is TectonicAttribution attribution)
            {
                ViewModel?.OpenAttribution(attribution);
            }
        }
    }
}
