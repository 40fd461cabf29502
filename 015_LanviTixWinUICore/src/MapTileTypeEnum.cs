namespace LanviTix.WinUI.Core;

/// <summary>
/// Nautical is pinned at 23, leaving 22 unused. NightMarine then becomes 24.
/// </summary>
public enum MapTileTypeEnum {
    Gray,
    Roads,
    Aerial,
    VFR,
    IFR,
    IFRHigh,
    Mars,
    CigYela,
    CigDaymar,
    CigCellin,
    CigHurston,
    CigArial,
    CigAberdeen,
    CigMagda,
    CigIt,
    CigArcCorp,
    CigWala,
    CigLyria,
    Topo,
    Whitescale,
    ProDark,
    ProLight,
    Nautical = 23,
    NightMarine
}
