// Stand-in for SkiaSharp.Views.WinUI's SKXamlCanvas (not part of the product): a Canvas that, when invalidated,
// lets its PaintSurface handlers draw on a SkiaSharp raster surface the size of the control in pixels and shows
// the result as its background bitmap.
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;

namespace SkiaSharp.Views.Windows;

public class SKPaintSurfaceEventArgs : EventArgs
{
    public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
    {
        Surface = surface;
        Info = info;
    }

    public SKSurface Surface { get; }

    public SKImageInfo Info { get; }
}

public partial class SKXamlCanvas : Canvas
{
    private WriteableBitmap? _bitmap;
    private bool _pending;

    public SKXamlCanvas()
    {
        SizeChanged += (_, _) => Invalidate();
    }

    public event EventHandler<SKPaintSurfaceEventArgs>? PaintSurface;

    /// <summary>Pixel size of the last surface painted.</summary>
    public SKSize CanvasSize { get; private set; }

    /// <summary>When true the surface is sized in layout units instead of pixels.</summary>
    public bool IgnorePixelScaling { get; set; }

    public double Dpi => XamlRoot?.RasterizationScale ?? 1d;

    /// <summary>Queues one repaint on the control's thread; calls before it runs share it.</summary>
    public void Invalidate()
    {
        if (_pending) return;
        _pending = true;
        if (DispatcherQueue?.TryEnqueue(Paint) != true) _pending = false;
    }

    private void Paint()
    {
        _pending = false;
        var scale = IgnorePixelScaling ? 1d : Dpi;
        var width = (int)(ActualWidth * scale);
        var height = (int)(ActualHeight * scale);
        if (width <= 0 || height <= 0) return;

        var info = new SKImageInfo(width, height, SKColorType.Bgra8888, SKAlphaType.Premul);
        using var surface = SKSurface.Create(info);
        CanvasSize = new SKSize(width, height);
        PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, info));
        surface.Canvas.Flush();

        if (_bitmap is null || _bitmap.PixelWidth != width || _bitmap.PixelHeight != height)
        {
            _bitmap = new WriteableBitmap(width, height);
            Background = new ImageBrush { ImageSource = _bitmap, Stretch = Stretch.Fill };
        }
        using var pixels = surface.PeekPixels();
        using (var stream = _bitmap.PixelBuffer.AsStream())
        {
            stream.Write(pixels.GetPixelSpan());
        }
        _bitmap.Invalidate();
    }
}
