/*
 * Pairs a display label with an AnimationType value for one animation choice.
 */
using LanviTix.WinUI.Core;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

public class AnimationProductItem
{
    public string DisplayName { get; set; }
    public AnimationType AnimationProduct { get; set; }
}
