namespace LanviTix.WinUI.Presentation.Classes.Presets;

/// <summary>
/// One of the fixed favorite places shown in the taskbar.
/// </summary>
/// <param name="Number">1-based slot number.</param>
/// <param name="Id">Name of the saved place.</param>
/// <param name="Label">Shortened place name drawn on the tile.</param>
/// <param name="ToolTip">Full name shown when hovering, or a save prompt when empty.</param>
/// <param name="IsShown">True when the tile is on the taskbar.</param>
public sealed record PresetSlot(int Number, string Id, string Label, string ToolTip, bool IsShown)
{
    /// <summary>
    /// A free slot carries an empty Id, so emptiness is judged by the Id alone; the label then
    /// holds the save text, not a place name.
    /// </summary>
    public bool IsEmpty => Id.Length == 0;
}
