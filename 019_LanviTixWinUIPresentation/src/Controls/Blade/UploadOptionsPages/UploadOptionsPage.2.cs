/*
 * Adds four dependency properties to a blade page: a photo-share service, a photo-share manager, a
 * single-photo viewer and a profile response wrapped with its HTTP status. Each one is registered
 * with the closed generic page type as owner and a null default. Each one also carries a
 * BindingProp attribute with TwoWay mode. Concrete pages only choose the view model type.
 */
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.PhotoShare;


namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages
{
    public class UploadOptionsPage<TModel> : BladePage<TModel> where TModel : class, IBladePageVM
    {

        /// <summary>
        /// This is a static field of a generic class, so each closed
        /// UploadOptionsPage&lt;TModel&gt; type registers its own property, with a null default.
        /// </summary>
        public static readonly DependencyProperty PhotoShareServiceProperty =
            DependencyProperty.Register(
                nameof(PhotoShareService),
                typeof(IPhotoShareService),
                typeof(UploadOptionsPage<TModel>),
                new PropertyMetadata(null)
            );

        /// <summary>
        /// The getter casts the stored object back to the interface and returns null until a value
        /// is set.
        /// </summary>
        [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public IPhotoShareService PhotoShareService
        {
            get => (IPhotoShareService)GetValue(PhotoShareServiceProperty);
            set => SetValue(PhotoShareServiceProperty, value);
        }

        /// <summary>
        /// The owner type is the same closed generic type as for the other three properties, so all
        /// four are registered on the same page type.
        /// </summary>
        public static readonly DependencyProperty PhotoShareProfileResponseProperty =
            DependencyProperty.Register(
                nameof(PhotoShareProfileResponse),
                typeof(HttpStatusCodeResponse<PhotoShareProfileResponse>),
                typeof(UploadOptionsPage<TModel>),
                new PropertyMetadata(null)
            );

        [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public HttpStatusCodeResponse<PhotoShareProfileResponse> PhotoShareProfileResponse
        {
            get => (HttpStatusCodeResponse<PhotoShareProfileResponse>)GetValue(PhotoShareProfileResponseProperty);
            set => SetValue(PhotoShareProfileResponseProperty, value);
        }

        public static readonly DependencyProperty PhotoShareManagerProperty =
            DependencyProperty.Register(
                nameof(PhotoShareManager),
                typeof(IPhotoShareManager),
                typeof(UploadOptionsPage<TModel>),
                new PropertyMetadata(null)
            );

        [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public IPhotoShareManager PhotoShareManager
        {
            get => (IPhotoShareManager)GetValue(PhotoShareManagerProperty);
            set => SetValue(PhotoShareManagerProperty, value);
        }

        public static readonly DependencyProperty SinglePhotoViewerProperty =
            DependencyProperty.Register(
                nameof(SinglePhotoViewer),
                typeof(ISinglePhotoViewer),
                typeof(UploadOptionsPage<TModel>),
                new PropertyMetadata(null)
            );

        [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public ISinglePhotoViewer SinglePhotoViewer
        {
            get => (ISinglePhotoViewer)GetValue(SinglePhotoViewerProperty);
            set => SetValue(SinglePhotoViewerProperty, value);
        }
    }
}
