/*
 * Command bar view-model contract: one checked flag for each toggle button, queries that report
 * whether any button is selected, and methods that clear the group. Through both interfaces it
 * extends, it raises notifications before and after a property changes.
 */
using System.ComponentModel;

namespace LanviTix.WinUI.Core.Interfaces;

public interface ICommandBarVM : INotifyPropertyChanged, INotifyPropertyChanging {
    bool IsVideoToggleButtonChecked { get; set; }
    bool IsMapTypeToggleButtonChecked { get; set; }
    bool IsLayerToggleButtonChecked { get; set; }
    bool IsForecastToggleButtonChecked { get; set; }
    bool IsAppSettingsToggleButtonChecked { get; set; }
    bool IsEntSettingsToggleButtonChecked { get; set; }
    bool IsShareToggleButtonChecked { get; set; }
    bool IsWeatherChatBotToggleButtonChecked { get; set; }
    bool IsUploadToggleButtonChecked { get; set; }
    bool IsRouteCastToggleButtonChecked { get; set; }
    bool IsLocationSearchSelected { get; set; }
    bool PluginsCaution { get; }
    bool PluginsWarning { get; }
    bool IsAnySelected();
    bool IsAnyBladeToggleButtonSelected();
    void UncheckToggleGroup();
    void UncheckBladeToggleGroup();
    /// <summary>
    /// propertyName is a string naming the one flag to leave set; passing nameof keeps the name in
    /// step with renames.
    /// </summary>
    void UncheckToggleGroupExcept(string propertyName);

    /// <summary>
    /// Each raise carries a bool; what the value means is decided by the implementer.
    /// </summary>
    event EventHandler<bool> IsSelectedEvent;

    string RouteCast { get; }

    /// <summary>
    /// Both visibility properties use the WinUI XAML Visibility type, so they can be bound
    /// directly.
    /// </summary>
    Microsoft.UI.Xaml.Visibility IsShareToggleButtonVisibility { get; }
    Microsoft.UI.Xaml.Visibility IsUploadToggleButtonVisibility { get; }
}
