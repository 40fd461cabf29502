/*
 * WinUI upload-options page exposing its inherited PageViewModel under the default-page view model
 * type.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;

public sealed partial class UploadOptionsDefaultPage : UploadOptionsPage
{
    /// <summary>
    /// The cast throws if PageViewModel holds another type; null passes through.
    /// </summary>
    public UploadOptionsDefaultPageVM ViewModel =>
        (UploadOptionsDefaultPageVM)PageViewModel;

    public UploadOptionsDefaultPage()
    {
        InitializeComponent();
    }
}
