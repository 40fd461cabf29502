/*
 * Exposes the base page's view model as a WeatherAlertV2PageVM and makes it the page's DataContext
 * when OnViewModelCreated runs.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages {
    public sealed partial class WeatherAlertV2Page : MapObjectDetailPage {
        /// <summary>
        /// The cast throws if PageViewModel holds another type.
        /// </summary>
        public WeatherAlertV2PageVM ViewModel => (WeatherAlertV2PageVM)PageViewModel;

        public WeatherAlertV2Page() {
            InitializeComponent();
        }

        protected override void OnViewModelCreated() {
            DataContext = ViewModel;
        }
    }
}
