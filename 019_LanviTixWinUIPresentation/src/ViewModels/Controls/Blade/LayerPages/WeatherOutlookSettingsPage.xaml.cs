/*
 * Blade page view model for weather outlook settings. It exposes the settings object for binding
 * and a title looked up through the string resources, with a fallback.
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

public class WeatherOutlookSettingsPageVM : BladePageVM
{
    public IStringResourceObtainer StringResourceObtainer { get; }

    public ITectonicSettings TectonicSettings { get; }

    public WeatherOutlookSettingsPageVM(IStringResourceObtainer stringResourceObtainer,
        ITectonicSettings tectonicSettings,
        IFrameContainer FrameContainer
    ) : base(FrameContainer)
    {
        StringResourceObtainer = stringResourceObtainer;
        TectonicSettings = tectonicSettings;
    }

    /// <summary>
    /// The fallback "Outlooks" covers a missing resource. A null obtainer yields a null title
    /// instead, because ?. stops before the default applies.
    /// </summary>
    public override string Title => StringResourceObtainer?.GetStringLanguageValueOrDefault("WeatherOutlookSettingsPage", "Title", "Outlooks");
}
