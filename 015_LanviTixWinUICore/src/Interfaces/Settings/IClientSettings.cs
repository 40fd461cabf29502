using LanviTix.WinUI.Common.Models;
using LanviTix.WinUI.Core.Enums;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Core.MSAuth;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Services.Messaging.Models.V3;


namespace LanviTix.WinUI.Core.Interfaces.Settings
{
    /// <summary>
    /// Per-user settings of the client; changes are observable through the notification interfaces
    /// of the base.
    /// </summary>
    public interface IClientSettings : IClientSettingsBase
    {
        /// <summary>
        /// Gets the id of the app installation.
        /// </summary>
        /// <value>The app installation identifier.</value>
        string AppInstallationId { get; }

        /// <summary>
        /// Gets or sets the current user overlay model.
        /// </summary>
        /// <value>The current user overlay model.</value>
        OverlayModel CurrentUserOverlayModel { get; set; }

        /// <summary>
        /// Gets or sets the current location accuracy.
        /// </summary>
        /// <value>The current location accuracy.</value>
        int CurrentLocationAccuracy { get; set; }

        /// <summary>
        /// Non-encrypted version of crypto ID (same across LanviTix platforms on device).
        /// </summary>
        /// <value>The cryptographic identifier.</value>
        string CryptographicId { get; }

        /// <summary>
        /// Gets or sets the push notification last open.
        /// </summary>
        /// <value>The push notification last open.</value>
        DateTimeOffset PushNotificationLastOpen { get; set; }

        /// <summary>
        /// Unique ID for this videowatcher instance on this device.
        /// </summary>
        /// <value>The video watcher identifier.</value>
        Guid VideoWatcherId { get; }

        /// <summary>
        /// Caches photo-share vote responses by a nullable string key.
        /// </summary>
        Acme.Core.Interfaces.ICache<string?, PhotoShareVoteResponse> PhotoShareLikeCache { get; }

        /// <summary>
        /// Gets or sets the desired place for the map and weather to center their view.
        /// </summary>
        /// <value>The fixed location point.</value>
        Acme.Core.IPoint FixedLocationPoint { get; set; }

        /// <summary>
        /// The direction when driving
        /// </summary>
        /// <value>The fixed location heading.</value>
        double FixedLocationHeading { get; set; }

        /// <summary>
        /// Gets or sets the push notification last current location point sent.
        /// </summary>
        /// <value>The push notification last current location point sent.</value>
        Acme.Core.IPoint PushNotificationLastCurrentLocationPointSent { get; set; }

        /// <summary>
        /// Tags chosen as push preferences, kept apart from PushNotificationTags.
        /// </summary>
        List<string> PushNotificationPreferenceTags { get; set; }

        /// <summary>
        /// Tags last used for push notifications.
        /// </summary>
        List<string> PushNotificationTags { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is auto hide zoom control enabled.
        /// </summary>
        /// <value><c>true</c> if this instance is auto hide zoom control enabled; otherwise, <c>false</c>.</value>
        bool IsAutoHideZoomControlEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is auto refresh enabled....
        /// this is useful for causing more data to appear on the nearby wpf images list over time.
        /// </summary>
        /// <value><c>true</c> if this instance is auto refresh nearby images enabled; otherwise, <c>false</c>.</value>
        bool IsAutoRefreshNearbyImagesEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is blade pinned].
        /// </summary>
        /// <value><c>true</c> if [is blade pinned]; otherwise, <c>false</c>.</value>
        bool IsBladePinned { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is left blade].
        /// </summary>
        /// <value><c>true</c> if [is left blade]; otherwise, <c>false</c>.</value>
        bool IsBladeDockedLeft { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is blade floating.
        /// </summary>
        /// <value><c>true</c> if this instance is blade floating; otherwise, <c>false</c>.</value>
        bool IsBladeFloating { get; set; }

        /// <summary>
        /// Gets or sets the blade user width pixels.
        /// </summary>
        /// <value>The blade user width pixels.</value>
        double BladeUserWidthPixels { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use current location].
        /// </summary>
        /// <value><c>true</c> if [use current location]; otherwise, <c>false</c>.</value>
        bool IsCurrentLocationAvailable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [experimental active].
        /// </summary>
        /// <value><c>true</c> if [experimental active]; otherwise, <c>false</c>.</value>
        bool IsExperimentalActive { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [fixed location enabled].
        /// </summary>
        /// <value><c>true</c> if [fixed location enabled]; otherwise, <c>false</c>.</value>
        bool IsFixedLocationEnabled { get; set; }

        /// <summary>
        /// Gets or sets the external location timeout seconds.
        /// </summary>
        /// <value>The external location timeout seconds.</value>
        int ExternalLocationStaleTimeoutSeconds { get; set; }

        /// <summary>
        /// Gets or sets the plugin log level.
        /// </summary>
        /// <value>The plugin log level.</value>
        string PluginLogLevel { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [external location crosswind enabled].
        /// </summary>
        /// <value><c>true</c> if [external location crosswind enabled]; otherwise, <c>false</c>.</value>
        bool ExternalLocationCrosswindEnabled { get; set; }

        /// <summary>
        /// Speed unit used for external crosswind bar and color.
        /// </summary>
        CrosswindSpeedUnit CrosswindSpeedUnit { get; set; }

        /// <summary>
        /// Ordered crosswind risk thresholds.
        /// </summary>
        IReadOnlyList<CrosswindRiskLevel> CrosswindRiskLevels { get; set; }

        /// <summary>
        /// Day/night map styling: DayNightDayStart and DayNightNightStart are times of day that
        /// bound the two periods.
        /// </summary>
        bool DayNightDisplayEnabled { get; set; }
        /// <summary>
        /// Time of day at which the day map style begins.
        /// </summary>
        TimeSpan DayNightDayStart { get; set; }
        /// <summary>
        /// Time of day at which the night map style begins; if it is earlier than the day start,
        /// night wraps past midnight.
        /// </summary>
        TimeSpan DayNightNightStart { get; set; }
        /// <summary>
        /// Map tile type used in the day period, held as an int.
        /// </summary>
        int DayNightDayMapTileType { get; set; }
        /// <summary>
        /// Map tile type used in the night period, held as an int.
        /// </summary>
        int DayNightNightMapTileType { get; set; }

        /// <summary>Bar color when wind is below the first threshold.</summary>
        string CrosswindAllClearColor { get; set; }

        /// <summary>
        /// Bar color used during the night when <see cref="CrosswindAllClearUseNightColor"/>
        /// is enabled.
        /// </summary>
        string CrosswindAllClearNightColor { get; set; }
        /// <summary>
        /// When true, switches the all-clear bar color to
        /// <see cref="CrosswindAllClearNightColor"/> during the night window.
        /// </summary>
        bool CrosswindAllClearUseNightColor { get; set; }

        /// <summary>
        /// Minutes after the last external position before it is considered stale.
        /// </summary>
        int CrosswindStaleAfterMinutes { get; set; }

        /// <summary>
        /// When true, the clock prefers a 24-hour rendering (e.g. "17:00")
        /// over 12-hour (e.g. "5:00 PM").
        /// </summary>
        bool CrosswindUse24HourClock { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to warn when the external position is stale.
        /// </summary>
        bool CrosswindWarnPositionStale { get; set; }

        /// <summary>
        /// Maximum visual height of the vertical color bar as a whole-number
        /// percentage.
        /// </summary>
        int CrosswindBarScalePercent { get; set; }

        /// <summary>
        /// Account information for the signed-in user.
        /// </summary>
        MSAuth.UserAcmeMsalInfo UserAcmeMsalInfo { get; set; }
        /// <summary>
        /// Returns whether the reset took place.
        /// </summary>
        bool TryResetUserAcmeMsalInfo();

        /// <summary>
        /// Gets or sets a value indicating whether the map warning filters are active.
        /// </summary>
        bool IsMapWarningFiltersActive { get; set; }

        /// <summary>
        /// Gets or sets a flag whether the Gale feature is enabled.
        /// </summary>
        bool IsGaleFeatureEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value that identifies the current iteration number for the user.
        /// </summary>
        /// <value>The win10 warn current iteration.</value>
        int Win10WarnCurrentIteration { get; set; }

        /// <summary>
        /// Gets or sets a flag whether the user has activated webhooks.
        /// </summary>
        bool IsWebhooksActivated { get; set; }

        /// <summary>
        /// Feature flag for panel placement.
        /// </summary>
        bool IsPanelPlacementActivated { get; set; }

        /// <summary>
        /// Feature flag for the floating panel look.
        /// </summary>
        bool IsPanelFloatingLookActivated { get; set; }

        /// <summary>
        /// Feature flag for the V3 video listing.
        /// </summary>
        bool IsYoutubeVideoV3Activated { get; set; }

        /// <summary>
        /// Feature flag for Streamology camera streams; StreamologyCameraVASTUrl goes with it.
        /// </summary>
        bool IsCameraStreamologyActivated { get; set; }

        /// <summary>
        /// Ad (VAST) address used with Streamology camera streams.
        /// </summary>
        string StreamologyCameraVASTUrl { get; set; }

        /// <summary>
        /// Whether the map follows the position more closely.
        /// </summary>
        bool IsAggressivePositionFollowOn { get; set; }

        /// <summary>
        /// Current V3 message logic container; AreV3MessagesActivated governs whether V3 messages
        /// apply.
        /// </summary>
        AcmeMessageLogicContainerV3 CurrentAcmeMessageLogicContainerV3 { get; set; }

        /// <summary>
        /// Feature flag for V3 messages.
        /// </summary>
        bool AreV3MessagesActivated { get; set; }

        /// <summary>
        /// Feature flag for the new SPC outlook layer.
        /// </summary>
        bool IsNewSpcOutlookLayerActivated { get; set; }

        /// <summary>
        /// Feature flag for the hail feature.
        /// </summary>
        bool IsHailFeatureActivated { get; set; }

        /// <summary>
        /// Feature flag for the V3 photo share.
        /// </summary>
        bool IsPhotoShareV3Activated { get; set; }

        /// <summary>
        /// Feature flag for mesoscale discussions.
        /// </summary>
        bool IsMesoscaleDiscussionsActivated { get; set; }

        /// <summary>
        /// Feature flag for meteorology notes.
        /// </summary>
        bool IsMeteorologyNotesActivated { get; set; }

        /// <summary>
        /// Feature flag for plugins; PluginLogLevel sets their logging.
        /// </summary>
        bool IsPluginsActivated { get; set; }

        /// <summary>
        /// Feature flag for the vertical slice; its tutorial is suppressed by
        /// DontShowVerticalSliceTutorialAgain.
        /// </summary>
        bool IsVerticalSliceActivated { get; set; }

        /// <summary>
        /// Once true, the vertical slice tutorial is not shown again.
        /// </summary>
        bool DontShowVerticalSliceTutorialAgain { get; set; }

        /// <summary>
        /// Feature flag for live video chat.
        /// </summary>
        bool IsLiveVideoChatActivated { get; set; }

        /// <summary>
        /// Gets or sets the selected rain alert intensity.
        /// </summary>
        RainAlertIntensity SelectedRainAlertIntensity { get; set; }

        /// <summary>
        /// Gets or sets the next language.
        /// </summary>
        /// <value>The next language.</value>
        string NextLanguage { get; set; }

        /// <summary>
        /// Gets a flag informing if the alerts listing next language is available for use.
        /// </summary>
        /// <value><c>true</c> if [is next language available]; otherwise, <c>false</c>.</value>
        bool IsNextLanguageAvailable { get; set; }

        /// <summary>
        /// Gets or sets a flag to tell AcuLocate infrastructure to opt out of 3rd party sharing.
        /// </summary>
        /// <value><c>true</c> if [is opt out3rd party]; otherwise, <c>false</c>.</value>
        bool IsOptOut3rdParty { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the satellite view is on.
        /// </summary>
        bool IsSatelliteViewOn { get; set; }

        /// <summary>
        /// True to ZIP up gigantic share animation GIFs into a downloadable zip rather than allowing
        /// GIF file only.
        /// </summary>
        bool IsShareAnimationZipLargeFilesEnabled { get; set; }

        /// <summary>
        /// True to show slider of videos returned; false to hide the slider.
        /// </summary>
        /// <value><c>true</c> if [is real time video available]; otherwise, <c>false</c>.</value>
        bool IsVideoCountsEnabled { get; set; }

        /// <summary>
        /// True to log the app to file - default is false.
        /// </summary>
        /// <value><c>true</c> if [log to file]; otherwise, <c>false</c>.</value>
        bool LogToFile { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether or not to immediately send tags to gateway.
        /// </summary>
        /// <value><c>true</c> if [immediately send tags to gateway]; otherwise, <c>false</c>.</value>
        bool NeedToSendTagsImmediately { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [immediately send URI push token to gateway].
        /// </summary>
        /// <value><c>true</c> if [immediately send URI push token to gateway]; otherwise, <c>false</c>.</value>
        bool NeedToSendUriPushTokenImmediately { get; set; }

        /// <summary>
        /// Gets or sets a flag whether the last current location point threw any exception, meaning we have never sent it. Another attempt
        /// should occur.
        /// </summary>
        bool PushNotificationLastCurrentLocationPointException { get; set; }

        /// <summary>
        /// Gets or sets a flag whether the send tags method threw any exception, meaning we were unable to send them, another attempt
        /// should occur.
        /// </summary>
        /// <value><c>true</c> if [push notification send tags exception]; otherwise, <c>false</c>.</value>
        bool PushNotificationSendTagsException { get; set; }

        /// <summary>
        /// Gets or sets a flag whether tags were sent to gateway or not. THis flag is reset upon app restart.
        /// </summary>
        /// <value><c>true</c> if [push notification tags sent]; otherwise, <c>false</c>.</value>
        bool PushNotificationTagsSent { get; set; }

        /// <summary>
        /// Gets or sets the last date time current location point sent.
        /// </summary>
        /// <value>The last date time current location point sent.</value>
        DateTimeOffset PushNotificationLastCurrentLocationDateTime { get; }

        /// <summary>
        /// Gets or sets the push notification tags date time.
        /// </summary>
        /// <value>The push notification tags date time.</value>
        DateTimeOffset PushNotificationTagsDateTime { get; }

        /// <summary>
        /// Gets or sets the push notification language.
        /// </summary>
        /// <value>The push notification language.</value>
        string PushNotificationLanguage { get; set; }

        /// <summary>
        /// Gets or sets the push notification tags revision number.
        /// </summary>
        /// <value>The push notification tags revision number.</value>
        int PushNotificationTagsRevisionNumber { get; set; }

        /// <summary>
        /// Gets or sets a flag to control whether background notifications are enabled.
        /// </summary>
        /// <value><c>true</c> if [win10 warn enabled]; otherwise, <c>false</c>.</value>
        bool Win10WarnEnabled { get; set; }

        /// <summary>
        /// Gets or sets the win10 warn cycle.
        /// </summary>
        /// <value>The win10 warn cycle.</value>
        int Win10WarnCycle { get; set; }

        /// <summary>
        /// Gets or sets the theme of the app and window
        /// </summary>
        Theme Theme { get; set; }

        /// <summary>
        /// Gets or sets the push token, which is a uri.
        /// </summary>
        /// <value>The push token.</value>
        Uri PushToken { get; set; }
    }
}
