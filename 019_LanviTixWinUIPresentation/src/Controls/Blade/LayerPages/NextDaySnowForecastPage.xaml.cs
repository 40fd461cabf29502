using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;


#pragma warning disable IDE1006 // Naming Styles

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

/// <summary>
/// A blade page that lets the user adjust the opacity of the next-day snow forecast layer.
/// </summary>
public sealed partial class NextDaySnowForecastPage : BladePage
{
    /// <summary>
    /// Gets the view model that backs main content area of this page within a blade.
    /// </summary>
    public NextDaySnowForecastPageVM? ViewModel => (NextDaySnowForecastPageVM?)PageViewModel;

    /// <summary>
    /// Initializes a new instance of the <see cref="NextDaySnowForecastPage"/> class.
    /// </summary>
    public NextDaySnowForecastPage()
    {
        // Loads the markup and creates the named slider and text block; the x:Bind bindings to
        // ViewModel and the slider value depend on these elements existing.
        InitializeComponent();
    }
}
