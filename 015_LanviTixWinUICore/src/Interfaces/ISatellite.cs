/*
 * Satellite entry with settable id, name and URL strings.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public interface ISatellite {
    string Id { get; set; }
    string Name { get; set; }
    string Url { get; set; }
}
