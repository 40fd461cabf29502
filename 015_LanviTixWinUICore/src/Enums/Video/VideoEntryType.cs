namespace LanviTix.WinUI.Core.Enums.Video;

/// <summary>
/// Represents the type of video entry, either native or web-based.
/// </summary>
public enum VideoEntryType {
    /// <summary>
    /// Indicates a native video entry that is embedded directly in the application.
    /// </summary>
    Native,
    /// <summary>
    /// Indicates a web video entry that is linked to an external source.
    /// </summary>
    Web
}
