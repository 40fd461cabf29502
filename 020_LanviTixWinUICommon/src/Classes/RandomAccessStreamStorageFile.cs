/*
 * Presents a SoftwareBitmap as an IStorageFile without writing it to disk: opening it encodes the
 * bitmap to PNG in memory and returns that stream. Only the descriptive properties and OpenAsync
 * return values; every other IStorageFile member throws NotImplementedException. Callers can
 * therefore only read its metadata and open it. RandomAccessStreamStorageFileProvider hands these
 * out, and its release method has nothing to delete.
 */
using LanviTix.WinUI.Common.Helpers;
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Streams;

namespace LanviTix.WinUI.Common.Classes;

public class RandomAccessStreamStorageFile : IStorageFile
{
    private readonly SoftwareBitmap softwareBitmap;

    public RandomAccessStreamStorageFile(SoftwareBitmap softwareBitmap)
    {
        this.softwareBitmap = softwareBitmap;
        // Name is used as GetNewName returns it, with no .png appended, unlike the files
        // BitmapStorageFileProvider writes.
        this.Name = StorageFileHelper.GetNewName();
    }

    public string ContentType => "image/png";

    public string FileType => ".png";

    public Windows.Storage.FileAttributes Attributes => Windows.Storage.FileAttributes.Archive;

    /// <summary>
    /// This returns the current time on every read, so the value changes between calls instead of
    /// recording when the object was made.
    /// </summary>
    public DateTimeOffset DateCreated => DateTimeOffset.Now;

    public string Name { get; }
    /// <summary>
    /// The path points into the system temp folder, but this class itself never creates a file
    /// there.
    /// </summary>
    public string Path => System.IO.Path.Combine(System.IO.Path.GetTempPath(), Name);

    public IAsyncAction CopyAndReplaceAsync(IStorageFile fileToReplace)
    {
        throw new NotImplementedException();
    }

    public IAsyncOperation<StorageFile> CopyAsync(IStorageFolder destinationFolder)
    {
        throw new NotImplementedException();
    }

    public IAsyncOperation<StorageFile> CopyAsync(IStorageFolder destinationFolder, string desiredNewName)
    {
        throw new NotImplementedException();
    }

    public IAsyncOperation<StorageFile> CopyAsync(IStorageFolder destinationFolder, string desiredNewName, NameCollisionOption option)
    {
        throw new NotImplementedException();
    }

    public IAsyncAction DeleteAsync()
    {
        throw new NotImplementedException();
    }

    public IAsyncAction DeleteAsync(StorageDeleteOption option)
    {
        throw new NotImplementedException();
    }

    public IAsyncOperation<BasicProperties> GetBasicPropertiesAsync()
    {
        throw new NotImplementedException();
    }

    public bool IsOfType(StorageItemTypes type)
    {
        throw new NotImplementedException();
    }

    public IAsyncAction MoveAndReplaceAsync(IStorageFile fileToReplace)
    {
        throw new NotImplementedException();
    }

    public IAsyncAction MoveAsync(IStorageFolder destinationFolder)
    {
        throw new NotImplementedException();
    }

    public IAsyncAction MoveAsync(IStorageFolder destinationFolder, string desiredNewName)
    {
        throw new NotImplementedException();
    }

    public IAsyncAction MoveAsync(IStorageFolder destinationFolder, string desiredNewName, NameCollisionOption option)
    {
        throw new NotImplementedException();
    }

    public IAsyncOperation<IRandomAccessStream> OpenAsync(FileAccessMode accessMode)
    {
        // accessMode and the cancellation token are ignored. Each call encodes the bitmap again
        // and returns a new stream, so each caller gets its own independent stream.
        return System.Runtime.InteropServices.WindowsRuntime.AsyncInfo.Run<IRandomAccessStream>(
            async (cancellationToken) => await GetRandomAccessStreamFromSoftwareBitmapAsync(this.softwareBitmap));
    }

    public IAsyncOperation<IRandomAccessStreamWithContentType> OpenReadAsync()
    {
        throw new System.NotImplementedException();
    }

    public IAsyncOperation<IInputStream> OpenSequentialReadAsync()
    {
        throw new System.NotImplementedException();
    }

    public IAsyncOperation<StorageStreamTransaction> OpenTransactedWriteAsync()
    {
        throw new System.NotImplementedException();
    }

    public IAsyncAction RenameAsync(string desiredName)
    {
        throw new System.NotImplementedException();
    }

    public IAsyncAction RenameAsync(string desiredName, NameCollisionOption option)
    {
        throw new System.NotImplementedException();
    }

    private async Task<IRandomAccessStream> GetRandomAccessStreamFromSoftwareBitmapAsync(SoftwareBitmap softwareBitmap)
    {
        // Encode the SoftwareBitmap into a PNG image and save it to stream
        var imageStream = new InMemoryRandomAccessStream();
        // The encoder writes into an in-memory stream, so the PNG exists only in process memory.
        var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, imageStream);

        encoder.SetSoftwareBitmap(softwareBitmap);

        await encoder.FlushAsync();

        // Encoding leaves the position at the end; rewinding to 0 lets a reader get the PNG from
        // its first byte.
        imageStream.Seek(0);

        return imageStream;
    }
}
