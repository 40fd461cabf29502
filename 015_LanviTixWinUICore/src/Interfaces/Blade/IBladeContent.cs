/*
 * Declares content that exposes a settable view model, limited to reference types.
 */
namespace LanviTix.WinUI.Core.Interfaces.Blade;
public interface IBladeContent<TViewModel> where TViewModel : class
{
	TViewModel ViewModel { get; set; }
}
