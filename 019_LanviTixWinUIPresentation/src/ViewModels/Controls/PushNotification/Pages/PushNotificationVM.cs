/*
 * Generic base for push-notification pages shown as map-object detail pages over a payload of type
 * TModel. Only the frame container and the model go to the base constructor. The logger, string
 * resources and tectonic settings are kept in get-only properties for derived pages to use. Both
 * commands close the page by clearing IsSelected, and one of them also opens notification
 * preferences in a separate settings frame.
 */
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.Interfaces.PushNotification;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Classes.Blade;
namespace LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages;

public abstract partial class PushNotificationVM<TModel> : MapObjectDetailPageVM<TModel>, IPushNotificationPageVM<TModel>
    where TModel : class
{
    public PushNotificationVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, IClientSettings clientSettings, ITectonicSettings tectonicSettings,
        IFrameContainer frameContainer, TModel model, ILanviTixApp lanviTixApp, IWinUISyncProvider winUISyncProvider) : base(frameContainer, model)
    {
        Logger = logger;
        StringResourceObtainer = stringResourceObtainer;
        TectonicSettings = tectonicSettings;
    }

    public ILanviTixLogger Logger { get; }

    public IStringResourceObtainer StringResourceObtainer { get; }

    public ITectonicSettings TectonicSettings { get; }

    /// <summary>
    /// Must be assigned before NotificationSettingCommand runs, because it is dereferenced without
    /// a null check.
    /// </summary>
    public SectionFrameContainer? SettingsFrameContainer { get; set; }

    /// <summary>
    /// [RelayCommand] generates DismissCommand for binding. It closes the page by clearing
    /// IsSelected instead of navigating.
    /// </summary>
    [RelayCommand]
    public void Dismiss()
    {
        IsSelected = false;
    }

    [RelayCommand]
    private void NotificationSetting()
    {
        IsSelected = false;
        // The returned value is discarded, so nothing here waits on or inspects the navigation.
        _ = SettingsFrameContainer!.NavigateWhenDifferent<NotificationPreferencesPage>();
    }
}
