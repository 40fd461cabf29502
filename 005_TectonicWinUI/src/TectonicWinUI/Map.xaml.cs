/*
 * Wraps a native TectonicMap control, TectonicMapControl, in a WinUI user control. A MapDelegate
 * links it to the per-pane settings object. The constructor sets up every Rx subscription, pointer
 * handler and messenger registration, and adds each one to a CompositeDisposable, so Dispose tears
 * them all down in one step and then removes the map from the static MapList. The first map in
 * that list counts as the primary; NewSecondary builds a further pane over proxied settings. The
 * Zoom and MapCenterPoint setters run their work through the dispatcher queue that is captured in
 * the Loaded handler, while the FromTectonic setters write values reported back by the native map
 * without sending them back to it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Numerics;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Acme.Core;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using ReactiveUI;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Classes.Tectonic;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.Tectonic;
using TectonicWinUI.Classes;
using TectonicWinUI.Classes.Messages;
using TectonicWinUI.Interfaces;
using TectonicWinRT;
using Windows.Foundation;
using Windows.Graphics.Imaging;

namespace TectonicWinUI;

public sealed partial class Map: UserControl,IDisposable,IMapImageGenerator
{
    /// <summary>
    /// Built in the constructor around the native control. It is added to _disposables and is also
    /// disposed directly in Dispose.
    /// </summary>
    internal readonly MapDelegate _mapDelegate;
    /// <summary>
    /// Holds every subscription and cleanup action made in the constructor. Disposing it ends them
    /// all at once.
    /// </summary>
    internal readonly CompositeDisposable _disposables;
    /// <summary>
    /// Stays null until OnMapLoaded runs. Until then, assigning Zoom or MapCenterPoint does
    /// nothing, because both setters enqueue through it with a null-conditional call.
    /// </summary>
    internal DispatcherQueue? _dispatcherQueue;
    /// <summary>
    /// The settings of this pane. The constructor registers this map with it through SetMap, and it
    /// supplies pointer, preference and zoom state.
    /// </summary>
    internal readonly ITectonicSettingsInternal _techSettings;
    /// <summary>
    /// Assigned only by the constructor that takes IClientSettings. A map built through the
    /// settings constructor alone leaves it at its default null.
    /// </summary>
    internal readonly IClientSettings _clientSettings;
    /// <summary>
    /// The pane id, copied from the settings once at construction.
    /// </summary>
    internal readonly Guid _myId;

    /// <summary>
    /// The singleton default map list.
    /// </summary>
    private static List<Map> MapList = new();

    /// <summary>
    /// The primary map.
    /// </summary>
    private static Map? PrimaryMap => MapList.FirstOrDefault();
    /// <summary>
    /// Creates a secondary, non primary map
    /// </summary>
    /// <param name="primaryMap">
    ///  The primary map
    /// </param>
    /// <returns>
    /// The secondary map
    /// </returns>
    public static Map NewSecondary(Map primaryMap)
    {
        // Secondary panes need the concrete TectonicSettingsBase so it can be wrapped in a proxy.
        // Any other settings type, or null, ends in an exception.
        if ((primaryMap.TectonicSettings as TectonicSettingsBase) is not { } settings)
        {
            // Stops in the debugger, when one is attached, before the exception is thrown.
            if (Debugger.IsAttached)
            {
                Debugger.Break(); // Hopefully we never get here ...

            }
            throw new ArgumentNullException($"(primaryMap.{nameof(primaryMap.TectonicSettings)} as {nameof(TectonicSettingsBase)}) was null");
        }

        TectonicSettingsProxy settinsgInProxy = new TectonicSettingsProxy(settings);
        // The proxy is compared with the primary's settings. If both would show the same
        // per-station product, the secondary is moved to a different one: ref_ps on the primary
        // gives storm_rel_vel, and any other product gives ref_ps.
        if (settings.SelectedStationProduct == settinsgInProxy.SelectedStationProduct) // Ensure the same product is not selected!
        {
            if (settings.SelectedStationProduct == PerStationProductType.ref_ps) {
                settinsgInProxy.SelectedStationProduct = PerStationProductType.storm_rel_vel;
            }
            else
            {
                settinsgInProxy.SelectedStationProduct = PerStationProductType.ref_ps;
            }
        }
        
        // Passing primaryMap makes the constructor call SetMap with isPrimary false and hands the
        // primary to the MapDelegate. The object initializer runs after the constructor, so
        // IsPrimaryMap is still true during construction. The map is also added to MapList, after
        // the primary.
        var newMap = new Map(settinsgInProxy, primaryMap)
        {
            IsPrimaryMap = false
        };
        return newMap;
    }
    /// <summary>
    /// Useful for debug messages!
    /// </summary>
    public static string? DiagnosticString => TectonicMap.DiagnosticString();
    /// <summary>
    /// OnNext is called only from ProductSelectionButton_Click. Outside code sees only the
    /// observable wrapper and cannot push values.
    /// </summary>
    internal readonly Subject<Map> _productSelectionClick = new Subject<Map>();
    /// <summary>
    /// Observes when the map needs to show the product selection pane
    /// </summary>
    public IObservable<Map> ProductSelectionClickObservable => _productSelectionClick.AsObservable();

    #region ITectonicSettings implementation

    public ITectonicSettings TectonicSettings => _techSettings;
    /// <summary>
    /// Null unless the map was built with the IClientSettings constructor.
    /// </summary>
    public IClientSettings ClientSettings => _clientSettings;
    /// <summary>
    /// Constructs a map with limited features
    /// Useful for blackbox testing
    /// </summary>
    /// <param name="clientSettings">
    /// Client settings
    /// </param>
    public Map(IClientSettings clientSettings) : this( TectonicWinUI.SettingsInstance ?? throw new NullReferenceException("Before the Tectonic Map Control can be instantiated Client code needs to call the <c>TectonicWinUI.InitTectonicSettings( ISettingPersistence? settingPersistence , ILogger? _logger ) </c> ") )
    {
        // Runs after the chained constructor has finished. That constructor throws
        // NullReferenceException when no static settings instance has been set up, and it passes
        // no primary map, so this map becomes a primary.
        _clientSettings = clientSettings;
    }

    /// <summary>
    /// Constructs a map driven by the given settings
    /// </summary>
    /// <param name="tectonicSettings">
    /// The settings of this map pane
    /// </param>
    /// <param name="primaryMap">
    /// The primary map, or null when this map is the primary one
    /// </param>
    /// <param name="addToMapList">
    /// True to register the map in the map list
    /// </param>
    public Map(ITectonicSettingsInternal tectonicSettings, Map? primaryMap = null, bool addToMapList = true)
    {
        // Created first, because every later step in the constructor registers its cleanup here.
        _disposables = new CompositeDisposable();
        _myId = tectonicSettings.PaneId;
        _techSettings = tectonicSettings;
        // The settings learn whether this map is the primary: true exactly when no primaryMap was
        // given.
        _techSettings.SetMap(this, primaryMap is null);
        if (addToMapList)
        {
            // Order of insertion matters. PrimaryMap is the first entry and AnimationFrameCount
            // treats the last entry as the second pane.
            MapList.Add(this);
        }
        // Must run before any named XAML element (InspectorToolTip, TectonicMapControl,
        // RootGridForMap) is used below, since those fields are created here.
        InitializeComponent();
        Loaded += OnMapLoaded;
        // Re-centers the inspector text whenever the canvas or the text border changes size.
        InspectorToolTip.SizeChanged += (_, _) => UpdateBorderPosition();
        InspectorTextBorder.SizeChanged += (_, _) => UpdateBorderPosition();

        // Needs TectonicMapControl, so it can only be built after InitializeComponent.
        _mapDelegate = new MapDelegate(_techSettings, TectonicMapControl, this, primaryMap);
        _mapDelegate.DisposeWith(_disposables);

        // Push the requested zoom as soon as Tectonic is ready
        _mapDelegate.WhenAnyValue(t => t.IsTectonicReady)
            .Where(isReady => isReady)
            .Subscribe(_ => _mapDelegate.SetMapZoomFromUser(Zoom))
            .DisposeWith(_disposables);

        // Forward aliased preference changes to the native map
        _techSettings.TectonicPropertyObservable
            .Subscribe(changeArgs =>
            {
                // Only preferences that have an alias reach the native map, keyed by their C++
                // lookup key.
                if (changeArgs.MappingAttributes.HasAlias && TectonicMapControl != null)
                {
                    TectonicMapControl?.OnPrefUpdate(changeArgs.MappingAttributes.CppLookupKey);
                }
            })
            .DisposeWith(_disposables);

        // A single per station object hit selects that station
        _mapDelegate.GraphicEventObservable
            .Where(ge => ge.eventType == GraphicEventType.Tapped
                         && ge.mapObjects.Count() == 1
                         && ge.mapObjects.First() is PerStationMapObject)
            .Subscribe(ge => _techSettings.SelectedStation = ge.mapObjects.First() as PerStationMapObject)
            .DisposeWith(_disposables);

        // Seeds the loaded flag from the delegate. The subscription below keeps the rule
        // IsTectonicLoaded == !loading.
        IsTectonicLoaded = _mapDelegate.IsTectonicLoaded;
        _mapDelegate.IsTectonicLoadingRadarObservable
            .Subscribe(loading =>
            {
                // Acts only on a real transition. With IsTectonicLoaded true and loading true, it
                // sets false and raises IsTectonicLoadedChanged(false). A repeated loading=false
                // while already loaded changes nothing and raises no event.
                if (loading == IsTectonicLoaded)
                {
                    IsTectonicLoaded = !loading;
                    IsTectonicLoadedChanged?.Invoke(this, IsTectonicLoaded);
                }
            })
            .DisposeWith(_disposables);

        // Entering or leaving the root grid sets PointerInMap on the settings. The handlers are
        // removed when _disposables is disposed.
        RootGridForMap.PointerEntered += RootGridForMap_PointerEntered;
        RootGridForMap.PointerExited += RootGridForMap_PointerExited;
        Disposable.Create(() =>
            {
                RootGridForMap.PointerEntered -= RootGridForMap_PointerEntered;
                RootGridForMap.PointerExited -= RootGridForMap_PointerExited;
            })
            .DisposeWith(_disposables);

        // Mirrors the settings' inspector visibility into the dependency property that
        // PlaceInspector checks and XAML binds to.
        _mapDelegate._tectonicSettings.WhenAnyValue(ts => ts.InspectorVisiblity)
            .Subscribe(inspectorVisiblity => InspectorVisiblity = inspectorVisiblity)
            .DisposeWith(_disposables);

        // Moves the inspector along with the pointer while it is shown
        void PlaceInspector(TectonicPointerMovedEvent pme)
        {
            // Moves the inspector only while it is shown. A hidden inspector keeps its last
            // position.
            if (InspectorVisiblity == Visibility.Visible)
            {
                PointerPoint relativePoint = pme.RelativePoint;
                // A 10×10 placement rectangle at the pointer anchors the tooltip.
                TooltipPlacementRect = new Rect(pme.RelativePoint.Position, new Size(10, 10));
                // Centers the inspector square on the pointer. With InspectorSize 84, a pointer at
                // (100, 60) gives InspectorLeft 58 and InspectorTop 18, which are then applied as
                // the canvas translation.
                InspectorLeft = relativePoint.Position.X - InspectorSize / 2;
                InspectorTop = relativePoint.Position.Y - InspectorSize / 2;
                InspectorToolTip.Translation = new Vector3((float)InspectorLeft, (float)InspectorTop, 0f);
            }
        }

        // Pointer moves on this pane go to PlaceInspector.
        tectonicSettings.TectonicPointerLocationObservable
            .Where(pme => pme.PaneId == _techSettings.PaneId)
            .Subscribe(PlaceInspector)
            .DisposeWith(_disposables);
        // Pointer moves from any other pane also go to PlaceInspector, so the inspector tracks a
        // pointer over either pane of a dual view.
        tectonicSettings.TectonicPointerLocationObservable
            .Where(pme => pme.PaneId != _techSettings.PaneId)
            .Subscribe(PlaceInspector)
            .DisposeWith(_disposables);

        // The weak messenger does not keep the map alive. The handler switches to the recipient's
        // own DispatcherQueue property, not _dispatcherQueue, and starts the hint animation
        // without awaiting it. The matching Unregister runs on dispose.
        WeakReferenceMessenger.Default.Register<Map, ShowMapLocationHintMessage>(this, (recipient, message) =>
        {
            recipient.DispatcherQueue.TryEnqueue(() => _ = recipient.PlayLocationHintAsync());
        });
        Disposable.Create(() => WeakReferenceMessenger.Default.Unregister<ShowMapLocationHintMessage>(this))
            .DisposeWith(_disposables);

        // Created last, once the delegate and subscriptions exist, with this map passed in.
        MapZoomSuggester = new MapZoomSuggester(this);
    }

    /// <summary>
    /// Tells the settings the pointer is over this map.
    /// </summary>
    private void RootGridForMap_PointerEntered(object sender, PointerRoutedEventArgs e)
    {
        _mapDelegate._tectonicSettings.PointerInMap = true;
    }

    private void RootGridForMap_PointerExited(object sender, PointerRoutedEventArgs e)
    {
        // Clears the flag set on PointerEntered.
        _mapDelegate._tectonicSettings.PointerInMap = false;
    }

    /// <summary>
    /// Centers the inspector text horizontally within the inspector canvas
    /// </summary>
    private void UpdateBorderPosition()
    {
        // Centers the text border on the canvas. A canvas of 84 and a border of 60 give a left
        // offset of 12. A border wider than the canvas gets a negative offset and overhangs both
        // sides.
        if (InspectorToolTip != null && InspectorTextBorder != null)
        {
            double canvasWidth = InspectorToolTip.ActualWidth;
            double borderWidth = InspectorTextBorder.ActualWidth;
            Canvas.SetLeft(InspectorTextBorder, (canvasWidth - borderWidth) / 2);
        }
    }

    private void OnMapLoaded(object sender, RoutedEventArgs e)
    {
        // Captures the queue of the thread that raised Loaded, which is the UI thread. This is
        // what makes later Zoom and MapCenterPoint assignments take effect.
        _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
        // Marks the settings as initialized only once the control is in the visual tree.
        _techSettings.IsTectonicInitialized = true;
    }
    #endregion

    #region IMapImageGenerator implementation
    
    /// <summary>
    /// The image sequence captured dictionary
    /// </summary>
    private Dictionary<TypedEventHandler<IMapImageGenerator, SoftwareBitmap[]>, TypedEventHandler<MapDelegate, SoftwareBitmap[]>> ImageSequenceCapturedDict = new();

    /// <summary>
    /// Handles an image sequence capture event sent by the <c>MapDelegate</c>
    /// </summary>
    public event TypedEventHandler<IMapImageGenerator, SoftwareBitmap[]>? ImageSequenceCaptured
    {
        // The caller's handler is wrapped in an adapter that reports this Map as sender instead of
        // the MapDelegate. The adapter is stored keyed by the original handler, so adding the same
        // handler twice subscribes only once.
        add
        {
            // Skip if the event handler is already present
            if (!ImageSequenceCapturedDict.ContainsKey(value))
            {
                // Map types are non-generic
                TypedEventHandler<MapDelegate, SoftwareBitmap[]> mapValue =
                    (s, sb) => value.Invoke(this, sb);
                // Keeps the adapter so remove can find the exact delegate that was attached to
                // _mapDelegate.
                ImageSequenceCapturedDict.Add(value, mapValue);
                // Subscribe.
                _mapDelegate.ImageSequenceCapturedEvent += mapValue;
            }

        }
        #pragma warning disable CS8604 // Possible null reference argument.
        // A handler that was never added is ignored. A known one is forgotten and its adapter is
        // detached.
        remove
        {
            // Remove the handler and unsubscribe.
            if (ImageSequenceCapturedDict.TryGetValue(value, out var mapValue))
            {
                ImageSequenceCapturedDict.Remove(value);
                _mapDelegate.ImageSequenceCapturedEvent -= mapValue;
            }
        }
        #pragma warning restore CS8604 // Possible null reference argument.
    }
    /// <summary>
    /// Initiates an image sequence capture
    /// </summary>
    public void CaptureImageSequence(bool drawWatermark = true)
    {
        // Starts the capture on the native control. The frames come back through
        // ImageSequenceCaptured.
        TectonicMapControl.CaptureImageSequence(drawWatermark);
    }
    #endregion

    #region IDisposable implementation
    /// <summary>
    /// Stops Map delegate and disposes itself
    /// </summary>
    public void Dispose()
    {
        // Order is delegate, then subscriptions, then list removal. If the primary is disposed
        // while other maps remain, the next entry in MapList becomes PrimaryMap.
        _mapDelegate.Dispose();
        _disposables.Dispose();
        MapList.Remove(this);
    }
    #endregion

    #region ITectonicState implementation

    /// <summary>
    /// Tectonic's graphic events transitioned via the MapDelegate
    /// </summary>
    public IObservable<TectonicGraphicEvent> GraphicEventObservable => _mapDelegate.GraphicEventObservable;

    /// <summary>
    /// Tectonic's road state transitioned via the MapDelegate
    /// </summary>
    public IObservable<string> RoadStateObservable => _mapDelegate.RoadStateObservable;

    /// <summary>
    /// Tectonic's map center transitioned via the MapDelegate
    /// </summary>
    public IObservable<IPoint> MapCenterObservable => _mapDelegate.MapCenterObservable;
    /// <summary>
    /// Tectonic's IsTectonicLoading transition via the MapDelegate
    /// </summary>
    public IObservable<bool> IsTectonicLoadingObservable => _mapDelegate.IsTectonicLoadingRadarObservable;
    /// <summary>
    /// True when Tectonic is rendering
    /// </summary>
    public bool IsTectonicLoaded
    {
        // Starts true from the property metadata until the constructor seeds it from the delegate.
        get => (bool)GetValue(IsTectonicLoadedProperty);
        set => SetValue(IsTectonicLoadedProperty, value);
    }
    /// <summary>
    /// Maps total image capacity (for 1 pane hence a dual pane map will have a sum maximum of two times this value)
    /// </summary>
    public int AnimationFrameCount
    {
        // If the primary reports a visible dual pane and this map's type is not per-station, the
        // limit comes from the last map in MapList (this map itself if it was added last). Both
        // non-per-station gives the minimum, so 20 and 12 give 12; a per-station last map gives 1.
        // A per-station map, or a single pane, uses its own count.
        get
        {
            if (PrimaryMap?.TectonicSettings.IsDualPaneVisible == true) // if we have a secondary
            {
                var isDifferentType = IsAnimationTypeDifferentFromPerstation(TectonicSettings.AnimationType);
                if (isDifferentType) // And this map is not perStation
                {
                    var thisCount = TectonicSettings.GetAnimationFrameCount(TectonicSettings.AnimationType);
                    var secondMap = MapList.Last();
                    isDifferentType = IsAnimationTypeDifferentFromPerstation(secondMap.TectonicSettings.AnimationType);
                    if (isDifferentType) // Are both maps tryng to do scenes
                    {
                        var secondCount = secondMap.TectonicSettings.GetAnimationFrameCount(secondMap.TectonicSettings.AnimationType);
                        return System.Math.Min(thisCount, secondCount);
                    }
                    return 1;
                }
                // This map is type per station. Compare animation types
                return TectonicSettings.GetAnimationFrameCount(TectonicSettings.AnimationType);

            }
            // We are a single map and will take the animation count from the map type
            return TectonicSettings.GetAnimationFrameCount(TectonicSettings.AnimationType);
            
        }
    }

    private bool IsAnimationTypeDifferentFromPerstation(AnimationType animationType)
    {
        // Returns false for AnimationType.PerStation and for the raw enum value 999. Every other
        // type counts as different.
        return animationType != AnimationType.PerStation && (int)animationType != 999;
    }

    #endregion

    /// <summary>
    /// Exposes the monoMap diagnostic string property!
    /// </summary>
    public static string? TectonicDiagnostic => TectonicMap.DiagnosticString();

    /// <summary>
    /// Provides a suggestion about map zoom which can optionally type animations
    /// </summary>
    public IMapZoomSuggester MapZoomSuggester { get; }
    #region Inspector constants and properties

    /// <summary>
    /// Gets the inspector size.
    /// </summary>
    public double InspectorSize => kInspectorWidth;

    /// <summary>
    /// Gets the inspector mid value.
    /// </summary>
    public double InspectorMid => kInspectorWidth / 2;

    /// <summary>
    /// Gets the inspector height.
    /// </summary>
    public double InspectorHeight => 94;
    /// <summary>
    /// Gets the inspector swatch size.
    /// </summary>
    public double InspectorSwatchSize => kInspectorBase;
    /// <summary>
    /// Gets the inspector swatch canvas offset.
    /// </summary>
    public double InspectorSwatchCanvasOffset => InspectorMid - InspectorSwatchSize / 2;

    /// <summary>
    /// Gets the inspector box padding.
    /// </summary>
    public double InspectorBoxPadding => 5;

    /// <summary>
    /// Gets the inspector box size.
    /// </summary>
    public double InspectorBoxSize => kInspectorWidth - InspectorBoxPadding * 2;
    #endregion

    #region Dependency Properties


#pragma warning disable WinUIXamlMarkupProducer
    /// <summary>
    /// Registered as a nullable Rect with a null default, so the tooltip has no placement rectangle
    /// until the first pointer move while the inspector is visible.
    /// </summary>
    public static readonly DependencyProperty TooltipPlacementRectProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(TooltipPlacementRect),
            typeof(Rect?), // Must be nullable
            typeof(Map),
            new PropertyMetadata(null)
        );

    public Rect? TooltipPlacementRect
    {
        get => (Rect?)GetValue(TooltipPlacementRectProperty);
        set => SetValue(TooltipPlacementRectProperty, value);
    }


#pragma warning disable WinUIXamlMarkupProducer
    /// <summary>
    /// Defaults to a zero Thickness on all four sides.
    /// </summary>
    public static readonly DependencyProperty InspectorPlacementMarginProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(InspectorPlacementMargin),
            typeof(Thickness),
            typeof(Map),
            new PropertyMetadata(new Thickness(default, default, default, default))
        );

    public Thickness InspectorPlacementMargin
    {
        get => (Thickness)GetValue(InspectorPlacementMarginProperty);
        set => SetValue(InspectorPlacementMarginProperty, value);
    }


#pragma warning disable WinUIXamlMarkupProducer
    /// <summary>
    /// Written by PlaceInspector as pointer X minus half of InspectorSize.
    /// </summary>
    public static readonly DependencyProperty InspectorLeftProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(InspectorLeft),
            typeof(double),
            typeof(Map),
            new PropertyMetadata(0d)
        );

    public double InspectorLeft
    {
        get => (double)GetValue(InspectorLeftProperty);
        set => SetValue(InspectorLeftProperty, value);
    }


#pragma warning disable WinUIXamlMarkupProducer
    /// <summary>
    /// Written by PlaceInspector as pointer Y minus half of InspectorSize.
    /// </summary>
    public static readonly DependencyProperty InspectorTopProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(InspectorTop),
            typeof(double),
            typeof(Map),
            new PropertyMetadata(0d)
        );

    public double InspectorTop
    {
        get => (double)GetValue(InspectorTopProperty);
        set => SetValue(InspectorTopProperty, value);
    }


#pragma warning disable WinUIXamlMarkupProducer
    /// <summary>
    /// Backs ILogger. PlayLocationHintAsync also uses it to log failures.
    /// </summary>
    public static readonly DependencyProperty ILoggerProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(ILogger),
            typeof(ILogger),
            typeof(Map),
            new PropertyMetadata(null)
        );

    public ILogger ILogger
    {
        get => (ILogger)GetValue(ILoggerProperty);
        // Only assignments through this CLR property also set the delegate's logger. A XAML
        // binding writes the dependency property directly through SetValue and skips this setter.
        set
        {
            SetValue(ILoggerProperty, value);
            _mapDelegate.Logger = value;
        }
    }



#pragma warning disable WinUIXamlMarkupProducer
    /// <summary>
    /// Backs StringResourceObtainer under that registered name. It defaults to null.
    /// </summary>
    public static readonly DependencyProperty MyPropertyProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(StringResourceObtainer),
            typeof(IStringResourceObtainer),
            typeof(Map),
            new PropertyMetadata(null)
        );

    public IStringResourceObtainer StringResourceObtainer
    {
        get => (IStringResourceObtainer)GetValue(MyPropertyProperty);
        set => SetValue(MyPropertyProperty, value);
    }



#pragma warning disable WinUIXamlMarkupProducer
    public static readonly DependencyProperty SettingPersistenceProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(SettingPersistence),
            typeof(ISettingPersistence),
            typeof(Map),
            new PropertyMetadata(null)
        );

    public ISettingPersistence SettingPersistence
    {
        get => (ISettingPersistence)GetValue(SettingPersistenceProperty);
        set => SetValue(SettingPersistenceProperty, value);
    }


#pragma warning disable WinUIXamlMarkupProducer
    /// <summary>
    /// The default 2.5 is only the property's stored value. The Zoom getter reads the settings'
    /// persisted zoom, and only SetMapZoomFromTectonic writes this property.
    /// </summary>
    public static readonly DependencyProperty ZoomProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(Zoom),
            typeof(float),
            typeof(Map),
            new PropertyMetadata(2.5f)
        );

    /// <summary>
    /// The map zoom requested by the user
    /// </summary>
    public float Zoom
    {
        // Returns the persisted zoom, not the dependency property value.
        get => _techSettings.InternalZoomPersistence;
        // Persists the value, pushes it to the native map and raises the settings' zoom change,
        // all on the UI queue. If this runs before Loaded, the value is dropped without being
        // stored.
        set => _dispatcherQueue?.TryEnqueue(() =>
        {
            _techSettings.InternalZoomPersistence = value;
            _mapDelegate.SetMapZoomFromUser(value);
            _techSettings.RaiseMapZoomChange();
        });
    }

    /// <summary>
    /// Applies a zoom reported by Tectonic
    /// </summary>
    internal void SetMapZoomFromTectonic(float value)
    {
        // Updates the property and the persisted value and raises the change, but does not call
        // SetMapZoomFromUser. A zoom reported by the native map is therefore not sent back to it.
        SetValue(ZoomProperty, value);
        _techSettings.InternalZoomPersistence = value;
        _techSettings.RaiseMapZoomChange();
    }


#pragma warning disable WinUIXamlMarkupProducer
    /// <summary>
    /// The default center has latitude 37 and longitude -96 with a third value of 0.
    /// </summary>
    public static readonly DependencyProperty CenterPointProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(MapCenterPoint),
            typeof(IPoint),
            typeof(Map),
            new PropertyMetadata(new PointProxy(37, -96, 0) )
        );

    /// <summary>
    /// The map center requested by the user; points near 0,0 are ignored
    /// </summary>
    public IPoint MapCenterPoint
    {
        get => (IPoint)GetValue(CenterPointProperty);
        set
        {
            // Both coordinates are rounded toward zero. (0.7, -0.4) becomes (0, 0) and is
            // rejected, while (1.2, -0.4) is kept. So any point with |lat| < 1 and |lon| < 1 never
            // reaches the map. When a debugger is attached it breaks first.
            if (System.Math.Round(value.Lat, 0, MidpointRounding.ToZero) == 0
                && System.Math.Round(value.Lon, 0, MidpointRounding.ToZero) == 0)
            {
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
                return;
            }
            // Stores the value, sends a copy wrapped in PointProxy to the native map and raises
            // the center change, all on the UI queue. If this runs before Loaded, the value is
            // dropped.
            _dispatcherQueue?.TryEnqueue(() =>
            {
                SetValue(CenterPointProperty, value);
                _mapDelegate.SetMapCenterFromUser(new PointProxy(value));
                _techSettings.RaiseMapCenterChange();
            });
        }
    }

    /// <summary>
    /// Applies a map center reported by Tectonic
    /// </summary>
    internal void SetMapCenterPointFromTectonic(IPoint value)
    {
        // Records a center reported by the native map without sending it back through
        // SetMapCenterFromUser.
        SetValue(CenterPointProperty, value);
        _techSettings.RaiseMapCenterChange();
    }

    /// <summary>
    /// Detaches the map delegate from the native map
    /// </summary>
    public void Closing()
    {
        // Cuts the native control's link back to the delegate. Call it before Destroying, which
        // nulls TectonicMapControl.
        TectonicMapControl.MapDelegate = null;
    }

    /// <summary>
    /// Removes the native map from the visual tree and releases it
    /// </summary>
    public void Destroying()
    {
        // The control is removed from its parent only when that parent is a Grid. The field is
        // then set to null either way.
        if (TectonicMapControl != null)
        {
            if (TectonicMapControl.Parent is Grid parentGrid)
            {
                parentGrid.Children.Remove(TectonicMapControl);
            }
        }
        // After this, ViewportMap returns null, and CaptureImageSequence, Closing and
        // CoupledViewportMap dereference a null control.
        TectonicMapControl = null;
        GC.Collect();
    }


#pragma warning disable WinUIXamlMarkupProducer
    public static readonly DependencyProperty IsCrossHairModeProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(IsCrossHairMode),
            typeof(bool),
            typeof(Map),
            new PropertyMetadata(false)
        );

    /// <summary>
    /// Crosshair mode flag, false by default.
    /// </summary>
    public bool IsCrossHairMode
    {
        get => (bool)GetValue(IsCrossHairModeProperty);
        set => SetValue(IsCrossHairModeProperty, value);
    }


#pragma warning disable WinUIXamlMarkupProducer
    public static readonly DependencyProperty OnlyMapOpacityProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(OnlyMapOpacity),
            typeof(double),
            typeof(Map),
            new PropertyMetadata(1d)
        );

    /// <summary>
    /// Opacity of the map alone, 1 by default.
    /// </summary>
    public double OnlyMapOpacity
    {
        get => (double)GetValue(OnlyMapOpacityProperty);
        set => SetValue(OnlyMapOpacityProperty, value);
    }


#pragma warning disable WinUIXamlMarkupProducer
    public static readonly DependencyProperty IsAnimatedLayerEnabledProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(IsAnimatedLayerEnabled),
            typeof(bool),
            typeof(Map),
            new PropertyMetadata(true)
        );

    /// <summary>
    /// Animated layer flag, enabled by default.
    /// </summary>
    public bool IsAnimatedLayerEnabled
    {
        get => (bool)GetValue(IsAnimatedLayerEnabledProperty);
        set => SetValue(IsAnimatedLayerEnabledProperty, value);
    }


#pragma warning disable WinUIXamlMarkupProducer
    public static readonly DependencyProperty ReticleIsVisibileProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(ReticleIsVisibile),
            typeof(bool),
            typeof(Map),
            new PropertyMetadata(false)
        );

    /// <summary>
    /// Reticle visibility flag, false by default.
    /// </summary>
    public bool ReticleIsVisibile
    {
        get => (bool)GetValue(ReticleIsVisibileProperty);
        set => SetValue(ReticleIsVisibileProperty, value);
    }

    async public Task PlayLocationHintAsync()
    {
        // Only the primary pane plays the hint. Secondary panes ignore the message.
        if (!IsPrimaryMap)
        {
            return;
        }
        try
        {
            // The reticle hint animation is the player's only content.
            Player.Source ??= new Assets.ReticleHintAnimationBox();
            // The animation source is created on first use and reused after that. The player is
            // shown only for the duration of the playback.
            Player.Visibility = Visibility.Visible;
            // Plays once from progress 0 to 1 without looping and completes when playback ends.
            await Player.PlayAsync(0, 1, false);
        }
        catch (global::System.Exception e)
        {
            // Failures are logged only when ILogger has been set. They are not rethrown to the
            // messenger's fire-and-forget call.
            ILogger?.LogError($"Failed to play the map location hint animation: {e.Message}");
        }
        finally
        {
            // Hides the player whether playback finished or failed.
            Player.Visibility = Visibility.Collapsed;
        }
    }


#pragma warning disable WinUIXamlMarkupProducer
    public static readonly DependencyProperty PickPerStationTextProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(PickPerStationText),
            typeof(string),
            typeof(Map),
            new PropertyMetadata("")
        );

    /// <summary>
    /// Defaults to the empty string.
    /// </summary>
    public string PickPerStationText
    {
        get => (string)GetValue(PickPerStationTextProperty);
        set => SetValue(PickPerStationTextProperty, value);
    }


#pragma warning disable WinUIXamlMarkupProducer
    public static readonly DependencyProperty IsAutoHideZoomControlEnabledProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(IsAutoHideZoomControlEnabled),
            typeof(bool),
            typeof(Map),
            new PropertyMetadata(true)
        );

    /// <summary>
    /// Zoom control auto-hide flag, on by default.
    /// </summary>
    public bool IsAutoHideZoomControlEnabled
    {
        get => (bool)GetValue(IsAutoHideZoomControlEnabledProperty);
        set => SetValue(IsAutoHideZoomControlEnabledProperty, value);
    }


#pragma warning disable WinUIXamlMarkupProducer
    /// <summary>
    /// Defaults to true before the constructor seeds the real state.
    /// </summary>
    public static readonly DependencyProperty IsTectonicLoadedProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(IsTectonicLoaded),
            typeof(bool),
            typeof(Map),
            new PropertyMetadata(true)
        );

    /// <summary>
    /// Raised only from the loading subscription in the constructor, and only when the loaded state
    /// actually flips.
    /// </summary>
    public event TypedEventHandler<IMapImageGenerator, bool>?  IsTectonicLoadedChanged;

    /// <summary>
    /// Barb alignment
    /// </summary>
#pragma warning disable WinUIXamlMarkupProducer
    public static readonly DependencyProperty LegendAlignmentProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(LegendAlignment),
            typeof(VerticalAlignment),
            typeof(Map),
            new PropertyMetadata(VerticalAlignment.Bottom)
        );

    /// <summary>
    /// Defaults to Bottom.
    /// </summary>
    public VerticalAlignment LegendAlignment
    {
        get => (VerticalAlignment)GetValue(LegendAlignmentProperty);
        set => SetValue(LegendAlignmentProperty, value);
    }

    /// <summary>
    /// True if experimental features are active
    /// </summary>
#pragma warning disable WinUIXamlMarkupProducer
    public static readonly DependencyProperty IsExperimentalActiveProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(IsExperimentalActive),
            typeof(bool),
            typeof(Map),
            new PropertyMetadata(false)
        );

    /// <summary>
    /// Off by default.
    /// </summary>
    public bool IsExperimentalActive
    {
        get => (bool)GetValue(IsExperimentalActiveProperty);
        set => SetValue(IsExperimentalActiveProperty, value);
    }


#pragma warning disable WinUIXamlMarkupProducer
    public static readonly DependencyProperty IsAdVisibleProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(IsAdVisible),
            typeof(bool),
            typeof(Map),
            new PropertyMetadata(false)
        );

    /// <summary>
    /// Off by default.
    /// </summary>
    public bool IsAdVisible
    {
        get => (bool)GetValue(IsAdVisibleProperty);
        set => SetValue(IsAdVisibleProperty, value);
    }


#pragma warning disable WinUIXamlMarkupProducer
    public static readonly DependencyProperty IsPrimaryMapProperty =
#pragma warning restore WinUIXamlMarkupProducer
    
        DependencyProperty.Register(
            nameof(IsPrimaryMap),
            typeof(bool),
            typeof(Map),
            new PropertyMetadata(true)
        );

    /// <summary>
    /// Defaults to true. NewSecondary sets it to false after construction.
    /// </summary>
    public bool IsPrimaryMap
    {
        get => (bool)GetValue(IsPrimaryMapProperty);
        set
        {
            SetValue(IsPrimaryMapProperty, value);
            SetValue(IsSecondaryOpenProperty, (bool)GetValue(IsSecondaryOpenProperty));
        }
    }

    /// <summary>
    /// Allows view models to conceal items in dual mode
    /// </summary>
#pragma warning disable WinUIXamlMarkupProducer
    public static readonly DependencyProperty IsSecondaryOpenProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(IsSecondaryOpen),
            typeof(bool),
            typeof(Map),
            new PropertyMetadata(false)
        );
    public bool IsSecondaryOpen
    {
        // Always reports false on a non-primary map, whatever was stored. The setter still stores
        // the value.
        get => !IsPrimaryMap ? false : (bool)GetValue(IsSecondaryOpenProperty);
        set => SetValue(IsSecondaryOpenProperty, value);
    }

#pragma warning disable WinUIXamlMarkupProducer
    public static readonly DependencyProperty InspectorVisiblityProperty =
#pragma warning restore WinUIXamlMarkupProducer
        DependencyProperty.Register(
            nameof(InspectorVisiblity),
            typeof(Visibility),
            typeof(Map),
            new PropertyMetadata(Visibility.Collapsed)
        );

    /// <summary>
    /// Kept in step with the settings by the constructor's subscription. PlaceInspector moves the
    /// inspector only while this is Visible.
    /// </summary>
    public Visibility InspectorVisiblity
    {
        get => (Visibility)GetValue(InspectorVisiblityProperty);
        set => SetValue(InspectorVisiblityProperty, value);
    }



    #endregion
    #region additional properties

    /// <summary>
    /// Reference to the map control
    /// </summary>
    public TectonicMap ViewportMap
    {
        // Returns the native control, which is null after Destroying.
        get
        {
        /// Get the map
            TectonicMap map = TectonicMapControl;
            return map;
        }
    }

    /// <summary>
    /// Proxy for the coupled map viewport
    /// </summary>
    public TectonicMap CoupledViewportMap
    {
        // Reads and writes the coupled viewport straight on the native control.
        get
        {
            /// Get the map
            TectonicMap map = TectonicMapControl.CoupledViewportMap;
            return map;
        }
        set
        {
            TectonicMapControl.CoupledViewportMap = value;
        }
    }
    #endregion
    #region Event Handling

    #region Pointer Moved
    private void Map_PointerMoved(object sender, PointerRoutedEventArgs e)
    {
        // pointA is the position relative to the window content (null relative element), and
        // pointB is relative to this control. Both go to the settings, and the popup uses the
        // local one.
        var pointA = e.GetCurrentPoint(null);
        var pointB = e.GetCurrentPoint(this);

        _techSettings.PointerMoved(pointA, pointB);
        TryToUpdateTooltipByPopUp(pointB);
    }
    private void TryToUpdateTooltipByPopUp(PointerPoint mousePointInMap)
    {
        // The popup sits 8 px right of and below the pointer while the delegate reports a tooltip
        // open. Otherwise it is closed on every move.
        if (_mapDelegate.IsTooltipOpen)
        {
            MapPopup.HorizontalOffset = mousePointInMap.Position.X + 8;
            MapPopup.VerticalOffset = mousePointInMap.Position.Y + 8;
            MapPopup.IsOpen = true;
        }
        else
        {
            MapPopup.IsOpen = false;
        }
    }
    private void UserControl_PointerExited(object sender, PointerRoutedEventArgs e)
    {
        // Leaving the control always closes the popup, even if the delegate still reports a
        // tooltip.
        MapPopup.IsOpen = false;
    }

    /// <summary>
    /// Pushes this map so subscribers know which pane wants the product selection pane.
    /// </summary>
    private void ProductSelectionButton_Click(object sender, RoutedEventArgs e) => _productSelectionClick.OnNext(this);

#pragma warning disable WinUIXamlMarkupProducer
    /// <summary>
    /// Swatch side length. InspectorSwatchSize is 12, so InspectorSwatchCanvasOffset is 42 − 6 =
    /// 36.
    /// </summary>
    private const double kInspectorBase = 12; // Rectangle dims
    private const double kInspectorFactor = 7; // spaces from rect
    /// <summary>
    /// Drives the inspector geometry: InspectorSize 84, InspectorMid 42, and InspectorBoxSize 84 −
    /// 2×5 = 74.
    /// </summary>
    private const double kInspectorWidth = 84; // This is from a box size of 84
#pragma warning restore WinUIXamlMarkupProducer
    #endregion Pointer Moved

    #endregion
}
