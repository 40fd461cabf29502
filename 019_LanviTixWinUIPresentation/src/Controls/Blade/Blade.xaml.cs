using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Enums.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using ReactiveUI;
using TectonicWinUI.Interfaces;

namespace LanviTix.WinUI.Presentation.Controls.Blade;

/// <summary>
/// The blade host: makes one BladeSection per registry entry (at start or on first opening, as the entry says), hands
/// each the page activator (and UploadOptions and MapObjectDetails their view-model factories and the page's viewers),
/// shows the section the selection opens, and listens for
/// BladeNavigationMessages with one SectionFrameContainer per section so any part of the app can open a blade page.
/// </summary>
public sealed partial class Blade : UserControl
{
    private readonly Dictionary<BladeSectionType, BladeSection> _sections = new();
    private BladeNavigationMessageListener? _navigationListener;

    public Blade()
    {
        InitializeComponent();
    }

    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(BladeVM), typeof(Blade), new PropertyMetadata(null));

    public BladeVM ViewModel
    {
        get => (BladeVM)GetValue(ViewModelProperty);
        private set => SetValue(ViewModelProperty, value);
    }

    /// <summary>Handed by the host page before Initialize: its photo viewers and the primary map's zoom suggester, which
    /// the photo and details sections pass to their pages.</summary>
    public ISinglePhotoViewer? SinglePhotoViewer { get; set; }
    public IFullScreenImageViewer? FullScreenImageViewer { get; set; }
    public IMapZoomSuggester? MapZoomSuggester { get; set; }

    /// <summary>Called once by the host page with the blade's view model and the app's section selection.</summary>
    public void Initialize(BladeVM viewModel, BladeSectionSelection sectionSelection)
    {
        ViewModel = viewModel;
        viewModel.SectionSelection = sectionSelection;
        // Panel-created sections are made now; a button-driven section the first time it is opened.
        foreach (var info in BladeSectionRegistry.Sections.Where(info => info.CreatedAtStartup)) CreateSection(info);
        _navigationListener = new BladeNavigationMessageListener(BladeSectionRegistry.Sections.Where(info => info.Create is not null)
            .ToDictionary(info => info.Type, info => (IFrameContainer)new SectionFrameContainer(viewModel, info.Type)));
        sectionSelection.Changed += (_, _) => ShowSelected(sectionSelection.SelectedSection);
        ShowSelected(sectionSelection.SelectedSection);
    }

    private void CreateSection(BladeSectionInfo info)
    {
        if (info.Create?.Invoke() is not { } section) return;
        var viewModel = ViewModel;
        section.ChangerFrameContainer = viewModel;
        section.TitleContainer = viewModel;
        section.Pinner = viewModel;
        section.AppWindow = viewModel.AppWindow;
        section.PageActivator = viewModel.PageActivator;
        if (section is UploadOptions uploadOptions)
        {
            uploadOptions.CreateViewModel = viewModel.CreateUploadOptions;
            uploadOptions.SinglePhotoViewer = SinglePhotoViewer;
        }
        if (section is MapObjectDetails mapObjectDetails)
        {
            mapObjectDetails.CreateViewModel = viewModel.CreateMapObjectDetails;
            mapObjectDetails.SinglePhotoViewer = SinglePhotoViewer;
            mapObjectDetails.FullScreenImageViewer = FullScreenImageViewer;
            mapObjectDetails.MapZoomSuggester = MapZoomSuggester;
            // The blade's map objects go to the details, which open (or close) as their view model selects them.
            viewModel.WhenAnyValue(vm => vm.MapObjects).Subscribe(mapObjects => mapObjectDetails.MapObjects = mapObjects);
            mapObjectDetails.RegisterPropertyChangedCallback(BladeSection.IsSelectedProperty,
                (_, _) => viewModel.SectionSelection.SetOpen(info.Type, mapObjectDetails.IsSelected));
        }
        section.RegisterPropertyChangedCallback(BladeSection.IsMapCrossHairModeProperty, (_, _) => ApplyMapInputs());
        section.RegisterPropertyChangedCallback(BladeSection.OnlyMapOpacityProperty, (_, _) => ApplyMapInputs());
        section.Visibility = Visibility.Collapsed;
        _sections[info.Type] = section;
        SectionsHost.Children.Add(section);
    }

    private void ShowSelected(BladeSectionType selected)
    {
        if (!_sections.ContainsKey(selected) && BladeSectionRegistry.Find(selected) is { } info) CreateSection(info);
        foreach (var (type, section) in _sections)
        {
            var isSelected = type == selected;
            section.Visibility = isSelected ? Visibility.Visible : Visibility.Collapsed;
            section.IsSelected = isSelected;
        }
        ApplyMapInputs();
    }

    /// <summary>
    /// The open section's crosshair and map-opacity requests, where its registry entry asks for them, go to the blade's
    /// view model (and from there to the map); otherwise the map has no crosshair and full opacity.
    /// </summary>
    private void ApplyMapInputs()
    {
        var inputs = BladeSectionRegistry.Find(ViewModel.SelectedSection)?.Inputs ?? BladeSectionInputs.None;
        _sections.TryGetValue(ViewModel.SelectedSection, out var open);
        ViewModel.IsMapCrossHairMode = open is not null && inputs.HasFlag(BladeSectionInputs.MapCrossHairMode) && open.IsMapCrossHairMode;
        ViewModel.OnlyMapOpacity = open is not null && inputs.HasFlag(BladeSectionInputs.OnlyMapOpacity) ? open.OnlyMapOpacity : 1.0;
    }

    private void PinButton_Click(object sender, RoutedEventArgs e)
        => ViewModel.ClientSettings.IsBladePinned = !ViewModel.ClientSettings.IsBladePinned;
}
