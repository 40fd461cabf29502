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
    }

    private void PinButton_Click(object sender, RoutedEventArgs e)
        => ViewModel.ClientSettings.IsBladePinned = !ViewModel.ClientSettings.IsBladePinned;
}
