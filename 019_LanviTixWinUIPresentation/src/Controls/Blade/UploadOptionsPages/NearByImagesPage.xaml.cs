using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;

public sealed partial class NearByImagesPage : UploadOptionsPage
{
    /// <summary>
    /// Casts the base page's view model; throws InvalidCastException if PageViewModel is not a
    /// NearByImagesPageVM, which x:Bind in the XAML relies on.
    /// </summary>
    public NearByImagesPageVM ViewModel => (NearByImagesPageVM)PageViewModel;

    /// <summary>
    /// Initializes a new instance of the <see cref="NearByImagesPage"/> class.
    /// </summary>
    public NearByImagesPage() => InitializeComponent();
}
