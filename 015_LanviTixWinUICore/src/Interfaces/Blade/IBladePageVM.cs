/*
 * View-model contract for a blade page, extending ILanviTixViewModel with frame and title
 * containers, a selection flag, a parameter whose changes raise ParameterChanged, load and
 * navigation hooks, and a read-only current-page flag.
 */
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using System.Threading.Tasks;
using LanviTix.WinUI.Core.Interfaces.UserControl;

namespace LanviTix.WinUI.Core.Interfaces.Blade;

public interface IBladePageVM : ILanviTixViewModel
{
	IFrameContainer FrameContainer { get; set; }

	bool IsSelected { get; set; }

	Task OnBladePageLoadedAsync();

	void OnNavigatedTo();

	void OnNavigatingFrom();

	ITitleContainer TitleContainer { get; set; }

	object Parameter { get; set; }

	event EventHandler ParameterChanged;

	bool IsVerticalPortrait { get; set; }

	bool IsCurrentNavigationPageVM { get; }
}
