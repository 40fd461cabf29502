/*
 * Full scene settings: the client and Tectonic parts plus a name and an id.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public interface ISceneSettings : ISceneClientSettings, ISceneTectonicSettings {
    string Name { get; set; }
    string Id { get; set; }
}
