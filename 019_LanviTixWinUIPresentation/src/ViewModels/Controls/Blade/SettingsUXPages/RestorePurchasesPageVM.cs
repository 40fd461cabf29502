/*
 * Rebuilds active licenses through the license service when the blade page loads, then sets three
 * bound visibility properties so that one of loading, success or error shows. Each setter raises
 * change notifications through ReactiveUI, so the view follows each step. Accepting returns
 * through the shared frame container.
 */
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using Acme.Core;
using Microsoft.UI.Xaml;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

public partial class RestorePurchasesPageVM(
    ILanviTixLogger logger,
    IFrameContainer frameContainer,
    IIdentityServices identityServices) : BladePageVM(frameContainer)
{
    private ILicenseService LicenseService { get; } = identityServices.LicenseService;

    public ILanviTixLogger Logger { get; } = logger;

    /// <summary>
    /// All three panels are reset first, so a repeated load starts from the loading state rather
    /// than from an earlier result.
    /// </summary>
    public override async Task OnBladePageLoadedAsync()
    {
        LoadingVisibility = Visibility.Visible;
        PurchaseRestorationMessageVisibility = Visibility.Collapsed;
        ExceptionVisibility = Visibility.Collapsed;

        try // Rebuild
        {
            await LicenseService.BuildActiveLicensesAsync(false);

            LoadingVisibility = Visibility.Collapsed;
            PurchaseRestorationMessageVisibility = Visibility.Visible;
            ExceptionVisibility = Visibility.Collapsed;
        }
        catch (Exception ex)
        {
            // A failure is logged and shown in the error panel instead of leaving the load
            // handler.
            Logger.LogException(ex);

            LoadingVisibility = Visibility.Collapsed;
            PurchaseRestorationMessageVisibility = Visibility.Collapsed;
            ExceptionVisibility = Visibility.Visible;
        }
    }

    public override string Title => "Restore Purchases";

    /// <summary>
    /// This has no initializer, so it starts as Visible, the enum's default, and loading shows
    /// before the page loads.
    /// </summary>
    private Visibility loadingVisibility;
    public Visibility LoadingVisibility { get => loadingVisibility; set => this.RaiseAndSetIfChanged(ref loadingVisibility, value); }

    private Visibility purchaseRestorationMessageVisibility = Visibility.Collapsed;
    public Visibility PurchaseRestorationMessageVisibility { get => purchaseRestorationMessageVisibility; set => this.RaiseAndSetIfChanged(ref purchaseRestorationMessageVisibility, value); }

    private Visibility exceptionVisibility = Visibility.Collapsed;
    public Visibility ExceptionVisibility { get => exceptionVisibility; set => this.RaiseAndSetIfChanged(ref exceptionVisibility, value); }

    /// <summary>
    /// The attribute generates an AcceptCommand for the view to bind.
    /// </summary>
    [RelayCommand]
    public async Task AcceptAsync()
    {
        FrameContainer.GoBack();
    }
}
