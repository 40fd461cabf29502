using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;

namespace LanviTix.WinUI.Presentation.Classes;

/// <summary>
/// Reads what a blade section's frame is showing.
/// </summary>
public static class FrameContainerHelper
{
    /// <summary>The view model of the blade page the frame shows now, or null.</summary>
    public static IBladePageVM? GetCurrentBladePageViewModel(IFrameContainer frameContainer)
        => (frameContainer?.Content as global::LanviTix.WinUI.Presentation.Controls.Blade.BladePage)?.PageViewModel;
}
