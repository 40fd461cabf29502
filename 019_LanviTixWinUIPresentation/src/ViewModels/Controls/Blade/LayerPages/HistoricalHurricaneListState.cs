/*
 * Visibility state of the historical hurricane list: hidden, loading, or shown.
 */
namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages;

public enum HistoricalHurricaneListState
{
	Hidden,
	Loading,
	Shown
}
