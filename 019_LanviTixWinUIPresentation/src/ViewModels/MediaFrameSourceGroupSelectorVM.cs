/*
 * Lets a view pick one of the capture source groups that offer color frames and exposes a playable
 * source built from the chosen group. Construction queues an async lookup on the current thread's
 * dispatcher, and that lookup fills MediaFrameSourceGroupList. Setting
 * SelectedMediaFrameSourceGroup starts a rebuild without awaiting it. The rebuild disposes the
 * previous source and MediaCapture, initializes a new shared read-only video capture for the
 * group, and publishes a MediaSource through SelectedSource. A semaphore admits one rebuild at a
 * time, and the two visibility properties switch according to whether SelectedSource is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.WinUI.Hack;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.StaticHelpers;
using ReactiveUI;
using Windows.Media.Capture;
using Windows.Media.Capture.Frames;
using Windows.Media.Core;
using Windows.Media.Playback;

namespace LanviTix.WinUI.Presentation.ViewModels
{
    public class MediaFrameSourceGroupSelectorVM : ReactiveObject
    {
        private IMediaPlaybackSource? _selectedSource;
        private List<MediaFrameSourceGroup>? _mediaFrameSourceGroupList;
        private MediaFrameSourceGroup? _selectedMediaFrameSourceGroup;
        private MediaCapture? _mediaCapture;

        /// <summary>
        /// With an initial and maximum count of one, this acts as an async mutex, so rebuilds from
        /// quick successive selections queue up instead of overlapping on the shared MediaCapture.
        /// </summary>
        SemaphoreSlim selectedMediaFrameSourceGroupSemaphoreSlim = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Initializes a new instance of the <see cref="MediaFrameSourceGroupSelectorVM"/> class.
        /// </summary>
        public MediaFrameSourceGroupSelectorVM()
        {
            // The constructor must run on a thread that has a dispatcher queue, normally the UI
            // thread, because GetForCurrentThread returns null elsewhere.
            var dispatcher = DispatcherQueue.GetForCurrentThread();

            // Populate the ComboBox.
            dispatcher.EnqueueAsync(async () =>
            {
                // The assignment runs on the dispatcher thread, so the change notification reaches
                // bindings on that thread.
                MediaFrameSourceGroupList = await ObtainMediaFrameSourceGroupListAsync();
            });
        }
        /// <summary>
        /// Returns a list of the capture source groups that provide color frames.
        /// </summary>
        private async Task<List<MediaFrameSourceGroup>> ObtainMediaFrameSourceGroupListAsync()
        {
            // Get the available media capture frame source groups.
            try
            {
                var frameSourceGroups = await MediaFrameSourceGroup.FindAllAsync();
                // A group is kept if any of its sources is Color; for example, a group with
                // Infrared and Color sources stays, while a group with only a Depth source is
                // dropped.
                var sourceGroupList = frameSourceGroups.AsEnumerable()
                                            .Where(g => g.SourceInfos.Any(si => si.SourceKind == MediaFrameSourceKind.Color))
                                            .ToList();
                return sourceGroupList;
            }
            catch (Exception)
            {
                // Any failure during enumeration yields an empty list instead of an exception, so
                // the selector simply shows no groups.
                return new List<MediaFrameSourceGroup>();
            }
        }

        /// <summary>
        /// Gets or sets the selected source.
        /// </summary>
        public IMediaPlaybackSource? SelectedSource
        {
            get => _selectedSource;
            // Change notifications for both visibility properties are raised too, because both are
            // computed from this value.
            set => this.RaiseAndSetIfChangedAlso(ref _selectedSource, value, [nameof(MediaPlayerElementVisibility), nameof(FakeGridVisibility)]);
        }

        /// <summary>
        /// Gets or sets the list of media frame source groups.
        /// </summary>
        public List<MediaFrameSourceGroup>? MediaFrameSourceGroupList
        {
            get { return _mediaFrameSourceGroupList; }
            set => this.RaiseAndSetIfChanged(ref _mediaFrameSourceGroupList, value);
        }

        /// <summary>
        /// Gets or sets the source of data frames that are provided by a capture device.
        /// </summary>
        public MediaFrameSourceGroup? SelectedMediaFrameSourceGroup
        {
            get => _selectedMediaFrameSourceGroup;
            set
            {
                // The setter is written out by hand so that the rebuild is started between the
                // changing and changed notifications, and only when the value actually differs.
                if (EqualityComparer<MediaFrameSourceGroup?>.Default.Equals(_selectedMediaFrameSourceGroup, value))
                    return;

                var oldValue = _selectedMediaFrameSourceGroup;
                this.RaisePropertyChanging();
                _selectedMediaFrameSourceGroup = value;
                OnSelectedMediaFrameSourceGroupChanged(oldValue, value);
                this.RaisePropertyChanged();
            }
        }

        private void OnSelectedMediaFrameSourceGroupChanged(MediaFrameSourceGroup? oldValue, MediaFrameSourceGroup? newValue)
        {
            // The rebuild is fire-and-forget: the setter returns before capture starts, and
            // exceptions from the task are not observed here.
            _ = OnSelectedMediaFrameSourceGroupChangedAsync();
        }

        private async Task OnSelectedMediaFrameSourceGroupChangedAsync()
        {
            await selectedMediaFrameSourceGroupSemaphoreSlim.WaitAsync();
            try
            {
                // The property is read after acquiring the semaphore, so a queued rebuild uses
                // whichever group is current at that point; a null selection leaves the existing
                // source and capture in place.
                if (SelectedMediaFrameSourceGroup != null)
                {
                    // The source is cleared before it is disposed, so bindings let go of it first,
                    // which also collapses the player and shows the fake grid.
                    var previousSource = SelectedSource as IDisposable;
                    SelectedSource = null;
                    previousSource?.Dispose();
                    MediaCapture?.Dispose();
                    MediaCapture = new MediaCapture();

                    var settings = new MediaCaptureInitializationSettings
                    {
                        SourceGroup = SelectedMediaFrameSourceGroup,

                        SharingMode = MediaCaptureSharingMode.SharedReadOnly,
                        StreamingCaptureMode = StreamingCaptureMode.Video,
                        MemoryPreference = MediaCaptureMemoryPreference.Cpu
                    };

                    await MediaCapture.InitializeAsync(settings);
                    // FrameSources is keyed by source Id, and the lookup uses the Id of the
                    // group's first SourceInfo.
                    MediaFrameSource mediaFrameSource = MediaCapture.FrameSources[SelectedMediaFrameSourceGroup.SourceInfos[0].Id];
                    SelectedSource = MediaSource.CreateFromMediaFrameSource(mediaFrameSource);
                }
            }
            finally
            {
                // Releasing in finally means a failed InitializeAsync does not block every later
                // rebuild.
                selectedMediaFrameSourceGroupSemaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Gets or sets the select MediaCapture.
        /// </summary>
        public MediaCapture? MediaCapture
        {
            get => _mediaCapture;
            set => this.RaiseAndSetIfChanged(ref _mediaCapture, value);
        }

        /// <summary>
        /// Gets the media play element visibility.
        /// </summary>
        public Visibility MediaPlayerElementVisibility => SelectedSource == null ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// Gets the fake grid visibility.
        /// </summary>
        public Visibility FakeGridVisibility => SelectedSource == null ? Visibility.Visible : Visibility.Collapsed;


    }
}
