using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Classes.Blade;
using LanviTix.WinUI.Presentation.Enums.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls.Blade;

/// <summary>
/// The blade host: makes one BladeSection per registry entry, hands each the page activator (and UploadOptions and
/// MapObjectDetails their view-model factories), shows the section the selection opens, and listens for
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

    /// <summary>Called once by the host page with the blade's view model and the app's section selection.</summary>
    public void Initialize(BladeVM viewModel, BladeSectionSelection sectionSelection)
    {
        ViewModel = viewModel;
        viewModel.SectionSelection = sectionSelection;
        foreach (var info in BladeSectionRegistry.Sections)
        {
            if (info.Create?.Invoke() is not { } section) continue;
            section.ChangerFrameContainer = viewModel;
            section.TitleContainer = viewModel;
            section.Pinner = viewModel;
            section.AppWindow = viewModel.AppWindow;
            section.PageActivator = viewModel.PageActivator;
            if (section is UploadOptions uploadOptions) uploadOptions.CreateViewModel = viewModel.CreateUploadOptions;
            if (section is MapObjectDetails mapObjectDetails) mapObjectDetails.CreateViewModel = viewModel.CreateMapObjectDetails;
            section.RegisterPropertyChangedCallback(BladeSection.IsMapCrossHairModeProperty, (_, _) => ApplyMapInputs());
            section.RegisterPropertyChangedCallback(BladeSection.OnlyMapOpacityProperty, (_, _) => ApplyMapInputs());
            section.Visibility = Visibility.Collapsed;
            _sections[info.Type] = section;
            SectionsHost.Children.Add(section);
        }
        _navigationListener = new BladeNavigationMessageListener(
            _sections.Keys.ToDictionary(type => type, type => (IFrameContainer)new SectionFrameContainer(viewModel, type)));
        sectionSelection.Changed += (_, _) => ShowSelected(sectionSelection.SelectedSection);
        ShowSelected(sectionSelection.SelectedSection);
    }

    private void ShowSelected(BladeSectionType selected)
    {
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
