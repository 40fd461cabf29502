/*
 * Declares a blade page whose title container and frame container can both be assigned from
 * outside.
 */
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.UserControl;

namespace LanviTix.WinUI.Core.Interfaces.Blade;
public interface IBladePage
{
	#region interface properties

	ITitleContainer TitleContainer { get; set; }

	IFrameContainer FrameContainer { get; set; }

	#endregion interface properties
}
