/*
 * A blade section that starts on PhotoShareLoadingPage and, when loaded, builds its view model by
 * passing the frame container to a factory. That factory must be assigned to CreateViewModel
 * before Loaded fires. The profile response and the photo viewer are exposed as bindable
 * dependency properties.
 */
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Threading.Tasks;
using LanviTix.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace LanviTix.WinUI.Presentation.Controls.Blade
{
    [INotifyPropertyChanged]
    public partial class UploadOptions : BladeSection
    {
        public UploadOptions()
        {
            Loaded += UploadOptions_Loaded;
        }

        private void UploadOptions_Loaded(object sender, RoutedEventArgs e)
        {
            // The async load work is handed to FireAndForget, together with the class name and the
            // current stack trace, instead of being awaited, because a void event handler cannot
            // return the task.
            UploadOptions_LoadedAsync(sender, e).FireAndForget(nameof(UploadOptions), Environment.StackTrace);
        }

        private async Task UploadOptions_LoadedAsync(object sender, RoutedEventArgs e)
        {
            // Because the method is async, a null factory raises InvalidOperationException inside
            // the returned task and not in the Loaded handler itself.
            ViewModel = (this.CreateViewModel ?? throw new InvalidOperationException("UploadOptions must be handed CreateViewModel ( WIN-1956 )"))(FrameContainer);
        }

        public UploadOptionsVM.Factory CreateViewModel { get; set; }

        public static readonly DependencyProperty PhotoShareProfileResponseProperty =
            DependencyProperty.Register(nameof(PhotoShareProfileResponse), typeof(HttpStatusCodeResponse<PhotoShareProfileResponse>), typeof(UploadOptions), new PropertyMetadata(null));

        /// <summary>
        /// From this field the toolkit generates a public ViewModel property, which raises
        /// PropertyChanged through the class-level attribute.
        /// </summary>
        [ObservableProperty]
        UploadOptionsVM _ViewModel;

        public override Type GetFirstNavigationPageType()
        {
            return typeof(PhotoShareLoadingPage);
        }

        /// <summary>
        /// After the first page has navigated, this empties the frame container's back stack so
        /// that no earlier entry can be reached by going back.
        /// </summary>
        public override void AfterFirstNavigationPage_NavigationExecuted()
        {
            FrameContainer.ClearBackStack();
        }

        [BindingProp(BindingMode.TwoWay)]
        public HttpStatusCodeResponse<PhotoShareProfileResponse> PhotoShareProfileResponse
        {
            get { return (HttpStatusCodeResponse<PhotoShareProfileResponse>)GetValue(PhotoShareProfileResponseProperty); }
            set { SetValue(PhotoShareProfileResponseProperty, value); }
        }

        public static readonly DependencyProperty SinglePhotoViewerProperty =
                       DependencyProperty.Register(nameof(SinglePhotoViewer), typeof(ISinglePhotoViewer), typeof(UploadOptions), new PropertyMetadata(null));

        [BindingProp(BindingMode.TwoWay)]
        public ISinglePhotoViewer SinglePhotoViewer
        {
            get { return (ISinglePhotoViewer)GetValue(SinglePhotoViewerProperty); }
            set { SetValue(SinglePhotoViewerProperty, value); }
        }
    }
}
