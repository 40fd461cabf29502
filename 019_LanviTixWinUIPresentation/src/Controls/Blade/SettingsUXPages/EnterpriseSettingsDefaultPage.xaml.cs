/*
 * Code-behind for a blade page that exposes the base page's view model as its enterprise settings
 * type and keeps the page instance cached between navigations.
 */
using Microsoft.UI.Xaml.Navigation;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    public sealed partial class EnterpriseSettingsDefaultPage : BladePage
    {
        /// <summary>
        /// Null when no view model is set; throws InvalidCastException if the base view model has
        /// another type.
        /// </summary>
        public EnterpriseSettingsDefaultPageVM? ViewModel
            => (EnterpriseSettingsDefaultPageVM?)base.PageViewModel;

        public EnterpriseSettingsDefaultPage()
        {
            this.InitializeComponent();
            // Lets a frame reuse this instance and its state on return.
            this.NavigationCacheMode = NavigationCacheMode.Enabled;
        }
    }
}
