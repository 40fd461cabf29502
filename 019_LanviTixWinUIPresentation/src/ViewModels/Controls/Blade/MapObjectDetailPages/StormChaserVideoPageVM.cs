using Microsoft.UI.Xaml;
using Microsoft.Extensions.Logging;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.Video;
using LanviTix.WinUI.Core.Models.StormChaserVideo;
using ReactiveUI;
using TectonicWinUI.Models.MapObjects;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Presentation.Classes.Video;
using System;
using LanviTix.WinUI.Presentation.ViewModels.Video;
using System.Threading.Tasks;
using System.ComponentModel;
using Acme.Core;
using Acme.Core.Helpers;
using TectonicWinUI.Classes.Messages;
using CommunityToolkit.Mvvm.Messaging;
using Acme.Core.Geo;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages
{
    /// <summary>
    /// A page that lets the user pick a video to watch about Storm Chasers
    /// </summary>
    public partial class StormChaserVideoPageVM : MapObjectDetailPageVM<StormChaserVideoMO>
    {
        #region Constructor

        public ILanviTixLogger Logger { get; }
        public IStringResourceObtainer StringResourceObtainer { get; }
        public IClientSettings ClientSettings { get; }
        public ITectonicSettings TectonicSettings { get; }

        // For our user controls
        private IVideoPlayable? videoPlayable;
        /// <summary>
        /// Assigned only through the VideoEntry setter in the constructor, so it is never null once
        /// construction finishes.
        /// </summary>
        private IVideoEntry videoEntry; 

        public StormChaserVideoPageVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, IClientSettings clientSettings, ITectonicSettings tectonicSettings, IFrameContainer frameContainer, StormChaserVideoMO model, ISharingFileWindow sharingFileWindow, PlayerChatContainerVM chat)
            : base(frameContainer, model)
        {
            Logger = logger;
            StringResourceObtainer = stringResourceObtainer;
            ClientSettings = clientSettings;
            TectonicSettings = tectonicSettings;

            this.VideoEntry = new SCVMOVideoEntry(model, stringResourceObtainer);
            // The page watches its own IsSelected so it can pause playback and stop chat when it
            // is deselected, including when MoveMapToCameraPositionAsync deselects it.
            this.PropertyChanged += StormChaserVideoPageVM_PropertyChanged;
            SharingFileWindow = sharingFileWindow;

            Chat = chat;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The chat room name to show the connector.
        /// </summary>
        public string LiveVideoChatRoomName => !string.IsNullOrWhiteSpace(this.Model.Id) ? "stream:" + this.Model.Id : string.Empty;

        public PlayerChatContainerVM Chat { get; }

        /// <summary>
        /// Title of the page
        /// </summary>
        public override string Title
        {
            get
            {
                return this.Model.StreamerOrganization;
            }
        }
        /// <summary>
        /// A VideoEntry for us
        /// </summary>
        public IVideoEntry VideoEntry
        {
            get => this.videoEntry;
            set => this.RaiseAndSetIfChanged(ref this.videoEntry, value);
        }

        /// <summary>
        /// This runs the same teardown as deselection, so leaving the page never keeps the video
        /// playing or the chat running.
        /// </summary>
        public override void OnNavigatingFrom()
        {
            this.ChangeVideoPlayableToFinalState();
            this.Chat.RequestStop();
        }

        /// <summary>
        /// Any time a property gets changed, this fires off. We obviously look for changes to our IsSelected property
        /// so that we can move the VideoElementVM away from this page if needed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StormChaserVideoPageVM_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only a change to false matters here; re-selecting the page does not resume the video
            // or restart the chat.
            if (e.PropertyName == nameof(IsSelected) && this.IsSelected == false)
            {
                this.ChangeVideoPlayableToFinalState();
                this.Chat.RequestStop();
            }
        }
        #endregion

        #region Public XAML-Exposed Commands And Getters

        /// <summary>
        /// Used to show or hide the view count, so that nothing is shown when the number is 0
        /// </summary>
        public Visibility ViewCountVisibility
        {
            get
            {
                // A count of 0 hides the view count instead of showing "0".
                if (this.VideoEntry.PlayCount == 0)
                    return Visibility.Collapsed;

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// A command for when the videoEntry changes from our UserControl
        /// </summary>
        /// <param name="videoPlayable"></param>
        [RelayCommand]
        public async Task VideoEntryChangedAsync(IVideoPlayable videoPlayable)
        {
            // This only keeps the player handed up by the user control, and the pause logic below
            // depends on it. Until this runs, pausing does nothing.
            this.videoPlayable = videoPlayable;
        }

        /// <summary>
        /// If no player has been handed up yet, or it is already paused, this does nothing.
        /// Otherwise it sends a MediaPlayerInfo with only IsPlaying set to false.
        /// </summary>
        public void ChangeVideoPlayableToFinalState()
        {
            // Update the media player info so we know whats up
            if (this.videoPlayable != null)
            {
                MediaPlayerInfo mediaPlayerInfo = this.videoPlayable.GetMediaPlayerInfo();

                if (mediaPlayerInfo.IsPlaying == true)
                {
                    // Go ahead and pause it
                    this.videoPlayable.SetByMediaPlayerInfo(new MediaPlayerInfo(null, null, null) { IsPlaying = false });
                }
            }
        }

        [RelayCommand]
        public async Task MoveMapToCameraPositionAsync()
        {
            try
            {
                // Both coordinates are needed. If either is missing, the map stays put and the
                // page stays selected, which matches CrossHairVisibility being collapsed.
                if (this.Model.Latitude.HasValue && this.Model.Longitude.HasValue)
                {
                    // The storm chaser layer is switched on first so the camera is visible at the
                    // new map center.
                    if (!this.TectonicSettings.IsVideoStormChasersEnabled)
                    {
                        // Turn it on!
                        this.TectonicSettings.IsVideoStormChasersEnabled = true;
                    }

                    // Point takes latitude first, then longitude.
                    this.TectonicSettings.SetMapCenter(new Acme.Core.Geo.Point(this.Model.Latitude.Value, this.Model.Longitude.Value));
                    WeakReferenceMessenger.Default.Send(new ShowMapLocationHintMessage());

                    // Set ourselves to unselected
                    this.IsSelected = false;
                }
            }
            catch (Exception ex)
            {
                this.Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Shares a deep link to this stream.
        /// </summary>
        [RelayCommand]
        public void ShareDeepLink()
        {
            try
            {
                // The Id is escaped because it is placed inside a URI path segment. Any exception
                // here, or while sharing, is logged and not rethrown.
                var uri = DeeplinkHelper.GenerateDeeplinkUri($"layers/streams/ss/{Uri.EscapeDataString(this.Model.Id)}?v=2", null);
                SharingFileWindow.TryShareUri(uri, this.Title, "description");
            }
            catch (Exception ex)
            {
                this.Logger.LogException(ex);
            }
        }
        #endregion

        private ISharingFileWindow SharingFileWindow { get; }

        public Visibility CrossHairVisibility
        {
            get
            {
                // The crosshair shows under the same condition MoveMapToCameraPositionAsync
                // requires, so it appears only when the move can succeed.
                if (this.Model.Latitude.HasValue && this.Model.Longitude.HasValue)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }
    }
}
