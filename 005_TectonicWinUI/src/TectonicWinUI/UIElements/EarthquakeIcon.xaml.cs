/*
 * Circular icon control that callers size as a whole and recolor from a hex color string.
 */
using Acme.Core;

using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace TectonicWinUI.UIElements
{
    public sealed partial class EarthquakeIcon : UserControl
    {
        public EarthquakeIcon()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Canvas, ellipse and path get the same size so the drawn layers stay aligned.
        /// </summary>
        public void SetDimensions(double width, double height)
        {
            this.mainCanvas.Width = width;
            this.mainCanvas.Height = height;
            this.ellipse.Width = width;
            this.ellipse.Height = height;
            this.path.Width = width;
            this.path.Height = height;
        }

        public void SetBackground(string colorHexString)
        {
            // Each call replaces the ellipse fill with a new brush, using the color converted by
            // the Acme.Core string extension.
            this.ellipse.Fill = new SolidColorBrush(colorHexString.GetColorFromHexString(false));
        }
    }
}
