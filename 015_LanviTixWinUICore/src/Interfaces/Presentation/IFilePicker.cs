/*
 * Mirrors the file-picker members used to pick one file: the extension filter list, start
 * location, view mode, commit button text and the async single-file pick.
 */
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.Pickers;

namespace LanviTix.WinUI.Core.Interfaces.Presentation;

public interface IFilePicker
{
    IList<string> FileTypeFilter { get; }

    IAsyncOperation<StorageFile> PickSingleFileAsync();

    PickerLocationId SuggestedStartLocation { get; set; }

    PickerViewMode ViewMode { get; set; }

    string CommitButtonText { get; set; }
}
