namespace LanviTix.WinUI.Presentation.Controls
{
    /// <summary>
    /// FeaturedVideo.
    /// </summary>
    public sealed partial class FeaturedVideo : global::Microsoft.UI.Xaml.Controls.UserControl
    {

        ///   <summary>
        /// Featured Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty FeaturedProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "Featured", typeof(global::LanviTix.WinUI.Core.Models.Video.IVideoEntry), typeof(global::LanviTix.WinUI.Presentation.Controls.FeaturedVideo),
                new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the Featured property.
        /// </summary>
        [global::LanviTix.WinUI.Common.Settings.Attributes.BindingPropAttribute(global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public global::LanviTix.WinUI.Core.Models.Video.IVideoEntry Featured
        {
            get
            {
                return (global::LanviTix.WinUI.Core.Models.Video.IVideoEntry)GetValue(FeaturedProperty);
            }
            set
            {
                SetValue(FeaturedProperty, value);
            }
        }

        ///   <summary>
        /// Logger Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty LoggerProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "Logger", typeof(global::LanviTix.WinUI.Core.Interfaces.ILanviTixLogger), typeof(global::LanviTix.WinUI.Presentation.Controls.FeaturedVideo),
                new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the Logger property.
        /// </summary>
        [global::LanviTix.WinUI.Common.Settings.Attributes.BindingPropAttribute(global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public global::LanviTix.WinUI.Core.Interfaces.ILanviTixLogger Logger
        {
            get
            {
                return (global::LanviTix.WinUI.Core.Interfaces.ILanviTixLogger)GetValue(LoggerProperty);
            }
            set
            {
                SetValue(LoggerProperty, value);
            }
        }

        ///   <summary>
        /// UserAgent Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty UserAgentProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "UserAgent", typeof(string), typeof(global::LanviTix.WinUI.Presentation.Controls.FeaturedVideo),
                new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the UserAgent property.
        /// </summary>
        [global::LanviTix.WinUI.Common.Settings.Attributes.BindingPropAttribute(global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public string UserAgent
        {
            get
            {
                return (string)GetValue(UserAgentProperty);
            }
            set
            {
                SetValue(UserAgentProperty, value);
            }
        }

        ///   <summary>
        /// IsLiveVideoChatActivated Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsLiveVideoChatActivatedProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "IsLiveVideoChatActivated", typeof(bool), typeof(global::LanviTix.WinUI.Presentation.Controls.FeaturedVideo),
                new global::Microsoft.UI.Xaml.PropertyMetadata(false));

        /// <summary>
        /// Gets or sets the IsLiveVideoChatActivated property.
        /// </summary>
        [global::LanviTix.WinUI.Common.Settings.Attributes.BindingPropAttribute(global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
        public bool IsLiveVideoChatActivated
        {
            get
            {
                return (bool)GetValue(IsLiveVideoChatActivatedProperty);
            }
            set
            {
                SetValue(IsLiveVideoChatActivatedProperty, value);
            }
        }

        ///   <summary>
        /// PosterTapCommand Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty PosterTapCommandProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "PosterTapCommand", typeof(global::System.Windows.Input.ICommand), typeof(global::LanviTix.WinUI.Presentation.Controls.FeaturedVideo),
                new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the PosterTapCommand property.
        /// </summary>
        public global::System.Windows.Input.ICommand PosterTapCommand
        {
            get
            {
                return (global::System.Windows.Input.ICommand)GetValue(PosterTapCommandProperty);
            }
            set
            {
                SetValue(PosterTapCommandProperty, value);
            }
        }

        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.FeaturedVideoVM ViewModel { get; private set; }
        public
        FeaturedVideo()
        {
            this.InitializeComponent();
            ViewModel = new global::LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.FeaturedVideoVM();
            global::LanviTix.WinUI.Common.Helpers.BindHelper.BindProperties<global::LanviTix.WinUI.Presentation.Controls.FeaturedVideo, global::LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.FeaturedVideoVM, global::LanviTix.WinUI.Presentation.Controls.FeaturedVideo, global::LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.FeaturedVideoVM>(this, ViewModel, true, default);
        }
    }
}
