using LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.AnimationProduct;

/// <summary>The product picker over CategorySelectionViewModel: a clicked card becomes the map's animation type.</summary>
public sealed partial class CategorySelection : UserControl
{
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel), typeof(CategorySelectionViewModel), typeof(CategorySelection), new PropertyMetadata(null));

    public CategorySelectionViewModel ViewModel
    {
        get => (CategorySelectionViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public CategorySelection()
    {
        InitializeComponent();
    }

    private void Products_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is AnimationSelectionItem { IsLocked: false } item && ViewModel?.TectonicSettings is { } settings)
        {
            settings.AnimationType = item.AnimationType;
        }
    }
}
