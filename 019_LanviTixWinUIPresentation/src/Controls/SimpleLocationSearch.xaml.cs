/*
 * Location search control that exposes the selected found location as a dependency property for
 * outside binding, and lets callers move keyboard focus into its search box.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

using LanviTix.WinUI.Common;
using LanviTix.WinUI.Common.Models.Search;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Presentation.ViewModels.LocationSearch;


namespace LanviTix.WinUI.Presentation.Controls;

public sealed partial class SimpleLocationSearch : LanviTixUserControl
{
  /// <summary>
  /// Throws InvalidCastException if ControlViewModel holds a view model of any other type.
  /// </summary>
  public SimpleLocationSearchVM ViewModel => (SimpleLocationSearchVM)ControlViewModel;

  [BindingProp(BindingMode.TwoWay)]
  public FoundLocation SelectedResultElement
  {
    get => (FoundLocation)GetValue(SelectedResultElementProperty);
    set => SetValue(SelectedResultElementProperty, value);
  }

  /// <summary>
  /// The default is null, so nothing reads as selected until a value is set or bound.
  /// </summary>
  public static readonly DependencyProperty SelectedResultElementProperty =
    DependencyProperty.Register(
      nameof(SelectedResultElement),
      typeof(FoundLocation),
      typeof(SimpleLocationSearch),
      new PropertyMetadata(null)
    );

  public SimpleLocationSearch()
  {
    InitializeComponent();
  }

  /// <summary>
  /// Passes the requested focus state on to the text box defined in the XAML.
  /// </summary>
  public void SearchTextBoxFocus(FocusState focusState) =>
    SearchTextBox.Focus(focusState);
}
