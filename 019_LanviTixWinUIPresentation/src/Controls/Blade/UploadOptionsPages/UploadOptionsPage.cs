/*
 * An abstract blade page base that exposes a profile HTTP response and a single-photo viewer as
 * dependency properties, so derived upload option pages can bind to them.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.PhotoShare;
using Microsoft.UI.Xaml;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
public abstract class UploadOptionsPage : BladePage
{
    /// <summary>
    /// Registered with a null default, so derived pages see null until a value is set or bound; the
    /// wrapper below only casts the stored value.
    /// </summary>
    public static readonly DependencyProperty PhotoShareProfileResponseProperty =
    DependencyProperty.Register(nameof(PhotoShareProfileResponse), typeof(HttpStatusCodeResponse<PhotoShareProfileResponse>), typeof(UploadOptionsPage), new PropertyMetadata(null));

    [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
    public HttpStatusCodeResponse<PhotoShareProfileResponse> PhotoShareProfileResponse
    {
        get => (HttpStatusCodeResponse<PhotoShareProfileResponse>)GetValue(PhotoShareProfileResponseProperty); set => SetValue(PhotoShareProfileResponseProperty, value);
    }

    /// <summary>
    /// Same pattern, with a null default; the wrapper reads and writes through GetValue and
    /// SetValue rather than a field.
    /// </summary>
    public static readonly DependencyProperty SinglePhotoViewerProperty =
    DependencyProperty.Register(nameof(SinglePhotoViewer), typeof(ISinglePhotoViewer), typeof(UploadOptionsPage), new PropertyMetadata(null));

    [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
    public ISinglePhotoViewer SinglePhotoViewer { get => (ISinglePhotoViewer)GetValue(SinglePhotoViewerProperty); set => SetValue(SinglePhotoViewerProperty, value); }

}
