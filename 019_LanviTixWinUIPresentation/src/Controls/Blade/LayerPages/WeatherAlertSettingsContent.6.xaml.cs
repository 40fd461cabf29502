using System.ComponentModel;
using LanviTix.WinUI.Common;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.Controls.Blade.Settings;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media.Imaging;
using LanviTix.WinUI.Resources;
using Windows.Foundation;
using Windows.UI.Popups;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    public sealed partial class WeatherAlertSettingsContent : UserControl, INotifyPropertyChanged, IBladeContent<WeatherAlertSettingsPageVM>
    {
    }
}
