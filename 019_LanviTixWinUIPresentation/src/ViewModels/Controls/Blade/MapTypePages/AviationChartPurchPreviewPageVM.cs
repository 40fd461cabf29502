/*
 * Runs a purchase preview page for an aviation chart add-on. It fetches the store product from the
 * license service and shows its yearly price, or an error message, while toggling a progress ring.
 * The purchase button is enabled only once a product has been found. The constructor shows loading
 * text and, by default, queues the price load on the UI dispatcher at low priority. After a
 * successful load, a flag makes later loads return at once, while failed loads can be retried.
 * Commands go back, open the premium purchase page, or request the purchase and then rebuild
 * licenses before going back.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using ReactiveUI;
using WinRT;
using StoreProduct = Windows.Services.Store.StoreProduct;
using StorePurchaseStatus = Windows.Services.Store.StorePurchaseStatus;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapTypePages;

/// <summary>
///     Provides the view model content for the aviation chart purchase preview page.
/// </summary>
public partial class AviationChartPurchPreviewPageVM : BladePageVM
{
    private readonly ILicenseService _licenseService;
    /// <summary>
    /// Set only after a price has been shown, so a missing product or a thrown exception leaves it
    /// false and a later call loads again.
    /// </summary>
    private bool _isAviationChartStoreProductInfoLoaded;
    private bool priceLoadingProgressRingIsActive;
    private string priceTextBlockText;
    private bool purchaseButtonIsEnabled;

    /// <summary>
    ///     Creates a new instance of the <see cref="AviationChartPurchPreviewPageVM" /> class.
    /// </summary>
    public AviationChartPurchPreviewPageVM(
        ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer,
        IFrameContainer FrameContainer,
        IWinUISyncProvider winUISyncProvider,
        ILicenseService licenseService,
        bool autoGetAviationChartStoreProduct = true) : base(FrameContainer)
    {
        Logger = logger;
        StringResourceObtainer = stringResourceObtainer;
        WinUISyncProvider = winUISyncProvider;

        PriceTextBlockText = stringResourceObtainer.GetStringLanguageValueOrDefault(
            "AviationChartPurchPreviewPage", "LoadingThreePoints", "Loading...");
        // The button stays disabled until a product is loaded, so a purchase cannot be requested
        // before a price is known.
        PurchaseButtonIsEnabled = false;
        _licenseService = licenseService;

        // Passing false skips the queued load, leaving the caller to invoke
        // GetAviationChartStoreProductAsync itself.
        if (autoGetAviationChartStoreProduct)
            WinUISyncProvider.EnqueueAsync(async () => { await GetAviationChartStoreProductAsync(); },
                DispatcherQueuePriority.Low);
    }

    /// <summary>
    ///     Logger instance.
    /// </summary>
    public ILanviTixLogger Logger { get; }

    /// <summary>
    ///     String resource obtainer instance.
    /// </summary>
    public IStringResourceObtainer StringResourceObtainer { get; }

    /// <summary>
    ///     Winui dispatch queue instance.
    /// </summary>
    public IWinUISyncProvider WinUISyncProvider { get; }

    public bool PriceLoadingProgressRingIsActive
    {
        get => priceLoadingProgressRingIsActive;
        set => this.RaiseAndSetIfChanged(ref priceLoadingProgressRingIsActive, value);
    }

    public string PriceTextBlockText
    {
        get => priceTextBlockText;
        set => this.RaiseAndSetIfChanged(ref priceTextBlockText, value);
    }

    public bool PurchaseButtonIsEnabled
    {
        get => purchaseButtonIsEnabled;
        set => this.RaiseAndSetIfChanged(ref purchaseButtonIsEnabled, value);
    }

    /// <summary>
    ///     Gets the aviation chart store product price and formats the price.
    /// </summary>
    public async Task GetAviationChartStoreProductAsync()
    {
        // Once a product is loaded, later calls change nothing, so the price text and enabled
        // button are kept.
        if (_isAviationChartStoreProductInfoLoaded) return;

        PriceLoadingProgressRingIsActive = true;
        PriceTextBlockText = StringResourceObtainer.GetStringLanguageValueOrDefault(
            "AviationChartPurchPreviewPage", "LoadingThreePoints", "Loading...");
        try
        {
            // The product lookup is synchronous; whether the result counts as available is decided
            // by the overridable IsStoreProductAvailable.
            var result = _licenseService.GetAviationProduct();

            if (IsStoreProductAvailable(result))
            {
                var yearAutoRenew =
                    StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                        "AviationChartPurchPreviewPage", "YearAutoRenew", "/year (auto-renew)") ?? "/year (auto-renew)";
                // The localized suffix is appended directly, so a formatted price of "$9.99" with
                // the default suffix shows "$9.99/year (auto-renew)".
                PriceTextBlockText = GetStoreProductFormattedPrice(result) + yearAutoRenew;
                PurchaseButtonIsEnabled = true;
                _isAviationChartStoreProductInfoLoaded = true;
            }
            else
            {
                PriceTextBlockText = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                    "AviationChartPurchPreviewPage", "ErrorTryAgainMessage", "Error. Please try again") ??
                                     "Error. Please try again";
            }

            // This is reached on both the success and the not-available paths; on an exception,
            // the catch block turns the ring off instead.
            PriceLoadingProgressRingIsActive = false;
        }
        catch (Exception ex)
        {
            // The exception is wrapped with a fixed message before logging, and the original
            // exception is kept as the inner exception.
            var exception = new Exception(
                "Lanvitix.Windows.Common.AviationCharPurchPreview.GetAviationChartStoreProduct Failed", ex);
            Logger.Log(exception);
            PriceLoadingProgressRingIsActive = false;
            PriceTextBlockText = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                "AviationChartPurchPreviewPage", "ErrorTryAgainMessage", "Error. Please try again") ??
                                 "Error. Please try again";
        }
    }

    /// <summary>
    /// Falls back to the English title when the obtainer is null or the lookup returns null.
    /// </summary>
    public override string Title => StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(
        "AviationChartPurchPreviewPage",
        "Title", "Purchase Aviation Layer") ?? "Purchase Aviation Layer";

    [RelayCommand]
    public void Cancel()
    {
        FrameContainer.GoBack();
    }

    [RelayCommand]
    public void LearnMore()
    {
        FrameContainer.Navigate<PremiumPurchasePage>();
    }

    [RelayCommand]
    public async Task PurchaseAsync()
    {
        try
        {
            var result = await _licenseService.RequestAviationPurchaseAsync();

            switch (result)
            {
                // Both statuses mean the user now owns the product, so licenses are rebuilt; any
                // other status skips the rebuild but still navigates back.
                case StorePurchaseStatus.AlreadyPurchased:
                case StorePurchaseStatus.Succeeded:
                    _licenseService.RebuildLicenses();
                    break;
            }

            // If the request or the rebuild throws, the empty catch leaves the page open without
            // navigating back.
            FrameContainer.GoBack();
        }
        catch (Exception)
        {
        }
    }

    protected virtual bool IsStoreProductAvailable(StoreProduct storeProduct)
    {
        // By default, any non-null product is treated as available.
        return storeProduct is not null;
    }

    protected virtual string GetStoreProductFormattedPrice(StoreProduct storeProduct)
    {
        // This is called only after IsStoreProductAvailable returned true, so the default
        // implementation reads Price without a null check.
        return storeProduct.Price.FormattedPrice;
    }
}
