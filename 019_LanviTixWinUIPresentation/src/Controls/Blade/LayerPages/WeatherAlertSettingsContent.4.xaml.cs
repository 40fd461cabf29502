using System.Runtime.CompilerServices;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using System.ComponentModel;




namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class WeatherAlertSettingsContent : UserControl, IBladeContent<WeatherAlertSettingsPageVM>, INotifyPropertyChanged
{
}
