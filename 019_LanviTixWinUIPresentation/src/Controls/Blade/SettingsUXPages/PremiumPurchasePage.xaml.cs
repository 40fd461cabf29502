using Microsoft.UI.Xaml;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

/// <summary>Premium purchase: the monthly (trial) and yearly Store purchases and the way to restore purchases.</summary>
public sealed partial class PremiumPurchasePage : BladePage
{
    public PremiumPurchasePageVM ViewModel => (PremiumPurchasePageVM)PageViewModel!;

    public PremiumPurchasePage() => InitializeComponent();

    /// <summary>
    /// The details the page is opened with (e.g. from RouteCast) reach the view model before this runs, so they
    /// open once the link is on screen; later ones open through the view model.
    /// </summary>
    protected override void OnViewModelCreated()
    {
        ViewModel.OpenLearnMorePremiumDetails = LearnMoreLink.ShowDetails;
        if (ViewModel.PremiumDetailsMessage is not null) Loaded += ShowDetailsOnLoad;
    }

    private void ShowDetailsOnLoad(object sender, RoutedEventArgs e)
    {
        Loaded -= ShowDetailsOnLoad;
        LearnMoreLink.ShowDetails();
    }

    private async void OnPurchaseMonthlyClick(object sender, RoutedEventArgs e) => await ViewModel.PurchaseMonthlyButtonClickAsync();

    private async void OnPurchaseYearlyClick(object sender, RoutedEventArgs e) => await ViewModel.PurchaseYearlyButtonClickAsync();

    private async void OnRestoreClick(object sender, RoutedEventArgs e) => await ViewModel.GotoRestorePurchasesPageAsync();
}
