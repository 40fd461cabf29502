/*
 * Code-behind for a push-notification page that exposes its base view model cast to
 * WebVideoPNPageVM and holds an IVideoService in a dependency property, so the service can be
 * supplied or read through XAML binding.
 */
namespace LanviTix.WinUI.Presentation.Controls.PushNotification.Pages {

    public sealed partial class WebVideoPNPage : global::LanviTix.WinUI.Presentation.Controls.PushNotification.Pages.PushNotificationPage {

        /// <summary>
        /// The logic behind this page
        /// </summary>
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages.WebVideoPNPageVM ViewModel => (global::LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages.WebVideoPNPageVM)PageViewModel;

        /// <summary>
        /// Marked for two-way binding; the value is stored in VideoServiceProperty rather than a
        /// field, so it stays null until something assigns it.
        /// </summary>
        [global::LanviTix.WinUI.Common.Settings.Attributes.BindingPropAttribute(global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public global::LanviTix.WinUI.Core.Interfaces.Services.IVideoService VideoService
        {
            get
            {
                // Casts the stored object back to the interface; before any assignment this yields
                // the registered default, null.
                return (global::LanviTix.WinUI.Core.Interfaces.Services.IVideoService)GetValue(VideoServiceProperty);
            }
            set
            {
                // Going through SetValue lets bindings and change notification see the new
                // service.
                SetValue(VideoServiceProperty, value);
            }
        }

        public WebVideoPNPage()
        {
            // Loads the page's XAML; elements it declares are not available until this has run.
            this.InitializeComponent();
        }

        /// <summary>
        /// The registered name matches the wrapper property so XAML bindings resolve it; the
        /// default metadata value is null.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty VideoServiceProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "VideoService", typeof(global::LanviTix.WinUI.Core.Interfaces.Services.IVideoService), typeof(global::LanviTix.WinUI.Presentation.Controls.PushNotification.Pages.WebVideoPNPage), new global::Microsoft.UI.Xaml.PropertyMetadata((object) (null))
        );
    }
}
