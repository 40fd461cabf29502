using LanviTix.WinUI.Presentation.ViewModels.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls;

/// <summary>The toolbar's map tools over MapToolsVM; the toolbar lays out by ToolCount and points the vertical slice tutorial at VerticalSliceButton.</summary>
public sealed partial class MapToolsBar : UserControl
{
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel), typeof(MapToolsVM), typeof(MapToolsBar), new PropertyMetadata(null));

    public MapToolsBar()
    {
        InitializeComponent();
    }

    public MapToolsVM ViewModel
    {
        get => (MapToolsVM)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    /// <summary>The tool buttons shown.</summary>
    public int ToolCount => Tools.Children.Count(c => c.Visibility == Visibility.Visible);

    public FrameworkElement VerticalSliceButton => verticalSliceButton;
}
