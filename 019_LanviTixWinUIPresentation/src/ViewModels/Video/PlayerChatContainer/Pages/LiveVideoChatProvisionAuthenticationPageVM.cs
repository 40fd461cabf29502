/*
 * Runs the welcome and sign-in page of the live video chat provisioning flow. On load, if the
 * stored MSAL info is already valid, it queues a move to the loading page through the sync
 * provider and clears the back stack, so back cannot return to sign-in. A failure is logged and
 * leads to the exception page. SignInAsync opens the account settings page. Once the sign-in info
 * changes, the base class's settings listener moves the flow to the loading page.
 */
using ReactiveUI;
using Acme.Core;
using LanviTix.WinUI.Core.StaticHelpers;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
namespace LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.Pages;

public partial class LiveVideoChatProvisionAuthenticationPageVM(ILanviTixLogger logger,
    IClientSettings clientSettings,
    IFrameContainer frameContainer,
    IWinUISyncProvider winUISyncProvider,
    IIdentityServices identityServices) : LiveVideoChatProvisionBasePageVM(logger,
        clientSettings,
        frameContainer,
        winUISyncProvider)
{
    public ILanviTixLogger Logger { get; } = logger;
    public IClientSettings ClientSettings { get; } = clientSettings;
    public IWinUISyncProvider WinUISyncProvider { get; } = winUISyncProvider;

    public override async Task OnBladePageLoadedAsync()
    {
        await base.OnBladePageLoadedAsync();

        // A null ClientSettings and null MSAL info both give false, so the page simply stays open
        // for sign-in.
        if (ClientSettings?.UserAcmeMsalInfo?.IsValid == true)
        {
            // The task is discarded, so the load returns without waiting for the navigation, and
            // an exception thrown by the enqueue call itself goes unobserved.
            _ = Task.Run(() =>
            {
                this.WinUISyncProvider.EnqueueAsync(async () =>
                {
                    try
                    {
                        this.FrameContainer.Navigate<Presentation.Controls.Video.LiveVideoChatProvisionLoadingPage>();
                        // Clearing after navigating makes the loading page the root of the frame.
                        this.FrameContainer.ClearBackStack();
                    }
                    catch (Exception ex)
                    {
                        this.Logger.LogException(ex);
                        this.FrameContainer.Navigate<Presentation.Controls.Video.LiveVideoChatProvisionExceptionPage>();
                    }
                });
            });
        }
    }

    public override string Title => Languages.Localized.Chat.Provision.WelcomeTitle!;

    public IMSAuthService MSAuthService { get; } = identityServices.MSAuthService;

    [RelayCommand]
    public async Task SignInAsync()
    {
        this.FrameContainer.Navigate<Presentation.Controls.Blade.SettingsUXPages.LanviTixAccountPage>(
            new Presentation.ViewModels.Controls.Blade.SettingsUXPages.LanviTixAccountPageVM.NavigationOptions(true));
    }

    /// <summary>
    /// Computed on every read from the current settings; nothing in this class raises a change
    /// notification for it.
    /// </summary>
    public bool IsSignedIn
        => ClientSettings.UserAcmeMsalInfo.IsValid == true;

    #region IsAwaitingAccountOperation Property

    private bool _IsAwaitingAccountOperation = false;
    public Boolean IsAwaitingAccountOperation
    {
        get => _IsAwaitingAccountOperation;
        // ReactiveUI's RaiseAndSetIfChanged stores the value and raises PropertyChanged only when
        // the new value differs from the old one.
        set => this.RaiseAndSetIfChanged(ref _IsAwaitingAccountOperation, value);
    }

    #endregion IsAwaitingAccountOperation Property
}
