/*
 * Builds an image or an animation of the current map, or of both maps when the dual pane is
 * visible, and hands the resulting file to the share window. Each share method checks and sets
 * IsShareAnimationNotExecuting under the semaphore, stamps a fresh operation GUID and asks
 * MapShareFileGenerator for the file. Its callbacks then rename the file with a timestamp,
 * optionally zip an animation, and call TryShareFile on the UI dispatcher.
 * ShareAnimationExecutionFinished marks the page idle again, and CancelAsync swaps the GUID so
 * late callbacks delete their files and stop. Settings and load-state events from every map
 * refresh the enablement and warning properties.
 */
using Acme.Core;
using Acme.Core.Classes;
using Acme.Core.Helpers;
using Acme.Core.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Common.Classes;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Interfaces;
using LanviTix.WinUI.Presentation.Interfaces.MapShareFileGen;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using TectonicWinUI;
using TectonicWinUI.Interfaces;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Windows.Media.Transcoding;
using Windows.Storage;
using static System.Environment;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.ShareOptionsPages;

public partial class ShareOptionsDefaultPageVM : BladePageVM
{
    /// <summary>
    /// Size threshold in bytes for zipping animations. IsFileReadyToCompressAsync compares
    /// strictly, so a 30,000,000-byte file is zipped while a file of exactly 25,000,000 bytes is
    /// shared as is.
    /// </summary>
    const ulong EmailAttachementLimit = 25000000UL;

    public ILanviTixLogger Logger { get; }
    
    public IStringResourceObtainer StringResourceObtainer { get; }
    
    public IClientSettings ClientSettings { get; }
    
    public ITectonicSettings TectonicSettings { get; }
    
    public IWinUISyncProvider WinUISyncProvider { get; }

    /// <summary>
    /// Count of one, so the read and the write of isShareAnimationNotExecuting happen as one step.
    /// Two share requests racing each other cannot both see the idle state. The share methods hold
    /// it only briefly, and ShareAnimationExecutionFinished takes it synchronously.
    /// </summary>
    readonly SemaphoreSlim shareAnimationSemaphoreSlim = new SemaphoreSlim(1, 1);

    /// <summary>
    /// True while no share is running. Backs IsShareAnimationNotExecuting, which gates
    /// ShareAnimationCommand, IsShareAnimationCommandEnabled and LoadingCancelVisibility.
    /// </summary>
    bool isShareAnimationNotExecuting = true;

    /// <summary>
    /// Follows the first map's IsDualPaneVisible through the WhenAnyValue subscription in
    /// SubscribeToMapImageGenerator. It decides which maps GetActiveMapImageGenerators returns.
    /// </summary>
    bool warnOnDualPane;

    /// <summary>
    /// Token of the newest share. Each share method writes a new GUID, and CancelAsync overwrites
    /// it. Every callback compares the GUID it captured with this field and abandons its work when
    /// they differ.
    /// </summary>
    Guid LastOperationGUID;

    public ShareOptionsDefaultPageVM(
        ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer,
        IClientSettings clientSettings,
        ITectonicSettings tectonicSettings,
        IFrameContainer frameContainer,
        IWinUISyncProvider winUISyncProvider,
        ISharingFileWindow sharingFileWindow,
        IMapShareFileGenerator mapShareFileGenerator,
        IFileCompressor fileCompressor = null)
        : base(frameContainer)
    {
        Logger = logger;
        StringResourceObtainer = stringResourceObtainer;
        ClientSettings = clientSettings;
        TectonicSettings = tectonicSettings;
        WinUISyncProvider = winUISyncProvider;
        // A caller that passes no compressor gets a ZipFileCompressor.
        fileCompressor ??= new ZipFileCompressor();
        FileCompressor = fileCompressor;
        SharingFileWindow = sharingFileWindow;
        MapShareFileGenerator = mapShareFileGenerator;
        // Must run after MapShareFileGenerator is assigned, because the event hooks go through
        // that property. It also calls MapList.First(), so construction throws on an empty map
        // list.
        SubscribeToMapShareFileGenerator(mapShareFileGenerator);

        // The command can execute only while the page is idle. WhenAnyValue sees the flag change
        // through the RaisePropertyChanged call in its setter.
        ShareAnimationCommand = ReactiveCommand.CreateFromTask(ShareAnimationAsync,
            this.WhenAnyValue(vm => vm.IsShareAnimationNotExecuting));

        // Exceptions escaping ShareAnimationAsync are logged instead of surfacing through the
        // command. The subscription is disposed with the page's Disposables.
        ShareAnimationCommand.ThrownExceptions
            .Subscribe(exception => Logger.LogException(exception))
            .DisposeWith(Disposables);
    }

    public ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> ShareAnimationCommand { get; }

    protected IFileCompressor FileCompressor { get; }

    public ISharingFileWindow SharingFileWindow { get; }

    public IMapShareFileGenerator MapShareFileGenerator { get; }

    /// <summary>
    /// Localized page title, with "Share" as the fallback text.
    /// </summary>
    public override string Title => StringResourceObtainer
        .GetStringLanguageValueByCallingAssemblyOrDefault("ShareOptionsDefaultPage", "Title", "Share");

    /// <summary>
    /// Raises notifications only on a real change. The two dependent properties are raised too,
    /// because their getters read this flag and have no notification of their own.
    /// </summary>
    public bool IsShareAnimationNotExecuting
    {
        get => isShareAnimationNotExecuting;
        set
        {
            if (isShareAnimationNotExecuting != value)
            {
                isShareAnimationNotExecuting = value;
                this.RaisePropertyChanged();
                this.RaisePropertyChanged(nameof(IsShareAnimationCommandEnabled));
                this.RaisePropertyChanged(nameof(LoadingCancelVisibility));
            }
        }
    }

    /// <summary>
    /// Raises PropertyChanging first, stores the value, then refreshes the warnings and enablement
    /// through OnWarnOnDualPaneChanged, and raises its own PropertyChanged last.
    /// </summary>
    public bool WarnOnDualPane
    {
        get => warnOnDualPane;
        set
        {
            if (EqualityComparer<bool>.Default.Equals(warnOnDualPane, value)) return;

            this.RaisePropertyChanging();
            warnOnDualPane = value;
            OnWarnOnDualPaneChanged(value);
            this.RaisePropertyChanged();
        }
    }

    void OnWarnOnDualPaneChanged(bool value)
    {
        OnSeveralPropertyChanged();
    }

    /// <summary>
    /// Picks the combined or the primary-only image path from the first map's IsDualPaneVisible.
    /// First() throws if MapList is empty.
    /// </summary>
    [RelayCommand]
    public async Task ShareImageAsync()
    {
        if (MapShareFileGenerator.MapList.First().TectonicSettings.IsDualPaneVisible == true)
        {
            await ShareAllMapsCurrentCombinedImagesAsync();
        }
        else
        {
            await ShareOnlyPrimaryMapCurrentImageAsync();
        }
    }

    /// <summary>
    /// Shares one picture that combines all maps. Generation reports back through a success or an
    /// error callback, so the busy flag is reset there and not when this method returns.
    /// </summary>
    public async Task ShareAllMapsCurrentCombinedImagesAsync()
    {
        try
        {
            // When another share already holds the busy flag, this call releases the semaphore and
            // leaves the flag alone. Otherwise it claims the flag and releases the semaphore
            // before the long work, so ShareAnimationExecutionFinished can take it later.
            await shareAnimationSemaphoreSlim.WaitAsync();
            if (!IsShareAnimationNotExecuting)
            {
                shareAnimationSemaphoreSlim.Release();
                return;
            }

            IsShareAnimationNotExecuting = false;

            shareAnimationSemaphoreSlim.Release();

            var shareImageMessage = StringResourceObtainer
                .GetStringLanguageValueByCallingAssemblyOrDefault("ShareOptionsDefaultPage", "ShareImage",
                    "Share Image");

            var shareImageFromAppMessage = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                "ShareOptionsDefaultPage", "SharingAnImageFromApp", "Sharing an image from my app");

            // A local copy of the GUID is captured by the callbacks, so they can tell whether they
            // still belong to the current operation.
            var operationGUID = Guid.NewGuid();

            LastOperationGUID = operationGUID;

            // Passes a success callback, an error callback and the negation of IsVerticalPortrait
            // to GenerateMapsPictureFile.
            MapShareFileGenerator.GenerateMapsPictureFile(
                pictureFile =>
                {
                    // A callback from a superseded or canceled share does nothing. CancelAsync has
                    // already reset the busy flag for it.
                    if (LastOperationGUID != operationGUID)
                    {
                        return;
                    }

                    // The rename and the share call run on the UI thread through
                    // WinUISyncProvider.
                    WinUISyncProvider.EnqueueAsync(async () =>
                    {
                        // Cleanup handed to TryShareFile, which deletes the picture file.
                        void LambdaAction() => DeleteFile(pictureFile);

                        try
                        {
                            var extension = Path.GetExtension(pictureFile.Path);
                            var filename = Path.GetFileNameWithoutExtension(pictureFile.Path);
                            // The timestamp is appended right after the base name with no
                            // separator and has minute resolution: "map" with ".png" becomes "map"
                            // + "MM-dd-yyyy HH-mm" + ".png".
                            var nowstring = DateTime.Now.ToString("MM-dd-yyyy HH-mm");
                            var uploadMapFileName = filename + nowstring + extension;

                            // With ReplaceExisting, a second share in the same minute overwrites
                            // the earlier file of the same name.
                            await pictureFile.RenameAsync(uploadMapFileName, NameCollisionOption.ReplaceExisting);

                            // Checked again after the await, because the user may have canceled
                            // during the rename. The orphaned file is then deleted.
                            if (LastOperationGUID != operationGUID)
                            {
                                DeleteFile(pictureFile);
                                return;
                            }

                            SharingFileWindow.TryShareFile(pictureFile, shareImageMessage, shareImageFromAppMessage,
                                LambdaAction);
                        }
                        catch (Exception exception)
                        {
                            // The error is reported whether or not the deletion succeeds.
                            try
                            {
                                DeleteFile(pictureFile);
                            }
                            catch (Exception)
                            {
                            }

                            // The finalization passed here and the finally block below both call
                            // ShareAnimationExecutionFinished. The second call only sets the flag
                            // to true again, which the setter ignores.
                            ProcessExceptionOnShareImageAsync(exception, ShareAnimationExecutionFinished)
                                .FireAndForget(nameof(ShareOptionsDefaultPageVM), StackTrace, []);
                        }
                        finally
                        {
                            // Runs on every path through the callback, the stale-GUID return
                            // included, so the page becomes idle once the UI work ends.
                            ShareAnimationExecutionFinished();
                        }
                    });
                },
                exception => ProcessExceptionOnShareImageAsync(exception, ShareAnimationExecutionFinished)
                    .FireAndForget(nameof(ShareOptionsDefaultPageVM), StackTrace, [])
                , !IsVerticalPortrait);
        }
        catch (Exception e)
        {
            // Catches failures raised before the callbacks take over, such as a throwing generator
            // call, and resets the busy flag through the finalization.
            await ProcessExceptionOnShareImageAsync(e,
                () => { ShareAnimationExecutionFinished(); });
        }
    }

    /// <summary>
    /// Same flow as the combined image, but only the first map is rendered, and
    /// GenerateMapPictureFile gets no orientation argument.
    /// </summary>
    public async Task ShareOnlyPrimaryMapCurrentImageAsync()
    {
        try
        {
            await shareAnimationSemaphoreSlim.WaitAsync();
            if (!IsShareAnimationNotExecuting)
            {
                shareAnimationSemaphoreSlim.Release();
                return;
            }

            IsShareAnimationNotExecuting = false;

            shareAnimationSemaphoreSlim.Release();

            var shareImageMessage = StringResourceObtainer
                .GetStringLanguageValueByCallingAssemblyOrDefault("ShareOptionsDefaultPage", "ShareImage",
                    "Share Image");

            var shareImageFromAppMessage = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                "ShareOptionsDefaultPage", "SharingAnImageFromApp", "Sharing an image from my app");

            var operationGUID = Guid.NewGuid();

            LastOperationGUID = operationGUID;

            // The success callback repeats the GUID checks, the rename, the share and the cleanup
            // of the combined path.
            MapShareFileGenerator.GenerateMapPictureFile(
                pictureFile =>
                {
                    if (LastOperationGUID != operationGUID)
                    {
                        return;
                    }

                    WinUISyncProvider.EnqueueAsync(async () =>
                        {
                            void LambdaAction() => DeleteFile(pictureFile);

                            try
                            {
                                var extension = Path.GetExtension(pictureFile.Path);
                                var filename = Path.GetFileNameWithoutExtension(pictureFile.Path);
                                var nowstring = DateTime.Now.ToString("MM-dd-yyyy HH-mm");
                                var uploadMapFileName = filename + nowstring + extension;

                                await pictureFile.RenameAsync(uploadMapFileName, NameCollisionOption.ReplaceExisting);

                                if (LastOperationGUID != operationGUID)
                                {
                                    DeleteFile(pictureFile);
                                    return;
                                }

                                SharingFileWindow.TryShareFile(pictureFile, shareImageMessage, shareImageFromAppMessage,
                                    LambdaAction);
                            }
                            catch (Exception exception)
                            {
                                try
                                {
                                    DeleteFile(pictureFile);
                                }
                                catch (Exception)
                                {
                                }

                                ProcessExceptionOnShareImageAsync(exception, ShareAnimationExecutionFinished)
                                    .FireAndForget(nameof(ShareOptionsDefaultPageVM), StackTrace, []);
                            }
                            finally
                            {
                                ShareAnimationExecutionFinished();
                            }
                        });
                },
                
                exception => ProcessExceptionOnShareImageAsync(exception, ShareAnimationExecutionFinished)
                    .FireAndForget(nameof(ShareOptionsDefaultPageVM), StackTrace, []));
        }
        catch (Exception e)
        {
            await ProcessExceptionOnShareImageAsync(e,
                () => { ShareAnimationExecutionFinished(); });
        }
    }

    /// <summary>
    /// Body of ShareAnimationCommand. It picks the combined or the primary-only animation from the
    /// first map's IsDualPaneVisible.
    /// </summary>
    public async Task ShareAnimationAsync()
    {
        if (MapShareFileGenerator.MapList.First().TectonicSettings.IsDualPaneVisible == true)
        {
            await ShareAllMapsCombinedAnimationAsync();
        }
        else
        {
            await ShareOnlyPrimaryMapAnimationAsync();
        }
    }

    /// <summary>
    /// Shares one animation of all maps, generated as a cancellable operation whose container is
    /// kept so CancelAsync can stop it.
    /// </summary>
    public async Task ShareAllMapsCombinedAnimationAsync()
    {
        try
        {
            await shareAnimationSemaphoreSlim.WaitAsync();
            if (!IsShareAnimationNotExecuting)
            {
                shareAnimationSemaphoreSlim.Release();
                return;
            }

            IsShareAnimationNotExecuting = false;

            shareAnimationSemaphoreSlim.Release();

            var shareAnimationMessage = StringResourceObtainer
                .GetStringLanguageValueByCallingAssemblyOrDefault("ShareOptionsDefaultPage", "ShareAnimation",
                    "Share Animation");

            var shareAnimationFromAppMessage = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                "ShareOptionsDefaultPage", "SharingAnImageFromApp", "Sharing an animation from my app");

            // Cleared before starting, so a cancel during setup cannot call Cancel on an earlier,
            // finished operation.
            LastOperationWithProgressContainer = null;

            var operationGUID = Guid.NewGuid();

            LastOperationGUID = operationGUID;

            // Taken from the last map's AnimationType. It is true for every type except
            // AlwaysAnimateWeatherPattern and is passed on to the generator.
            var zipEnabled =
                MapShareFileGenerator.MapList.Last().TectonicSettings.AnimationType !=
                AnimationType.AlwaysAnimateWeatherPattern;

            // The completion callback gets the output path, the operation and its final status.
            // The returned tuple tells whether an operation started and gives its container.
            var generateTuple = MapShareFileGenerator.GenerateMapsAnimationFile(

                async (animationPathFile, info, status) =>
                {
                    // Collects every file this share creates, the animation and possibly its zip.
                    // On cancel, on error or through the share cleanup they are deleted together.
                    var deleteStorageFileList = new List<StorageFile>();

                    try
                    {
                        if (LastOperationGUID != operationGUID)
                        {
                            return;
                        }

                        // Only a Completed status goes on to sharing. Canceled or failed
                        // generations return here.
                        if (status != AsyncStatus.Completed)
                        {
                            return;
                        }

                        // The operation has finished, so a later cancel no longer calls Cancel on
                        // it.
                        LastOperationWithProgressContainer = null;

                        var file = await StorageFile.GetFileFromPathAsync(animationPathFile);
                        deleteStorageFileList.Add(file);
                        StorageFile shareFile = file;

                        if (LastOperationGUID != operationGUID)
                        {
                            foreach (var deleteItem in deleteStorageFileList)
                            {
                                DeleteFile(deleteItem);
                            }

                            return;
                        }

                        // Zips only when the client setting is on and the file is over the size
                        // limit. The zip is written next to the original under the same base name,
                        // so "anim.mp4" becomes "anim.zip" in the same folder. The zip is then
                        // shared, and both files stay listed for deletion.
                        if (ClientSettings.IsShareAnimationZipLargeFilesEnabled && await IsFileReadyToCompressAsync(file))
                        {
                            var directory = Path.GetDirectoryName(file.Path);

                            var originalFilenameWithoutExtension = Path.GetFileNameWithoutExtension(file.Path);

                            var zipFile = await FileCompressor.CompressFileAsync(file, directory, originalFilenameWithoutExtension + ".zip");
                            deleteStorageFileList.Add(zipFile);
                            shareFile = zipFile;
                        }

                        // Checked again after the awaits for the file lookup and the compression,
                        // since either may outlast a cancel.
                        if (LastOperationGUID != operationGUID)
                        {
                            foreach (var deleteItem in deleteStorageFileList)
                            {
                                DeleteFile(deleteItem);
                            }

                            return;
                        }
                        
                        // The returned task is discarded. The enqueued lambda handles its own
                        // exceptions in its try/catch.
                        _ = WinUISyncProvider.EnqueueAsync(async () =>
                        {
                            // Cleanup handed to TryShareFile. It removes both the original and any
                            // zip.
                            void LambdaAction()
                            {
                                DeleteFileList(deleteStorageFileList);
                            }

                            try
                            {
                                // Only the shared file is renamed with the timestamp. When zipping
                                // happened, the original keeps its name until cleanup.
                                var extension = Path.GetExtension(shareFile.Path);
                                var filename = Path.GetFileNameWithoutExtension(shareFile.Path);
                                var nowstring = DateTime.Now.ToString("MM-dd-yyyy HH-mm");
                                var uploadMapFileName = filename + nowstring + extension;

                                await shareFile.RenameAsync(uploadMapFileName, NameCollisionOption.ReplaceExisting);

                                if (LastOperationGUID != operationGUID)
                                {
                                    foreach (var deleteItem in deleteStorageFileList)
                                    {
                                        DeleteFile(deleteItem);
                                    }

                                    return;
                                }

                                SharingFileWindow.TryShareFile(shareFile, shareAnimationMessage,
                                    shareAnimationFromAppMessage, LambdaAction);
                            }
                            catch (Exception exception)
                            {
                                // Deletes everything created so far before reporting, so a failed
                                // share leaves no temporary files.
                                DeleteFileList(deleteStorageFileList);
                                ProcessExceptionOnShareAnimationAsync(exception, ShareAnimationExecutionFinished)
                                    .FireAndForget(nameof(ShareOptionsDefaultPageVM), StackTrace, []);
                            }
                            finally
                            {
                                ShareAnimationExecutionFinished();
                            }
                        });
                    }
                    catch (Exception exception)
                    {
                        // Catches failures before the UI step, such as the file lookup or the
                        // compression, with the same cleanup and report.
                        DeleteFileList(deleteStorageFileList);
                        ProcessExceptionOnShareAnimationAsync(exception, ShareAnimationExecutionFinished)
                            .FireAndForget(nameof(ShareOptionsDefaultPageVM), StackTrace, []);
                    }
                },
                exception => ProcessExceptionOnShareAnimationAsync(exception, ShareAnimationExecutionFinished)
                    .FireAndForget(nameof(ShareOptionsDefaultPageVM), StackTrace, [])

                , zipEnabled, !IsVerticalPortrait);

            // The container is kept only when generation actually started, so CancelAsync has an
            // operation to cancel.
            if (generateTuple.OperationStarted)
            {
                LastOperationWithProgressContainer = generateTuple.Container;
            }
        }
        catch (Exception e)
        {
            // Catches failures raised while starting generation and resets the busy flag through
            // the finalization.
            await ProcessExceptionOnShareAnimationAsync(e, ShareAnimationExecutionFinished);
        }
    }

    /// <summary>
    /// Same flow as the combined animation, but only the first map is used, and
    /// GenerateMapAnimationFile gets no orientation argument.
    /// </summary>
    public async Task ShareOnlyPrimaryMapAnimationAsync()
    {
        try
        {
            await shareAnimationSemaphoreSlim.WaitAsync();
            if (!IsShareAnimationNotExecuting)
            {
                shareAnimationSemaphoreSlim.Release();
                return;
            }

            IsShareAnimationNotExecuting = false;

            shareAnimationSemaphoreSlim.Release();

            var shareAnimationMessage = StringResourceObtainer
                .GetStringLanguageValueByCallingAssemblyOrDefault("ShareOptionsDefaultPage", "ShareAnimation",
                    "Share Animation");

            var shareAnimationFromAppMessage = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(
                "ShareOptionsDefaultPage", "SharingAnImageFromApp", "Sharing an animation from my app");

            LastOperationWithProgressContainer = null;

            var operationGUID = Guid.NewGuid();

            LastOperationGUID = operationGUID;

            // Here the zip flag comes from the first map, the only one rendered.
            var zipEnabled =
                MapShareFileGenerator.MapList.First().TectonicSettings.AnimationType !=
                AnimationType.AlwaysAnimateWeatherPattern;

            var generateTuple = MapShareFileGenerator.GenerateMapAnimationFile(

                async (animationPathFile, info, status) =>
                {
                    var deleteStorageFileList = new List<StorageFile>();

                    try
                    {
                        if (LastOperationGUID != operationGUID)
                        {
                            return;
                        }

                        if (status != AsyncStatus.Completed)
                        {
                            return;
                        }

                        LastOperationWithProgressContainer = null;

                        var file = await StorageFile.GetFileFromPathAsync(animationPathFile);
                        deleteStorageFileList.Add(file);
                        StorageFile shareFile = file;

                        if (LastOperationGUID != operationGUID)
                        {
                            foreach (var deleteItem in deleteStorageFileList)
                            {
                                DeleteFile(deleteItem);
                            }

                            return;
                        }

                        if (ClientSettings.IsShareAnimationZipLargeFilesEnabled && await IsFileReadyToCompressAsync(file))
                        {
                            var directory = Path.GetDirectoryName(file.Path);

                            var originalFilenameWithoutExtension = Path.GetFileNameWithoutExtension(file.Path);

                            var zipFile = await FileCompressor.CompressFileAsync(file, directory, originalFilenameWithoutExtension + ".zip");
                            deleteStorageFileList.Add(zipFile);
                            shareFile = zipFile;
                        }

                        if (LastOperationGUID != operationGUID)
                        {
                            foreach (var deleteItem in deleteStorageFileList)
                            {
                                DeleteFile(deleteItem);
                            }

                            return;
                        }
                        
                        _ = WinUISyncProvider.EnqueueAsync(async () =>
                        {
                            void LambdaAction()
                            {
                                DeleteFileList(deleteStorageFileList);
                            }

                            try
                            {
                                var extension = Path.GetExtension(shareFile.Path);
                                var filename = Path.GetFileNameWithoutExtension(shareFile.Path);
                                var nowstring = DateTime.Now.ToString("MM-dd-yyyy HH-mm");
                                var uploadMapFileName = filename + nowstring + extension;

                                await shareFile.RenameAsync(uploadMapFileName, NameCollisionOption.ReplaceExisting);

                                if (LastOperationGUID != operationGUID)
                                {
                                    foreach (var deleteItem in deleteStorageFileList)
                                    {
                                        DeleteFile(deleteItem);
                                    }

                                    return;
                                }

                                SharingFileWindow.TryShareFile(shareFile, shareAnimationMessage,
                                    shareAnimationFromAppMessage, LambdaAction);
                            }
                            catch (Exception exception)
                            {
                                DeleteFileList(deleteStorageFileList);
                                ProcessExceptionOnShareAnimationAsync(exception, ShareAnimationExecutionFinished)
                                    .FireAndForget(nameof(ShareOptionsDefaultPageVM), StackTrace, []);
                            }
                            finally
                            {
                                ShareAnimationExecutionFinished();
                            }
                        });
                    }
                    catch (Exception exception)
                    {
                        DeleteFileList(deleteStorageFileList);
                        ProcessExceptionOnShareAnimationAsync(exception, ShareAnimationExecutionFinished)
                            .FireAndForget(nameof(ShareOptionsDefaultPageVM), StackTrace, []);
                    }
                },
                exception => ProcessExceptionOnShareAnimationAsync(exception, ShareAnimationExecutionFinished)
                    .FireAndForget(nameof(ShareOptionsDefaultPageVM), StackTrace, [])

                , zipEnabled);

            if (generateTuple.OperationStarted)
            {
                LastOperationWithProgressContainer = generateTuple.Container;
            }
        }
        catch (Exception e)
        {
            await ProcessExceptionOnShareAnimationAsync(e, ShareAnimationExecutionFinished);
        }
    }

    /// <summary>
    /// Virtual, so a subclass can change the rule. It reads the size through
    /// GetBasicPropertiesAsync and returns true only above EmailAttachementLimit.
    /// </summary>
    protected virtual async Task<bool> IsFileReadyToCompressAsync(StorageFile file)
    {
        var fileProperties = await file.GetBasicPropertiesAsync();
        var fileSize = fileProperties.Size;
        return fileSize > EmailAttachementLimit;
    }

    /// <summary>
    /// DeleteFile logs its own failures, so one failed deletion does not stop the later items in
    /// the list.
    /// </summary>
    void DeleteFileList(List<StorageFile> deleteStorageFileList)
    {
        for (int i = 0; i < deleteStorageFileList.Count; i++)
        {
            var item = deleteStorageFileList[i];
            DeleteFile(item);
        }
    }
    
    /// <summary>
    /// Deletes through System.IO by path instead of through the StorageFile API. A file that is
    /// already gone is skipped, and any exception is logged, never rethrown.
    /// </summary>
    void DeleteFile(StorageFile deleteFile)
    {
        try
        {
            var pictureFilePath = deleteFile.Path;
            if (File.Exists(pictureFilePath))
            {
                File.Delete(pictureFilePath);
            }
        }
        catch (Exception exception)
        {
            Logger.Log(exception);
        }
    }

    /// <summary>
    /// Blocks the calling thread until the semaphore is free, then marks the page idle. That
    /// enables the command and collapses the cancel UI.
    /// </summary>
    void ShareAnimationExecutionFinished()
    {
        shareAnimationSemaphoreSlim.Wait();
        IsShareAnimationNotExecuting = true;
        shareAnimationSemaphoreSlim.Release();
    }

    /// <summary>
    /// Supplies localized title and body text for animation failures to ProcessExceptionAsync.
    /// </summary>
    private async Task ProcessExceptionOnShareAnimationAsync(Exception e, Action finalization)
    {
        await ProcessExceptionAsync(e, finalization,
            StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("ShareOptionsDefaultPage",
                "ShareAnimationProblem", "Share Animation problem"),
            StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("ShareOptionsDefaultPage",
                "ShareAnimationHadAProblem", "Share Animation had a problem. Sorry, try again."));
    }

    /// <summary>
    /// Supplies localized title and body text for image failures to ProcessExceptionAsync.
    /// </summary>
    private async Task ProcessExceptionOnShareImageAsync(Exception e, Action finalization)
    {
        await ProcessExceptionAsync(e, finalization,
            StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("ShareOptionsDefaultPage",
                "ShareImageProblem", "Share Image problem"),
            StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("ShareOptionsDefaultPage",
                "ShareImagehadAProblem", "Share Image had a problem. Sorry, try again."));
    }


    /// <summary>
    /// Logs the exception, shows a dialog on the UI thread and swallows any failure from showing
    /// it. The finalization runs in the finally block, so it is reached whether or not the dialog
    /// appears.
    /// </summary>
    protected virtual async Task ProcessExceptionAsync(Exception e, Action finalization, string title,
        string content)
    {
        try
        {
            Logger.LogException(e);
            async Task LambdaAction()
            {
                // The XamlRoot comes from the sync provider, because a WinUI ContentDialog needs
                // one to know where to appear.
                var contentDialog = new ContentDialog
                {
                    Title = title,
                    Content = content,
                    CloseButtonText = "Ok",
                    XamlRoot = WinUISyncProvider.GetXamlRoot(),
                };

                await contentDialog.ShowAsync();
            }


            await WinUISyncProvider.EnqueueAsync(LambdaAction);
        }
        catch (Exception)
        {
            // we cannot allow this to throw: lambda action "events" are called with exceptions that are not handled, and cause the app to crash
        }
        finally
        {
            // The finalization is queued to the UI thread, so the busy flag and its notifications
            // change there. A null finalization is skipped.
            await WinUISyncProvider.EnqueueAsync(async () =>
            {
                await Task.CompletedTask;
                finalization?.Invoke();
            });
        }
    }

    /// <summary>
    /// Visible while a share is running, so the loading and cancel controls show only then.
    /// </summary>
    public Visibility LoadingCancelVisibility
    {
        get
        {
            if (IsShareAnimationNotExecuting)
            {
                return Visibility.Collapsed;
            }
            else
            {
                return Visibility.Visible;
            }
        }
    }

    /// <summary>
    /// Handle to the in-flight animation generation. It is set once generation starts and cleared
    /// on completion, on cancel or when a new animation share begins.
    /// </summary>
    public IOperationWithProgressContainer LastOperationWithProgressContainer { get; private set; }

    /// <summary>
    /// Runs synchronously. The new GUID makes every pending callback of earlier shares drop its
    /// work and delete its files. An animation in progress is also canceled through its container.
    /// Image shares have no container and rely on the GUID alone.
    /// </summary>
    [RelayCommand]
    public async Task CancelAsync()
    {
        LastOperationGUID = Guid.NewGuid();
        if (LastOperationWithProgressContainer?.OperationWithProgress != null)
        {
            LastOperationWithProgressContainer.OperationWithProgress.Cancel();
            LastOperationWithProgressContainer = null;
        }

        ShareAnimationExecutionFinished();
    }

    /// <summary>
    /// True only when the page is idle and every active map has an animation selected and finished
    /// loading.
    /// </summary>
    public bool IsShareAnimationCommandEnabled => IsShareAnimationNotExecuting && AnyAnimationIsSelectedAndLoadedOnAllMaps();
    /// <summary>
    /// The warning shows when at least one active map has no animation selected.
    /// </summary>
    public Visibility WarningNoAnimationSelectedVisibility => AnyAnimationIsSelectedOnAllMaps() == false ? Visibility.Visible : Visibility.Collapsed;
    
    /// <summary>
    /// Only the first map counts while the dual pane is hidden, and all maps count while it is
    /// visible.
    /// </summary>
    public IEnumerable<IMapImageGenerator> GetActiveMapImageGenerators()
    {
        if (WarnOnDualPane == false)
        {
            return [MapShareFileGenerator.MapList.First()];
        }
        else
        {
            return MapShareFileGenerator.MapList;
        }
    }

    public bool AnyAnimationIsSelectedAndLoadedOnAllMaps()
    {
        try
        {
            // The pattern reads as: not Unknown and not NoAnimation. This
            // accepts every type except Unknown and NoAnimation. Each map must also be loaded. An exception is
            // logged and counted as not ready, so the button stays disabled.
            return GetActiveMapImageGenerators()
                .All(g => g.TectonicSettings.AnimationType is not AnimationType.Unknown
                    and not AnimationType.NoAnimation &&
                          g.IsTectonicLoaded);
        }
        catch (Exception e)
        {
            Logger.LogException(e);
            return false;
        }
    }

    /// <summary>
    /// Same selection test without the load requirement. Unlike the method above, an exception here
    /// propagates to the caller.
    /// </summary>
    public bool AnyAnimationIsSelectedOnAllMaps()
    {
        return GetActiveMapImageGenerators()
                .All(g => g.TectonicSettings.AnimationType is not AnimationType.NoAnimation
                    and not AnimationType.Unknown);
    }

    /// <summary>
    /// Only AnimationType and PerStationId changes refresh the dependent properties. Other settings
    /// properties are ignored.
    /// </summary>
    private void TectonicSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (sender is ITectonicSettings settings)
        {
            if (e.PropertyName == nameof(ITectonicSettings.AnimationType))
            {
                OnSeveralPropertyChanged();
            }

            if (e.PropertyName == nameof(ITectonicSettings.PerStationId))
            {
                OnSeveralPropertyChanged();
            }
           
        }
    }

    /// <summary>
    /// Only the first map is subscribed with isFirstOne set, so only its dual-pane state drives
    /// WarnOnDualPane. Maps added or removed later are handled through the generator's events.
    /// </summary>
    void SubscribeToMapShareFileGenerator(IMapShareFileGenerator mapShareFileGenerator)
    {
        MapShareFileGenerator.MapImageGeneratorAdded += MapShareFileGenerator_MapImageGeneratorAdded;
        MapShareFileGenerator.MapImageGeneratorRemoved += MapShareFileGenerator_MapImageGeneratorRemoved;

        SubscribeToMapImageGenerator(mapShareFileGenerator.MapList.First(), isFirstOne: true);

        foreach (var generator in mapShareFileGenerator.MapList.Skip(1))
        {
            SubscribeToMapImageGenerator(generator, isFirstOne: false);
        }
    }

    /// <summary>
    /// Maps added later are never treated as the first map.
    /// </summary>
    private void MapShareFileGenerator_MapImageGeneratorAdded(IMapImageGenerator generator)
    {
        SubscribeToMapImageGenerator(generator, isFirstOne: false);
    }

    /// <summary>
    /// Detaches only the settings handler through UnSubscribeToMapImageGenerator.
    /// </summary>
    private void MapShareFileGenerator_MapImageGeneratorRemoved(IMapImageGenerator generator)
    {
        UnSubscribeToMapImageGenerator(generator, isFirstOne: false);
    }

    /// <summary>
    /// For the first map, WhenAnyValue reports the current IsDualPaneVisible at once and again on
    /// each change. Removing each handler before adding it keeps one handler per generator even if
    /// a map is subscribed twice. The final refresh updates bindings for the new map.
    /// </summary>
    private void SubscribeToMapImageGenerator(IMapImageGenerator generator, bool isFirstOne)
    {
        if (isFirstOne)
        {
            generator.TectonicSettings.WhenAnyValue(ts => ts.IsDualPaneVisible)
                .Subscribe(isDualPaneEnabled =>
                {
                    WarnOnDualPane = isDualPaneEnabled;
                });
        }

        generator.TectonicSettings.PropertyChanged -= TectonicSettings_PropertyChanged;
        generator.TectonicSettings.PropertyChanged += TectonicSettings_PropertyChanged;

        generator.IsTectonicLoadedChanged -= Generator_IsTectonicLoadedChanged;
        generator.IsTectonicLoadedChanged += Generator_IsTectonicLoadedChanged;
        OnSeveralPropertyChanged();
    }

    /// <summary>
    /// A map finishing or losing its load state changes the enablement, the wait warning and
    /// AreAllTectonicLoaded.
    /// </summary>
    private void Generator_IsTectonicLoadedChanged(IMapImageGenerator sender, bool args)
    {
        this.RaisePropertyChanged(nameof(IsShareAnimationCommandEnabled));
        this.RaisePropertyChanged("WarningWaitAnimationLoadedVisibility");
        this.RaisePropertyChanged(nameof(AreAllTectonicLoaded));
    }

    /// <summary>
    /// Shared refresh for selection changes: the no-animation warning, the wait warning by its
    /// string name, and command enablement.
    /// </summary>
    void OnSeveralPropertyChanged()
    {
        this.RaisePropertyChanged(nameof(WarningNoAnimationSelectedVisibility));
        this.RaisePropertyChanged("WarningWaitAnimationLoadedVisibility");
        this.RaisePropertyChanged(nameof(IsShareAnimationCommandEnabled));
    }

    /// <summary>
    /// True when every active map, as chosen by GetActiveMapImageGenerators, is loaded.
    /// </summary>
    public bool AreAllTectonicLoaded
    {
        get
        {
            return GetActiveMapImageGenerators().All(g => g.IsTectonicLoaded);
        }
    }
    
    /// <summary>
    /// Detaches only the settings PropertyChanged handler. The IsTectonicLoadedChanged handler
    /// stays attached.
    /// </summary>
    void UnSubscribeToMapImageGenerator(IMapImageGenerator generator, bool isFirstOne)
    {
        generator.TectonicSettings.PropertyChanged -= TectonicSettings_PropertyChanged;
    }

    /// <summary>
    /// Always Collapsed, so the test controls bound to it stay hidden.
    /// </summary>
    public Visibility TestingVisibility => Visibility.Collapsed;

    /// <summary>
    /// Read by reflection from the concrete generator on the first test run.
    /// </summary>
    VideoGenerator? videoGenerator;
    /// <summary>
    /// Two bitmap sets, loaded once, that the test alternates between on each run.
    /// </summary>
    SoftwareBitmap[] images1;

    SoftwareBitmap[] images2;

    /// <summary>
    /// Number used in the next test file name. It starts at the first unused number found on disk.
    /// </summary>
    int videoIndex = 1;
    /// <summary>
    /// True when the next test run uses images1.
    /// </summary>
    bool imageState1 = true;

    /// <summary>
    /// On the first run it loads both bitmap sets, fetches the VideoGenerator, and counts up from 1
    /// to the first number with no existing file, stopping at 1000. If numbers 1 and 2 exist, runs
    /// write files 3, 4 and so on.
    /// </summary>
    [RelayCommand]
    public async Task ExecuteTestVideoGeneratorAsync()
    {
        const string baseFilePath = @"C:\src\acme\git\bitmaps\VideoGenerator\lanvitix";
        const string extension = ".wmv";

        if (videoGenerator is null)
        {
            images1 = TestHelper.GetImagesFromLocation(@"C:\src\acme\git\bitmaps\HD OK");
            images2 = TestHelper.GetImagesFromLocation(@"C:\src\acme\git\bitmaps\Sateliite OK");
            videoGenerator = GetVideoGenerator();
            while (videoIndex < 1000)
            {
                if (!File.Exists($"{baseFilePath}{videoIndex}{extension}"))
                {
                    break;
                }

                videoIndex++;
            }
        }

        SoftwareBitmap[] images;
        if (imageState1)
        {
            images = images1;
        }
        else
        {
            images = images2;
        }

        imageState1 = !imageState1;

        Action<string, IAsyncOperationWithProgress<TranscodeFailureReason, double>, AsyncStatus> lambdaAction =
            (animationPathFile, info, status) =>
            {
                return;
            };

        // TimeSpan.FromSeconds(1) / 2 gives 500 milliseconds. The post-increment writes the
        // current number and advances it for the next run. The completion callback does nothing.
        var asyncOperation = await videoGenerator.GenerateVideoFromImagesAsync(images, $"{baseFilePath}{videoIndex++}{extension}", TimeSpan.FromSeconds(1) / 2, lambdaAction);
    }

    /// <summary>
    /// Reads the private videoGenerator field of the concrete MapShareFileGenerator by reflection.
    /// It returns null when the generator is another implementation, when the field is absent, or
    /// when its value is not a VideoGenerator.
    /// </summary>
    VideoGenerator? GetVideoGenerator()
    {
        if (MapShareFileGenerator is Classes.MapShareFileGen.MapShareFileGenerator generator)
        {
            var fieldInfo = typeof(Classes.MapShareFileGen.MapShareFileGenerator).GetField("videoGenerator", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (fieldInfo != null)
            {
                var value = fieldInfo.GetValue(generator);
                return value as VideoGenerator;
            }
        }

        return null;
    }
}
