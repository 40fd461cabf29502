/*
 * Contract for caching blade content per host control: Acquire returns content for a host, Release
 * takes only the host, and Preload needs just a type. Both generic members require a
 * FrameworkElement with a parameterless constructor.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace LanviTix.WinUI.Core.Interfaces.Blade;

public interface IBladeContentCache
{
	TContent Acquire<TContent>(Microsoft.UI.Xaml.Controls.UserControl host) where TContent : FrameworkElement, new();
	void Release(Microsoft.UI.Xaml.Controls.UserControl host);
	void Preload<TContent>() where TContent : FrameworkElement, new();
}
