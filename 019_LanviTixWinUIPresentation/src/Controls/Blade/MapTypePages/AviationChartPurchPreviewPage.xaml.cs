/*
 * Page code-behind that builds its XAML-defined UI and exposes the inherited PageViewModel as an
 * AviationChartPurchPreviewPageVM.
 */
using CommunityToolkit.Mvvm.Input;
using LanviTix.Languages;
using LanviTix.WinUI.Common;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapTypePages;
using LanviTix.WinUI.Presentation.Views;
using Windows.Foundation;
using Windows.Storage;
using Windows.UI.Popups;
using Windows.Web.Http;

namespace LanviTix.WinUI.Presentation.Controls.Blade.MapTypePages;

public sealed partial class AviationChartPurchPreviewPage : BladePage
{
	/// <summary>
	/// The cast runs on each read: a null PageViewModel gives null, any other type throws
	/// InvalidCastException.
	/// </summary>
	public AviationChartPurchPreviewPageVM ViewModel => (AviationChartPurchPreviewPageVM)PageViewModel;

	public AviationChartPurchPreviewPage()
	{
		// Loads the page's XAML markup before anything uses it.
		InitializeComponent();
	}
}
