/*
 * Blade page view model for temperature map settings that only exposes the settings object for
 * binding and a fixed page title.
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


namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages.MapTypeSelection;

public class TempMapSettingsPageVM : BladePageVM
{
    public ITectonicSettings TectonicSettings { get; }

    public TempMapSettingsPageVM(ITectonicSettings tectonicSettings,
        IFrameContainer frameContainer) : base(frameContainer)
    {
        TectonicSettings = tectonicSettings;
    }

    /// <summary>
    /// The title is a literal and is not looked up through string resources.
    /// </summary>
    public override string Title => "Temp Map";
}
