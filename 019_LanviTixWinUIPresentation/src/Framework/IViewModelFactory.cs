/*
 * Contract for creating a view model of a runtime type from the given arguments.
 */
namespace LanviTix.WinUI.Presentation.Framework;

public interface IViewModelFactory
{
	object Create(Type viewModelType, params object[] arguments);
}
