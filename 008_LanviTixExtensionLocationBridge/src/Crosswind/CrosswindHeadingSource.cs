namespace LanviTix.Extension.LocationBridge.Crosswind;

/// <summary>Where the heading used for a crosswind query came from.</summary>
public enum CrosswindHeadingSource {
    /// <summary>
    /// Zero, so an unset value reads as the default heading.
    /// </summary>
    Default = 0,
    UserOverride = 1,
    Observed = 2,
}
