/*
 * Extends UrlBackedDetailPage with a typed view-model accessor and a dependency property that
 * holds a full-screen image viewer.
 */
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using LanviTix.Languages;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;
using Newtonsoft.Json;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage;
using Windows.ApplicationModel.DataTransfer;
using System.Runtime.InteropServices.WindowsRuntime;

namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages
{
    public sealed partial class MeteorologyNoteDetailPage: UrlBackedDetailPage
    {
        /// <summary>
        /// The default is null, so there is no viewer until one is set or bound.
        /// </summary>
        public static readonly DependencyProperty FullScreenImageViewerProperty =
            DependencyProperty.Register(nameof(FullScreenImageViewer), typeof(IFullScreenImageViewer), typeof(MeteorologyNoteDetailPage), new PropertyMetadata(null));

        /// <summary>
        /// Throws InvalidCastException if PageViewModel holds another type, and returns null when
        /// PageViewModel is null.
        /// </summary>
        public MeteorologyNoteDetailPageVM ViewModel => (MeteorologyNoteDetailPageVM)PageViewModel;

        public MeteorologyNoteDetailPage()
        {
            // Loads the page's XAML; named elements are usable only after this call.
            this.InitializeComponent();
        }

        [BindingProp(BindingMode.TwoWay)]
        public IFullScreenImageViewer FullScreenImageViewer
        {
            // The value lives in the dependency property store rather than a field, so bindings
            // see every change.
            get => (IFullScreenImageViewer)GetValue(FullScreenImageViewerProperty);
            set => SetValue(FullScreenImageViewerProperty, value);
        }
    }
}
