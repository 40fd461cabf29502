/*
 * Saves and reloads sequences of bitmap frames as PNG files in numbered folders, named by
 * appending 0, 1, 2 and so on to baseBitmapFolderPath. A save uses the first number that has no
 * folder on disk yet. FindLastTestingBitmapFolder takes the number just below that one, so a load
 * that follows a save finds that save's frames. Frames are named with a zero-padded index and read
 * back in ordinal name order, so they come back in the order they were saved.
 */
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;

namespace Acme.Core.Helpers;

public static class TestHelper
{
    public static string baseBitmapFolderPath = @"C:\src\acme\git\bitmaps\bitmaps";

    public static async Task SaveBitmapsToNextTestingBitmapFolderAsync(SoftwareBitmap[] bitmaps)
    {
        var folderPath = FindNextTestingBitmapFolder();

        Directory.CreateDirectory(folderPath);

        var folder = await StorageFolder.GetFolderFromPathAsync(folderPath);

        for (var i = 0; i < bitmaps.Length; i++)
        {
            var bitmap = bitmaps[i];

            // The four-digit padding keeps name order equal to frame order for up to 10,000
            // frames, and ReplaceExisting overwrites a file with the same name instead of failing.
            var file = await folder.CreateFileAsync(
                $"frame_{i:0000}.png",
                CreationCollisionOption.ReplaceExisting);

            using (var stream = await file.OpenAsync(FileAccessMode.ReadWrite))
            {
                var encoder = await BitmapEncoder.CreateAsync(
                    BitmapEncoder.PngEncoderId,
                    stream);

                encoder.SetSoftwareBitmap(bitmap);

                await encoder.FlushAsync();
            }
        }
    }

    public static string FindNextTestingBitmapFolder()
    {
        var i = 0;
        var instanceForCheckDirectory = baseBitmapFolderPath + i;
        // Probes suffixes 0 through 999 and stops at the first path that does not exist; if every
        // one exists, the loop ends holding the path that ends in 999.
        while (i < 1000)
        {
            instanceForCheckDirectory = baseBitmapFolderPath + i;
            if (!Directory.Exists(instanceForCheckDirectory))
                break;
            i++;
        }

        return instanceForCheckDirectory;
    }

    public static string FindLastTestingBitmapFolder()
    {
        var bitmapFolderPath = FindNextTestingBitmapFolder();
        // Parses the number after the base path and steps back by one, so with folders 0 to 2
        // present the next folder is "...3" and the last is "...2".
        var volumeSubString = bitmapFolderPath.Substring(baseBitmapFolderPath.Length);
        var intValue = Int32.Parse(volumeSubString);
        return baseBitmapFolderPath + (intValue - 1);
    }

    public static SoftwareBitmap[] GetImagesFromLocation(string folderPath)
    {
        if (string.IsNullOrWhiteSpace(folderPath) || !Directory.Exists(folderPath))
        {
            throw new Exception();
        }

        var files = Directory.EnumerateFiles(folderPath, "*.png", SearchOption.TopDirectoryOnly)
            .OrderBy(Path.GetFileName, StringComparer.OrdinalIgnoreCase);

        var bitmaps = new List<SoftwareBitmap>();

        foreach (var file in files)
        {
            using (var stream = File.OpenRead(file))
            using (var ras = stream.AsRandomAccessStream())
            {
                // Blocks synchronously on the async WinRT decoder calls, so the whole load
                // finishes on the calling thread before the method returns.
                var decoder = BitmapDecoder.CreateAsync(ras)
                    .AsTask()
                    .GetAwaiter()
                    .GetResult();

                // Every frame is converted to premultiplied BGRA8, whatever pixel format the PNG
                // file was stored in.
                var bitmap = decoder.GetSoftwareBitmapAsync(
                        BitmapPixelFormat.Bgra8,
                        BitmapAlphaMode.Premultiplied)
                    .AsTask()
                    .GetAwaiter()
                    .GetResult();

                bitmaps.Add(bitmap);
            }
        }

        return bitmaps.ToArray();
    }
}
