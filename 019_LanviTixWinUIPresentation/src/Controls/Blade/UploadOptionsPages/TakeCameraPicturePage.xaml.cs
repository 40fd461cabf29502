/*
 * Wraps an upload options page, loading its XAML and exposing the inherited page view model as a
 * typed property.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
public sealed partial class TakeCameraPicturePage : UploadOptionsPage
{
    /// <summary>
    /// The cast throws if the inherited view model is another type, and yields null when none is
    /// set.
    /// </summary>
    public TakeCameraPicturePageVM ViewModel => (TakeCameraPicturePageVM)PageViewModel;
    public TakeCameraPicturePage()
        => InitializeComponent();
}
