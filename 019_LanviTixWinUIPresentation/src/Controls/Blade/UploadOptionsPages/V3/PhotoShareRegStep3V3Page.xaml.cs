/*
 * Code-behind for a third-step upload options page, which builds its XAML content and exposes the
 * inherited page view model as its specific type.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.V3;

namespace LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.V3;

public sealed partial class PhotoShareRegStep3V3Page : UploadOptionsPage
{
    #region View Models

    /// <summary>
    /// Casts on every read, so a PageViewModel of any other type throws InvalidCastException here.
    /// </summary>
    public LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.V3.PhotoShareRegStep3V3PageVM ViewModel => (LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.V3.PhotoShareRegStep3V3PageVM)PageViewModel;

    #endregion View Models

    #region Constructors

public PhotoShareRegStep3V3Page()
	{
		InitializeComponent();
	}

	#endregion Constructors

}
