/*
 * Keeps the registered map image generators and turns their captures into share files. Each
 * request asks every chosen map to capture an image sequence and waits for all of them through
 * ImageSequenceCaptured. It then merges the maps' frames into one bitmap per frame, and either
 * writes a PNG of the last merged frame or transcodes all merged frames into an MP4 in the temp
 * folder. The work runs on discarded tasks, so results and failures reach the caller only through
 * its callbacks. A true result means only that the work started.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using LanviTix.WinUI.Presentation.Interfaces;
using LanviTix.WinUI.Presentation.Interfaces.MapShareFileGen;
using TectonicWinUI.Interfaces;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Windows.Media.Core;
using Windows.Media.MediaProperties;
using Windows.Media.Transcoding;
using Windows.Storage;
using Windows.Storage.Streams;

namespace LanviTix.WinUI.Presentation.Classes.MapShareFileGen;

/// <summary>
/// Makes the files the share blade sends: a PNG of each map's current image and an MP4 of its captured
/// animation frames. With several maps (dual pane) their frames are put side by side (landscape) or one
/// above the other. The maps register themselves through AddMapImageGenerator (DualPaneVM).
/// </summary>
public class MapShareFileGenerator : IMapShareFileGenerator
{
    /// <summary>
    /// Each video frame lasts 1/4 s = 250 ms, so 12 merged frames give a 3 s video.
    /// </summary>
    private const uint kFramesPerSecond = 4;
    /// <summary>
    /// Order matters here: the single-map methods use only the first entry, and in a merged image
    /// earlier maps go left or on top.
    /// </summary>
    private readonly List<IMapImageGenerator> _maps = [];

    public IEnumerable<IMapImageGenerator> MapList => _maps;
    public event Action<IMapImageGenerator> MapImageGeneratorAdded;
    public event Action<IMapImageGenerator> MapImageGeneratorRemoved;

    public void AddMapImageGenerator(IMapImageGenerator mapImageGenerator)
    {
        // Duplicates are ignored, so a map is captured once and Added fires once per map.
        if (_maps.Contains(mapImageGenerator)) return;
        _maps.Add(mapImageGenerator);
        MapImageGeneratorAdded?.Invoke(mapImageGenerator);
    }

    public void RemoveMapImageGenerator(IMapImageGenerator mapImageGenerator)
    {
        // Removed fires only when the map was actually present.
        if (_maps.Remove(mapImageGenerator)) MapImageGeneratorRemoved?.Invoke(mapImageGenerator);
    }

    /// <summary>
    /// With no registered map, Take(1) is empty and GeneratePicture reports the not-loaded error.
    /// With a single part, orientation has no effect.
    /// </summary>
    public bool GenerateMapPictureFile(Action<StorageFile?> callback, Action<Exception> exceptionAction)
        => GeneratePicture([.. _maps.Take(1)], callback, exceptionAction, isLandscape: true);

    public bool GenerateMapsPictureFile(Action<StorageFile?> callback, Action<Exception> exceptionAction, bool isLandscape)
        => GeneratePicture(_maps, callback, exceptionAction, isLandscape);

    public (bool OperationStarted, IOperationWithProgressContainer? Container) GenerateMapAnimationFile(
        Action<string, IAsyncOperationWithProgress<TranscodeFailureReason, double>, AsyncStatus> callback,
        Action<Exception> exceptionAction, bool useIsTectonicLoadedProp)
        => GenerateAnimation([.. _maps.Take(1)], callback, exceptionAction, useIsTectonicLoadedProp, isLandscape: true);

    public (bool OperationStarted, IOperationWithProgressContainer? Container) GenerateMapsAnimationFile(
        Action<string, IAsyncOperationWithProgress<TranscodeFailureReason, double>, AsyncStatus> callback,
        Action<Exception> exceptionAction, bool useIsTectonicLoadedProp, bool isLandscape)
        => GenerateAnimation(_maps, callback, exceptionAction, useIsTectonicLoadedProp, isLandscape);

    /// <summary>
    /// When a map is missing or not loaded, exceptionAction is called synchronously and the method
    /// returns false. Otherwise it returns true at once, and the file or any later exception
    /// arrives through the callbacks.
    /// </summary>
    private bool GeneratePicture(IReadOnlyList<IMapImageGenerator> maps, Action<StorageFile?> callback, Action<Exception> exceptionAction, bool isLandscape)
    {
        if (maps.Count == 0 || maps.Any(m => !m.IsTectonicLoaded))
        {
            exceptionAction(new InvalidOperationException("The map is not loaded yet."));
            return false;
        }
        // Run routes any exception to exceptionAction, so nothing here awaits the discarded task.
        _ = Run(async () =>
        {
            // The last captured frame is the map as it stands.
            var frames = await CaptureAsync(maps);
            // f[^1] is each map's last frame; CaptureAsync guarantees at least one, so the index
            // is always valid.
            var picture = Combine(frames.Select(f => f[^1]).ToList(), isLandscape);
            var folder = await StorageFolder.GetFolderFromPathAsync(Path.GetTempPath());
            // The timestamp has one-second resolution; GenerateUniqueName keeps two pictures taken
            // in the same second from colliding.
            var file = await folder.CreateFileAsync($"LanviTixMap_{DateTime.Now:yyyyMMdd_HHmmss}.png", CreationCollisionOption.GenerateUniqueName);
            using (var stream = await file.OpenAsync(FileAccessMode.ReadWrite))
            {
                // The stream is disposed after FlushAsync, so the PNG is complete before callback
                // receives the file.
                var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, stream);
                encoder.SetSoftwareBitmap(picture);
                await encoder.FlushAsync();
            }
            callback(file);
        }, exceptionAction);
        return true;
    }

    private (bool, IOperationWithProgressContainer?) GenerateAnimation(IReadOnlyList<IMapImageGenerator> maps,
        Action<string, IAsyncOperationWithProgress<TranscodeFailureReason, double>, AsyncStatus> callback,
        Action<Exception> exceptionAction, bool useIsTectonicLoadedProp, bool isLandscape)
    {
        // The loaded check is skipped when useIsTectonicLoadedProp is false, but an empty map list
        // always fails.
        if (maps.Count == 0 || (useIsTectonicLoadedProp && maps.Any(m => !m.IsTectonicLoaded)))
        {
            exceptionAction(new InvalidOperationException("The map is not loaded yet."));
            return (false, null);
        }
        // The container is returned before capture begins. Its operation is set only after capture
        // and merging finish inside the background task.
        var container = new OperationWithProgressContainer();
        _ = Run(async () =>
        {
            var frames = await CaptureAsync(maps);
            // Maps may capture different frame counts, and the shortest decides. With 10 and 8
            // frames the video has 8 merged frames, and the 2 extra are dropped.
            var count = frames.Min(f => f.Length);
            var combined = Enumerable.Range(0, count).Select(i => Combine(frames.Select(f => f[i]).ToList(), isLandscape)).ToList();
            // Unlike the PNG, this name gets no uniqueness suffix; TranscodeAsync replaces an
            // existing file at this path.
            var path = Path.Combine(Path.GetTempPath(), $"LanviTixAnimation_{DateTime.Now:yyyyMMdd_HHmmss}.mp4");
            // AsyncInfo.Run exposes the task as a WinRT operation with progress, which carries
            // cancellation in and progress out.
            var operation = AsyncInfo.Run<TranscodeFailureReason, double>((token, progress) => TranscodeAsync(combined, path, token, progress));
            container.OperationWithProgress = operation;
            // Completed is assigned after the operation has started. WinRT invokes the handler at
            // once if the operation has already finished, so the callback still runs.
            operation.Completed = (op, status) => callback(path, op, status);
        }, exceptionAction);
        return (true, container);
    }

    /// <summary>
    /// Exceptions thrown while awaiting work go to exceptionAction instead of being lost with the
    /// discarded task.
    /// </summary>
    private static async Task Run(Func<Task> work, Action<Exception> exceptionAction)
    {
        try { await work(); }
        catch (Exception exception) { exceptionAction(exception); }
    }

    /// <summary>Each map's frames, from its own ImageSequenceCaptured after CaptureImageSequence.</summary>
    private static Task<SoftwareBitmap[][]> CaptureAsync(IReadOnlyList<IMapImageGenerator> maps)
        => Task.WhenAll(maps.Select(map =>
        {
            // There is one completion source per map. Task.WhenAll returns the arrays in the same
            // order as maps, which Combine relies on for placement.
            var done = new TaskCompletionSource<SoftwareBitmap[]>();
            // Declared before assignment so the lambda can refer to itself and unsubscribe.
            TypedEventHandler<IMapImageGenerator, SoftwareBitmap[]> handler = null!;
            handler = (sender, bitmaps) =>
            {
                // The handler removes itself on the first event, so each request consumes one
                // ImageSequenceCaptured.
                sender.ImageSequenceCaptured -= handler;
                // A null or empty capture fails the whole WhenAll, so later indexing never meets
                // an empty array.
                if (bitmaps is { Length: > 0 }) done.TrySetResult(bitmaps);
                else done.TrySetException(new InvalidOperationException("The map captured no image."));
            };
            // Subscribing before CaptureImageSequence also catches an event raised during that
            // call.
            map.ImageSequenceCaptured += handler;
            map.CaptureImageSequence();
            return done.Task;
        }));

    /// <summary>The frames side by side (landscape) or stacked, as one Bgra8 bitmap of even size.</summary>
    private static SoftwareBitmap Combine(IReadOnlyList<SoftwareBitmap> parts, bool isLandscape)
    {
        // Conversion gives every part the same 4-byte Bgra8 premultiplied layout, so rows can be
        // copied byte for byte.
        var bgra = parts.Select(p => SoftwareBitmap.Convert(p, BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied)).ToList();
        // In landscape, widths add up and the height is the tallest part's. When stacked, heights
        // add up and the width is the widest part's. Two 801x601 parts stacked give 801x1202.
        int width = isLandscape ? bgra.Sum(b => b.PixelWidth) : bgra.Max(b => b.PixelWidth);
        int height = isLandscape ? bgra.Max(b => b.PixelHeight) : bgra.Sum(b => b.PixelHeight);
        // Clearing the low bit rounds each size down to even, so 801x1202 becomes 800x1202.
        width &= ~1; height &= ~1;
        // The buffer starts zero-filled, so areas no part covers, such as beside a narrower map,
        // stay transparent black.
        var pixels = new byte[width * height * 4];
        int offsetX = 0, offsetY = 0;
        foreach (var part in bgra)
        {
            var source = new byte[part.PixelWidth * part.PixelHeight * 4];
            part.CopyToBuffer(source.AsBuffer());
            // Rows stop at the trimmed height, so a part reaching past the rounded edge loses its
            // last row.
            for (int y = 0; y < part.PixelHeight && offsetY + y < height; y++)
            {
                // The row is clipped to the width left right of offsetX; in the example above, the
                // rightmost column is dropped. The length is in bytes, 4 per pixel.
                var length = Math.Min(part.PixelWidth, width - offsetX) * 4;
                if (length > 0) System.Buffer.BlockCopy(source, y * part.PixelWidth * 4, pixels, ((offsetY + y) * width + offsetX) * 4, length);
            }
            // The next part starts where this one ends: right of it in landscape, below it
            // otherwise.
            if (isLandscape) offsetX += part.PixelWidth; else offsetY += part.PixelHeight;
        }
        return SoftwareBitmap.CreateCopyFromBuffer(pixels.AsBuffer(), BitmapPixelFormat.Bgra8, width, height, BitmapAlphaMode.Premultiplied);
    }

    /// <summary>
    /// Feeds the merged frames to a MediaStreamSource, one sample per request, and transcodes them
    /// to MP4 at path. It returns the failure reason when preparation fails and None on success;
    /// cancelling the token makes the awaited transcode throw.
    /// </summary>
    private static async Task<TranscodeFailureReason> TranscodeAsync(IReadOnlyList<SoftwareBitmap> frames, string path,
        CancellationToken token, IProgress<double> progress)
    {
        // frames[0] exists because every map captured at least one frame. Its size sizes every
        // buffer, so all frames are expected to match it.
        uint width = (uint)frames[0].PixelWidth, height = (uint)frames[0].PixelHeight;
        var frameDuration = TimeSpan.FromSeconds(1.0 / kFramesPerSecond);
        var descriptor = new VideoStreamDescriptor(VideoEncodingProperties.CreateUncompressed(MediaEncodingSubtypes.Bgra8, width, height));
        // The duration is 250 ms times the frame count, so 8 frames give 2 s.
        var source = new MediaStreamSource(descriptor) { Duration = frameDuration * frames.Count };
        var index = 0;
        source.SampleRequested += (_, args) =>
        {
            if (index >= frames.Count) return; // no sample: end of stream
            var buffer = new byte[width * height * 4];
            frames[index].CopyToBuffer(buffer.AsBuffer());
            // The timestamp is index times 250 ms, so frame 3 starts at 750 ms.
            var sample = MediaStreamSample.CreateFromBuffer(buffer.AsBuffer(), frameDuration * index);
            sample.Duration = frameDuration;
            args.Request.Sample = sample;
            index++;
        };
        // ReplaceExisting overwrites any earlier file at path.
        var file = await (await StorageFolder.GetFolderFromPathAsync(Path.GetDirectoryName(path)))
            .CreateFileAsync(Path.GetFileName(path), CreationCollisionOption.ReplaceExisting);
        using var output = await file.OpenAsync(FileAccessMode.ReadWrite);
        var profile = MediaEncodingProfile.CreateMp4(VideoEncodingQuality.Auto);
        profile.Video.Width = width;
        profile.Video.Height = height;
        // The source supplies video only, so the profile carries no audio stream.
        profile.Audio = null;
        var prepared = await new MediaTranscoder().PrepareMediaStreamSourceTranscodeAsync(source, output, profile);
        // When preparation fails, the reason is returned instead of an exception being thrown.
        if (!prepared.CanTranscode) return prepared.FailureReason;
        // Transcode progress is relayed to the WinRT operation's progress reporter.
        await prepared.TranscodeAsync().AsTask(token, new Progress<double>(p => progress.Report(p)));
        return TranscodeFailureReason.None;
    }
}
