/*
 * Internal blade section that opens LayersDefaultPage as its first page on first selection.
 */
using LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade;

internal class LayerSelector : BladeSection
{
    public LayerSelector()
    {
    }

    public override Type? GetFirstNavigationPageType()
    {
        return typeof(LayersDefaultPage);
    }
}
