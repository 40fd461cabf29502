using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;

/// <summary>
/// Top Images Settings Page
/// </summary>
public sealed partial class TopImagesPage : UploadOptionsPage
{
    #region public properties
    /// <summary>
    /// Page View Model
    /// </summary>
    public TopImagesPageVM ViewModel => (TopImagesPageVM)this.PageViewModel;
    #endregion

    /// <summary>
    /// Default Initializer for TopImagesPage 
    /// </summary>
    public TopImagesPage()
    {
        // Builds the gallery from XAML. Its x:Bind paths read ViewModel, whose cast throws if
        // PageViewModel holds anything other than a TopImagesPageVM.
        this.InitializeComponent();
    }
}
