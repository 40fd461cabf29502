/*
 * Default map type page. Its markup is built on construction, and its bindings reach
 * MapTypeDefaultV2PageVM through the cast ViewModel property.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapTypePages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.MapTypePages;

public sealed partial class MapTypeDefaultV2Page : BladePage
{
    public MapTypeDefaultV2PageVM ViewModel => (MapTypeDefaultV2PageVM)this.PageViewModel;

    public MapTypeDefaultV2Page()
    {
        this.InitializeComponent();
    }
}
