/*
 * Declares how one file, given as a StorageFile or a path, is compressed into a zip in a
 * destination folder.
 */
using System.Threading.Tasks;
using Windows.Storage;

namespace Acme.Core.Interfaces
{
    public interface IFileCompressor
    {
        Task<StorageFile> CompressFileAsync(StorageFile originalFile, string destinationFolder,
            string zipFileName = "compressedFile.zip");
        Task<StorageFile> CompressFileAsync(string originalFile, string destinationFolder,
            string zipFileName = "compressedFile.zip");
    }
}
