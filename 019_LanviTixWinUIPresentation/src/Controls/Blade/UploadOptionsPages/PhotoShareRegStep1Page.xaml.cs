using Microsoft.UI.Xaml.Markup;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
/// <summary>
/// Represents the first step in the photo share registration process within the LanviTix application. Provides
/// functionality to guide users through initial steps such as getting started or signing in, and shows the
/// relevant status texts.
/// </summary>
/// <remarks>Use this page to present the initial registration step for photo sharing features. The view model
/// for this page can be accessed via the ViewModel property to control page behavior and data binding. This page is
/// typically used within a navigation flow that leads to subsequent registration steps.</remarks>
public sealed partial class PhotoShareRegStep1Page : UploadOptionsPage
{
    /// <summary>
    /// Gets the view model associated with this page.
    /// </summary>
    public PhotoShareRegStep1PageVM ViewModel => (PhotoShareRegStep1PageVM)PageViewModel;

    /// <summary>
    /// Initializes a new instance of the PhotoShareRegStep1Page class and sets up its UI components.
    /// </summary>
    public PhotoShareRegStep1Page()
    {
        // Loads the XAML and sets up the compiled x:Bind bindings. These read ViewModel, which
        // casts PageViewModel, so a non-null PageViewModel must be a PhotoShareRegStep1PageVM or
        // the cast throws when the bindings update.
        this.InitializeComponent();
    }
}
