/*
 * A WinUI blade page for layers: it reads its view model by casting the base page's view model,
 * sends taps on locked features to the premium purchase page, and holds a bool dependency property
 * that is reset to false each time a view model is created.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;

public sealed partial class LayersDefaultPage : BladePage
{
    /// <summary>
    /// Defaults to false and stores the value behind ShowOldProductSelection, so bindings see
    /// changes.
    /// </summary>
    public static readonly DependencyProperty ShowOldLayersProperty =
        DependencyProperty.Register(nameof(ShowOldProductSelection), typeof(bool), typeof(LayersDefaultPage), new PropertyMetadata(false));

    /// <summary>
    /// Casting a view model of any other type throws.
    /// </summary>
    public LayersDefaultPageVM ViewModel { get => (LayersDefaultPageVM)PageViewModel!; }   

    public int TypeWidth { get; set; } = 82;
    public int TypeHeight { get; set; } = 82;
    public int TypeHorizSpace { get; set; } = 6;
    public int TypeVertSpace { get; set; } = 6;

    public LayersDefaultPage()
    {
        this.InitializeComponent();

        // Navigation reuses this page instance instead of rebuilding it, so its state survives
        // leaving and returning.
        NavigationCacheMode = NavigationCacheMode.Enabled;

    }

    private void LockedFeature_Tapped(object sender, TappedRoutedEventArgs e)
    {
        ViewModel.GotoPremiumPurchasePage();
    }

    protected override void OnViewModelCreated()
    {
        ShowOldProductSelection = false;
    }

    /// <summary>Shows the purchase link while the paid-tier radar products are locked.</summary>
    public Visibility LockedVisibility(bool available) => available ? Visibility.Collapsed : Visibility.Visible;

    private void AnimationHintButton_Tapped(object sender, TappedRoutedEventArgs e)
    {
        
    }

    public bool ShowOldProductSelection
    {
        get => (bool)GetValue(ShowOldLayersProperty); 
        set => SetValue(ShowOldLayersProperty,value);
    }
}
