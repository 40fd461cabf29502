/*
 * Holds the main page's popover and banner state for binding. The constructor subscribes to the
 * popover and banner streams of the what's-new service, skipping null items; each arrival sets the
 * bound properties and builds a view that gets this view model. Premium trial messages come
 * through a subject whose observer is handed to the service, and each one becomes a messenger
 * request that opens the premium purchase page in the Layers blade. All subscriptions go into
 * _disposables and end on Dispose.
 */
using Acme.Core.Messaging;
using CommunityToolkit.Mvvm.Messaging;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Classes.Blade.Messages;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Services.Messaging;
using LanviTix.WinUI.Services.Messaging.Models;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using ReactiveUI;
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using TectonicWinUI;
using Visibility = Microsoft.UI.Xaml.Visibility;

namespace LanviTix.WinUI.Presentation.ViewModels;

public sealed class MainPageMessagesVM : ReactiveObject, IDisposable
{
    private readonly IMessenger _messenger;
    private readonly IClientSettings _clientSettings;
    /// <summary>
    /// Bridges the service to this class: the service pushes through PremiumTrialModelObserver, and
    /// HookupNotificationObservables subscribes.
    /// </summary>
    private readonly Subject<PremiumTrialModel> _premiumTrialModelSubject = new();
    /// <summary>
    /// Owns the three subscriptions made in HookupNotificationObservables.
    /// </summary>
    private readonly CompositeDisposable _disposables = new();

    public MainPageMessagesVM(IWhatsNewService whatsNewService, IMessenger messenger, IClientSettings clientSettings)
    {
        _messenger = messenger;
        _clientSettings = clientSettings;
        HookupNotificationObservables(whatsNewService);
    }

    // Notify notification
    private int _notifyWidth = 600;
    /// <summary>
    /// Popover state; NotifyWidth starts at 600 and ShowNotifyDuration at 0 until they are set.
    /// </summary>
    private bool _isNotifyVisible;
    private bool _showNotifyDismissButton;
    private int _showNotifyDuration;

    /// <summary>
    /// AsObserver lets the service push values without getting the subject itself to subscribe to
    /// or complete.
    /// </summary>
    public IObserver<PremiumTrialModel> PremiumTrialModelObserver =>
        _premiumTrialModelSubject.AsObserver();

    public bool IsNotifyVisible
    {
        get => _isNotifyVisible;
        set => this.RaiseAndSetIfChanged(ref _isNotifyVisible, value);
    }

    public bool ShowNotifyDismissButton
    {
        get => _showNotifyDismissButton;
        set => this.RaiseAndSetIfChanged(ref _showNotifyDismissButton, value);
    }

    public int ShowNotifyDuration
    {
        get => _showNotifyDuration;
        set => this.RaiseAndSetIfChanged(ref _showNotifyDuration, value);
    }

    /// <summary>
    /// Raises no change notification; OnInvestmentPopover sets it before IsNotifyVisible, so the
    /// element is in place when visibility changes.
    /// </summary>
    public UIElement? NotifyUIElement { get; set; }
    public int NotifyWidth
    {
        get => _notifyWidth;
        set => this.RaiseAndSetIfChanged(ref _notifyWidth, value);
    }

    // Banners
    private UIElement? _bannerUIElement;
    private bool _isInfoBarIconVisible;
    private AcmeMessage? _bannerMessage;
    private Brush? _infoBarBackground;
    private bool _isInfoBarOpen;
    private InfoBarSeverity _infoBarSeverity;
    private string? _infoBarTitle;
    private string? _infoBarMessage;

    public UIElement? BannerUIElement
    {
        get => _bannerUIElement;
        set => this.RaiseAndSetIfChanged(ref _bannerUIElement, value);
    }

    public bool IsInfoBarIconVisible
    {
        get => _isInfoBarIconVisible;
        set => this.RaiseAndSetIfChanged(ref _isInfoBarIconVisible, value);
    }

    public AcmeMessage? BannerMessage
    {
        get => _bannerMessage;
        set => this.RaiseAndSetIfChanged(ref _bannerMessage, value);
    }

    public Brush? InfoBarBackground
    {
        get => _infoBarBackground;
        set => this.RaiseAndSetIfChanged(ref _infoBarBackground, value);
    }

    public bool IsInfoBarOpen
    {
        get => _isInfoBarOpen;
        set => this.RaiseAndSetIfChanged(ref _isInfoBarOpen, value);
    }

    public InfoBarSeverity InfoBarSeverity
    {
        get => _infoBarSeverity;
        set => this.RaiseAndSetIfChanged(ref _infoBarSeverity, value);
    }

    public string? InfoBarTitle
    {
        get => _infoBarTitle;
        set => this.RaiseAndSetIfChanged(ref _infoBarTitle, value);
    }

    public string? InfoBarMessage
    {
        get => _infoBarMessage;
        set => this.RaiseAndSetIfChanged(ref _infoBarMessage, value);
    }

    // visibility
    public Visibility MessageBannerV3Visibility => _clientSettings.AreV3MessagesActivated ? Visibility.Visible : Visibility.Collapsed;

    private void HookupNotificationObservables(IWhatsNewService whatsNewService)
    {
        whatsNewService.OnInvestmentPopover
            .Where(popover => popover != null)
            .Subscribe(OnInvestmentPopover)
            .DisposeWith(_disposables);

        whatsNewService.OnMessageBanner
            .Where(banner => banner != null)
            .Subscribe(OnMessageBanner)
            .DisposeWith(_disposables);

        // The service gets the observer here, and the subscription below turns each pushed model
        // into navigation.
        whatsNewService.SetPremiumTrialMessageObserver(PremiumTrialModelObserver);
        _premiumTrialModelSubject
            .AsObservable()
            .Subscribe(OnPremiumTrialMessage)
            .DisposeWith(_disposables);
    }

    /// <summary>
    /// The model's content is not read, so every premium trial message sends the same navigation
    /// request; with a null messenger nothing is sent.
    /// </summary>
    private void OnPremiumTrialMessage(PremiumTrialModel model)
    {
        _messenger?.Send(new BladeNavigationMessage(
            Enums.Blade.BladeSectionType.Layers,
            typeof(PremiumPurchasePage)));
    }

    void OnMarketingBanner(MarketingBannerModel model)
    {
    }

    private void OnInvestmentPopover(InvestmentPopoverModel model)
    {
        NotifyUIElement = new Views.Notifications.InvestmentPopoverView(model, this);
        ShowNotifyDismissButton = true;
        IsNotifyVisible = true;
    }

    private void OnMessageBanner(AcmeMessage model)
    {
        BannerMessage = model;

        // A blank title leaves the previous banner's InfoBarTitle in place.
        if (!String.IsNullOrWhiteSpace(model.Title))
        {
            InfoBarTitle = model.Title;
        }

        // Content is always copied, even when it is null.
        InfoBarMessage = model.Content;

        // Warning maps to Warning and Danger maps to Error; every other style is Informational and
        // shows no icon.
        InfoBarSeverity severity = model.BannerStyleType switch
        {
            BannerStyleType.Warning => InfoBarSeverity.Warning,
            BannerStyleType.Danger => InfoBarSeverity.Error,
            _ => InfoBarSeverity.Informational
        };

        InfoBarSeverity = severity;

        IsInfoBarIconVisible = model.BannerStyleType switch
        {
            BannerStyleType.Warning => true,
            BannerStyleType.Danger => true,
            _ => false
        };

        // The view is built after the info bar properties are set, and the bar opens last.
        BannerUIElement = new Views.Notifications.BannerNotification(model, this);
        IsInfoBarOpen = true;
    }

    /// <summary>
    /// Ends the three subscriptions, so the service's later items no longer reach this instance.
    /// </summary>
    public void Dispose() => _disposables.Dispose();
}
