/*
 * Location search panel over LocationSearchVM. Whenever the ViewModel property changes, the inner
 * SearchBox is handed that view model's SimpleLocationSearch, or null when the view model is
 * cleared.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls;

/// <summary>The location search panel over LocationSearchVM; its search box gets the panel's SimpleLocationSearchVM.</summary>
public sealed partial class LocationSearch : UserControl
{
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel), typeof(LocationSearchVM), typeof(LocationSearch), new PropertyMetadata(null));

    public LocationSearchVM ViewModel
    {
        get => (LocationSearchVM)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public LocationSearch()
    {
        InitializeComponent();
        // Runs only when ViewModel itself changes, not when its SimpleLocationSearch property
        // changes later.
        RegisterPropertyChangedCallback(ViewModelProperty, (_, _) => SearchBox.HandedViewModel = ViewModel?.SimpleLocationSearch);
    }
}
