/*
 * Shows an image in a zoomable full-screen overlay, sized to fit its scroller while keeping the
 * bitmap's aspect ratio. Show sets the source, sizes it, makes the control visible and resets
 * zoom, while Hide collapses it and drops the source. Sizing runs again when the scroller resizes
 * or the image finishes loading.
 */
using System;
using Acme.Core;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using LanviTix.WinUI.Core.Interfaces;
using Windows.Foundation;

namespace LanviTix.WinUI.Presentation.Controls;

public sealed partial class FullScreenImageViewer : UserControl, IFullScreenImageViewer
{
    public FullScreenImageViewer()
    {
        InitializeComponent();
    }

    public void Show(ImageSource imageSource)
    {
        FullImage.Source = imageSource;
        // A bitmap that is still loading reports zero pixels, so this call fills the viewport
        // until ImageOpened sizes it again.
        SizeImageToViewport();
        Visibility = Visibility.Visible;
        // Reset any pinch/double-tap zoom from the previous session.
        ZoomScroller.ChangeView(0, 0, 1.0f, true);
    }

    public void Hide()
    {
        Visibility = Visibility.Collapsed;
        FullImage.Source = null;
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e) => Hide();

    private void ZoomScroller_SizeChanged(object sender, SizeChangedEventArgs e)
        => SizeImageToViewport();

    private void FullImage_ImageOpened(object sender, RoutedEventArgs e)
        => SizeImageToViewport();

    private void SizeImageToViewport()
    {
        double vw = ZoomScroller.ActualWidth;
        double vh = ZoomScroller.ActualHeight;
        // Before the first layout the scroller measures zero, so sizing waits for SizeChanged.
        if (vw <= 0 || vh <= 0) return;

        // Set the image to its native aspect ratio, scaled to fit the viewport.
        // Always re-evaluated so a size change after the image loads still applies.
        if (FullImage.Source is BitmapSource bmp && bmp.PixelWidth > 0 && bmp.PixelHeight > 0)
        {
            // For an 800x600 viewport and a 1600x900 bitmap, the scale is min(0.5, 0.667) = 0.5,
            // which gives 800x450.
            double scale = Math.Min(vw / bmp.PixelWidth, vh / bmp.PixelHeight);
            FullImage.Width  = bmp.PixelWidth  * scale;
            FullImage.Height = bmp.PixelHeight * scale;
        }
        else
        {
            FullImage.Width  = vw;
            FullImage.Height = vh;
        }
    }
}
