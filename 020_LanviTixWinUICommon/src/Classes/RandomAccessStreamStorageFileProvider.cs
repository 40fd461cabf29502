using LanviTix.WinUI.Common.Interfaces.Services;
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Windows.Storage;

namespace LanviTix.WinUI.Common.Classes;

/// <summary>
/// RandomAccessStreamStorageFile is packaged fully managed, so no need for clean up
/// </summary>
public class RandomAccessStreamStorageFileProvider : IBitmapIStorageIFileProvider
{
    /// <summary>
    /// Never touches disk and never returns null.
    /// </summary>
    public async Task<IStorageFile?> GenerateStorageFileAsync(SoftwareBitmap softwareBitmap)
    {
        await Task.CompletedTask;

        return new RandomAccessStreamStorageFile(softwareBitmap);
    }

    /// <summary>
    /// Nothing was written to disk, so there is nothing to delete.
    /// </summary>
    public void ReleaseIStorageFileCreated(IEnumerable<IStorageFile> storageFiles)
    {

    }
}
