/*
 * Immutable record holding a name, path and refresh interval, compared by value.
 */
namespace LanviTix.WinUI.Core.Interfaces.Blade;

public record OverlayNameAnswer(string Name, string Path, TimeSpan RefreshInterval);
