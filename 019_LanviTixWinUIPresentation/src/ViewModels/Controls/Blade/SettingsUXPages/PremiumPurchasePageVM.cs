/*
 * Backs the premium purchase blade page. It holds the preview images and two visibility flags
 * fixed from license state at construction. The monthly and yearly handlers request a store
 * purchase and log it. On a fresh success they rebuild licenses and report analytics, and then
 * they navigate back. When the page's navigation parameter becomes a PremiumPurchasePageMessage,
 * its details message is stored and the view's learn-more callback runs, if one is set.
 */
using LanviTix.Languages;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Presentation.Classes.Blade.Messages;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Threading.Tasks;
using Windows.Devices.Sensors;
using Windows.Services.Store;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

public class PremiumPurchasePageVM : BladePageVM
{
    /// <summary>
    /// Holds the details from the last PremiumPurchasePageMessage parameter and stays null until
    /// one arrives.
    /// </summary>
    private PremiumDetailsMessage? _premiumDetailsMessage;
    /// <summary>
    /// This is the same instance as LanviTixApp, and IsPro reads through it.
    /// </summary>
    private readonly ILanviTixApp _lanviTixApp;

    public ILicenseService LicenseService { get; }
    public IAnalyticsService AnalyticsService { get; }

    public ObservableCollection<Photo> PrettyPictures { get; }
    public ILanviTixLogger Logger { get; }
    public ILanviTixApp LanviTixApp { get; }

    public PremiumPurchasePageVM(ILanviTixLogger logger, IFrameContainer frameContainer, ILanviTixApp lanviTixApp, IIdentityServices identityServices, IAnalyticsService analyticsService) : base(frameContainer)
    {
        Logger = logger;
        LanviTixApp = lanviTixApp;
        LicenseService = identityServices.LicenseService;
        AnalyticsService = analyticsService;
        _lanviTixApp = lanviTixApp;

        PrettyPictures = new ObservableCollection<Photo>(new List<Photo>()
        {
            new("ms-appx:///lanvitix.winui.resources/Assets/perstation_purchpreview.png"),
            new("ms-appx:///lanvitix.winui.resources/Assets/hurricane_purchpreview2.png")
        });


        // These get-only flags are decided once here. With ads active, the premium feature list is
        // hidden and the summary text is shown; otherwise it is the reverse.
        if (LicenseService.AreAdsActive)
        {
            LanviTixPremiumListVisibility = Visibility.Collapsed;
            SummaryTextBlockVisibility = Visibility.Visible;
        }
        else
        {
            LanviTixPremiumListVisibility = Visibility.Visible;
            SummaryTextBlockVisibility = Visibility.Collapsed;
        }

        // Subscribing lets a navigation parameter that arrives after construction fill in the
        // details message.
        ParameterChanged += PremiumPurchasePageVM_ParameterChanged;
    }

    public PremiumDetailsMessage? PremiumDetailsMessage
    {
        get
        {
            return _premiumDetailsMessage;
        }

        set
        {
            // Change notification is raised only when the new value differs from the stored one.
            this.RaiseAndSetIfChanged(ref _premiumDetailsMessage, value);
        }
    }

    public override string Title => Localized.Presentation.Premiumpurchasepage.Title;

    public Orientation DisplayOrientation { get; set; }

    /// <summary>
    /// Shown unless the page was opened for a promotion.
    /// </summary>
    public Visibility LanviTixPremiumLearnMoreVisibility => IsForPromo is false ? Visibility.Visible : Visibility.Collapsed;

    public bool IsForPromo { get; set; }

    /// <summary>
    /// Read from the app configuration on every access rather than cached.
    /// </summary>
    public bool IsPro => _lanviTixApp.AppConfiguration.IsPro;

    public Visibility LanviTixPremiumListVisibility { get; }

    public Visibility SummaryTextBlockVisibility { get; }

    public async Task PurchaseMonthlyButtonClickAsync()
    {
        (StorePurchaseStatus purchaseStatus, StoreProduct product) ret = await LicenseService.RequestStorePurchaseAsync(LicenseLevelType.Premium, LicenseDurationType.Monthly);
        // AlreadyPurchased is logged like a success. Only Succeeded rebuilds licenses and reports
        // analytics, so a repeat purchase is not reported as a new subscription.
        if (ret.purchaseStatus == StorePurchaseStatus.Succeeded || ret.purchaseStatus == StorePurchaseStatus.AlreadyPurchased)
        {
            Logger.LogEvent("LanviTix Premium Purchased");

            if (ret.purchaseStatus == StorePurchaseStatus.Succeeded)
            {
                LicenseService.RebuildLicenses();
                AnalyticsService.MonthlyTrialSubscriptionStarted(ret.product!);
            }
        }

        // Runs whatever the purchase status, including cancellation or failure.
        FrameContainer.GoBack();
    }

    public async Task PurchaseYearlyButtonClickAsync()
    {
        (StorePurchaseStatus purchaseStatus, StoreProduct product) ret = await LicenseService.RequestStorePurchaseAsync(LicenseLevelType.Premium, LicenseDurationType.Yearly);
        // Mirrors the monthly flow, differing only in the duration requested and the analytics
        // call.
        if (ret.purchaseStatus == StorePurchaseStatus.Succeeded || ret.purchaseStatus == StorePurchaseStatus.AlreadyPurchased)
        {
            Logger.LogEvent("LanviTix Premium Purchased");

            if (ret.purchaseStatus == StorePurchaseStatus.Succeeded)
            {
                LicenseService.RebuildLicenses();
                AnalyticsService.YearlyPremiumSubscriptionStarted(ret.product!);
            }
        }

        FrameContainer.GoBack();
    }

    public async Task GotoRestorePurchasesPageAsync()
    {
        // Navigates without a parameter.
        FrameContainer.Navigate<RestorePurchasesPage>();
    }

    
    private void PremiumPurchasePageVM_ParameterChanged(object? sender, EventArgs e)
    {
        OnParameterChanged();
    }

    private void OnParameterChanged()
    {
        // Any other parameter type is ignored and keeps the previous details message.
        if (Parameter is PremiumPurchasePageMessage message)
        {
            PremiumDetailsMessage = message.PremiumDetailsMessage;
            if (OpenLearnMorePremiumDetails is not null)
            {
                // Runs after the details are stored, so the view's handler can read
                // PremiumDetailsMessage.
                OpenLearnMorePremiumDetails();
            }
        }
    }

    /// <summary>
    /// Assigned by the view. While it is null, a parameter change stores the message but opens
    /// nothing.
    /// </summary>
    public Action? OpenLearnMorePremiumDetails { get; set; }
    
    /// <summary>
    /// Wraps an image URI so the view can bind PrettyPictures items to Thumbnail.
    /// </summary>
    public class Photo
    {
        public Photo(string thumbnail)
        {
            Thumbnail = thumbnail;
        }

        public string Thumbnail { get; set; }
    }
}
