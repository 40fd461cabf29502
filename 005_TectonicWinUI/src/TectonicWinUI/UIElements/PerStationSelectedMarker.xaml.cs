/*
 * Marker for a selected station that shows the station ID label only when an ID is given, and
 * shrinks its layout on the mobile device family.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Shapes;
using Windows.System.Profile;

namespace TectonicWinUI.UIElements
{
    public sealed partial class PerStationSelectedMarker : UserControl
    {
        public PerStationSelectedMarker(string stationId)
        {
            InitializeComponent();
            // With a null or empty ID, the ID border keeps its XAML-defined visibility and the
            // text is not set.
            if (!string.IsNullOrEmpty(stationId))
            {
                this.stationIdTextBlock.Text = stationId;
                this.stationIdBorder.Visibility = Microsoft.UI.Xaml.Visibility.Visible;
            }

            // Only the exact family string "Windows.Mobile" selects the compact layout: 32-pixel
            // grid and ellipse, 26-pixel viewbox and font size 10.
            if (AnalyticsInfo.VersionInfo.DeviceFamily == "Windows.Mobile")
            {
                this.layoutRootGrid.Width = 32;
                this.mainEllipse.Height = 32;
                this.mainEllipse.Width = 32;
                this.mainViewbox.Height = 26;
                this.mainViewbox.Width = 26;
                this.stationIdTextBlock.FontSize = 10;
            }
        }
    }
}
