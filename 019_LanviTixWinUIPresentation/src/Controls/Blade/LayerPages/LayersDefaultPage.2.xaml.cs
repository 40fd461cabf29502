/*
 * Defines a layers blade page whose constructor only loads the page's XAML-declared content.
 */
using CommunityToolkit.Mvvm.Messaging;

using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

using LanviTix.WinUI.Presentation.Controls;
using LanviTix.WinUI.Presentation.Helpers;
using LanviTix.WinUI.Presentation.ViewModels;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class LayersDefaultPage : BladePage
{

    public LayersDefaultPage()
    {

        // Builds the controls declared in this page's XAML; named elements stay null until this
        // call completes.
        this.InitializeComponent();
    }
}
