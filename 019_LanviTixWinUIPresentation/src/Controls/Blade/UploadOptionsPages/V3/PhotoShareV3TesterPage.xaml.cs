namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.V3;

using ViewModels.Controls.Blade.UploadOptionsPages.V3;

/// <summary>
/// The tester provides GUI controls that allow the
/// PhotoShare V3 API to be exercised and tested.
/// The intended purpose is to allow the tester to exercise a
/// set of scenerarios in order to check for correctness.
/// Each scenerio should be expected to be run sequentially
/// </summary>
public sealed partial class PhotoShareV3TesterPage : UploadOptionsPage
{
    /// <summary>
    /// Casts the base page's view model; throws InvalidCastException if PageViewModel is not a
    /// PhotoShareV3TesterPageVM, and the XAML x:Bind paths rely on this property.
    /// </summary>
    public PhotoShareV3TesterPageVM ViewModel => (PhotoShareV3TesterPageVM)PageViewModel;

    public PhotoShareV3TesterPage()
    {
        InitializeComponent();
    }
}
