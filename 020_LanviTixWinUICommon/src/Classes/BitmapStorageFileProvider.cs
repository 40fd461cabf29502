/*
 * Writes a SoftwareBitmap to disk as a PNG and returns it as an IStorageFile, and deletes such
 * files on request. In a packaged app that has ApplicationData, the file goes to the app's
 * temporary folder. Otherwise it goes to a Temp subfolder under
 * SystemInformation.UnpackagedLocalAppDataPath. Callers pass the files they got back to
 * ReleaseIStorageFileCreated when they are done with them.
 */
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.StaticHelpers;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;

namespace LanviTix.WinUI.Common.Classes;

public class BitmapStorageFileProvider : IBitmapIStorageIFileProvider
{
    private readonly ApplicationData? applicationData;

    public BitmapStorageFileProvider(Windows.Storage.ApplicationData? applicationData = null)
    {
        // Only a packaged app can fall back to ApplicationData.Current; when unpackaged, the field
        // stays null and the unpackaged folder is used.
        if (applicationData == null && DeploymentHelper.IsPackaged)
        {
            applicationData = ApplicationData.Current;
        }

        this.applicationData = applicationData;
    }

    public async Task<IStorageFile?> GenerateStorageFileAsync(SoftwareBitmap softwareBitmap)
    {
        var fileName = StorageFileHelper.GetNewName();
        StorageFile storageFile;
        if (DeploymentHelper.IsPackaged && applicationData != null)
        {
            storageFile = await applicationData.TemporaryFolder.CreateFileAsync(fileName + ".png", CreationCollisionOption.ReplaceExisting);
        }
        else
        {
            var unpackagedLanviTixFilesPath = Path.Combine(SystemInformation.UnpackagedLocalAppDataPath, "Temp");
            // CreateDirectory does nothing if the folder already exists, and
            // GetFolderFromPathAsync needs the folder to exist.
            Directory.CreateDirectory(unpackagedLanviTixFilesPath);
            var folder = await StorageFolder.GetFolderFromPathAsync(unpackagedLanviTixFilesPath);

            storageFile = await folder.CreateFileAsync(fileName + ".png", CreationCollisionOption.ReplaceExisting);
        }

        // The stream is disposed after FlushAsync, so the PNG is complete on disk before the file
        // is returned.
        using (var stream = await storageFile.OpenAsync(FileAccessMode.ReadWrite))
        {
            var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, stream);

            encoder.SetSoftwareBitmap(softwareBitmap);

            await encoder.FlushAsync();
        }

        return storageFile;
    }

    public void ReleaseIStorageFileCreated(IEnumerable<IStorageFile> storageFiles)
    {
        try
        {
            // Any exception ends the loop and is swallowed, so files after the failing one stay on
            // disk.
            foreach (var item in storageFiles)
            {
                if (File.Exists(item.Path))
                {
                    File.Delete(item.Path);
                }
            }
        }
        catch (Exception)
        {
        }
    }
}
