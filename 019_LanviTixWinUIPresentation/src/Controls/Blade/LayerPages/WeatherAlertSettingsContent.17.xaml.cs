/*
 * Declares a WinUI user control offered as blade content for WeatherAlertSettingsPageVM and
 * announcing property changes; its constructor only loads the control's markup.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    public sealed partial class WeatherAlertSettingsContent : UserControl, INotifyPropertyChanged, IBladeContent<WeatherAlertSettingsPageVM>
    {
        public WeatherAlertSettingsContent()
        {
            // Builds the visual tree from the control's XAML; named elements stay null until this
            // call returns.
            this.InitializeComponent();
        }
    }
}
