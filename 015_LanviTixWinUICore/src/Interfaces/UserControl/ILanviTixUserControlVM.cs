using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Core.Interfaces.UserControl;

/// <summary>
/// Packages together most of the auto-wired properties.
/// </summary>
public interface ILanviTixUserControlVM : ILanviTixUserControlMinVM {
    /// <summary>
    /// Both settings and the sync provider are settable, so they can be assigned after the view
    /// model is constructed.
    /// </summary>
    IClientSettings ClientSettings { get; set; }
    ITectonicSettings TectonicSettings { get; set; }
    IWinUISyncProvider WinUISyncProvider { get; set; }
}
