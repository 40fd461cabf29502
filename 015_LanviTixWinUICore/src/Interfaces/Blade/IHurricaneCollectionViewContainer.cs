/*
 * A holder of a XAML collection view that raises property-change notifications. Set takes a list
 * of historical hurricanes, and CollectionView can also be assigned directly.
 */
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Core.Models.HistoricalHurricane;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LanviTix.WinUI.Core.Interfaces.Blade;

public interface IHurricaneCollectionViewContainer :
	INotifyPropertyChanged
{
	void Set(List<HistoricalHurricane> historicalHurricanes);

	Microsoft.UI.Xaml.Data.ICollectionView CollectionView { get; set; }
}
