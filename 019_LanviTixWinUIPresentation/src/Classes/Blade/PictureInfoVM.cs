/*
 * View model for one shared photo in a gallery. It loads the photo's metadata, thumbnail, comments
 * and the user's like vote from the photo share service on demand, and it exposes like,
 * double-click and comment-toggle commands for binding. Each guarded loader and command uses a
 * one-slot semaphore only to test and set its own executing flag. A call made while another is in
 * flight therefore returns at once instead of queuing. Most fetched values are assigned through
 * the injected dispatcher delegate. Like toggles write a timestamped entry to a shared cache, and
 * vote retrieval weighs that entry against the service's answer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

using Windows.ApplicationModel;
using Windows.UI.Popups;

using Acme.Core;
using Acme.Core.Interfaces;

using CommunityToolkit.Mvvm.Input;

using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;

using LanviTix.WinUI.Common.Models.PhotoShare;
using LanviTix.WinUI.Core.Enums.PhotoShare;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Core.StaticHelpers;

using ReactiveUI;

namespace LanviTix.WinUI.Presentation.Classes.Blade {
    public partial class PictureInfoVM : ReactiveObject, IPictureInfo {
        /// <summary>
        /// Each semaphore guards only the matching executing flag and is released before any
        /// service call, so it never spans network work.
        /// </summary>
        private readonly SemaphoreSlim LikeSemaphoreSlim = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim ImageDoubleClickSemaphoreSlim = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim RetrievePhotoDataSemaphoreSlim = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim RetrievePhotoVoteSemaphoreSlim = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim RetrievePhotoCommentsSemaphoreSlim = new SemaphoreSlim(1, 1);

        private ImageSource _thumbnailImageSource;
        /// <summary>
        /// True while a like or unlike is running; read and written only while LikeSemaphoreSlim is
        /// held.
        /// </summary>
        private bool LikeCommandExecuting;
        private PhotoDataResponse _data;
        private IStringResourceObtainer _stringResourceObtainer;
        /// <summary>
        /// Null means the vote has not been loaded yet; this keeps the like command disabled and
        /// lets RetrievePhotoLikeVoteAsync fetch it.
        /// </summary>
        private PhotoShareVote? _vote;
        private ISinglePhotoViewer _singlePhotoViewer;
        /// <summary>
        /// Null means comments were never fetched; RetrievePhotoCommentsAsync and
        /// ExecuteCommentsAsync both fetch only in that state.
        /// </summary>
        private ObservableCollection<PhotoShareCommentResponse> _comments;
        private Visibility _commentsVisibility = Visibility.Collapsed;
        private bool _thumbnailNotAvailable;

        public PictureInfoVM(
            string id,
            IPhotoShareService photoShareService,
            IPhotoShareManager photoShareManager,
            ILanviTixLogger logger,
            Func<Action, Task> dispatcherQueueEnqueueAction,
            ISinglePhotoViewer singlePhotoViewer,
            IStringResourceObtainer stringResourceObtainer,
            ICache<string, PhotoShareVoteResponse> likeCache,
            IWinUISyncProvider winUISyncProvider) {
            Id = id;
            PhotoShareService = photoShareService;
            PhotoShareManager = photoShareManager;
            Logger = logger;
            DispatcherQueueEnqueueAction = dispatcherQueueEnqueueAction;
            SinglePhotoViewer = singlePhotoViewer;
            StringResourceObtainer = stringResourceObtainer;
            LikeCache = likeCache;
            WinUISyncProvider = winUISyncProvider;
        }


        public ImageSource ThumbnailImageSource {
            get { return _thumbnailImageSource; }
            set { this.RaiseAndSetIfChanged(ref _thumbnailImageSource, value); }
        }

        public string Id { get; }

        public PhotoDataResponse Data {
            get { return _data; }
            set {
                // TruncatedDescription is derived from Data, so it is re-notified with it.
                this.RaiseAndSetIfChangedAlso(ref _data, value, [nameof(TruncatedDescription)]);
            }
        }

        public string ThumbnailMessage {
            get {
                if (ThumbnailNotAvailable) {
                    // Both branches fall back to the English literal when the obtainer is null or
                    // yields null.
                    string thumbnailNotAvailableMsg = StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("PhotoGallery", "ThumbnailNotAvailable", "Thumbnail not available") ?? "Thumbnail not available";
                    return thumbnailNotAvailableMsg;
                } else {
                    string thumbnailMessageLoading = StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("PhotoGallery", "ThumbnailMessageLoading", "Loading") ?? "Loading";
                    return thumbnailMessageLoading;
                }
            }
        }


        public string TruncatedDescription {
            get {
                if (Data?.Description != null) {
                    // A 55-character description becomes its first 40 characters plus "...", 43 in
                    // all; 39 characters pass unchanged, while exactly 40 also gets the suffix
                    // because the test is strictly less than 40.
                    string msg = (Data.Description.Length < 40) ? Data.Description : Data.Description.Substring(0, 40) + "...";
                    return msg;
                } else {
                    return "";
                }
            }
        }

        public IPhotoShareService PhotoShareService { get; }
        public IPhotoShareManager PhotoShareManager { get; }
        public ILanviTixLogger Logger { get; }
        public IStringResourceObtainer StringResourceObtainer {
            get { return _stringResourceObtainer; }
            set {
                // Re-raises ThumbnailMessage so its localized text is re-read from the new
                // obtainer.
                this.RaiseAndSetIfChangedAlso(ref _stringResourceObtainer, value, [nameof(ThumbnailMessage)]);
            }
        }

        public PhotoShareVote? Vote {
            get { return _vote; }
            set {
                // IsEnabledLikeCommand and IsLikedOn are computed from Vote, so both are
                // re-notified.
                this.RaiseAndSetIfChangedAlso(ref _vote, value, [nameof(IsEnabledLikeCommand), nameof(IsLikedOn)]);
            }
        }

        [RelayCommand]
        public async Task LikeAsync() {
            await LikeSemaphoreSlim.WaitAsync();
            // The flag is tested and set under the lock, then the lock is released; the flag alone
            // marks the running call, so a second tap during the awaits below returns immediately.
            if (LikeCommandExecuting) { LikeSemaphoreSlim.Release(); return; } else { LikeCommandExecuting = true; }
            LikeSemaphoreSlim.Release();
            try {
                ExceptionEmitterHelper.ThrowWhenNull(PhotoShareService);
                // Does nothing until a vote has been loaded, since the command is enabled only for
                // a non-null Vote.
                if (IsEnabledLikeCommand) {
                    // Like toggles to unlike; None or any other vote toggles to like. Count, vote
                    // and cache change only after the service call returns, so a thrown call
                    // leaves them untouched and is just logged.
                    if (Vote == PhotoShareVote.Like) {
                        await PhotoShareService.UnlikeAsync(Id);
                        Data.LikeCount--;
                        Vote = PhotoShareVote.None;
                        // Stamped with local time so that RetrievePhotoLikeVoteAsync keeps this
                        // vote over any service response that is not newer.
                        LikeCache?.Put(Id, new PhotoShareVoteResponse {
                            Vote = PhotoShareVote.None,
                            Timestamp = DateTime.Now,
                        });
                    } else {
                        await PhotoShareService.LikeAsync(Id);
                        Data.LikeCount++;
                        Vote = PhotoShareVote.Like;
                        LikeCache?.Put(Id, new PhotoShareVoteResponse {
                            Vote = PhotoShareVote.Like,
                            Timestamp = DateTime.Now,
                        });
                    }
                }
            } catch (Exception ex) {
                Logger?.LogError(ex, "PictureInfoVM->LikeAsync. Id: " + Id);
            } finally {
                // The flag is cleared under the lock in every outcome, so later invocations can
                // run again.
                await LikeSemaphoreSlim.WaitAsync();
                LikeCommandExecuting = false;
                LikeSemaphoreSlim.Release();
            }
        }

        public bool IsEnabledLikeCommand {
            // Enabled only when a service exists and a vote has been loaded.
            get { return PhotoShareService != null ? Vote != null : false; }
        }

        public bool IsLikedOn {
            get { return Vote == PhotoShareVote.Like; }
        }

        public bool ImageDoubleClickExecuting { get; private set; }

        public Func<Action, Task> DispatcherQueueEnqueueAction { get; internal set; }

        public bool RetrievePhotoDataExecuting { get; private set; }

        public bool RetrievePhotoVoteExecuting { get; private set; }

        public bool RetrievePhotoCommentsExecuting { get; private set; }
        public ISinglePhotoViewer SinglePhotoViewer {
            get { return _singlePhotoViewer; }
            set { this.RaiseAndSetIfChanged(ref _singlePhotoViewer, value); }
        }

        [RelayCommand]
        public async Task ImageDoubleClickAsync() {
            await ImageDoubleClickSemaphoreSlim.WaitAsync();
            if (ImageDoubleClickExecuting) { ImageDoubleClickSemaphoreSlim.Release(); return; } else { ImageDoubleClickExecuting = true; }
            ImageDoubleClickSemaphoreSlim.Release();
            try {
                ExceptionEmitterHelper.ThrowWhenNull(PhotoShareService);
                // Clearing first means assigning this instance is a change from null, even when
                // this photo was already the one shown.
                SinglePhotoViewer.PictureInfo = null;
                SinglePhotoViewer.PictureInfo = this;
            } catch (Exception ex) {
                Logger?.LogError(ex, "PictureInfoVM->ImageDoubleClickAsync. Id: " + Id);
            } finally {
                await ImageDoubleClickSemaphoreSlim.WaitAsync();
                ImageDoubleClickExecuting = false;
                ImageDoubleClickSemaphoreSlim.Release();
            }
        }

        public async Task RetrievePhotoDataAsync() {
            await RetrievePhotoDataSemaphoreSlim.WaitAsync();
            if (RetrievePhotoDataExecuting) { RetrievePhotoDataSemaphoreSlim.Release(); return; } else { RetrievePhotoDataExecuting = true; }
            RetrievePhotoDataSemaphoreSlim.Release();
            try {
                // Fetches once; if the response carries no model, Data stays null and a later call
                // will try again.
                if (Data == null) {
                    HttpStatusCodeResponse<PhotoDataResponse> result = await PhotoShareService.GetPhotoDataAsync(Id);
                    // The dispatched assignment is awaited, so the executing flag clears only
                    // after Data has been set.
                    await DispatcherQueueEnqueueAction(() => {
                        Data = result.Model;
                    });
                }
            } catch (Exception ex) {
                Logger?.LogError(ex, "PictureInfoVM->RetrievePhotoDataAsync. Id: " + Id);
            } finally {
                await RetrievePhotoDataSemaphoreSlim.WaitAsync();
                RetrievePhotoDataExecuting = false;
                RetrievePhotoDataSemaphoreSlim.Release();
            }
        }

        public async Task RetrievePhotoCommentsAsync() {
            await RetrievePhotoCommentsSemaphoreSlim.WaitAsync();
            if (RetrievePhotoCommentsExecuting) { RetrievePhotoCommentsSemaphoreSlim.Release(); return; } else { RetrievePhotoCommentsExecuting = true; }
            RetrievePhotoCommentsSemaphoreSlim.Release();
            try {
                // Same once-only pattern as RetrievePhotoDataAsync, with the array copied into an
                // observable collection so AddNewCommentAsync can insert into it.
                if (Comments == null) {
                    HttpStatusCodeResponse<PhotoShareCommentResponse[]> result = await PhotoShareService.GetCommentsAsync(Id);
                    await DispatcherQueueEnqueueAction(() => {
                        Comments = new ObservableCollection<PhotoShareCommentResponse>(result.Model);
                    });
                }
            } catch (Exception ex) {
                Logger?.LogError(ex, "PictureInfoVM->RetrievePhotoCommentsAsync. Id: " + Id);
            } finally {
                await RetrievePhotoCommentsSemaphoreSlim.WaitAsync();
                RetrievePhotoCommentsExecuting = false;
                RetrievePhotoCommentsSemaphoreSlim.Release();
            }
        }

        public ObservableCollection<PhotoShareCommentResponse> Comments {
            get { return _comments; }
            set {
                this.RaiseAndSetIfChangedAlso(ref _comments, value, [nameof(ImageGridColumn)]);
            }
        }

        [RelayCommand]
        public async Task ExecuteCommentsAsync() {
            try {
                if (Comments == null) {
                    HttpStatusCodeResponse<PhotoShareCommentResponse[]> result = await PhotoShareService.GetCommentsAsync(Id);
                    Comments = new ObservableCollection<PhotoShareCommentResponse>(result.Model);
                }
                // Runs only after a successful fetch or when comments already exist, so a failed
                // fetch leaves visibility as it was.
                CommentsVisibility = CommentsVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
            } catch (Exception ex) {
                Logger?.LogException(ex);
                // Logged, then reported to the user through the modal dialog helper.
                string msg = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PictureInfo", "CommentsErrorMessage", "Unexpected error encountered getting the comments.  Please check your network connection and try again");
                await ShowExceptionMessageAsync(msg);
            }
        }

        public Visibility CommentsVisibility {
            get { return _commentsVisibility; }
            set {
                this.RaiseAndSetIfChangedAlso(ref _commentsVisibility, value, [nameof(ImageGridColumn)]);
            }
        }

        public int ImageGridColumn {
            // 1 while comments are visible, 0 when collapsed; Comments and CommentsVisibility both
            // notify this property.
            get { return CommentsVisibility == Visibility.Visible ? 1 : 0; }
        }

        public async Task AddNewCommentAsync(string message) {
            try {
                string handle;
                // Awaited for its effect on the manager's profile; the returned flag is not used,
                // and the handle is read from the profile afterwards.
                await this.PhotoShareManager?.IsUserPhotoShareRegisteredAndEnabledAsync();
                // Falls back to "<No Name>" when no profile or handle is available.
                handle = PhotoShareManager?.PhotoShareProfileResponse?.Model?.SocialHandle ?? "<No Name>";
                var comment = new PhotoShareCommentResponse {
                    DisplayName = handle,
                    Message = message
                };
                // The comment is added locally only after posting succeeds, at index 0 so it
                // appears first; Comments and Data must already be loaded.
                await PhotoShareService.PostCommentAsync(Id, comment);
                Comments.Insert(0, comment);
                // Keeps the displayed count in step with the local insert without refetching Data.
                Data.CommentCount++;
            } catch (Exception ex) {
                Logger.LogException(ex);
                string msg = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PictureInfo", "AddNewCommentsErrorMessage", "Unexpected error encountered while posting a new comment.  Please check your network connection and try again");
                await ShowExceptionMessageAsync(msg);
            }
        }

        public async Task RetrievePhotoLikeVoteAsync() {
            await RetrievePhotoVoteSemaphoreSlim.WaitAsync();
            if (RetrievePhotoVoteExecuting) { RetrievePhotoVoteSemaphoreSlim.Release(); return; } else { RetrievePhotoVoteExecuting = true; }
            RetrievePhotoVoteSemaphoreSlim.Release();

            try {
                // Skips the fetch once any vote, including None, has been set.
                if (Vote == null) {
                    HttpStatusCodeResponse<PhotoShareVoteResponse> result = await PhotoShareService.GetLikeVoteAsync(Id);
                    PhotoShareVoteResponse model = result.Model;
                    PhotoShareVoteResponse cachedModel = null;
                    PhotoShareVote? vote;
                    // On a cache hit the newer timestamp wins. Example: cache 10:05, service 10:00
                    // keeps the cached vote and its entry; service 10:10 uses the service vote and
                    // drops the entry, so later loads read the service alone.
                    if (LikeCache?.Get(Id, out cachedModel) == true) {
                        if (model.Timestamp > cachedModel.Timestamp) {
                            // Information from service response is newer than the information in cache
                            vote = model.Vote;
                            LikeCache.Remove(Id);
                        } else {
                            // Information from service is not newer than in-mem cache, use the cached version...
                            vote = cachedModel.Vote;
                        }
                    } else {
                        // Without a cache entry the service vote is used; a null model yields
                        // null, leaving Vote unloaded so a later call retries.
                        vote = model?.Vote;
                    }

                    // Assigned through the dispatcher and awaited before the flag is cleared in
                    // finally.
                    await DispatcherQueueEnqueueAction(() => {
                        Vote = vote;
                    });
                }
            } catch (Exception ex) {
                Logger?.LogError(ex, "PictureInfoVM->RetrievePhotoLikeVoteAsync. Id: " + Id);
            } finally {
                await RetrievePhotoVoteSemaphoreSlim.WaitAsync();
                RetrievePhotoVoteExecuting = false;
                RetrievePhotoVoteSemaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Shared with other instances by injection; LikeAsync writes entries and
        /// RetrievePhotoLikeVoteAsync reads and prunes them.
        /// </summary>
        public ICache<string, PhotoShareVoteResponse> LikeCache { get; set; }

        public IWinUISyncProvider WinUISyncProvider { get; }

        public bool ThumbnailNotAvailable {
            get { return _thumbnailNotAvailable; }
            set {
                // Switching this flag swaps ThumbnailMessage from the loading text to the
                // not-available text.
                this.RaiseAndSetIfChangedAlso(ref _thumbnailNotAvailable, value, [nameof(ThumbnailMessage)]);
            }
        }

        private ImageSource ConvertPhotoResponseToImageSource(PhotoResponse model) {
            // Null models and empty or missing image bytes produce a null image source rather than
            // an empty bitmap.
            if (model != null && model.ImageContent != null && model.ImageContent.Length > 0) {
                var bitmap = new BitmapImage();
                using (var stream = new MemoryStream(model.ImageContent)) {
                    stream.Position = 0;
                    bitmap.SetSource(stream.AsRandomAccessStream());
                    return bitmap;
                }
            } else {
                return null;
            }
        }

        private async Task ShowExceptionMessageAsync(string message) {
            try {
                // Shows nothing without a sync provider. The caption is the package display name
                // when packaged, else the app configuration name, else empty.
                if (this.WinUISyncProvider != null) {
                    string caption = DeploymentHelper.IsPackaged
                        ? Package.Current.DisplayName
                        : (Application.Current as ILanviTixApp)?.AppConfiguration?.Name ?? string.Empty;
                    MessageDialog m = new MessageDialog(message, caption);
                    // A single OK button, also the default, so Enter dismisses the dialog.
                    m.Commands.Add(new UICommand("OK", null));
                    m.DefaultCommandIndex = 0;
                    await (this.WinUISyncProvider?.ShowModalAsync(m));
                }
            } catch (Exception ex) {
                // Failures while showing the dialog are logged and swallowed, so the calling catch
                // block never throws.
                Logger?.LogError(ex, "PictureInfoVM->ShowExceptionMessageAsync. Id: " + Id);
            }
        }

        /// <summary>
        /// Returns true whenever the service call completes, even for a non-OK status, and false
        /// only when an exception was thrown. The second argument, 100, is passed to the service as
        /// is.
        /// </summary>
        public async Task<bool> RetrieveThumbnailAsync() {
            try {
                HttpStatusCodeResponse<PhotoResponse> result = await PhotoShareService.GetPhotoThumbnailAsync(Id, 100);
                if (result.HttpStatusCode == HttpStatusCode.OK) {
                    await DispatcherQueueEnqueueAction(() => {
                        ThumbnailImageSource = ConvertPhotoResponseToImageSource(result.Model);
                    });
                } else {
                    // Any non-OK status marks the thumbnail unavailable instead of setting an
                    // image.
                    await DispatcherQueueEnqueueAction(() => {
                        ThumbnailNotAvailable = true;
                    });
                }
                return true;
            } catch (HttpResponseException ex) {
                this.Logger.LogWarning($"PhotoShare RetrieveThumbnailAsync: Id:{Id} | exception message: {ex.Message}");
                await DispatcherQueueEnqueueAction(() => {
                    ThumbnailNotAvailable = true;
                });
                return false;
            } catch (Exception ex) {
                this.Logger.LogWarning($"PhotoShare RetrieveThumbnailAsync: Id:{Id} | exception message: {ex.Message}");
                await DispatcherQueueEnqueueAction(() => {
                    ThumbnailNotAvailable = true;
                });
                return false;
            }
        }
    }
}
