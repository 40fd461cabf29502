namespace LanviTix.WinUI.Core.Classes.Tectonic;

/// <summary>
/// Maps UI <see cref="MapToolsModeEnum"/> to Rainbow Tectonic map settings (see <c>maptoolsmode.md</c>).
/// <para>
/// DecojiIntf has a single <c>inputmode</c> and vertical-slice inbound enable; <c>moino</c> is pointer
/// hang / preview only and does not gate <c>decoji_addgraphic</c>.
/// </para>
/// </summary>
public static class MapToolsModeMapping
{
    /// <summary>
    /// UI mode integer for <c>maplayout.inputmode</c> (<c>INPUTMODE_Setting_SingleMap_position</c>).
    /// </summary>
    public static int InputMode(MapToolsModeEnum mode) => mode switch
    {
        MapToolsModeEnum.Range => 1,
        MapToolsModeEnum.Draw => 2,
        MapToolsModeEnum.VerticalSlice => 3,
        _ => 0,
    };

    /// <summary>
    /// Whether inbound graphics from Rainbow (e.g. storm path MO, radial cut) are processed / answered.
    /// Distinct from <c>moino</c> and from per-MO <c>IsVisible</c>.
    /// </summary>
    public static bool IsVerticalSliceEnabled(MapToolsModeEnum mode) => mode == MapToolsModeEnum.VerticalSlice;

    /// <summary>
    /// Whether LanviTix should enable radar map pointer interactions (and suppress manual pan while a
    /// map-tools mode owns the pointer). This is separate from Rainbow <c>inputmode</c>:
    /// storm path must stay radar-owned even though it is not a Rainbow inputmode value.
    /// </summary>
    public static bool TakesTheMouse(MapToolsModeEnum mode) => mode is
        MapToolsModeEnum.Range or
        MapToolsModeEnum.Draw or
        MapToolsModeEnum.VerticalSlice;
}
