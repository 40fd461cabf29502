/*
 * Service lifetime for MVVM registration: one shared instance, or a fresh one each time.
 */
namespace LanviTix.WinUI.Presentation.Enums.PageNavigation;

public enum MVVMServiceType
{
	Singleton,
	Transient
}
