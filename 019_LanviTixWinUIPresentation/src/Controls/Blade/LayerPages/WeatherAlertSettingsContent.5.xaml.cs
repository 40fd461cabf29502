using System.ComponentModel;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    /// <summary>
    /// 天气警报设置内容。
    /// </summary>
    public sealed partial class WeatherAlertSettingsContent : UserControl, INotifyPropertyChanged, IBladeContent<WeatherAlertSettingsPageVM>
    {
    }
}
