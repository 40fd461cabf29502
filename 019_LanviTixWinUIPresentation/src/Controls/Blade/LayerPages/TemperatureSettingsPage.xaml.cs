/*
 * A sealed partial user control that acts as blade content typed to WeatherAlertSettingsPageVM and
 * declares property-change notification; its shown behavior is building its XAML-defined visual
 * tree when constructed.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Common;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Presentation.Controls.Blade.SubordinateContent;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using Microsoft.UI;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages
{
    public sealed partial class WeatherAlertSettingsContent : UserControl, INotifyPropertyChanged, IBladeContent<WeatherAlertSettingsPageVM>
    {

        /// <summary>
        /// InitializeComponent loads the markup and wires up its named elements, so code must not
        /// touch those elements before this call returns.
        /// </summary>
        public WeatherAlertSettingsContent() { this.InitializeComponent(); }

    }
}
