#if FULLFRAMEWORK
using Windows.System;
#endif
using ITimer = LanviTix.WinUI.Core.Interfaces.Presentation.ITimer;
using Acme.Core;
using Acme.Core.Geo;
using DynamicData;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.VisualStudio.Threading;
using LanviTix.WinUI.Core.Enums.Video;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.Video;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Classes;
using LanviTix.WinUI.Presentation.Classes.Controls.Video;
using LanviTix.WinUI.Presentation.ViewModels.Video;
using LanviTix.WinUI.Resources;
using ReactiveUI;
using Windows.UI.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Presentation.Classes.Video.Messages;
using LanviTix.WinUI.Presentation.ViewModels;
using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using LanviTix.WinUI.Presentation.ViewModels.Controls;

#if !MINIMALBUILD
using Windows.Storage;
using Newtonsoft.Json;
using Windows.UI;

#endif
namespace LanviTix.WinUI.Presentation.ViewModels;

public partial class VideoPortalVM : LanviTixViewModel, IRecipient<VideoPortalNavigationMessage>, IVideoNavigator
{

    private IVideoEntryBase LastPushNotificationVideoEntry;
    private bool IsRequesting;
    private readonly object requestLock = new object();
    private ITimer liveBroadcastTimer;
    private readonly IExecuter executer;
    private bool _isRealLiveBroadcasting;
    private bool _isSelected;
    private IVideoService _videoService;
    private VideoInformation _videoInformation;
    private Visibility _singleVideoViewVisibility = Visibility.Collapsed;
    private IVideoEntry _SingleVideoViewVideoEntry;
    private ObservableCollection<CategoryVideoListInfo> _CategoryVideosList;
    private bool _isLoading;
    private int _isRunning = 0;
    private double _VideoPortalHeight;
    private VideoPlayerBaseVM lastPlayedVideoPlayerVM;
    private int? lastPushNotificationVideoId;
    public VideoPortalVM(ILanviTixLogger logger,
        IClientSettings clientSettings,
        IVideoService videoService,
        IWinUISyncProvider winUISyncProvider,
        PlayerChatContainerVM chat,
        IMessenger messenger,
        IExecuter executer = null,
        bool autoStartCheckLiveBroadcast = true)
    {
        this.Logger = logger;
        this.ClientSettings = clientSettings;
        this.WinUISyncProvider = winUISyncProvider;
        this.executer = executer;
        this.VideoService = videoService;

        this.PropertyChanged += VideoPortalVM_PropertyChanged;
        this.PropertyChanging += VideoPortalVM_PropertyChanging;
        VideoPlayerBaseVM.VideoPlayerBasePlayed += VideoPlayerVM_VideoPlayerPlayed;
        if (autoStartCheckLiveBroadcast)
            StartCheckLiveBroadcast();

        messenger.Register<VideoPortalNavigationMessage>(this);

        this.Chat = chat;
    }

    

    public ILanviTixLogger Logger { get; }
    public IClientSettings ClientSettings { get; }
    public IWinUISyncProvider WinUISyncProvider { get; }

    public async Task StartAsync()
    {
        int oldValue = Interlocked.Exchange(ref _isRunning, 1);
        if (oldValue == 0)
            await ProcessAsync();
    }

    public async Task ProcessAsync()
    {
        lock (requestLock)
        {
            if (IsRequesting)
                return;
            this.IsRequesting = true;
        }
        await this.WinUISyncProvider.EnqueueAsync(() =>
        {
            IsLoading = true;
        }, DispatcherQueuePriority.Normal);
        try
        {
            this.StopCheckLiveBroadcast();
            var checkLiveBroadcastAndVideoInformationNoRequestingDependencyResult = await this.CheckLiveBroadcastAndVideoInformationNoRequestingDependencyAsync();
            if (checkLiveBroadcastAndVideoInformationNoRequestingDependencyResult)
            {
                this.StartCheckLiveBroadcast();
            }
            else
            {
                Interlocked.Exchange(ref _isRunning, 0);
                this.StopCheckLiveBroadcast();
            }
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
        finally
        {
            await WinUISyncProvider.EnqueueAsync(() =>
            {
                IsLoading = false;
            }, DispatcherQueuePriority.Normal); ;
            lock (requestLock)
            {
                IsRequesting = false;
            }
        }
    }

    public async Task CheckLiveBroadcastAndVideoInformationAsync()
    {
        lock (requestLock)
        {
            if (this.IsRequesting)
                return;
            this.IsRequesting = true;
        }
        try
        {
            await CheckLiveBroadcastAndVideoInformationNoRequestingDependencyAsync();
        }
        finally
        {
            lock (requestLock)
            {
                this.IsRequesting = false;
            }
        }
    }

    public bool IsRealLiveBroadcasting
    {
        get => _isRealLiveBroadcasting;
        set => this.RaiseAndSetIfChanged(ref _isRealLiveBroadcasting, value);
    }

    private async Task<bool> CheckLiveBroadcastAndVideoInformationNoRequestingDependencyAsync()
    {
        bool checkLiveBroadcastSuccess;
        VideoInformation liveVideoInformation;

        try
        {
            if (this.ClientSettings.IsYoutubeVideoV3Activated)
                (checkLiveBroadcastSuccess, liveVideoInformation) = await this.VideoService.IsLiveBroadcastingV3Async();
            else
                (checkLiveBroadcastSuccess, liveVideoInformation) = await this.VideoService.IsLiveBroadcastingAsync();
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
            return false;
        }

        if (IsRunning || checkLiveBroadcastSuccess)
        {
            var (videoInformationSuccess, videoInformation, catergoryVideoListSuccess, categoryVideosList) = await TryGetVideoInformationAndCategoryVideoListAsync(liveVideoInformation);
            if (videoInformationSuccess)
            {
                await this.WinUISyncProvider.EnqueueAsync(() =>
                {
                     IsRealLiveBroadcasting = liveVideoInformation?.IsLiveFromFeaturedAndFirst() ?? false;
                }, DispatcherQueuePriority.Normal);

                if (IsNewData(videoInformation))
                {
                    await this.WinUISyncProvider.EnqueueAsync(() =>
                    {
                        VideoInformation = videoInformation;
                    }, DispatcherQueuePriority.Normal);
                }
                if (catergoryVideoListSuccess)
                {
                    await this.UpdateCategoryVideoListAsync(categoryVideosList);
                }
                return true;
            }
            else
            {
                await this.WinUISyncProvider.EnqueueAsync(() =>
                {
                    VideoInformation = null;
                    IsRealLiveBroadcasting = false;
                }, DispatcherQueuePriority.Normal);
                return false;
            }
        }
        else
        {
            await this.WinUISyncProvider.EnqueueAsync(() =>
            {
                IsRealLiveBroadcasting = false;
            }, DispatcherQueuePriority.Normal);

            return true; //means live broacast check ok
        }

        
    }

    private VideoEntryContainer ConvertToVideoEntryContainer(VideoEntry ve)
    {
        return new VideoEntryContainer
        {
            Logger = Logger,
            VideoEntry = ve,
            UserAgent = ClientSettings.UserAgent,
            IsLiveVideoChatActivated = ClientSettings.IsLiveVideoChatActivated,
            PosterTapCommand = PosterTapCommand
        };
    }

    [RelayCommand]
    public void Close()
    {
        this.WinUISyncProvider.EnqueueAsync(() =>
        {
            this.LastPlayedVideoPlayerVM?.GotoInitialState();
            IsSelected = false;
        }, DispatcherQueuePriority.Normal).FireAndForget();
        
    }

    public void StartCheckLiveBroadcast()
    {
        if (this.liveBroadcastTimer == null)
        {
            this.liveBroadcastTimer = this.CreateLiveBroadcastTimer();
        }
        this.liveBroadcastTimer.Start();
    }

    public void StopCheckLiveBroadcast()
    {
        ExceptionEmitterHelper.ThrowWhenNull(this.liveBroadcastTimer);
        this.liveBroadcastTimer.Stop();
    }

    private ITimer CreateLiveBroadcastTimer()
    {
        var timer = (executer ?? new DispatcherQueueExecuter(this.WinUISyncProvider.Queue)).CreateTimer();
        timer.Stop();
        timer.Interval = TimeSpan.FromSeconds(15);
        timer.Tick += LiveBroadcastCheckTimer_Tick;

        return timer;
    }

    protected void LiveBroadcastCheckTimer_Tick(ITimer sender, object args)
    {
        LiveBroadcastCheckTimer_TickAsync(sender, args).FireAndForget();
    }

    private async Task LiveBroadcastCheckTimer_TickAsync(ITimer sender, object args)
    {
        try
        {
            TimeSpan periodicityOn = TimeSpan.FromMinutes(5);
            if (periodicityOn != sender.Interval)
            {
                sender.Interval = periodicityOn;
            }
            await this.CheckLiveBroadcastAndVideoInformationAsync();
        }
        catch (Exception ex)
        {
            this.Logger.LogException(ex);
        }
    }

    private async Task UpdateCategoryVideoListAsync(ObservableCollection<CategoryVideoListInfo> newCatgVideosList)
    {
        if (this.CategoryVideosList == null)
        {
            await this.WinUISyncProvider.EnqueueAsync(() =>
            {
                CategoryVideosList = newCatgVideosList;
            }, DispatcherQueuePriority.Normal);
        }
        else
        {
            ObservableCollection<CategoryVideoListInfo> categoryVideoListToUpdate = this.CategoryVideosList;

            await this.WinUISyncProvider.EnqueueAsync(() =>
            {
                newCatgVideosList = newCatgVideosList == null ? new ObservableCollection<CategoryVideoListInfo>() : newCatgVideosList;
            }, DispatcherQueuePriority.Normal);

            var currentCatIds = new HashSet<int>(categoryVideoListToUpdate.Select(info => info.Category.Id));

            IEnumerable<CategoryVideoListInfo> newInfosToAdd = newCatgVideosList.Where(info => !currentCatIds.Contains(info.Category.Id));
            var newCatIds = new HashSet<int>(newCatgVideosList.Select(info => info.Category.Id));
            var infosToRemove = categoryVideoListToUpdate.Where(info => !newCatIds.Contains(info.Category.Id));

            await this.WinUISyncProvider.EnqueueAsync(() =>
            {
                categoryVideoListToUpdate.RemoveMany(infosToRemove);
            }, DispatcherQueuePriority.Normal);

            var bothSideIds = new HashSet<int>(categoryVideoListToUpdate.Select(info => info.Category.Id));
            var newInfosBothSides = newCatgVideosList.Where(info => bothSideIds.Contains(info.Category.Id));
            var categoryVideoListToUpdatedictInfo = categoryVideoListToUpdate.ToDictionary(info => info.Category.Id);
            foreach (var item in newInfosBothSides)
            {
                if (categoryVideoListToUpdatedictInfo.TryGetValue(item.Category.Id, out var target))
                {
                    await this.UpdateVideoListAsync(target.VideosListing, item.VideosListing);
                }
            }

            await this.WinUISyncProvider.EnqueueAsync(() =>
            {
                categoryVideoListToUpdate.AddRange(newInfosToAdd);
            }, DispatcherQueuePriority.Normal);
        }
    }

    private void OnCategoryVideosListChanged(ObservableCollection<CategoryVideoListInfo> value)
    {
        TryChangeLastPushNotificationVideoEntry();
    }

    private void TryChangeLastPushNotificationVideoEntry()
    {
        if (lastPushNotificationVideoId.HasValue)
        {
            if (VideoInformation?.Gallery?.Featured?.Id == lastPushNotificationVideoId)
            {
                LastPushNotificationVideoEntry = VideoInformation.Gallery.Featured;
            }
            else
            {
                foreach (var videoListingInfo in CategoryVideosList ?? new ObservableCollection<CategoryVideoListInfo>())
                {
                    foreach (var videoListingVideo in videoListingInfo.VideosListing)
                    {
                        if (videoListingVideo.VideoEntry.Id == lastPushNotificationVideoId)
                        {
                            LastPushNotificationVideoEntry = videoListingVideo.VideoEntry;
                            break;
                        }
                    }

                    if (LastPushNotificationVideoEntry != null)
                        break;
                }
            }

            if (LastPushNotificationVideoEntry != null)
            {
                LastPushNotificationVideoEntry.IsFromPushNotification = true;
            }
        }
    }

    private async Task UpdateVideoListAsync(ObservableCollection<VideoEntryContainer> toUpdateVideoList, ObservableCollection<VideoEntryContainer> videosListing)
    {
        var currentIds = new HashSet<int>(toUpdateVideoList.Select(e => e.VideoEntry.Id));
        var newVideoEntriesToAdd = videosListing.Where(e => !currentIds.Contains(e.VideoEntry.Id));

        var newIds = new HashSet<int>(videosListing.Select(e => e.VideoEntry.Id));
        var videoEntriesToRemove = toUpdateVideoList.Where(ve => !newIds.Contains(ve.VideoEntry.Id));

        await this.WinUISyncProvider.EnqueueAsync(() =>
        {
            toUpdateVideoList.RemoveMany(videoEntriesToRemove);
        }, DispatcherQueuePriority.Normal);

        var bothSideIds = new HashSet<int>(toUpdateVideoList.Select(e => e.VideoEntry.Id));
        var newVideoEntriesBothSides = videosListing.Where(e => bothSideIds.Contains(e.VideoEntry.Id));
        var toUpdateVideoListCache = toUpdateVideoList.ToDictionary(e => e.VideoEntry.Id, e => e);
        foreach (var newVideoEntry in newVideoEntriesBothSides)
        {
            if (toUpdateVideoListCache.TryGetValue(newVideoEntry.VideoEntry.Id, out var target))
            {
                target.VideoEntry.PlayCount = newVideoEntry.VideoEntry.PlayCount;
                target.VideoEntry.IsLive = newVideoEntry.VideoEntry.IsLive;
            }
        }

        await this.WinUISyncProvider.EnqueueAsync(() =>
        {
            toUpdateVideoList.AddOrInsertRange(newVideoEntriesToAdd, toUpdateVideoList.Count);       
        }, DispatcherQueuePriority.Normal);

    }

    private bool IsNewData(VideoInformation videoInformation)
    {
        if (this.VideoInformation?.Gallery?.Featured?.Id == null)
        {
            return true;
        }
        if (this.VideoInformation.Gallery.Featured.Id == videoInformation?.Gallery?.Featured?.Id &&
            this.VideoInformation.Gallery.Featured.IsLive == videoInformation?.Gallery?.Featured?.IsLive
            && this.VideoInformation.Gallery.Featured.PlayCount == videoInformation?.Gallery?.Featured?.PlayCount)
        {
            return false;
        }
        return true;
    }

    private void VideoPortalVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        this.VideoPortalVM_PropertyChangedAsync(sender, e).FireAndForget();
    }

    private async Task VideoPortalVM_PropertyChangedAsync(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IsSelected))
        {
            if (IsSelected)
            {
                Task.Run(StartAsync).FireAndForget();
            }
            else
            {
                if (LastPushNotificationVideoEntry != null)
                {
                    lastPushNotificationVideoId = null;
                    LastPushNotificationVideoEntry.IsFromPushNotification = false;
                    LastPushNotificationVideoEntry = null;
                }
                this.WinUISyncProvider.EnqueueAsync(() =>
                {
                    this.LastPlayedVideoPlayerVM?.GotoInitialState();
                }, DispatcherQueuePriority.Normal).FireAndForget();
            }
        }
    }

    private void VideoPortalVM_PropertyChanging(object sender, PropertyChangingEventArgs e)
    {
        this.VideoPortalVM_PropertyChangingAsync(sender, e).FireAndForget();
    }

    private async Task VideoPortalVM_PropertyChangingAsync(object sender, PropertyChangingEventArgs e)
    {
        if (e.PropertyName == nameof(IsSelected))
        {
            await this.WinUISyncProvider.EnqueueAsync(async () =>
            {
                try
                {
                    if (IsSelected)
                    {
                        if (this.AnimationHidderAction != null)
                            await this.AnimationHidderAction();
                    }
                    else
                    {
                        if (this.AnimationShowerAction != null)
                            await this.AnimationShowerAction();
                    }
                }
                catch (Exception ex)
                {
                    this.Logger.LogException(ex);
                }

            }, DispatcherQueuePriority.Normal);
        }
    }

    private async Task<(bool videoInformationSuccess, VideoInformation videoInformation, bool catergoryVideoListSuccess, ObservableCollection<CategoryVideoListInfo> categoryVideosList)> TryGetVideoInformationAndCategoryVideoListAsync(VideoInformation videoInformationInput)
    {
        VideoInformation videoInformation;
        if (videoInformationInput != null)
        {
            var vi = videoInformationInput;
            videoInformation = vi;
        }
        else
        {
            var (videoInformationSuccess, vi) = await TryGetVideoInformationAsync();
            if (!videoInformationSuccess)
            {
                return (false, null, false, null);
            }
            videoInformation = vi;
        }

        var (videoCategoryListingSuccess, videoCatergoryVideoListInfos) = await TryGetVideoListingCatergoryListAsync(videoInformation);
        return (true, videoInformation, videoCategoryListingSuccess, videoCatergoryVideoListInfos);
    }

    private async Task<(bool success, ObservableCollection<CategoryVideoListInfo> videosListingCategoryList)> TryGetVideoListingCatergoryListAsync(VideoInformation videoInformation)
    {
        try
        {
            ObservableCollection<CategoryVideoListInfo> videosListingCategoryList = null;
            await this.WinUISyncProvider.EnqueueAsync(() =>
            {
                videosListingCategoryList = new ObservableCollection<CategoryVideoListInfo>();
            }, DispatcherQueuePriority.Normal);
            if (videoInformation?.Gallery?.Categories?.Count > 0)
            {
                foreach (var category in videoInformation.Gallery.Categories)
                {
                    VideosListing videoListing;
                    if (this.ClientSettings.IsYoutubeVideoV3Activated)
                        videoListing = await this.VideoService.GetCategoryVideosV3Async(category.Id);
                    else
                        videoListing = await this.VideoService.GetCategoryVideosAsync(category.Id);
                    await this.WinUISyncProvider.EnqueueAsync(() =>
                    {
                        try
                        {
                            var videoList = videoListing?.Videos?.Select(ve => ConvertToVideoEntryContainer(ve))
                            ?? Array.Empty<VideoEntryContainer>();
                            ObservableCollection<VideoEntryContainer> videosListingVideoEntryContainer = new ObservableCollection<VideoEntryContainer>(videoList);
                            videosListingCategoryList.Add(new CategoryVideoListInfo(category, videosListingVideoEntryContainer));
                        }
                        catch (Exception ex)
                        {
                            this.Logger.LogException(ex);
                        }

                    }, DispatcherQueuePriority.Normal);
                }
            }

            return (videosListingCategoryList.Count > 0, videosListingCategoryList);
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
            return (false, default);
        }
    }

    private async Task<(bool success, VideoInformation videoInformation)> TryGetVideoInformationAsync()
    {
        try
        {
            var videoInformation = await this.VideoService.GetVideoInformationAsync();
            return (videoInformation != null, videoInformation);
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
            return (false, null);
        }
    }

    private void VideoPlayerVM_VideoPlayerPlayed(VideoPlayerBaseVM videoPlayerVM)
    {
        this.VideoPlayerVM_VideoPlayerPlayedAsync(videoPlayerVM).FireAndForget();
    }

    private async Task VideoPlayerVM_VideoPlayerPlayedAsync(VideoPlayerBaseVM videoPlayerVM)
    {
        await this.WinUISyncProvider.EnqueueAsync(() =>
        {
            LastPlayedVideoPlayerVM = videoPlayerVM;
        }, DispatcherQueuePriority.Normal);
    }

    public void Receive(VideoPortalNavigationMessage message)
    {
        this.ReceiveAsync(message).FireAndForget();        
    }

    private async Task ReceiveAsync(VideoPortalNavigationMessage message)
    {
        await this.WinUISyncProvider.EnqueueAsync(() =>
        {
            IsSelected = true;
        }, DispatcherQueuePriority.Normal);
    }

    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            if (EqualityComparer<bool>.Default.Equals(_isSelected, value)) return;
            this.RaisePropertyChanging();
            _isSelected = value;
            this.OnIsSelectedChanged(value);
            this.RaisePropertyChanged();
        }
    }

    public IVideoService VideoService
    {
        get => _videoService;
        set => this.RaiseAndSetIfChanged(ref _videoService, value);
    }

    public VideoInformation VideoInformation
    {
        get => _videoInformation;
        set
        {
            if (EqualityComparer<VideoInformation>.Default.Equals(_videoInformation, value)) return;
            this.RaisePropertyChanging();
            _videoInformation = value;
            this.OnVideoInformationChanged(value);
            this.RaisePropertyChanged();
            this.RaisePropertyChanged(nameof(this.ErrorVisibility));
            this.RaisePropertyChanged(nameof(this.NotErrorVisibility));
        }
    }

    [RelayCommand]
    public async Task PosterTapAsync(IVideoEntry videoEntry)
    {
        await WinUISyncProvider.EnqueueAsync(async () =>
        {
            try
            {
                if (this.ClientSettings.IsLiveVideoChatActivated)
                {
                    if (videoEntry?.Type == VideoEntryType.Web)
                    {
                        if (!string.IsNullOrEmpty(videoEntry.WebUrl))
                        {
                            await Windows.System.Launcher.LaunchUriAsync(new Uri(videoEntry.WebUrl));
                        }
                    }
                    else
                    {
                        this.SingleVideoViewVisibility = Visibility.Visible;
                        this.LiveVideoChatRoomName = $"video:{videoEntry.Id}";
                        this.SingleVideoViewVideoEntry = videoEntry;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger?.LogException(ex);
            }

        });
    }

    public IVideoEntry SingleVideoViewVideoEntry
    {
        get => this._SingleVideoViewVideoEntry;
        set => this.RaiseAndSetIfChangedAlso(ref _SingleVideoViewVideoEntry, value, [nameof(SingleVideoViewViewsVisibility)]);        
    }

    private void OnIsSelectedChanged(bool value)
    {
        SingleVideoViewVisibility = Visibility.Collapsed;
        LiveVideoChatRoomName = null;
        SingleVideoViewVideoEntry = null;
        this.Chat?.RequestStop();
    }

    public Visibility SingleVideoViewViewsVisibility => (SingleVideoViewVideoEntry?.PlayCount ?? 0) == 0 ? Visibility.Collapsed : Visibility.Visible;

    [RelayCommand]
    public async Task SingleVideoPlayerPlusVideoEntryChangedAsync(IVideoPlayable videoPlayable)
    {
        videoPlayable.ExecuteGeneralPlay();
    }

    public ObservableCollection<CategoryVideoListInfo> CategoryVideosList
    {
        get => _CategoryVideosList;
        set
        {
            if (EqualityComparer<ObservableCollection<CategoryVideoListInfo>>.Default.Equals(_CategoryVideosList, value)) return;
            this.RaisePropertyChanging();
            _CategoryVideosList = value;
            OnCategoryVideosListChanged(value);
            this.RaisePropertyChanged();
        }
    }

    private void OnVideoInformationChanged(VideoInformation value)
    {
        TryChangeLastPushNotificationVideoEntry();
    }

    public Visibility ErrorVisibility => IsLoading ? Visibility.Collapsed : (VideoInformation != null) ? Visibility.Collapsed : Visibility.Visible;
    public Visibility NotErrorVisibility => ErrorVisibility != Visibility.Collapsed ? Visibility.Collapsed : Visibility.Visible;
    public Visibility LoadingVisibility => IsLoading == false ? Visibility.Collapsed : Visibility.Visible;
    public Visibility FeaturedVisibility => IsLoading ? Visibility.Collapsed : Visibility.Visible;
    public bool IsLoading
    {
        get => _isLoading;
        set => this.RaiseAndSetIfChangedAlso(ref _isLoading, value, [nameof(LoadingVisibility), nameof(FeaturedVisibility), nameof(ErrorVisibility), nameof(NotErrorVisibility)]);
    }
    public bool IsRunning => this._isRunning > 0;

    public Func<Task> AnimationHidderAction { get; set; }
    public Func<Task> AnimationShowerAction { get; set; }

    public double VideoPortalHeight
    {
        get => _VideoPortalHeight;
        set => this.RaiseAndSetIfChangedAlso(ref _VideoPortalHeight, value, [nameof(VideoContentsTransformY)]);
    }
    public double VideoContentsTransformY => IsSelected ? 0 : VideoPortalHeight;

    public Visibility SingleVideoViewVisibility
    {
        get => _singleVideoViewVisibility;
        set => this.RaiseAndSetIfChanged(ref _singleVideoViewVisibility, value);
    }

    public void GotoVideo(string videoUrl)
    {
        lastPushNotificationVideoId = GetVideoIdeFromVideoURL(videoUrl);
        TryChangeLastPushNotificationVideoEntry();
        IsSelected = true;
    }

    private int? GetVideoIdeFromVideoURL(string videoUrl)
    {
        string[] array = videoUrl.Split('/');
        if (array.Length > 1 && int.TryParse(array[1], out var result))
        {
            return result;
        }

        return null;
    }
    private VideoPlayerBaseVM LastPlayedVideoPlayerVM
    {
        get => lastPlayedVideoPlayerVM;
        set
        {
            lastPlayedVideoPlayerVM = value;
        }
    }

    private string _liveVideoChatRoomName;
    public string LiveVideoChatRoomName
    {
        get => _liveVideoChatRoomName;
        set => this.RaiseAndSetIfChanged(ref _liveVideoChatRoomName, value);
    }

    public PlayerChatContainerVM Chat { get; }

    [RelayCommand]
    public void SinglVideoBack()
    {
        SingleVideoViewVisibility = Visibility.Collapsed;
        LiveVideoChatRoomName = null;
        SingleVideoViewVideoEntry = null;
        this.Chat?.RequestStop();
    }
}
