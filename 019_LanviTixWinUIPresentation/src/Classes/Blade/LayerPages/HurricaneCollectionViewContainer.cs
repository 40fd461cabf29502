/*
 * Turns a list of historical hurricanes into a grouped WinUI collection view with one group per
 * year, newest year first. The view is exposed through a ReactiveUI property, so bound views
 * refresh each time Set replaces it.
 */
using LanviTix.WinUI.Core.Interfaces.Blade;
using LanviTix.WinUI.Core.Models.HistoricalHurricane;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.Classes.Blade.LayerPages;

public class HurricaneCollectionViewContainer : ReactiveObject, IHurricaneCollectionViewContainer
{
	private Microsoft.UI.Xaml.Data.ICollectionView? _collectionView;

	public Microsoft.UI.Xaml.Data.ICollectionView? CollectionView
	{
		get => _collectionView;
		set => this.RaiseAndSetIfChanged(ref _collectionView, value);
	}

	public void Set(List<HistoricalHurricane> historicalHurricanes)
	{
		var yearList = from historicalHurricane in historicalHurricanes
			group historicalHurricane by historicalHurricane.Year
			into year
			orderby year.Key descending
			select year;
		var collectionViewSource = new Microsoft.UI.Xaml.Data.CollectionViewSource();
		collectionViewSource.Source = yearList;
		// Grouping makes each year a group header with its hurricanes as items; within a year the
		// hurricanes keep their input order.
		collectionViewSource.IsSourceGrouped = true;
		CollectionView = collectionViewSource.View;
	}
}
