/*
 * Turns a container's Base64 thumbnail text into a bitmap that the control exposes as an image
 * source. Assigning TectonicThumbnailContainer through its property setter stores the container,
 * decodes the string to bytes, and passes them to ConvertPhotoResponseToImageSource. The
 * BitmapImage it returns becomes TectonicThumbnailImageSource.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using LanviTix.WinUI.Core.Interfaces;
using System;
using System.IO;

namespace TectonicWinUI.Controls
{
    public sealed partial class MapObjectThumbnail : UserControl
    {
        public static readonly DependencyProperty TectonicThumbnailContainerProperty =
DependencyProperty.Register(
    nameof(TectonicThumbnailContainer),
    typeof(ITectonicThumbnailContainer),
    typeof(MapObjectThumbnail),
    new PropertyMetadata(null)
);

        public ITectonicThumbnailContainer TectonicThumbnailContainer
        {
            get => (ITectonicThumbnailContainer)GetValue(TectonicThumbnailContainerProperty);
            // Decoding runs only through this CLR setter, so a direct SetValue on the dependency
            // property stores the container without refreshing the image. A null value also leaves
            // the previous image in place.
            set
            {
                SetValue(TectonicThumbnailContainerProperty, value);

                if (value != null)
                {
                    // Invalid Base64, a null thumbnail string or unreadable image bytes throw
                    // here. The exception is discarded and the earlier image source is kept.
                    try
                    {
                        byte[] bytes = Convert.FromBase64String(value.TectonicThumbnail);
                        TectonicThumbnailImageSource = ConvertPhotoResponseToImageSource(bytes);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        public static readonly DependencyProperty TectonicThumbnailImageSourceProperty =
    DependencyProperty.Register(
        nameof(TectonicThumbnailImageSource),
        typeof(Microsoft.UI.Xaml.Media.ImageSource),
        typeof(MapObjectThumbnail),
        new PropertyMetadata(null)
    );

        public Microsoft.UI.Xaml.Media.ImageSource TectonicThumbnailImageSource
        {
            get => (Microsoft.UI.Xaml.Media.ImageSource)GetValue(TectonicThumbnailImageSourceProperty);
            set => SetValue(TectonicThumbnailImageSourceProperty, value);
        }

        public MapObjectThumbnail()
        {
            this.InitializeComponent();
        }

        Microsoft.UI.Xaml.Media.ImageSource ConvertPhotoResponseToImageSource(byte[] imageBytes)
        {
            // The bytes are wrapped as a WinRT random-access stream because BitmapImage.SetSource
            // takes an IRandomAccessStream.
            using var stream = new MemoryStream(imageBytes);
            var bitmapImage = new BitmapImage();
            stream.Position = 0;
            bitmapImage.SetSource(stream.AsRandomAccessStream());
            return bitmapImage;
        }
    }
}
