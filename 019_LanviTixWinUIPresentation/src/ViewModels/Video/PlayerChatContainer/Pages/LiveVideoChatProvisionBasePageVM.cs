/*
 * Serves as the shared base for provisioning pages that react to sign-in changes. While a page is
 * loaded or navigated to, it listens to the client settings. Any change to UserAcmeMsalInfo queues
 * navigation to the loading page, which then chooses the next step. The listener is removed on
 * navigating away or when IsSelected turns false. Every subscription first removes the handler and
 * then adds it, so repeated load and navigation calls leave at most one handler. The loading step
 * runs through an overridable queue method, clears the back stack, and on error logs the exception
 * and shows the exception page.
 */
using CommunityToolkit.WinUI.Hack;
using Acme.Core;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
namespace LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.Pages;

public abstract class LiveVideoChatProvisionBasePageVM : Controls.Blade.BladePageVM
{
    /// <summary>
    /// It must implement INotifyPropertyChanged, because every subscription casts it, and a failed
    /// cast throws InvalidCastException.
    /// </summary>
    private IClientSettings clientSettings;
    private Microsoft.Extensions.Logging.ILogger logger;
    private IFrameContainer frameContainer;
    private IWinUISyncProvider winUISyncProvider;

    public LiveVideoChatProvisionBasePageVM(ILanviTixLogger logger,
        IClientSettings clientSettings,
        IFrameContainer frameContainer,
        IWinUISyncProvider winUISyncProvider)
        : base(frameContainer)
    {
        this.clientSettings = clientSettings;
        this.logger = logger;
        this.frameContainer = frameContainer;
        this.winUISyncProvider = winUISyncProvider;

        // Watches its own properties so that deselection can detach the settings listener.
        this.PropertyChanged += LiveVideoChatProvisionBasePageVM_PropertyChanged;
    }

    private void LiveVideoChatProvisionBasePageVM_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only deselection acts here; becoming selected again does not resubscribe, which is left
        // to load and OnNavigatedTo.
        if (e.PropertyName == "IsSelected")
        {
            if (!IsSelected)
            {
                ((INotifyPropertyChanged)clientSettings).PropertyChanged -= ClientSettings_PropertyChanged;
            }
        }
    }

    /// <summary>
    /// Subscribes only after the base load completes; remove-then-add prevents a duplicate if
    /// OnNavigatedTo has already subscribed.
    /// </summary>
    public override async Task OnBladePageLoadedAsync()
    {
        await base.OnBladePageLoadedAsync();

        ((INotifyPropertyChanged)clientSettings).PropertyChanged -= ClientSettings_PropertyChanged;
        ((INotifyPropertyChanged)clientSettings).PropertyChanged += ClientSettings_PropertyChanged;
    }

    public override void OnNavigatedTo()
    {
        base.OnNavigatedTo();

        ((INotifyPropertyChanged)clientSettings).PropertyChanged -= ClientSettings_PropertyChanged;
        ((INotifyPropertyChanged)clientSettings).PropertyChanged += ClientSettings_PropertyChanged;
    }

    /// <summary>
    /// Detaches so a page that is no longer shown does not redirect the frame when sign-in info
    /// changes.
    /// </summary>
    public override void OnNavigatingFrom()
    {
        base.OnNavigatingFrom();

        ((INotifyPropertyChanged)clientSettings).PropertyChanged -= ClientSettings_PropertyChanged;
    }

    private void ClientSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Any change to this property triggers the move, including sign-out; the loading page then
        // sends the user to authentication or registration.
        if (e.PropertyName == nameof(IClientSettings.UserAcmeMsalInfo))
        {
            this.TryToGotoLoadingPage();
        }
    }

    protected void TryToGotoLoadingPage()
    {
        // Fire-and-forget; callers return at once, and the navigation runs later through the sync
        // provider's queue.
        _ = Task.Run(() =>
        {
            this.WinUISyncProviderQueueEnqueueAsync(async () =>
            {
                try
                {
                    this.FrameContainer.Navigate<Presentation.Controls.Video.LiveVideoChatProvisionLoadingPage>();
                    // Clears history so back cannot return to the page that triggered the move.
                    this.FrameContainer.ClearBackStack();
                }
                catch (Exception ex)
                {
                    logger.LogException(ex);
                    this.FrameContainer.Navigate<Presentation.Controls.Video.LiveVideoChatProvisionExceptionPage>();
                }
            });
        });
    }

    /// <summary>
    /// Virtual so a derived class can replace how the work is queued; the default awaits the
    /// provider's Queue.
    /// </summary>
    public virtual async Task WinUISyncProviderQueueEnqueueAsync(Func<Task> function)
    {
        await this.winUISyncProvider.Queue.EnqueueAsync(function);
    }
}
