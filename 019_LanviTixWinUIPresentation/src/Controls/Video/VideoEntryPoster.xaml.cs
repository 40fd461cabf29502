using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models.Video;
using LanviTix.WinUI.Presentation.ViewModels.Video;
using System.Windows.Input;

namespace LanviTix.WinUI.Presentation.Controls.Video
{
    [INotifyPropertyChanged]
    public sealed partial class VideoEntryPoster : UserControl
    {
        
        /// <summary>
        /// The XAML binds every visible part through ViewModel, so the tile shows nothing until
        /// this is set; the generated ViewModel property raises change notification for those
        /// OneWay x:Bind expressions.
        /// </summary>
        [ObservableProperty]
        private VideoEntryPosterVM viewModel;

        public VideoEntryPoster()
        {
            InitializeComponent();
            // The view model must exist before BindProperties runs, since the helper links this
            // control's properties to that instance.
            ViewModel = new VideoEntryPosterVM();
            // Only properties marked [BindingProp] are expected to take part in this link; a new
            // dependency property needs the attribute to reach the view model.
            BindHelper.BindProperties(this, ViewModel);
        }

        [BindingProp()]
        public IVideoEntry VideoEntry
        {
            get { return (IVideoEntry)GetValue(VideoEntryProperty); }
            set { SetValue(VideoEntryProperty, value); }
        }

        [BindingProp()]
        public string Context
        {
            get { return (string)GetValue(ContextProperty); }
            set { SetValue(ContextProperty, value); }
        }

        // Using a DependencyProperty as the backing store for VideoEntry.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty VideoEntryProperty =
            DependencyProperty.Register(nameof(VideoEntry), typeof(IVideoEntry), typeof(VideoEntryPoster), new PropertyMetadata(null));

        // Using a DependencyProperty as the backing store for Context.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ContextProperty =
            DependencyProperty.Register(nameof(Context), typeof(string), typeof(VideoEntryPoster), new PropertyMetadata(null));

        /// <summary>
        /// Defaults to true, so title and publish date show unless a host turns them off.
        /// </summary>
        [BindingProp()]
        public bool IsVideoTitleAndVideoPublishedVisible
        {
            get { return (bool)GetValue(IsVideoTitleAndVideoPublishedVisibleProperty); }
            set { SetValue(IsVideoTitleAndVideoPublishedVisibleProperty, value); }
        }

        // Using a DependencyProperty as the backing store for IsVideoTitleAndVideoPublishedVisible.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsVideoTitleAndVideoPublishedVisibleProperty =
            DependencyProperty.Register(nameof(IsVideoTitleAndVideoPublishedVisible), typeof(bool), typeof(VideoEntryPoster), new PropertyMetadata(true));


        /// <summary>
        /// Registered with default, so this is null until a host supplies a logger.
        /// </summary>
        [BindingProp]
        public ILanviTixLogger Logger
        {
            get { return (ILanviTixLogger)GetValue(LoggerProperty); }
            set { SetValue(LoggerProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Logger.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty LoggerProperty =
            DependencyProperty.Register(nameof(Logger), typeof(ILanviTixLogger), typeof(VideoEntryPoster), new PropertyMetadata(default));


        [BindingProp()]
        public string UserAgent
        {
            get { return (string)GetValue(UserAgentProperty); }
            set { SetValue(UserAgentProperty, value); }
        }

        // Using a DependencyProperty as the backing store for UserAgent.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty UserAgentProperty =
            DependencyProperty.Register(nameof(UserAgent), typeof(string), typeof(VideoEntryPoster), new PropertyMetadata(null));


        /// <summary>
        /// Declared nullable while the getter casts without a null check; the registered default is
        /// null, so consumers must allow for no command. Taps go to
        /// ViewModel.ExecuteGeneralPlayCommand rather than straight to this command.
        /// </summary>
        [BindingProp()]
        public ICommand? PosterTapCommand
        {
            get { return (ICommand)GetValue(PosterTapCommandProperty); }
            set { SetValue(PosterTapCommandProperty, value); }
        }

        // Using a DependencyProperty as the backing store for PosterTapCommand.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PosterTapCommandProperty =
            DependencyProperty.Register(nameof(PosterTapCommand), typeof(ICommand), typeof(VideoEntryPoster), new PropertyMetadata(null));
    }
}
