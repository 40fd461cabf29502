using LanviTix.WinUI.Presentation.Controls;
using LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Popups;
using Microsoft.Web.WebView2.Core;

// To learn more about WinUI, the WinUI project structure,
// and more about our project templates, see: http://aka.ms/winui-project-info.
namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

public sealed partial class PowerOutageInfoPage : MapObjectDetailPage
{
    /// <summary>
    /// Cast of the base page's view model; throws InvalidCastException if the page was given a view
    /// model of another type, which the x:Bind paths in the XAML would hit.
    /// </summary>
    public PowerOutageInfoPageVM ViewModel => (PowerOutageInfoPageVM)PageViewModel;

    public PowerOutageInfoPage()
    {
        this.InitializeComponent();
    }
}
