/*
 * Drives the account settings page: sign-in and sign-out through the auth service, account
 * deletion after a confirmation dialog, and localized texts and account details for binding.
 * Signed-in state is never stored here; it is read from ClientSettings.UserAcmeMsalInfo.IsValid on
 * each access, so RaisePropertiesChanged has to run after every account change. When an operation
 * takes effect, it re-registers the device, rebuilds licenses, refreshes bound properties and
 * sends an AccountSessionChangedMessage on WeakReferenceMessenger. Other live instances of this
 * view model receive that message and refresh themselves.
 */
using Acme.Core;

using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.VisualStudio.Threading;
using Microsoft.Windows.System;

using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.IdentityServices;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;

using ReactiveUI;

using System;
using System.Reactive.Disposables;
using System.Threading.Tasks;

using Windows.ApplicationModel.DataTransfer;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

public partial class LanviTixAccountPageVM : BladePageVM
{
    /// <summary>
    /// Passed as the navigation Parameter. When SignInOutAutoGoBack is true, a successful sign-in
    /// or a finished sign-out navigates back, but only if this page is the current one and the
    /// frame can go back.
    /// </summary>
    public sealed record NavigationOptions(bool SignInOutAutoGoBack = false);

    private readonly IMSAuthService _authService;
    private readonly ILicenseService _licenseService;
    private readonly IDeviceRegistrationService _registrationService;
    private readonly CompositeDisposable _disposables;
    private readonly INotifier _notifier;
    private bool _IsAwaitingAccountOperation;

    public ILanviTixLogger Logger { get; }
    public IStringResourceObtainer StringResourceObtainer { get; }
    public IClientSettings ClientSettings { get; }
    private IMessenger Messenger { get; } = WeakReferenceMessenger.Default;

    private Visibility _CopiedIndicatorVisibility = Visibility.Collapsed;

    public LanviTixAccountPageVM(
        ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer,
        IClientSettings clientSettings,
        IFrameContainer frameContainer,
        IIdentityServices identityServices,
        INotifier notifier) : base(frameContainer)
    {
        this.Logger = logger;
        this.StringResourceObtainer = stringResourceObtainer;
        this.ClientSettings = clientSettings;
        this._disposables = [];
        this._authService = identityServices.MSAuthService;
        this._licenseService = identityServices.LicenseService;
        this._registrationService = identityServices.DeviceRegistrationService;
        this._notifier = notifier;

        // The sender is skipped because it has already refreshed itself. Dispose removes this
        // registration, so the messenger stops delivering to a disposed instance.
        this.Messenger.Register<LanviTixAccountPageVM, AccountSessionChangedMessage>(this, (recipient, message) =>
        {
            if (!ReferenceEquals(recipient, message.Source))
                recipient.RaisePropertiesChanged();
        });
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.Messenger.Unregister<AccountSessionChangedMessage>(this);
            this._disposables.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// The status check is started without awaiting it, so activation returns at once and the
    /// bindings refresh when the check completes.
    /// </summary>
    public override void HandleActivation(System.Reactive.Disposables.CompositeDisposable disposables)
    {
        base.HandleActivation(disposables);
        this.InitializeSignInStatusAsync().Forget();
    }

    private async Task InitializeSignInStatusAsync()
    {
        // The returned value is discarded; the refresh that follows reads sign-in state from
        // ClientSettings instead.
        await this._authService.IsSignedInAsync();
        this.RaisePropertiesChanged();
    }

    /// <summary>
    /// IsSignedIn and the texts built from it are computed properties with no notification of their
    /// own, so this raises it for all of them together.
    /// </summary>
    private void RaisePropertiesChanged()
    {
        this.RaisePropertyChanged(nameof(this.IsSignedIn));
        this.RaisePropertyChanged(nameof(this.SignInSignOutButtonText));
        this.RaisePropertyChanged(nameof(this.InstructionText));
        this.RaisePropertyChanged(nameof(this.UserEmail));
        this.RaisePropertyChanged(nameof(this.GetAuthSdkUidForPrometheon));
    }

    /// <summary>
    /// The attribute generates a SignInSignOutCommand for binding. The branch follows the state at
    /// the moment the command runs.
    /// </summary>
    [RelayCommand]
    public async Task SignInSignOutAsync()
    {
        if (this.IsSignedIn)
            await this.SignOutAsync();
        else
            await this.SignInAsync();
    }

    private async Task SignInAsync()
    {
        // Set before the auth call and cleared in finally, so the waiting state stays bound for
        // the whole operation, even when it throws.
        this.IsAwaitingAccountOperation = true;
        try
        {
            bool signInSuccessful = await this._authService.SignInAsync();
            if (signInSuccessful)
            {
                // Success needs both a true service result and valid account info in settings. If
                // the service reports success but settings still show signed out, the follow-up
                // steps are skipped and only an attached debugger is paused.
                if (this.IsSignedIn)
                {
                    // The device is re-registered under the new account before licenses are
                    // rebuilt, with a fixed 3000 ms pause between the two. The broadcast goes out
                    // last, after any navigation back.
                    await this._registrationService.ClearAndReregisterDeviceAsync(false);
                    await Task.Delay(3000);
                    this._licenseService.RebuildLicenses();

                    if (this.Parameter is NavigationOptions po && po.SignInOutAutoGoBack && this.IsCurrentNavigationPageVM && this.FrameContainer.CanGoBack)
                        this.FrameContainer.GoBack();
                    this.Messenger.Send<AccountSessionChangedMessage>(new AccountSessionChangedMessage(this));
                }
                else
                {
                   if (System.Diagnostics.Debugger.IsAttached) System.Diagnostics.Debugger.Break();
                }
            }
        }
        catch (Exception ex)
        {
            // Failures are logged and not rethrown; the finally block still refreshes the page and
            // clears the waiting flag.
            this.Logger.LogException(ex);
        }
        finally
        {
            this.RaisePropertiesChanged();
            this.IsAwaitingAccountOperation = false;
        }
    }

    /// <summary>
    /// Unlike sign-in, this does not set IsAwaitingAccountOperation. The refresh and the optional
    /// navigation back run whether or not settings end up showing signed out.
    /// </summary>
    private async Task SignOutAsync()
    {
        try
        {
            await this._authService.SignOutAsync();

            // Re-registration, the license rebuild and the broadcast happen only when settings
            // confirm the sign-out.
            if (!this.IsSignedIn)
            {
                await this._registrationService.ClearAndReregisterDeviceAsync(false);
                this._licenseService.RebuildLicenses();
                this.Messenger.Send<AccountSessionChangedMessage>(new AccountSessionChangedMessage(this));
            }
            else
            {
               if (System.Diagnostics.Debugger.IsAttached) System.Diagnostics.Debugger.Break();

            }
            this.RaisePropertiesChanged();

            if (this.Parameter is NavigationOptions po && po.SignInOutAutoGoBack && this.IsCurrentNavigationPageVM && this.FrameContainer.CanGoBack)
                this.FrameContainer.GoBack();
        }
        catch (Exception ex)
        {
            this.Logger.LogException(ex);
        }
    }

    [RelayCommand]
    public async Task DeleteAccountAsync()
    {
        // If the user cancels, the method returns here before any account call is made.
        var confirmation = await this.ShowConfirmDeleteActionDialogAsync();
        if (!confirmation)
            return;

        try
        {
            await this._authService.MarkForDeletionAsync();
            await this._authService.SignOutAsync();
            // A false registration result only pauses an attached debugger; licenses are still
            // rebuilt and the flow continues.
            var registrationResult = await this._registrationService.ClearAndReregisterDeviceAsync(false);
            if (!registrationResult)
               if (System.Diagnostics.Debugger.IsAttached) System.Diagnostics.Debugger.Break();
            this._licenseService.RebuildLicenses();

            this.RaisePropertiesChanged();

            // The broadcast waits until this dialog call completes, and it is sent only if
            // settings now show signed out.
            await this.ShowDeletionConfirmedDialogAsync();

            if (!this.IsSignedIn)
                this.Messenger.Send<AccountSessionChangedMessage>(new AccountSessionChangedMessage(this));
        }
        catch (Exception ex)
        {
            // Unlike sign-in and sign-out, the exception is logged and then rethrown to the
            // caller.
            this.Logger.Log(ex);
            throw;
        }
    }

    private async Task<bool> ShowConfirmDeleteActionDialogAsync()
    {
        var x = await this._notifier.ShowMessageAsync(
                   this.StringResourceObtainer.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "Delete.Confirm.Title", "Delete your account"),
                   this.StringResourceObtainer.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "Delete.Confirm.Content", "Are you sure? If you delete your account, any subscriptions or licenses not purchased from the Microsoft Store will be removed from this device."),
                   this.StringResourceObtainer.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "Delete.Confirm.Close", "Cancel"),
                   this.StringResourceObtainer.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "Delete.Confirm.Title", "Delete"),
                   "",
                   ContentDialogButton.Primary);

        // Only a Primary result confirms; a Close result or any other result counts as cancel.
        return x == ContentDialogResult.Primary;
    }

    private async Task ShowDeletionConfirmedDialogAsync()
    {
        await this._notifier.ShowMessageAsync(
                   this.StringResourceObtainer.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "Delete.Done.Title", "Delete account request complete"),
                   this.StringResourceObtainer.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "Delete.Done.Content", "Your account has been "),
                   this.StringResourceObtainer.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "Delete.Done.Close", "Ok"),
                   "",
                   "",
                   ContentDialogButton.Close);
    }

    public override string Title => this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "Title", "LanviTix Account");

    /// <summary>
    /// Derived from settings on every read; its change notification comes only from
    /// RaisePropertiesChanged.
    /// </summary>
    public bool IsSignedIn => this.ClientSettings.UserAcmeMsalInfo.IsValid;
    public bool IsAwaitingAccountOperation { get => this._IsAwaitingAccountOperation; set => this.RaiseAndSetIfChanged(ref this._IsAwaitingAccountOperation, value); }
    public Visibility CopiedIndicatorVisibility { get => this._CopiedIndicatorVisibility; set => this.RaiseAndSetIfChanged(ref this._CopiedIndicatorVisibility, value); }

    /// <summary>
    /// Null unless the stored account info is valid.
    /// </summary>
    public string? GetAuthSdkUidForPrometheon => this.ClientSettings.UserAcmeMsalInfo.IsValid ? this.ClientSettings.UserAcmeMsalInfo.AuthSdkUid.ToString("N") : null;

    public string UserEmail =>
            this.IsSignedIn ?
                this.ClientSettings.UserAcmeMsalInfo.LoginEmail :
                "Unknown Email Address";
    public string InstructionText =>
        this.IsSignedIn ?
            this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "InstructionSignedIn", "Deleteting your account removes licenses and subscriptions from all your linked devices unless the subscription is granted on this device for the current Microsoft Account user signed into the Microsoft Store.") :
            this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "InstructionNotSignedIn", "Access your subscriptions and enterprise licenses by signing in.");

    public string? SignInSignOutButtonText =>
            !this.IsSignedIn ?
                this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "SignIn", "Sign In") :
                this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "SignOut", "Sign Out");

    public string SignInText => this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "SignIntoYourAccount", "Sign into your account");
    public string SignedInAsText => this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "SignedInAs", "Signed in as");
    public string DeleteAccountText => this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "DeleteAccount", "Delete your account");
    public string DeleteButtonText => this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "DeleteButton", "Delete");
    public string DeleteAccountInstructionText => this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "DeleteAccountInstruction", "Deleteting your account removes licenses and subscriptions from all your linked devices unless the subscription is granted on this device for the current User signed into the Microsoft Store.");
    public string AwaitingAccountOperationText => this.StringResourceObtainer?.GetStringLanguageValueOrDefault(nameof(LanviTixAccountPage), "AwaitingAccountOperation", "Check Browser for next steps...");

    /// <summary>
    /// Carries the sending instance so receivers can ignore their own broadcast.
    /// </summary>
    private sealed record AccountSessionChangedMessage(LanviTixAccountPageVM Source);

    /// <summary>
    /// Puts the account's Claims_AccountId on the clipboard as text, or a placeholder when the
    /// account info is invalid, then shows the copied indicator.
    /// </summary>
    public void CopyAuthSdkUidClipboardCommand()
    {
        DataPackage dataPackage = new DataPackage
        {
            RequestedOperation = DataPackageOperation.Copy
        };

        string text = this.ClientSettings.UserAcmeMsalInfo.IsValid ? this.ClientSettings.UserAcmeMsalInfo.Claims_AccountId.ToString("N") : "No Claims_AccountId";

        dataPackage.SetText(text);
        Clipboard.SetContent(dataPackage);
        this.CopiedIndicatorVisibility = Visibility.Visible;
    }
}
