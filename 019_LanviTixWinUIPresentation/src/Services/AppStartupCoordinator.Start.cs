using LanviTix.WinUI.Presentation.Classes;

namespace LanviTix.WinUI.Presentation.Services;

public partial class AppStartupCoordinator
{
    /// <summary>
    /// The app's own constructor: no splash brush or logo, so the splash page keeps its own background.
    /// </summary>
    public AppStartupCoordinator(LanviTixApp app) : this(app, null!, null!)
    {
    }

    /// <summary>Made in InitializeMinimalStartupServicesAsync; identity services and the account page read it.</summary>
    private StringResourceObtainer StringResourceObtainer { get; set; }
}
