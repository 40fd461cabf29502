/*
 * Hosts a player's live video chat. Room name, page size and older-message availability are
 * exposed as bindable dependency properties, and the page activator is forwarded to the inner chat
 * provision element. Once a view model is handed over, the control listens for its stop request
 * and shuts the chat down in two steps: first it unsubscribes the chat view's view model, then it
 * stops the provision.
 */
namespace LanviTix.WinUI.Presentation.Controls.Video
{
    using System;
    using System.Threading.Tasks;
    using Microsoft.UI.Xaml;
    using LanviTix.Chat.WinUI.Services;
    using LanviTix.WinUI.Presentation.ViewModels.Video;

    public sealed partial class PlayerChatContainer : LanviTixUserControl
    {
        public static readonly DependencyProperty RoomNameProperty = DependencyProperty.Register(
            nameof(RoomName),
            typeof(string),
            typeof(PlayerChatContainer),
            new PropertyMetadata(null));

        /// <summary>
        /// Defaults to 50 when nothing sets or binds a value.
        /// </summary>
        public static readonly DependencyProperty PageSizeProperty = DependencyProperty.Register(
            nameof(PageSize),
            typeof(int),
            typeof(PlayerChatContainer),
            new PropertyMetadata(50));

        /// <summary>
        /// Defaults to false until it is set or bound.
        /// </summary>
        public static readonly DependencyProperty IsGettingOlderMessageAvailableProperty = DependencyProperty.Register(
            nameof(IsGettingOlderMessageAvailable),
            typeof(bool),
            typeof(PlayerChatContainer),
            new PropertyMetadata(false));

        public PlayerChatContainer()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Holds no state of its own. Both accessors go to the liveVideoChatProvision element
        /// created by InitializeComponent, so they rely on the constructor having run.
        /// </summary>
        public LanviTix.WinUI.Presentation.Classes.Blade.BladePageActivator PageActivator
        {
            get
            {
                return this.liveVideoChatProvision.PageActivator;
            }

            set
            {
                this.liveVideoChatProvision.PageActivator = value;
            }
        }

        /// <summary>
        /// The cast throws if the handed view model is not a PlayerChatContainerVM.
        /// </summary>
        public PlayerChatContainerVM ViewModel => (PlayerChatContainerVM)this.ControlViewModel;

        protected override void OnViewModelHanded()
        {
            base.OnViewModelHanded();

            // The event handler is synchronous, so the stop is started without being awaited. The
            // type name and current stack trace are passed to FireAndForget.
            this.ViewModel.StopRequested += (_, _) => this.StopAsync().FireAndForget(nameof(PlayerChatContainer), Environment.StackTrace);
        }

        public string RoomName
        {
            get { return (string)this.GetValue(RoomNameProperty); }
            set { this.SetValue(RoomNameProperty, value); }
        }

        public int PageSize
        {
            get { return (int)this.GetValue(PageSizeProperty); }
            set { this.SetValue(PageSizeProperty, value); }
        }

        public bool IsGettingOlderMessageAvailable
        {
            get { return (bool)this.GetValue(IsGettingOlderMessageAvailableProperty); }
            set { this.SetValue(IsGettingOlderMessageAvailableProperty, value); }
        }

        private async Task StopAsync()
        {
            // The provision is stopped only after this unsubscribe has completed.
            await this.LiveVideoChat1?.TryUnsubscribeViewModelAsync();
            await this.liveVideoChatProvision.TryStopAsync();
        }
    }
}
