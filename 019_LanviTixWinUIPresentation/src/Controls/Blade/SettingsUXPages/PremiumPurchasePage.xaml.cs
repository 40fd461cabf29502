using Microsoft.UI.Xaml;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

/// <summary>Premium purchase: the monthly (trial) and yearly Store purchases and the way to restore purchases.</summary>
public sealed partial class PremiumPurchasePage : BladePage
{
    public PremiumPurchasePageVM ViewModel => (PremiumPurchasePageVM)PageViewModel!;

    public PremiumPurchasePage() => InitializeComponent();

    private async void OnPurchaseMonthlyClick(object sender, RoutedEventArgs e) => await ViewModel.PurchaseMonthlyButtonClickAsync();

    private async void OnPurchaseYearlyClick(object sender, RoutedEventArgs e) => await ViewModel.PurchaseYearlyButtonClickAsync();

    private async void OnRestoreClick(object sender, RoutedEventArgs e) => await ViewModel.GotoRestorePurchasesPageAsync();
}
