using LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.AnimationProduct;

/// <summary>The product picker over CategorySelectionViewModel: a clicked card becomes the map's animation type and
/// closes the picker.</summary>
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
        // The view model asks for the picker to close once a product is picked.
        RegisterPropertyChangedCallback(ViewModelProperty,
            (_, _) => ViewModel?.ClosePopupObservable.Subscribe(_ => Visibility = Visibility.Collapsed));
    }

    private void Close_Click(object sender, RoutedEventArgs e) => Visibility = Visibility.Collapsed;

    private void Products_ItemClick(object sender, ItemClickEventArgs e)
    {
        // The view model switches the product, or asks for the purchase when the user is not entitled to it.
        if (e.ClickedItem is AnimationSelectionItem item && ViewModel is { } viewModel)
        {
            viewModel.SelectedAnimationItem = item;
        }
    }
}
