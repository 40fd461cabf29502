/*
 * Turns a SoftwareBitmap into a storage file, and releases the files it has made once they are no
 * longer needed.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Graphics.Imaging;
using Windows.Storage;

namespace LanviTix.WinUI.Common.Interfaces.Services;

public interface IBitmapIStorageIFileProvider
{
    Task<IStorageFile> GenerateStorageFileAsync(SoftwareBitmap softwareBitmap);
    void ReleaseIStorageFileCreated(IEnumerable<IStorageFile> storageFiles);
}
