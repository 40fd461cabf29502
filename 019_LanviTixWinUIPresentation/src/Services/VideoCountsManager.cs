/*
 * Posts video views to a remote video service whenever a video player starts playing, while the
 * client setting for video counts is on. The constructor and a settings change handler attach or
 * detach a handler on a static played event of the player base view model. They remove the handler
 * before adding it, so it is attached at most once. On each play, the handler chooses a posting
 * call by the player's context string and runs it on a background task. A one-slot semaphore keeps
 * those posts from overlapping.
 */
using Acme.Core;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Interfaces;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Presentation.ViewModels.Video;
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Presentation.Services
{
    public class VideoCountsManager : IVideoCountsManager
    {
        private readonly IClientSettings clientSettings;
        private readonly ILanviTixLogger logger;
        private readonly IVideoService videoService;
        /// <summary>
        /// Shared by both posting branches, so at most one post to the video service is in flight
        /// at a time.
        /// </summary>
        private readonly SemaphoreSlim PostVideoViewSemaphoreSlim = new SemaphoreSlim(1, 1);
        /// <summary>
        /// The last player instance that was counted; a repeated play from the same instance is
        /// skipped until a different VideoPlayerVM plays.
        /// </summary>
        private VideoPlayerVM? lastVideoPlayerVMViewed;

        public VideoCountsManager(ILanviTixLogger logger, IVideoService videoService, IClientSettings clientSettings)
        {
            // This subscription lasts for the object's lifetime, so later toggles of the counts
            // setting can attach or detach the played handler.
            clientSettings.PropertyChanged += ClientSettings_PropertyChanged;
            this.clientSettings = clientSettings;
            this.logger = logger;
            this.videoService = videoService;
            if (clientSettings.IsVideoCountsEnabled)
            {
                // The event is static, so while subscribed it holds a reference to this manager.
                VideoPlayerBaseVM.VideoPlayerBasePlayed -= VideoPlayerVM_VideoPlayerPlayed;
                VideoPlayerBaseVM.VideoPlayerBasePlayed += VideoPlayerVM_VideoPlayerPlayed;
            }
        }

        /// <summary>
        /// Compared with VideoPlayerVM.Context to decide which posting call, if any, a play
        /// triggers.
        /// </summary>
        public static string VideoPortalContext { get; } = "VideoPortal";
        public static string StormChaserContext { get; } = "StormChaser";
        public static string CameraStreamsContext { get; } = "Camera Streams";

        private void VideoPlayerVM_VideoPlayerPlayed(VideoPlayerBaseVM videoPlayerBaseVM)
        {
            try
            {
                // Other VideoPlayerBaseVM kinds are ignored, as are consecutive plays from the
                // player counted last.
                if (videoPlayerBaseVM is VideoPlayerVM videoPlayerVM && lastVideoPlayerVMViewed != videoPlayerVM)
                {
                    // Set before the context check, so a player in an unposted context, or one
                    // whose checks below throw, still suppresses its own next play.
                    lastVideoPlayerVMViewed = videoPlayerVM;
                    var entry = videoPlayerVM.VideoEntry;
                    if (videoPlayerVM.Context == VideoPortalContext)
                    {
                        // A missing watcher id or entry throws here; the outer catch logs it and
                        // nothing is posted.
                        Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(clientSettings.VideoWatcherId);
                        Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(entry);
                        // These values are captured at play time, before the background task
                        // starts.
                        var vid = entry.VideoIdentifier;
                        var wid = clientSettings.VideoWatcherId;
                        var sid = GenerateSid();
                        var isFromPushNotification = entry.IsFromPushNotification;
                        // Started without awaiting, so the event handler returns at once; failures
                        // are only logged inside the task.
                        Task.Run(async () =>
                        {
                            try
                            {
                                // only do one at a time.
                                await PostVideoViewSemaphoreSlim.WaitAsync();
                                await videoService.PostVideoViewAsync(vid, wid, sid, isFromPushNotification);
                            }
                            catch (Exception ex)
                            {
                                logger.LogException(ex);
                            }
                            finally
                            {
                                PostVideoViewSemaphoreSlim.Release();
                            }
                        });
                    }
                    else if (videoPlayerVM.Context == StormChaserContext)
                    {
                        Task.Run(async () =>
                        {
                            try
                            {
                                // Unlike the portal branch, these are read inside the task when it
                                // runs, and the entry title serves as the stream id.
                                var wid = clientSettings.VideoWatcherId;
                                var sid = entry.Title;
                                // only do one at a time.
                                await PostVideoViewSemaphoreSlim.WaitAsync();
                                await videoService.PostStreamViewAsync(wid, sid);
                            }
                            catch (Exception ex)
                            {
                                logger.LogException(ex);
                            }
                            finally
                            {
                                PostVideoViewSemaphoreSlim.Release();
                            }
                        });
                    }
                    else if (videoPlayerVM.Context != CameraStreamsContext)
                    {
                        // Camera Streams plays are neither posted nor logged; any other
                        // unrecognised context only produces a warning.
                        logger.LogWarning($"{nameof(VideoCountsManager)}->VideoPlayerVM_VideoPlayerPlayed " +
                            $"UNKNOWN {nameof(VideoPlayerVM)}.Context : {videoPlayerVM.Context}");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
        }

        private void ClientSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Other property changes on the settings object are ignored.
            if (e.PropertyName == nameof(clientSettings.IsVideoCountsEnabled))
            {
                if (clientSettings.IsVideoCountsEnabled)
                {
                    VideoPlayerBaseVM.VideoPlayerBasePlayed -= VideoPlayerVM_VideoPlayerPlayed;
                    VideoPlayerBaseVM.VideoPlayerBasePlayed += VideoPlayerVM_VideoPlayerPlayed;
                }
                else
                {
                    VideoPlayerBaseVM.VideoPlayerBasePlayed -= VideoPlayerVM_VideoPlayerPlayed;
                }
            }
        }

        /// <summary>
        /// Concatenates the UTC year modulo 100 with the day of the year. Neither part is
        /// zero-padded, so a one-digit day gives a shorter code than the example below.
        /// </summary>
        private string GenerateSid()
        {
            var now = DateTime.UtcNow;
            int yearMod100 = now.Year % 100;
            int dayOfYear = now.DayOfYear;

            // e.g. "24123"
            return $"{yearMod100}{dayOfYear}";
        }

    }
}
