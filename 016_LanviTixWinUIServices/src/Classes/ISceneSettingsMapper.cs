/*
 * Contract for copying scene settings into client and tectonic settings with Apply, and reading
 * them back into a scene with Capture.
 */
using LanviTix.WinUI.Core.Classes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Services.Classes;

public interface ISceneSettingsMapper
{
    void Apply(ISceneSettings scene, IClientSettings clientSettings, ITectonicSettings tectonicSettings);
    void Capture(ITectonicSettings tectonicSettings, IClientSettings clientSettings, ISceneSettings scene);
}
