/*
 * Defines the weather alert settings layer page as a sealed partial user control that implements
 * INotifyPropertyChanged and serves as blade content for its settings view model, which it keeps
 * in a private field.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanviTix.Core;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.Services.Settings;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using LanviTix.WinUI.Services.Settings;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

/// <summary>
/// Weather alerts layer page.
/// </summary>
public sealed partial class WeatherAlertSettingsContent : UserControl, INotifyPropertyChanged, IBladeContent<WeatherAlertSettingsPageVM>
{
    /// <summary>
    /// Holds the settings view model that this page presents as its blade content.
    /// </summary>
    private WeatherAlertSettingsPageVM viewModel;
}
