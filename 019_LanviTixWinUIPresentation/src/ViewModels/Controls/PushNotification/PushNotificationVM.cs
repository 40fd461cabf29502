/*
 * Non-generic push-notification view model whose visibility follows the IsSelected flag; its Close
 * command hides it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
namespace LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification;

public partial class PushNotificationVM : LanviTixUserControlVM
{
    public PushNotificationVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, IClientSettings clientSettings,
        ITectonicSettings tectonicSettings, ILanviTixApp lanviTixApp, IWinUISyncProvider winUISyncProvider) : base(logger, stringResourceObtainer, clientSettings,
        tectonicSettings, winUISyncProvider)
    {
    }

    [RelayCommand]
    public void Close()
    {
        IsSelected = false;
        // The generated setter raises PropertyChanged only when the value changes, so this extra
        // call notifies bindings even when IsSelected was already false.
        OnPropertyChanged(nameof(IsSelected));
    }

    /// <summary>
    /// CommunityToolkit's source generator supplies this partial property's body, with its backing
    /// storage and change notification.
    /// </summary>
    [ObservableProperty]
    public partial bool IsSelected { get; set; }
}
