/*
 * Extends the blade page view model with a settable model of type TModel.
 */
using LanviTix.WinUI.Core.Interfaces.UserControl;

namespace LanviTix.WinUI.Core.Interfaces.Blade;

public interface IMapObjectDetailPageVM<TModel> : 
	IBladePageVM, 
	ILanviTixViewModel
{
	TModel Model { get; set; }
}
