
/*
 * Code-behind for a settings panel whose group bodies load when their expanders open. Expanding an
 * expander calls FindName with a name derived from the expander's own name, which realizes a
 * deferred element and logs a warning if none exists. Loading the control scrolls the panel to the
 * top.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;

using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

using System;
using System.ComponentModel;

using Windows.Foundation;
using Windows.Foundation.Collections;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;
public sealed partial class WeatherAlertSettingsContent : UserControl, INotifyPropertyChanged, IBladeContent<WeatherAlertSettingsPageVM>
{
    WeatherAlertSettingsPageVM viewModel;

    public WeatherAlertSettingsContent()
    {
        InitializeComponent();
        this.Loaded += WeatherAlertSettingsContent_Loaded;
    }

    private void WeatherAlertSettingsContent_Loaded(object sender, RoutedEventArgs e)
    {
        // Null keeps the horizontal offset and zoom, so only the vertical offset resets to 0, with
        // no animation.
        SettingsScroller.ChangeView(null, 0, null, disableAnimation: true);
    }

    private void GroupExpander_Expanding(Expander sender, ExpanderExpandingEventArgs args)
    {
        // For example, "AlertsExpander" yields "Alerts"; a name without the suffix is used as is.
        string groupBodyName = sender.Name.EndsWith("Expander", StringComparison.Ordinal)
            ? sender.Name[..^"Expander".Length]
            : sender.Name;

        if (FindName(groupBodyName) is null)
        {
            Acme.Core.LoggingExtensions.Log($"[{nameof(WeatherAlertSettingsContent)}] Deferred group body '{groupBodyName}' was not found", Microsoft.Extensions.Logging.LogLevel.Warning);
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public WeatherAlertSettingsPageVM ViewModel
    {
        get => viewModel;
        set
        {
            // Assigning a value equal to the current one raises no PropertyChanged.
            if (viewModel != value)
            {
                viewModel = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ViewModel)));
            }
        }
    }
}
