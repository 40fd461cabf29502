using Acme.Core;
using Acme.Core.Interfaces;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.WinUI.Hack;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Classes.Blade;
using ReactiveUI;
using System.Collections.ObjectModel;
using System.Net;
using System.Threading;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls
{
    /// <summary>
    /// Contains the ViewModel that contains the logic for the photo gallery.
    /// </summary>
    public partial class PhotoGalleryVM : ReactiveObject
    {
        #region Private Fields

        private Visibility exceptionVisibility;
        private Visibility loadingVisibility;
        private SemaphoreSlim processSemaphoreSlim = new(1, 1);
        private const int MaxErrorAmountPossible = 5;
        private readonly DispatcherQueue dispatcherQueue;

        #endregion

        /// <summary>
        /// This is the default constructor for the object.
        /// </summary>
        public PhotoGalleryVM()
        {
            // The queue is taken from the constructing thread, so this instance must be created on
            // the UI thread for later EnqueueAsync calls to reach it.
            dispatcherQueue = CreateDispatcherQueue();
            // Starting with the error view collapsed lets NoImagesVisibility depend only on the
            // collection until a failure occurs.
            ExceptionVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Contains the observable collection that contains the paths for the pictures in the photo gallery.
        /// </summary>
        /// <value>Contains the observable collection that contains the paths for the pictures in the photo gallery.</value>
        /// <remarks>This raises the associated property changed/changing handlers.</remarks>
        public ObservableCollection<PictureInfoVM>? ObservablePictureCollection
        {
            get;
            // Assigning a new collection also refreshes NoImagesVisibility, which is computed from
            // it; adding or removing items alone does not.
            set => this.RaiseAndSetIfChangedAlso(ref field, value, [nameof(NoImagesVisibility)]);
        }

        /// <summary>
        /// Contains a value determining whether to show that there are not images present in the gallery.
        /// </summary>
        /// <value>Contains a value determining whether to show that there are not images present in the gallery.</value>
        public Visibility NoImagesVisibility =>
            ObservablePictureCollection is not null && ObservablePictureCollection.Count <= 0 && ExceptionVisibility is not Visibility.Visible ?
            Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Contains the instance for the subclass to <see cref="IPhotoProvider"/> to provide the photos to
        /// populate the gallery with.
        /// </summary>
        /// <value>Contains the instance for the subclass to <see cref="IPhotoProvider"/> to provide the photos to
        /// populate the gallery with.</value>
        /// <remarks>This raises the associated property changed/changing handlers.</remarks>
        public IPhotoProvider? PhotoProvider
        {
            get => field;
            set
            {
                // Reassigning the same provider does nothing, so it never starts a second load.
                if (EqualityComparer<IPhotoProvider?>.Default.Equals(field, value)) return;
                this.RaisePropertyChanging();
                field = value;
                // Every change, including setting the provider to null, queues a background load;
                // ProcessAsync ignores null.
                OnPhotoProviderChanged(value);
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// This method handles the action for when the <see cref="PhotoProvider"/> has been changed.
        /// </summary>
        /// <param name="value">Contains the new value of the <see cref="PhotoProvider"/>.</param>
        /// <remarks>This queues up a task to populate the photo gallery with the photo paths if the <paramref name="value"/>
        /// is not null.</remarks>
        private void OnPhotoProviderChanged(IPhotoProvider? value)
        {
            // Loading runs on a background task so the property setter returns immediately.
            Run(() => ProcessAsync(value!).FireAndForget(nameof(PhotoGalleryVM), Environment.StackTrace));
        }

        /// <summary>
        /// This method handles the processing of the <see cref="PhotoProvider"/> when it has been changed.
        /// </summary>
        /// <param name="provider">Contains the <see cref="PhotoProvider"/> instance to process.</param>
        private async Task ProcessAsync(IPhotoProvider provider)
        {
            // The semaphore lets one load run at a time; a provider that changes mid-load waits
            // until the earlier run ends.
            await processSemaphoreSlim.WaitAsync();
            try
            {
                if (provider is not null)
                {
                    await EnqueueAsync(() =>
                    {
                        // The previous collection is dropped and the error view is hidden, so only
                        // the spinner shows during the request.
                        LoadingVisibility = Visibility.Visible;
                        ObservablePictureCollection = null;
                        ExceptionVisibility = Visibility.Collapsed;
                    });

                    HttpStatusCodeResponse<string[]> result = await provider.GetPhotosAsync();

                    // Any status other than OK switches the UI to the error view.
                    if (result.HttpStatusCode == HttpStatusCode.OK)
                    {
                        HttpStatusCodeResponse<PictureInfoVM[]?> photoResult = new(result.HttpStatusCode,
                            result.Model?.Select(e => new PictureInfoVM(e, PhotoShareService, PhotoShareManager, 
                            Logger, EnqueueAsync, SinglePhotoViewer, StringResourceObtainer, LikeCache,
                            WinUISyncProvider)).ToArray());

                        IPhotoProvider currentProvider = provider;

                        // If the provider was replaced during the request, this result is
                        // discarded so old photos never overwrite the newer state.
                        if (currentProvider != PhotoProvider) return;

                        await EnqueueAsync(() =>
                        {
                            // Model is non-null when the status is OK; a null Model would throw
                            // here and end up in the error state.
                            ObservablePictureCollection = new ObservableCollection<PictureInfoVM>(photoResult.Model!);
                            LoadingVisibility = Visibility.Collapsed;
                        });

                        // Thumbnails, details and likes are fetched only after the list is shown,
                        // so tiles appear first and fill in gradually.
                        await ProcessObservablePictureCollectionAsync(currentProvider);
                    }
                    else
                    {
                        await GotoExceptionStateAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger?.LogException(ex);
                // Any failure while loading, including from the dispatcher, switches the UI to the
                // error view.
                await GotoExceptionStateAsync();
            }
            finally
            {
                // Release runs on every path, including the early return for a stale provider, so
                // the next load cannot block indefinitely.
                processSemaphoreSlim.Release();
            }
        }

        /// <summary>
        /// This method sets the state of certain UI elements to be set visible or collapsed and
        ///  and displays the exception UI element.
        /// </summary>
        private async Task GotoExceptionStateAsync()
        {
            await EnqueueAsync(() =>
            {
                ExceptionVisibility = Visibility.Visible;
                // The collection is cleared rather than set to null, so it stays non-null; with
                // ExceptionVisibility set to Visible, NoImagesVisibility remains collapsed.
                ObservablePictureCollection?.Clear();
                LoadingVisibility = Visibility.Collapsed;
            });
        }

        /// <summary>
        /// This method handles the population of the <see cref="PictureInfoVM"/> objects that are exposed by the
        /// <see cref="ObservablePictureCollection"/>.
        /// </summary>
        /// <param name="provider">Contains the instance to the <see cref="IPhotoProvider"/> sub class.</param>
        private async Task ProcessObservablePictureCollectionAsync(IPhotoProvider provider)
        {
            int errorCount = 0;

            // Each pass walks the collection that was current when it started; a newer load
            // replaces the property without touching this list.
            foreach (PictureInfoVM pictureInfo in ObservablePictureCollection!)
            {
                // Each item checks that the provider is still current, so a gallery that has been
                // unloaded or switched stops fetching.
                if (provider != PhotoProvider) return;

                bool result = await pictureInfo.RetrieveThumbnailAsync();

                if (!result) errorCount++;

                // Failures add up across the whole list instead of in a row: the fifth failed
                // thumbnail, for example thumbnails 2, 4, 7, 9 and 12, switches to the error view
                // and stops the pass.
                if (errorCount == MaxErrorAmountPossible)
                {
                    await GotoExceptionStateAsync();
                    return;
                }
            }

            // The thumbnail count is reset, so details and likes get their own limit of five
            // failures.
            errorCount = 0;

            foreach (PictureInfoVM pictureInfo in ObservablePictureCollection!)
            {
                if (provider != PhotoProvider) return;

                try
                {
                    // Details are fetched before likes; if details throw, likes for that picture
                    // are skipped and it counts as one failure.
                    await pictureInfo.RetrievePhotoDataAsync();
                    await pictureInfo.RetrievePhotoLikeVoteAsync();
                }
                catch (Exception ex)
                {
                    Logger?.LogException(ex);
                    errorCount++;
                }

                if (errorCount == MaxErrorAmountPossible)
                {
                    await GotoExceptionStateAsync();
                    return;
                }
            }
        }

        /// <summary>
        /// This method handles the unloading of the hosting <see cref="UserControl"/> that hosts the photo gallery.
        /// </summary>
        [RelayCommand]
        public void Unload()
        {
            // Clearing the provider makes any running pass stop at its next provider check and
            // leaves the current collection in place.
            PhotoProvider = null;
        }

        /// <summary>
        /// Contains the instance to the <see cref="ILanviTixLogger"/> object for logging purposes.
        /// </summary>
        /// <value>Contains the instance to the <see cref="ILanviTixLogger"/> object for logging purposes.</value>
        /// <remarks>This raises the associated property changed/changing handlers.</remarks>
        public ILanviTixLogger? Logger
        {
            get;
            set => this.RaiseAndSetIfChanged(ref field, value);
        }

        /// <summary>
        /// Contains the instance that holds the <see cref="IPhotoShareService"/> object.
        /// </summary>
        /// <value>Contains the instance to the <see cref="IPhotoShareService"/> object that 
        /// will be used to send an API request to the PhotoShare.</value>
        /// <remarks>This raises the associated property changed/changing handlers.</remarks>
        public IPhotoShareService? PhotoShareService
        {
            get;
            set => this.RaiseAndSetIfChanged(ref field, value);
        }

        /// <summary>
        /// Contains the instance to the <see cref="IPhotoShareManager"/> object that handles the management of
        /// the transfer of data between the server and the instance of the LanviTix application.
        /// </summary>
        /// <value>Contains the instance to the <see cref="IPhotoShareManager"/> sub class.</value>
        /// <remarks>This raises the associated property changed/changing handlers.</remarks>
        public IPhotoShareManager? PhotoShareManager
        {
            get;
            set => this.RaiseAndSetIfChanged(ref field, value);
        }

        /// <summary>
        /// Contains an instance to the <see cref="ISinglePhotoViewer"/> instance.
        /// </summary>
        /// <value>Contains an instance to the <see cref="ISinglePhotoViewer"/> object.</value>
        /// <remarks>This raises the associated property changed/changing handlers.</remarks>
        public ISinglePhotoViewer? SinglePhotoViewer
        {
            get;
            set => this.RaiseAndSetIfChanged(ref field, value);
        }

        /// <summary>
        /// Contains an instance to the <see cref="IStringResourceObtainer"/> object.
        /// </summary>
        /// <value>Contains an instance to the <see cref="IStringResourceObtainer"/> object.</value>
        /// <remarks>This raises the associated property changed/changing handlers.</remarks>
        public IStringResourceObtainer? StringResourceObtainer
        {
            get;
            set => this.RaiseAndSetIfChanged(ref field, value);
        }

        /// <summary>
        /// Contains the instance for the <see cref="ICache{TKey,TValue}"/> object that handles the caching of like votes for
        /// individual pictures.
        /// </summary>
        /// <value>Contains the instance for the <see cref="ICache{TKey,TValue}"/> object that handles the caching of like votes for
        /// individual pictures.</value>
        /// <remarks>This raises the associated property changed/changing handlers.</remarks>
        public ICache<string, PhotoShareVoteResponse>? LikeCache
        {
            get;
            set => this.RaiseAndSetIfChanged(ref field, value);
        }

        /// <summary>
        /// Contains an instance to the <see cref="IWinUISyncProvider"/> object.
        /// </summary>
        /// <value>Contains an instance to the <see cref="IWinUISyncProvider"/> object.</value>
        /// <remarks>This raises the associated property changed/changing handlers.</remarks>
        public IWinUISyncProvider WinUISyncProvider
        {
            get;
            set => this.RaiseAndSetIfChanged(ref field, value);
        }

        /// <summary>
        /// Contains a value determining whether to show the exception UI component.
        /// </summary>
        /// <value>Contains a value determining whether to show the exception UI component.</value>
        /// <remarks>This raises the associated property changed/changing handlers.</remarks>
        public Visibility ExceptionVisibility
        {
            get => exceptionVisibility;
            set => this.RaiseAndSetIfChangedAlso(ref exceptionVisibility, value, [nameof(NoImagesVisibility)]);
        }

        /// <summary>
        /// Contains a value determining whether to show the loading UI component.
        /// </summary>
        /// <value>Contains a value determining whether to show the loading UI component.</value>
        /// <remarks>This raises the associated property changed/changing handlers.</remarks>
        public Visibility LoadingVisibility
        {
            get => loadingVisibility;
            set => this.RaiseAndSetIfChanged(ref loadingVisibility, value);
        }

        #region Wrapper Methods to Support Unit Testing

        /// <summary>
        /// The action runs on the UI queue and the returned task completes when it has run there;
        /// tests can override this to run inline.
        /// </summary>
        protected virtual async Task EnqueueAsync(Action action)
        {
            await dispatcherQueue.EnqueueAsync(action, DispatcherQueuePriority.Normal, null);
        }

        protected virtual void Run(Action action)
        {
            // Task.Run's result is handed to FireAndForget so exceptions on the background path
            // are handled there instead of going unobserved.
            Task.Run(action).FireAndForget(nameof(PhotoGalleryVM), Environment.StackTrace);
        }

        /// <summary>
        /// This method creates the <see cref="DispatcherQueue"/> object.
        /// </summary>
        /// <returns>Contains an instance to the <see cref="DispatcherQueue"/> object for the UI Thread.</returns>
        protected virtual DispatcherQueue CreateDispatcherQueue() => DispatcherQueue.GetForCurrentThread();

        #endregion
    }
}
