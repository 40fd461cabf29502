/*
 * User control that creates a video player error message view model and keeps that view model's
 * controller in step with its AdaptiveMSController dependency property.
 */
using LanviTix.WinUI.Presentation.ViewModels.Video;



// To learn more about WinUI, the WinUI project structure,
// and more about our project templates, see: http://aka.ms/winui-project-info.

namespace LanviTix.WinUI.Presentation.Controls.Video
{
    public sealed partial class VideoPlayerErrorMessage : Microsoft.UI.Xaml.Controls.UserControl
    {
        public VideoPlayerErrorMessage()
        {
            this.InitializeComponent();

            // Bindings or XAML usually assign the property after the constructor runs, so this
            // callback copies each later value into the view model.
            this.RegisterPropertyChangedCallback(AdaptiveMSControllerProperty, (d, e) =>
            {
                this.ViewModel.AdaptiveMSController = this.AdaptiveMSController;
            });

            // Unless already set, the property still holds its null default here, so the view
            // model starts without a controller.
            this.ViewModel = new VideoPlayerErrorMessageVM(AdaptiveMSController);
        }

        public AdaptiveMSController AdaptiveMSController
        {
            get => (AdaptiveMSController)GetValue(AdaptiveMSControllerProperty);
            set => SetValue(AdaptiveMSControllerProperty, value);
        }
        public VideoPlayerErrorMessageVM ViewModel { get; }


        /// <summary>
        /// Null default: the view model has no controller until a value is assigned.
        /// </summary>
        public static readonly Microsoft.UI.Xaml.DependencyProperty AdaptiveMSControllerProperty = Microsoft.UI.Xaml.DependencyProperty
            .Register(nameof(AdaptiveMSController),
                      typeof(AdaptiveMSController),
                      typeof(VideoPlayerErrorMessage),
                      new Microsoft.UI.Xaml.PropertyMetadata(null));
    }
}
