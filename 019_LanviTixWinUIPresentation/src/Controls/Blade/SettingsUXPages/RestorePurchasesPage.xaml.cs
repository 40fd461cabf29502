/*
 * Page deriving from BladePage that loads its XAML and exposes the inherited PageViewModel as a
 * RestorePurchasesPageVM.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages
{
    public sealed partial class RestorePurchasesPage : BladePage
    {
        /// <summary>
        /// The cast throws InvalidCastException when PageViewModel holds an object of another type.
        /// </summary>
        public RestorePurchasesPageVM ViewModel => (RestorePurchasesPageVM)PageViewModel;

        public RestorePurchasesPage()
        {
            InitializeComponent();
        }
    }
}
