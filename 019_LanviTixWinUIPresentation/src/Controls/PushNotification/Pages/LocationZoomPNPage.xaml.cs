/*
 * Push notification page whose only own code is a constructor that loads its XAML-defined content
 * through InitializeComponent.
 */
namespace LanviTix.WinUI.Presentation.Controls.PushNotification.Pages
{
    /// <summary>
    /// LocationZoomPNPage
    /// </summary>
    public sealed partial class LocationZoomPNPage : LocationZoomPNPageWithVM
    {
        public LocationZoomPNPage()
        {
            InitializeComponent();
        }
    }
}
