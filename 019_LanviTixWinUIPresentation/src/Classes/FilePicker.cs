/*
 * Builds a fresh FileOpenPicker on each call from the options held in its properties, so changing
 * them affects only later picks. The owner window handle is fetched from the sync provider at pick
 * time.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.Pickers;

namespace LanviTix.WinUI.Presentation.Classes;

/// <summary>
/// The system file-open picker, owned by the app's main window (a desktop app must give the picker its window handle).
/// </summary>
public class FilePicker(IWinUISyncProvider winUISyncProvider) : IFilePicker
{
    public IList<string> FileTypeFilter { get; } = new List<string>();
    public PickerLocationId SuggestedStartLocation { get; set; } = PickerLocationId.Unspecified;
    public PickerViewMode ViewMode { get; set; } = PickerViewMode.List;
    public string CommitButtonText { get; set; } = string.Empty;

    public IAsyncOperation<StorageFile> PickSingleFileAsync()
    {
        var picker = new FileOpenPicker
        {
            SuggestedStartLocation = SuggestedStartLocation,
            ViewMode = ViewMode,
            CommitButtonText = CommitButtonText,
        };
        // The picker's FileTypeFilter can only be filled, not replaced, so each entry is added.
        foreach (var filter in FileTypeFilter) picker.FileTypeFilter.Add(filter);
        // The owner handle is attached before PickSingleFileAsync starts, since the picker is
        // shown only once that call runs.
        WinRT.Interop.InitializeWithWindow.Initialize(picker, winUISyncProvider.GetHwnd());
        return picker.PickSingleFileAsync();
    }
}
