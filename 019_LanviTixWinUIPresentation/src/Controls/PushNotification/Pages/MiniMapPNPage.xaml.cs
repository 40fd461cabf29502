using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages;
using System;
using System.ComponentModel;
using TectonicWinUI.SingleLayerMiniMap;

namespace LanviTix.WinUI.Presentation.Controls.PushNotification.Pages;

/// <summary>
/// Simple push notification page used to display a notification message and a minimap of the location passed in.
/// </summary>
public sealed partial class MiniMapPNPage : PushNotificationPage
{
  private SingleLayerMiniMap? _miniMap;

  private MiniMapPNPageVM? _hookedViewModel;

  // Tracks whether the map host is currently forced to a uniform square.
  private bool _squareMap;

  // Gap between the notification text and the map in the desktop layout.
  private const double MapTextGap = 20.0;

  /// <summary>
  /// A non-null PageViewModel of any other type makes this cast throw.
  /// </summary>
  public MiniMapPNPageVM? ViewModel => (MiniMapPNPageVM?)PageViewModel;

  /// <summary>
  /// Initializes a new instance of the <see cref="MiniMapPNPage"/> class.
  /// </summary>
  public MiniMapPNPage()
  {
    InitializeComponent();

    PropertyChanged += OnPagePropertyChanged;
    Unloaded += OnPageUnloaded;

    // Lock the map to a square once the row has a height.
    MiniMapHost.SizeChanged += OnMiniMapHostSizeChanged;

    // This picks up a view model that is already present when the page is constructed.
    HookViewModel();
  }

  private void OnMiniMapHostSizeChanged(object sender, SizeChangedEventArgs e)
  {
    // In the narrow layout the map column stays star-sized, so size changes must leave it alone.
    if (!_squareMap)
    {
      return;
    }

    double height = MiniMapHost.ActualHeight;
    if (height <= 0)
    {
      return;
    }

    // The column is the map's height plus the text gap, so together the
    // map and the spacing are effectively a square in desktop mode.
    double column = height + MapTextGap;
    // Width is only reassigned when it is not already in pixels or is off by more than half a
    // pixel. Each assignment triggers a new layout pass, so this keeps repeated size events from
    // resetting the same value.
    if (MapColumn.Width.GridUnitType != GridUnitType.Pixel || Math.Abs(MapColumn.Width.Value - column) > 0.5)
    {
      MapColumn.Width = new GridLength(column);
    }
  }

  /// <summary>
  /// Re-arranges the layout for the desktop (landscape, map on the left) or
  /// mobile (portrait, map on top) orientation. The fixed text column on the
  /// right is only used in the desktop layout.
  /// </summary>
  public void ApplyLayout(bool wide)
  {
    // Layout can fire before InitializeComponent assigns the named
    // elements, so bail out until ready.
    if (RootGrid is null)
    {
      return;
    }

    if (wide)
    {
      TextColumn.Width = new GridLength(260);

      // Map spans the title + time rows as a square beside the text.
      Grid.SetRow(MiniMapHost, 2);
      Grid.SetRowSpan(MiniMapHost, 3);
      Grid.SetColumn(MiniMapHost, 0);
      Grid.SetColumnSpan(MiniMapHost, 1);
      _squareMap = true;
      // NaN clears the fixed 300x200 size so the host stretches over its three-row span.
      MiniMapHost.Width = double.NaN;
      MiniMapHost.Height = double.NaN;
      // This keeps the map at least 260 high. At that height the handler sizes the column to 260 +
      // 20 = 280.
      MiniMapHost.MinHeight = 260;
      MiniMapHost.HorizontalAlignment = HorizontalAlignment.Stretch;
      MiniMapHost.VerticalAlignment = VerticalAlignment.Stretch;
      MiniMapHost.Margin = new Thickness(0, MapTextGap, MapTextGap, 0);

      // Keep the column wide enough for the map before the size event fires.
      MapColumn.Width = new GridLength(MapTextGap + 260);
      // The handler is called directly to size the column from the current height. It never reads
      // its arguments, so passing null is harmless. If the host has no height yet, the gap + 260
      // width set above stays until the real size event arrives.
      OnMiniMapHostSizeChanged(MiniMapHost, null!);

      // Notification text centred on the right under the title + date.
      Grid.SetRow(Details, 2);
      Grid.SetColumn(Details, 1);
      Grid.SetColumnSpan(Details, 1);
      Details.Margin = new Thickness(0, MapTextGap, 0, 0);

      // Buttons directly beneath the notification text.
      Grid.SetRow(ActionsGrid, 3);
      Grid.SetColumn(ActionsGrid, 1);
      Grid.SetColumnSpan(ActionsGrid, 1);
      ActionsGrid.HorizontalAlignment = HorizontalAlignment.Stretch;
      ActionsGrid.Margin = new Thickness(0, MapTextGap, 0, 0);
      ActionColLeft.Width = new GridLength(1, GridUnitType.Star);
      // The right action column collapses to zero, so both buttons share the left column and stack
      // on rows 0 and 1.
      ActionColRight.Width = new GridLength(0);

      // Stack Dismiss above View within the right column.
      Grid.SetRow(ViewButton, 1);
      Grid.SetColumn(ViewButton, 0);
      ViewButton.Margin = new Thickness(0, 8, 0, 0);

      // Notification-settings link aligned with the bottom of the map,
      // spanning the right column.
      Grid.SetRow(OpenNotificationSettingsButton, 4);
      Grid.SetColumn(OpenNotificationSettingsButton, 1);
      Grid.SetColumnSpan(OpenNotificationSettingsButton, 1);
      OpenNotificationSettingsButton.Margin = new Thickness(0, 8, 0, 0);
    }
    else
    {
      // Single-column portrait: no right text column.
      TextColumn.Width = new GridLength(0);

      // Mobile layout: map on top, then the text below.
      Grid.SetRow(MiniMapHost, 2);
      Grid.SetRowSpan(MiniMapHost, 1);
      Grid.SetColumn(MiniMapHost, 0);
      Grid.SetColumnSpan(MiniMapHost, 2);
      _squareMap = false;
      // The wide layout leaves a pixel width here, so the star width must be restored explicitly.
      MapColumn.Width = new GridLength(1, GridUnitType.Star);
      MiniMapHost.Width = 300;
      MiniMapHost.Height = 200;
      MiniMapHost.MinHeight = 0;
      MiniMapHost.HorizontalAlignment = HorizontalAlignment.Center;
      MiniMapHost.VerticalAlignment = VerticalAlignment.Top;
      MiniMapHost.Margin = new Thickness(0, MapTextGap, 0, 0);

      // Notification text centred beneath the map.
      Grid.SetRow(Details, 3);
      Grid.SetColumn(Details, 0);
      Grid.SetColumnSpan(Details, 2);
      Details.Margin = new Thickness(0, MapTextGap, 0, 0);

      // Buttons centred beneath the notification text.
      Grid.SetRow(ActionsGrid, 4);
      Grid.SetColumn(ActionsGrid, 0);
      Grid.SetColumnSpan(ActionsGrid, 2);
      ActionsGrid.HorizontalAlignment = HorizontalAlignment.Center;
      ActionsGrid.Margin = new Thickness(0, 30, 0, MapTextGap);
      ActionColLeft.Width = new GridLength(150);
      ActionColRight.Width = new GridLength(150);

      // Restore the side-by-side buttons.
      Grid.SetRow(ViewButton, 0);
      Grid.SetColumn(ViewButton, 1);
      ViewButton.Margin = new Thickness(5, 0, 0, 0);

      // Notification-settings link back below the two buttons.
      Grid.SetRow(OpenNotificationSettingsButton, 5);
      Grid.SetColumn(OpenNotificationSettingsButton, 0);
      Grid.SetColumnSpan(OpenNotificationSettingsButton, 2);
      OpenNotificationSettingsButton.Margin = new Thickness(0);
    }
  }

  private void OnPagePropertyChanged(object sender, PropertyChangedEventArgs e)
  {
    if (e.PropertyName == nameof(ViewModel))
    {
      HookViewModel();
    }
  }

  private void HookViewModel()
  {
    // Skipping an unchanged view model prevents subscribing the handler twice.
    if (ReferenceEquals(_hookedViewModel, ViewModel))
    {
      return;
    }

    if (_hookedViewModel is not null)
    {
      _hookedViewModel.PropertyChanged -= OnViewModelPropertyChanged;
    }

    _hookedViewModel = ViewModel;

    if (_hookedViewModel is not null)
    {
      _hookedViewModel.PropertyChanged += OnViewModelPropertyChanged;
    }

    // Syncing after every rehook makes the map match the new view model's IsSelected. A null view
    // model tears the map down.
    SyncMiniMap();
  }

  private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
  {
    if (e.PropertyName == nameof(MiniMapPNPageVM.IsSelected))
    {
      SyncMiniMap();
    }
  }

  private void SyncMiniMap()
  {
    // The map exists only while the page's view model is selected. A missing view model counts as
    // not selected.
    if (ViewModel?.IsSelected ?? false)
    {
      EnsureMiniMap();
    }
    else
    {
      TeardownMiniMap();
    }
  }

  private void EnsureMiniMap()
  {
    // Only one map is ever created. It needs a view model to read the location from.
    if (_miniMap is not null || ViewModel is null)
    {
      return;
    }

    // Clean map, stretched to fill the host.
    SingleLayerMiniMap miniMap = new()
    {
      MiniMapLayer = MiniMapLayerEnum.None,
      Zoom = 9f,
      CurrentLocation = ViewModel.CurrentLocationPoint,
      HorizontalAlignment = HorizontalAlignment.Stretch,
      VerticalAlignment = VerticalAlignment.Stretch,
    };

    _miniMap = miniMap;
    MiniMapHost.Child = miniMap;
  }

  private void TeardownMiniMap()
  {
    if (_miniMap is null)
    {
      return;
    }

    // The map is detached from the host before it is disposed, so the visual tree never holds a
    // disposed control.
    MiniMapHost.Child = null;
    _miniMap.Dispose();
    _miniMap = null;
  }

  private void OnPageUnloaded(object sender, RoutedEventArgs e)
  {
    TeardownMiniMap();

    // Unsubscribing here releases the page from the view model's event. This tears down everything
    // that was hooked.
    if (_hookedViewModel is not null)
    {
      _hookedViewModel.PropertyChanged -= OnViewModelPropertyChanged;
      _hookedViewModel = null;
    }
  }
}
