using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.Core.Extensions;
using LanviTix.Extensibility;
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Extensions;
using LanviTix.WinUI.Core.Helpers;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using LanviTix.WinUI.Services.Interfaces;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;
#nullable enable
public sealed partial class WeatherAlertSettingsContent : UserControl, INotifyPropertyChanged, IBladeContent<WeatherAlertSettingsPageVM>
{
}
