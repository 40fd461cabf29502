namespace LanviTix.WinUI.Presentation.Classes.Presets;

/// <summary>
/// A favorite that does not fit on the taskbar, listed in the overflow menu.
/// </summary>
/// <param name="Number">The favorite's 1-based position in the saved order.</param>
/// <param name="Id">Name of the saved place.</param>
/// <param name="Name">Full place name.</param>
public sealed record PresetMenuEntry(int Number, string Id, string Name);
