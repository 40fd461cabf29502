/*
 * Gives the weather alert blade short paths into the view model's map alert settings, read fresh
 * on each access.
 */
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Can;
using LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Oz;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using System.ComponentModel;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    /// <summary>
    /// Blade content for choosing which weather alerts are shown, grouped by region.
    /// </summary>
    public sealed partial class WeatherAlertSettingsContent : UserControl, INotifyPropertyChanged, IBladeContent<WeatherAlertSettingsPageVM>
    {
        /// <summary>
        /// This is re-evaluated on every read rather than cached, so it follows whatever settings
        /// manager the view model holds.
        /// </summary>
        private MapAndPushAlerts Map_settings => ViewModel.SettingsManager.MapAlerts;
        /// <summary>
        /// This is nullable, so callers must check it before use.
        /// </summary>
        private CanMapAndPushAlerts? Can_settings => Map_settings.Can;
        /// <summary>
        /// Like Can_settings, this may be null.
        /// </summary>
        private OzAlerts? Oz_settings => Map_settings.Oz;
    }
}
