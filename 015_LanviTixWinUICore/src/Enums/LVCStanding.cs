namespace LanviTix.WinUI.Core.Enums;

/// <summary>
/// Represents the standing of a user within the LoungeVille Chat, indicating any restrictions or bans.
/// </summary>
public enum LVCStanding {
    /// <summary>
    /// None means no restriction.
    /// </summary>
    None,
    Restricted,
    Banned
}
