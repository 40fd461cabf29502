#pragma warning disable CS1591
#pragma warning disable CS0105
using System;
using System.Runtime.CompilerServices;
using Acme.Core.Interfaces;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;
using Windows.UI;
namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages
{
    /// <summary>
    /// PhotoShareTopZoneImagesPage.
    /// </summary>
    public sealed partial class PhotoShareTopZoneImagesPage : global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.MapObjectDetailPage
    {
        /// <summary>
        /// View model accessor.
        /// </summary>
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.PhotoShareTopZoneImagesPageVM ViewModel => (global::LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages.PhotoShareTopZoneImagesPageVM)PageViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="PhotoShareTopZoneImagesPage"/> class.
        /// </summary>
        public PhotoShareTopZoneImagesPage()
        {
            // Only the XAML tree is built here. SinglePhotoViewer and the page view model arrive
            // later, and both read as null until then.
            this.InitializeComponent();
        }

        /// <summary>
        /// Single photo viewer.
        /// </summary>
        [global::LanviTix.WinUI.Common.Settings.Attributes.BindingPropAttribute(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public global::LanviTix.WinUI.Core.Interfaces.ISinglePhotoViewer SinglePhotoViewer
        {
            // The default is null, so reads before the host or a binding assigns a viewer return
            // null.
            get
            {
                // The cast accepts null. A stored value of another type would throw here.
                return (global::LanviTix.WinUI.Core.Interfaces.ISinglePhotoViewer)this.GetValue(SinglePhotoViewerProperty);
            }
            // The metadata registers no change callback, so setting a viewer has no effect beyond
            // storing it and notifying bindings.
            set
            {
                this.SetValue(SinglePhotoViewerProperty, value);
            }
        }

        /// <summary>
        /// SinglePhotoViewer Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SinglePhotoViewerProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                nameof(SinglePhotoViewer), 
                typeof(global::LanviTix.WinUI.Core.Interfaces.ISinglePhotoViewer), 
                typeof(global::LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages.PhotoShareTopZoneImagesPage), 
                new global::Microsoft.UI.Xaml.PropertyMetadata(null)
            );
    }
}

#pragma warning restore CS1591
#pragma warning restore CS0105
