/*
 * A user control that can be built around a category selection view model, exposing it as a
 * property and as its binding context.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
namespace LanviTix.WinUI.Presentation.Controls.AnimationProduct;
public sealed partial class RadarForecastSettings : UserControl
{
    public CategorySelectionViewModel ViewModel { get; private set; }
    /// <summary>
    /// ViewModel stays null here.
    /// </summary>
    public RadarForecastSettings() => InitializeComponent();
    public RadarForecastSettings(CategorySelectionViewModel viewModel)
    {
        ViewModel = viewModel;
        // Assigned before InitializeComponent so the markup loads with the view model already in
        // place as its data context.
        DataContext = viewModel;
        InitializeComponent();
    }
}
