using LanviTix.WinUI.Core.Interfaces;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Presentation.Controls;

/// <summary>Shows the photo its PictureInfo holds (the ISinglePhotoViewer the photo pages hand pictures to).</summary>
public sealed partial class SinglePhotoViewer : UserControl, ISinglePhotoViewer
{
    public static readonly DependencyProperty PictureInfoProperty = DependencyProperty.Register(
        nameof(PictureInfo), typeof(IPictureInfo), typeof(SinglePhotoViewer), new PropertyMetadata(null));

    public SinglePhotoViewer()
    {
        InitializeComponent();
    }

    public IPictureInfo PictureInfo
    {
        get => (IPictureInfo)GetValue(PictureInfoProperty);
        set => SetValue(PictureInfoProperty, value);
    }

    /// <summary>Closing clears the picture, which hides the viewer.</summary>
    private void Close_Click(object sender, RoutedEventArgs e) => PictureInfo = null;
}
