/*
 * Drives the PhotoShare account settings page, whose main action is permanently deactivating the
 * account. DeactivateAccountAsync first asks the user to confirm through Notifier, then calls
 * PhotoShareManager.DeactivateAccountAsync. On success it pops this page off the frame and sends a
 * blade navigation message that opens PhotoShareLoadingPage in the Upload section. Any exception
 * along this path is logged and reported with a generic connectivity dialog. Notifier is settable
 * and raises change notifications; the other dependencies are fixed at construction.
 */
using System;
using System.Threading.Tasks;
using Acme.Core;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Classes.Blade.Messages;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
using LanviTix.WinUI.Presentation.Enums.Blade;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

public partial class PhotoShareAccountPageVM
    : BladePageVM
{
    public PhotoShareAccountPageVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer frameContainer, IPhotoShareManager photoShareManager, INotifier notifier, CommunityToolkit.Mvvm.Messaging.IMessenger messenger)
        : base(frameContainer)
    {
        this.Messenger = messenger;
        Logger = logger;
        StringResourceObtainer = stringResourceObtainer;
        TectonicSettings = tectonicSettings;
        PhotoShareManager = photoShareManager;
        Notifier = notifier;
    }
    public CommunityToolkit.Mvvm.Messaging.IMessenger Messenger { get; }

    public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(PhotoShareAccountPage), "Title", "PhotoShare Account");

    [RelayCommand]
    public async Task DeactivateAccountAsync()
    {
        try
        {
            // All four dialog strings come from this page's resources, with English defaults used
            // when a key is missing.
            string title = this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(PhotoShareAccountPage), "WARNING", "WARNING");
            string content = this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(PhotoShareAccountPage), "AreYouSureDelete", "At this time, it is not possible to reactivate an account after it has been deactivated. Are you sure you want to Deactivate your Photo Account?");
            string optionButtonText = this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(PhotoShareAccountPage), "Cancel", "Cancel");
            string confirmButtonText = this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(PhotoShareAccountPage), "Deactivate", "Deactivate");
            // The dialog defaults to its primary button, and only a Primary result leads to
            // deactivation.
            var userConfirmed = await this.Notifier.ShowMessageAsync(title, content, optionButtonText, confirmButtonText, null, ContentDialogButton.Primary);

            // Cancel, Close or any other result leaves the account untouched and closes the
            // command silently.
            if (userConfirmed == ContentDialogResult.Primary)
            {

                var success = await this.PhotoShareManager.DeactivateAccountAsync();
                // When the manager reports failure without throwing, the page stays open and no
                // message is shown.
                if (success)
                {
                    this.FrameContainer.GoBack();
                    // Messenger may be null, in which case the back navigation happens but no
                    // section is reopened.
                    this.Messenger?.Send(BladeNavigationMessage.Create<PhotoShareLoadingPage>(BladeSectionType.Upload));
                }
            }
        }
        catch (Exception ex)
        {
            ((ILogger)Logger).LogException(ex);
            // The error text is taken from SettingsUXDefaultPage resources, so this dialog shares
            // wording with the other settings pages.
            string? title = this.StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(SettingsUXDefaultPage), "ConnectivityIssue", "Connectivity Issue");
            string? message = this.StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(SettingsUXDefaultPage), "SomethingWentWrong", "Something went wrong. Please, try again later. If the problem persists, contact customer support.");
            // When no Notifier is present the error is only logged; the dialog result is discarded
            // either way.
            _ = this.Notifier != null
                ? await this.Notifier.ShowMessageAsync(title, message, "Ok", null, null, ContentDialogButton.Close)
                : ContentDialogResult.None;
        }
    }


    public IPhotoShareManager PhotoShareManager { get; }

    /// <summary>
    /// Settable with change notification, and the command's catch path guards against it being
    /// null.
    /// </summary>
    public INotifier? Notifier { get; set => this.RaiseAndSetIfChanged(ref field, value); }

    public ILanviTixLogger Logger { get; }
    public IStringResourceObtainer StringResourceObtainer { get; }
    public ITectonicSettings TectonicSettings { get; }
}
