/*
 * Hosts a secondary, non-primary Map inside MiniMapHost that shows a single overlay. On Loaded it
 * builds dedicated settings from MiniMapLayer and MapTileType, creates the map and, once that map
 * has loaded, pushes Zoom and the center into it. On Unloaded it tears the map down through
 * Dispose. Zoom and center changes made after creation are forwarded, while MiniMapLayer and
 * MapTileType are read only when the map is built.
 */
using Acme.Core;
using LanviTix.WinUI.Core;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using TectonicWinUI.Interfaces;

namespace TectonicWinUI.SingleLayerMiniMap;

public sealed partial class SingleLayerMiniMap : UserControl, IDisposable
{
    public static readonly DependencyProperty ZoomProperty =
        DependencyProperty.Register(nameof(Zoom), typeof(float), typeof(SingleLayerMiniMap),
            new PropertyMetadata(9f, OnZoomChanged));

    /// <summary>
    /// Both center properties share OnCenterChanged, which recomputes the effective center from
    /// both instead of using the changed value.
    /// </summary>
    public static readonly DependencyProperty CurrentMapCenterProperty =
        DependencyProperty.Register(nameof(CurrentMapCenter), typeof(IPoint), typeof(SingleLayerMiniMap),
            new PropertyMetadata(null, OnCenterChanged));

    public static readonly DependencyProperty CurrentLocationProperty =
        DependencyProperty.Register(nameof(CurrentLocation), typeof(IPoint), typeof(SingleLayerMiniMap),
            new PropertyMetadata(null, OnCenterChanged));

    /// <summary>
    /// The default of -1 becomes a null tile request for the settings factory; there is no change
    /// callback, so it must be set before Loaded.
    /// </summary>
    public static readonly DependencyProperty MapTileTypeProperty =
        DependencyProperty.Register(nameof(MapTileType), typeof(int), typeof(SingleLayerMiniMap),
            new PropertyMetadata(-1));

    public static readonly DependencyProperty MiniMapLayerProperty =
        DependencyProperty.Register(nameof(MiniMapLayer), typeof(MiniMapLayerEnum), typeof(SingleLayerMiniMap),
            new PropertyMetadata(MiniMapLayerEnum.None));

    private Map? _map;

    // The settings instance backing this mini-map; retained so later center changes
    // can be pushed through it.
    private TectonicSettings? _settings;

    public SingleLayerMiniMap()
    {
        InitializeComponent();
        this.Loaded += OnLoaded;
        this.Unloaded += OnUnloaded;
    }

    // Zoom level the hosted map renders at.
    public float Zoom
    {
        get => (float)GetValue(ZoomProperty);
        set => SetValue(ZoomProperty, value);
    }

    // Map center; used as the mini-map center when no CurrentLocation is set.
    public IPoint? CurrentMapCenter
    {
        get => (IPoint?)GetValue(CurrentMapCenterProperty);
        set => SetValue(CurrentMapCenterProperty, value);
    }

    // Location the mini-map centers on; takes precedence over CurrentMapCenter.
    public IPoint? CurrentLocation
    {
        get => (IPoint?)GetValue(CurrentLocationProperty);
        set => SetValue(CurrentLocationProperty, value);
    }

    // Base map tile style. A negative value means "inherit the parent's tile style".
    public int MapTileType
    {
        get => (int)GetValue(MapTileTypeProperty);
        set => SetValue(MapTileTypeProperty, value);
    }

    // Which overlay the mini-map shows.
    public MiniMapLayerEnum MiniMapLayer
    {
        get => (MiniMapLayerEnum)GetValue(MiniMapLayerProperty);
        set => SetValue(MiniMapLayerProperty, value);
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Keeps a repeated Loaded from building a second map; after Dispose clears _map, a later
        // Loaded builds a new map with new settings.
        if (_map != null)
        {
            return;
        }

        // Example: MapTileType -1 → null, so the settings factory chooses the tile; 3 → 3 is
        // passed as given.
        int? requestedTile = MapTileType < 0 ? null : MapTileType;
        _settings = SingleLayerMiniMapSettings.Create(MiniMapLayer, requestedTile);

        _map = new Map(_settings)
        {
            IsPrimaryMap = false,
            ILogger = TectonicWinUI.SettingsInstance?._logger,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Stretch
        };

        MiniMapHost.Children.Add(_map);

        // Apply center + zoom once the hosted map has loaded.
        _map.Loaded += (_, _) => ApplyCamera();
    }

    /// <summary>
    /// Runs from the hosted map's Loaded handler, which picks up zoom and center values set before
    /// the map existed, since the change callbacks skip those.
    /// </summary>
    private void ApplyCamera()
    {
        if (_map == null)
        {
            return;
        }

        _map.Zoom = Zoom;

        IPoint? center = CurrentLocation ?? CurrentMapCenter;
        if (center != null)
        {
            _map.MapCenterPoint = center;
        }
    }

    private static void OnZoomChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SingleLayerMiniMap control && control._map != null)
        {
            // Applied straight to the map, whereas center changes go through the settings object.
            control._map.Zoom = (float)e.NewValue;
        }
    }

    private static void OnCenterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not SingleLayerMiniMap control || control._map == null)
        {
            return;
        }

        // Example: with CurrentLocation set, changing CurrentMapCenter still re-sends
        // CurrentLocation, so the map stays on the location.
        var center = control.CurrentLocation ?? control.CurrentMapCenter;
        if (center != null && control._settings != null)
        {
            // Route the new center through the settings object.
            control._settings.SetMapCenter(center);
            control._settings.SetCurrentLocation(center);
        }
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        Dispose();
    }

    public void Dispose()
    {
        // Lets Dispose run more than once, from Unloaded or an explicit caller, without repeating
        // teardown.
        if (_map == null)
        {
            return;
        }

        // The map gets Closing, Destroying, then Dispose, before it is detached from MiniMapHost
        // and the reference dropped.
        _map.Closing();
        _map.Destroying();
        _map.Dispose();

        MiniMapHost.Children.Remove(_map);
        _map = null;

        // Forces a full collection and blocks the calling thread until pending finalizers finish.
        GC.Collect();
        GC.WaitForPendingFinalizers();
    }
}
