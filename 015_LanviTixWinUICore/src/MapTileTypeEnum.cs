namespace LanviTix.WinUI.Core;

/// <summary>
/// Daylight is 22 and Nautical is pinned at 23. NightMarine then becomes 24.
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
    Daylight = 22,
    Nautical = 23,
    NightMarine,
    Atmosphere
}
