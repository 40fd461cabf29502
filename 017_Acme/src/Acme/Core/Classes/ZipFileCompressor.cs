/*
 * Packs a single file into a new zip archive in a given folder and returns the created file. The
 * path overload only resolves the path to a StorageFile and hands it to the other overload. That
 * overload reads the source from its start, replaces any existing file with the same name, and
 * writes one entry named after the source file.
 */
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using Acme.Core.Interfaces;
using Windows.Storage;

namespace Acme.Core.Classes
{
    public class ZipFileCompressor : IFileCompressor
    {
        public async Task<StorageFile> CompressFileAsync(string originalFile, string destinationFolder, string zipFileName = "compressedFile.zip")
        {
            StorageFile storageFile = await StorageFile.GetFileFromPathAsync(originalFile);
            return await CompressFileAsync(storageFile, destinationFolder, zipFileName);
        }

        public async Task<StorageFile> CompressFileAsync(StorageFile originalFile,string destinationFolder, string zipFileName = "compressedFile.zip")
        {
            StorageFolder compressedFolder = await StorageFolder.GetFolderFromPathAsync(destinationFolder);
            using Stream originalFileStream = await originalFile.OpenStreamForReadAsync();
            originalFileStream.Seek(0, SeekOrigin.Begin);
            // ReplaceExisting overwrites an earlier archive with the same name instead of failing.
            StorageFile compressedStorage = await compressedFolder.CreateFileAsync(zipFileName,CreationCollisionOption.ReplaceExisting);
            using Stream compressedFileStream = await compressedStorage.OpenStreamForWriteAsync();

            // Disposing the archive at the end of this block writes the zip directory before the
            // file is returned.
            using (var archive = new ZipArchive(compressedFileStream, ZipArchiveMode.Create))
            {
                var zipEntry = archive.CreateEntry(originalFile.Name);
                using var zipEntryStream = zipEntry.Open();
                await originalFileStream.CopyToAsync(zipEntryStream);
            }
            
            return compressedStorage;
        }
    }
}
