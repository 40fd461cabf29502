/*
 * Blade page view model for wildfire settings. It exposes the settings object for binding and a
 * localized title, which is read again each time it is accessed.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;
using Windows.Foundation;
using Windows.Foundation.Collections;


namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

public class WildfireSettingsPageVM : BladePageVM
{
    public IStringResourceObtainer StringResourceObtainer { get; }

    public ITectonicSettings TectonicSettings { get; }

    public WildfireSettingsPageVM(IStringResourceObtainer stringResourceObtainer,
        ITectonicSettings tectonicSettings,
        IFrameContainer frameContainer) : base(frameContainer)
    {
        StringResourceObtainer = stringResourceObtainer;
        TectonicSettings = tectonicSettings;
    }

    /// <summary>
    /// A missing resource gives "Wildfires". A null obtainer gives null, because the ?.
    /// short-circuits before the default applies.
    /// </summary>
    public override string Title =>
        StringResourceObtainer?.GetStringLanguageValueOrDefault("WildfireSettingsPage", "Title", "Wildfires");
}
