using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Classes.Controls.AnimationProduct;
using LanviTix.WinUI.Presentation.Controls;
using LanviTix.WinUI.Presentation.Enums.Blade;
using LanviTix.WinUI.Presentation.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using ReactiveUI;
using System.Reactive.Disposables;
using TectonicWinUI;

namespace LanviTix.WinUI.Presentation.Views;

/// <summary>
/// The main page (MainPageVM, handed by the navigator). Once it has its view model it makes the primary map (and,
/// while the second pane is shown, the secondary map), registers them with the dual pane for sharing, gives each a
/// legend, and hands the blade, banner, push popup and bars their view models (and the map's taps, texts and zoom
/// suggester, the photo viewers); Loaded tells the view model and activates it, its map tools and product picker.
/// </summary>
public sealed partial class MainPage : Page, IView<MainPageVM>
{
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel), typeof(MainPageVM), typeof(MainPage),
        new PropertyMetadata(null, (d, e) => ((MainPage)d).OnViewModelHanded((MainPageVM)e.NewValue)));

    private Map? _primaryMap;
    private Map? _secondaryMap;
    private MessageBannerLegendRelocater? _legendRelocater;
    private CompositeDisposable? _activation;

    public MainPage()
    {
        InitializeComponent();
        Loaded += (_, _) => { ViewModel?.Load(); Activate(); };
        Unloaded += (_, _) => { _activation?.Dispose(); _activation = null; };
    }

    /// <summary>Each Loaded activates the page's view model, its map tools and product picker; Unloaded ends it.</summary>
    private void Activate()
    {
        if (ViewModel is null) return;
        _activation?.Dispose();
        _activation = new CompositeDisposable();
        ViewModel.HandleActivation(_activation);
        ViewModel.MapTools.HandleActivation(_activation);
        ViewModel.CategorySelection.HandleActivation(_activation);
    }

    public MainPageVM ViewModel
    {
        get => (MainPageVM)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    private void OnViewModelHanded(MainPageVM viewModel)
    {
        if (viewModel is null || _primaryMap is not null) return;

        _primaryMap = new Map(viewModel.ClientSettings) { IsPrimaryMap = true, StringResourceObtainer = viewModel.StringResourceObtainer };
        PrimaryMapHost.Children.Add(_primaryMap);
        viewModel.GraphicEventObservable = _primaryMap.GraphicEventObservable;
        viewModel.PrimaryMapZoomSuggester = _primaryMap.MapZoomSuggester;
        viewModel.CategorySelection.TectonicSettings = _primaryMap.TectonicSettings;
        _primaryMap.ProductSelectionClickObservable.Subscribe(ShowProductPicker);
        viewModel.DualPane.AssignMap(new MapImageGeneratorInfo(_primaryMap, viewModel.DualPane, vm => vm.IsPrimaryTectonicLoaded));
        PrimaryLegend.ViewModel = viewModel.CreateLegend(_primaryMap.TectonicSettings, isSecondary: false);
        // Keeps the primary legend clear of the message banner.
        _legendRelocater = new MessageBannerLegendRelocater(_primaryMap, PrimaryLegend, Banner, viewModel.Logger, DispatcherQueue);

        viewModel.Blade.AppWindow = viewModel.AppWindow;
        BladeHost.SinglePhotoViewer = PhotoViewer;
        BladeHost.FullScreenImageViewer = ImageViewer;
        BladeHost.MapZoomSuggester = viewModel.PrimaryMapZoomSuggester;
        BladeHost.Initialize(viewModel.Blade, viewModel.Panel.BladeSectionSelection);
        // Tapped or pushed map objects go to the blade's details section.
        viewModel.WhenAnyValue(vm => vm.MapObjects).Subscribe(mapObjects => viewModel.Blade.MapObjects = mapObjects);
        // A picture handed to the photo viewer shows it; clearing it hides it.
        PhotoViewer.RegisterPropertyChangedCallback(SinglePhotoViewer.PictureInfoProperty,
            (_, _) => viewModel.IsSelectedSinglePhotoViewer = PhotoViewer.PictureInfo is not null);
        Banner.HandedViewModel = viewModel.Banner;
        PushPopup.ViewModel = viewModel.PushNotificationPopup;
        CrosswindBarView.ViewModel = viewModel.CrosswindBar;
        HistoricalRadarBar.ViewModel = viewModel.HistoricalRadar;
        ProductPicker.ViewModel = viewModel.CategorySelection;
        LocationSearchBox.ViewModel = viewModel.LocationSearch;
        VideoPortalView.ViewModel = viewModel.VideoPortal;
        FullscreenPlayer.ViewModel = viewModel.FullscreenVideoPlayer;
        // The push popup's "watch" opens the video portal and its "settings" the settings section.
        PushPopup.VideoNavigator = viewModel.VideoPortal;
        PushPopup.SettingsFrameContainer = new SectionFrameContainer(viewModel.Blade, BladeSectionType.Settings);
        VideoPortalView.PlayerChat.PageActivator = viewModel.PageActivator;
        // The toolbar's video toggle and the portal open and close together; the toggle pulses while the portal finds a live broadcast.
        viewModel.MainCommandBarVM.WhenAnyValue(bar => bar.IsVideoToggleButtonChecked).Subscribe(on => viewModel.VideoPortal.IsSelected = on);
        viewModel.VideoPortal.WhenAnyValue(portal => portal.IsSelected).Subscribe(on => viewModel.MainCommandBarVM.IsVideoToggleButtonChecked = on);
        viewModel.VideoPortal.WhenAnyValue(portal => portal.IsRealLiveBroadcasting).Subscribe(live => viewModel.Video.IsRealLiveBroadcasting = live);
        // The open blade section's crosshair and map-opacity requests reach the primary map.
        viewModel.Blade.WhenAnyValue(blade => blade.IsMapCrossHairMode).Subscribe(on => _primaryMap!.ReticleIsVisibile = on);
        viewModel.Blade.WhenAnyValue(blade => blade.OnlyMapOpacity).Subscribe(opacity => _primaryMap!.OnlyMapOpacity = opacity);
        // The notify popover shows the element the messages made for it.
        viewModel.Messages.WhenAnyValue(messages => messages.IsNotifyVisible).Subscribe(_ =>
        {
            NotifyContent.Content = viewModel.Messages.NotifyUIElement;
            NotifyHost.Width = viewModel.Messages.NotifyWidth;
        });

        BladeResizeHandle.ResizeStarted += (_, _) => viewModel.Panel.BeginBladeResize();
        BladeResizeHandle.Resizing += (_, e) => viewModel.Panel.UpdateBladeResize(PanelLayout.WidthFromPointer(
            viewModel.Panel.IsBladeDockedLeft, viewModel.Panel.IsBladeFloating, e.GetCurrentPoint(PanelHost).Position.X, PanelHost.ActualWidth));
        BladeResizeHandle.ResizeCompleted += (_, _) => viewModel.Panel.EndBladeResize();
        viewModel.DualPane.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(DualPaneVM.IsSecondaryPaneVisible)) ShowSecondaryPane(viewModel);
        };
        ShowSecondaryPane(viewModel);
    }

    /// <summary>The second pane's map is made the first time the pane is shown and kept while it is hidden.</summary>
    private void ShowSecondaryPane(MainPageVM viewModel)
    {
        var visible = viewModel.DualPane.IsSecondaryPaneVisible;
        SecondaryMapColumn.Width = visible ? new GridLength(1, GridUnitType.Star) : new GridLength(0);
        if (!visible || _secondaryMap is not null || _primaryMap is null) return;
        _secondaryMap = Map.NewSecondary(_primaryMap);
        _secondaryMap.StringResourceObtainer = viewModel.StringResourceObtainer;
        SecondaryMapHost.Children.Add(_secondaryMap);
        _secondaryMap.ProductSelectionClickObservable.Subscribe(ShowProductPicker);
        viewModel.DualPane.AssignMap(new MapImageGeneratorInfo(_secondaryMap, viewModel.DualPane, vm => vm.IsSecondaryTectonicLoaded));
        SecondaryLegend.ViewModel = viewModel.CreateLegend(_secondaryMap.TectonicSettings, isSecondary: true);
    }

    /// <summary>A map's product selection button opens the picker for that map.</summary>
    private void ShowProductPicker(Map map)
    {
        ViewModel.CategorySelection.TectonicSettings = map.TectonicSettings;
        ProductPicker.Visibility = Visibility.Visible;
    }

    private void PanelHost_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        if (ViewModel is not null) ViewModel.Panel.WindowWidthPixels = e.NewSize.Width;
    }

    private void Map_Tapped(object sender, TappedRoutedEventArgs e) => ViewModel?.MapTapped();

    private void NotifyDismiss_Click(object sender, RoutedEventArgs e) => ViewModel.Messages.IsNotifyVisible = false;
}
