using Windows.Storage;

namespace CommunityToolkit.WinUI.Hack;

/// <summary>
/// Text file helpers over <see cref="StorageFolder"/> and <see cref="StorageFile"/>.
/// </summary>
public static class StorageFileHelper
{
    public static async Task<bool> FileExistsAsync(this StorageFolder folder, string fileName)
    {
        // Also false when the name belongs to a folder, because only a StorageFile counts.
        return await folder.TryGetItemAsync(fileName) is StorageFile;
    }

    public static async Task<string> ReadTextFromFileAsync(this StorageFolder folder, string fileName)
    {
        // GetFileAsync throws when the file is missing, so callers that cannot rule that out
        // should check FileExistsAsync first.
        var file = await folder.GetFileAsync(fileName);
        return await FileIO.ReadTextAsync(file);
    }

    /// <summary>
    /// By default an existing file with that name is replaced.
    /// </summary>
    public static async Task<StorageFile> WriteTextToFileAsync(this StorageFolder folder, string text, string fileName, CreationCollisionOption options = CreationCollisionOption.ReplaceExisting)
    {
        var file = await folder.CreateFileAsync(fileName, options);
        await file.WriteTextToFileAsync(text);
        return file;
    }

    public static async Task WriteTextToFileAsync(this StorageFile file, string text)
    {
        await FileIO.WriteTextAsync(file, text);
    }
}
