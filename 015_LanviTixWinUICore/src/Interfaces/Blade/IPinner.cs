/*
 * Exposes a settable pin visibility and an auto-pinned flag.
 */
using Microsoft.UI.Xaml;

namespace LanviTix.WinUI.Core.Interfaces.Blade;

public interface IPinner
{
	Visibility PinVisibility { get; set; }

	bool IsAutoPinned { get; set; }
}
