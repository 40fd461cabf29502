/*
 * Code-behind for a blade page that loads its XAML layout and exposes the inherited page view
 * model under its concrete view-model type.
 */
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using LanviTix.Languages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;
using Windows.Foundation;
using Windows.Foundation.Collections;
using WinRT;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class HailSettingsPage : BladePage
{
    /// <summary>
    /// The cast throws if PageViewModel holds any other type, and returns null while it is unset.
    /// </summary>
    public HailSettingsPageVM ViewModel => (HailSettingsPageVM) PageViewModel;

    public HailSettingsPage()
    {
        this.InitializeComponent();
    }
}
