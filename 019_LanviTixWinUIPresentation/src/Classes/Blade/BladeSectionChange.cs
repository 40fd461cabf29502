using LanviTix.WinUI.Presentation.Enums.Blade;

namespace LanviTix.WinUI.Presentation.Classes.Blade
{
    /// <summary>
    /// Describes one section handoff during a single settings drag.
    /// </summary>
    public readonly record struct BladeSectionChange(BladeSectionType Closed, BladeSectionType Opened);
}
