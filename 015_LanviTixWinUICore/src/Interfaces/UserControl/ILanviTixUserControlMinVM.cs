using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Core.Interfaces.UserControl;

/// <summary>
/// The least a user control's view model carries: the string resources and logger the control
/// hands to it, and the call made when the control is activated.
/// </summary>
public interface ILanviTixUserControlMinVM
{
    IStringResourceObtainer StringResourceObtainer { get; set; }

    ILanviTixLogger Logger { get; set; }

    void HandleActivation();
}
