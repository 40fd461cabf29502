/*
 * Blade page view model for weather alert settings. It exposes both the client settings interface
 * and its concrete SettingsManager for binding, and takes its title from the generated localized
 * resource class.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;


namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
public class WeatherAlertSettingsPageVM : BladePageVM
{
    public IClientSettings ClientSettings { get; }

    public ITectonicSettings TectonicSettings { get; }

    public WeatherAlertSettingsPageVM(IClientSettings clientSettings,
        ITectonicSettings tectonicSettings,
        IFrameContainer FrameContainer
    ) : base(FrameContainer)
    {
        ClientSettings = clientSettings;
        TectonicSettings = tectonicSettings;
        // The client settings must be a SettingsManager instance, or a subclass. Any other
        // implementation, or null, makes the constructor throw InvalidCastException.
        SettingsManager = (clientSettings as SettingsManager) ?? throw new InvalidCastException();

    }

    public SettingsManager SettingsManager { get; }

    public bool IsOnXbox { get; }

    /// <summary>
    /// Read from the static localized resource class rather than through an
    /// IStringResourceObtainer.
    /// </summary>
    public override string Title => Languages.Localized.Presentation.Alerttitles.Title;
}
