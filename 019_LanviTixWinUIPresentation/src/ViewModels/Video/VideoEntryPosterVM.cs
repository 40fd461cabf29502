/*
 * A ReactiveUI view model for a video poster tile holds one video entry and derives a thumbnail
 * and visibility flags from it. Setting VideoEntry moves the PropertyChanged subscription from the
 * old entry to the new one, raises VideoEntryChanged, then notifies the derived properties. Later
 * changes inside the entry re-raise only the live indicator and view-count visibilities. Taps go
 * through the generated relay command for ExecuteGeneralPlay, which hands the current entry to the
 * externally supplied PosterTapCommand.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models.Video;
using ReactiveUI;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

namespace LanviTix.WinUI.Presentation.ViewModels.Video
{
    public partial class VideoEntryPosterVM : ReactiveObject
    {
        private IVideoEntry videoEntry;
        private ICommand postTapCommand;
        private string context;
        private ILanviTixLogger logger;
        private string userAgent;
        private Visibility videoTitleAndVideoPublishedVisibility;

        public VideoEntryPosterVM()
        {
        }

        public IVideoEntry VideoEntry
        {
            get { return videoEntry; }
            set
            {
                // An equal entry returns early, so no notifications fire and the subscription is
                // not attached twice.
                if (EqualityComparer<IVideoEntry>.Default.Equals(videoEntry, value))
                {
                    return;
                }
                // The previous entry is kept so OnVideoEntryChanged can detach its handler after
                // the field is overwritten.
                var oldValue = videoEntry;
                this.RaisePropertyChanging();
                videoEntry = value;
                this.OnVideoEntryChanged(oldValue, value);
                this.RaisePropertyChanged();
                // These properties are computed with no backing fields, so bindings only refresh
                // when they are raised by name here.
                this.RaisePropertyChanged(nameof(ThumbnailImageSource));
                this.RaisePropertyChanged(nameof(LiveIndicatorVisibility));
                this.RaisePropertyChanged(nameof(VideoViewsVisibility));
            }


        }

        private void OnVideoEntryChanged(IVideoEntry oldValue, IVideoEntry newValue)
        {
            if (oldValue is not null)
            {
                // Detaching stops a replaced entry from still raising this view model's
                // notifications.
                oldValue!.PropertyChanged -= NewValue_PropertyChanged;
            }
            if (newValue is not null)
            {
                newValue!.PropertyChanged += NewValue_PropertyChanged;
            }
            VideoEntryChanged?.Invoke(this, newValue);
        }

        public event EventHandler<IVideoEntry> VideoEntryChanged;

        private void NewValue_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            this.RaisePropertyChanged(nameof(LiveIndicatorVisibility));
            this.RaisePropertyChanged(nameof(VideoViewsVisibility));
        }

        public Visibility VideoViewsVisibility
        {
            get
            {
                // A missing entry counts as zero plays, so the count is hidden: 0 gives Collapsed
                // and 5 gives Visible.
                if ((VideoEntry?.PlayCount ?? 0) == 0)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }


        public ImageSource? ThumbnailImageSource
        {
            get
            {
                if (VideoEntry?.ThumbnailUrl is not null)
                {
                    // Each read builds a new BitmapImage, and the Uri constructor throws if the
                    // string is not an absolute URI.
                    return new BitmapImage(new Uri(VideoEntry.ThumbnailUrl));
                }
                return null;
            }
        }

        public Visibility PlayIconAndThumbnailVisibility
        {
            get
            {
                return Visibility.Visible;
            }
        }

        [RelayCommand]
        public void ExecuteGeneralPlay()
        {
            // With no command assigned, a tap does nothing.
            this.PosterTapCommand?.Execute(VideoEntry);
        }

        public ICommand PosterTapCommand
        {
            get { return postTapCommand; }
            set { this.RaiseAndSetIfChanged(ref postTapCommand, value); }
        }

        public string Context
        {
            get { return context; }
            set { this.RaiseAndSetIfChanged(ref context, value); }
        }

        public ILanviTixLogger Logger
        {
            get { return logger; }
            set { this.RaiseAndSetIfChanged(ref logger, value); }
        }

        /// <summary>
        /// Readiness depends only on whether an entry has been assigned.
        /// </summary>
        public bool IsReady { get => this.VideoEntry != null; }

        public Visibility LiveIndicatorVisibility
        {
            get
            {
                // The indicator shows only for a live entry with exactly zero plays. A null
                // PlayCount makes the lifted comparison false, so the indicator stays collapsed.
                var visible = VideoEntry?.IsLive == true && VideoEntry?.PlayCount == 0 ? Visibility.Visible : Visibility.Collapsed;
                return visible;
            }
        }
        public string UserAgent
        {
            get { return userAgent; }
            set { this.RaiseAndSetIfChanged(ref userAgent, value); }
        }
        /// <summary>
        /// Unlike the other visibilities, this one is set from outside and not derived from the
        /// entry.
        /// </summary>
        public Visibility VideoTitleAndVideoPublishedVisibility { get => videoTitleAndVideoPublishedVisibility; set => this.RaiseAndSetIfChanged(ref videoTitleAndVideoPublishedVisibility, value); }
    }
}
