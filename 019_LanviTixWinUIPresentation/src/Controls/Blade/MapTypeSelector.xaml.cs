/*
 * A blade section whose first navigation page is MapTypeDefaultV2Page.
 */
namespace LanviTix.WinUI.Presentation.Controls.Blade;

using MapTypePages;

using Common.Settings.Attributes;
using ViewModels.Controls.Blade;

using Microsoft.UI.Xaml;

class MapTypeSelector : BladeSection
{
    public MapTypeSelector()
    {
    }

    public override Type GetFirstNavigationPageType() => typeof(MapTypeDefaultV2Page);
}
