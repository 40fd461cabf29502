/*
 * Detail page whose XAML bindings receive their data context once the base page reports its view
 * model is created.
 */
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

public sealed partial class NWSEventPage : MapObjectDetailPage
{
	/// <summary>
	/// The cast throws if the base page holds any other view model type.
	/// </summary>
	public NWSEventPageVM ViewModel => (NWSEventPageVM)PageViewModel!;

	public NWSEventPage()
	{
		InitializeComponent();
	}

	protected override void OnViewModelCreated()
	{
		DataContext = ViewModel;
	}
}
