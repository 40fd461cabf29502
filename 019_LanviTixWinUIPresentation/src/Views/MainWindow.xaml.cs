using LanviTix.WinUI.Common.Classes;
using LanviTix.WinUI.Presentation.ViewModels;
using Microsoft.UI.Xaml;

namespace LanviTix.WinUI.Presentation.Views;

/// <summary>
/// The main window. The theme resources the coordinator built are merged into the application's resources, so
/// the splash page and every page in the root frame find them.
/// </summary>
public sealed partial class MainWindow : Window
{
    public MainWindow(ResourceDictionary resources, LanviTixLogger logger, LanviTixApp lanviTixApp)
    {
        InitializeComponent();
        if (resources is not null && !Application.Current.Resources.MergedDictionaries.Contains(resources))
        {
            Application.Current.Resources.MergedDictionaries.Add(resources);
        }
        Title = lanviTixApp.AppConfiguration.Name;
        ViewModel = new MainWindowVM(lanviTixApp, logger, AppWindow);
    }

    public MainWindowVM ViewModel { get; }
}
