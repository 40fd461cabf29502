#pragma warning disable 1591

namespace LanviTix.WinUI.Presentation.Controls
{
    /// <summary>
    /// MediaFrameSourceGroupSelector
    /// </summary>
    public sealed partial class MediaFrameSourceGroupSelector : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        public MediaFrameSourceGroupSelector()
        {

            this.InitializeComponent();
            ViewModel = new global::LanviTix.WinUI.Presentation.ViewModels.MediaFrameSourceGroupSelectorVM();

            global::LanviTix.WinUI.Common.Helpers.BindHelper.BindProperties<
                global::LanviTix.WinUI.Presentation.Controls.MediaFrameSourceGroupSelector,
                global::LanviTix.WinUI.Presentation.ViewModels.MediaFrameSourceGroupSelectorVM,
                global::LanviTix.WinUI.Presentation.Controls.MediaFrameSourceGroupSelector,
                global::LanviTix.WinUI.Presentation.ViewModels.MediaFrameSourceGroupSelectorVM>(this, ViewModel);
        }

        public global::LanviTix.WinUI.Presentation.ViewModels.MediaFrameSourceGroupSelectorVM ViewModel { get; }

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty MediaCaptureProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                nameof(MediaCapture),
                typeof(global::Windows.Media.Capture.MediaCapture),
                typeof(global::LanviTix.WinUI.Presentation.Controls.MediaFrameSourceGroupSelector),
                new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        [global::LanviTix.WinUI.Common.Settings.Attributes.BindingProp(global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public global::Windows.Media.Capture.MediaCapture MediaCapture
        {
            get => (global::Windows.Media.Capture.MediaCapture)GetValue(MediaCaptureProperty);
            set => SetValue(MediaCaptureProperty, value);
        }
    }
}
