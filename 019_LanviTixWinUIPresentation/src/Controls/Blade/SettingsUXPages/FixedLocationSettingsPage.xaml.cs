/*
 * Blade settings page that loads its XAML at construction and exposes the inherited view model as
 * its concrete type.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using WinRT;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    public sealed partial class FixedLocationSettingsPage : BladePage
    {
        /// <summary>
        /// Throws InvalidCastException if PageViewModel holds another type; null passes through.
        /// </summary>
        public FixedLocationSettingsPageVM ViewModel => (FixedLocationSettingsPageVM)PageViewModel;

        public FixedLocationSettingsPage()
        {
            this.InitializeComponent();
        }
    }
}
