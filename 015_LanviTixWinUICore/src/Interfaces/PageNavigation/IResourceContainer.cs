/*
 * Exposes a settable XAML ResourceDictionary, the target IThemeChanger can work on.
 */
using Microsoft.UI.Xaml;

namespace LanviTix.WinUI.Core.Interfaces.PageNavigation;

public interface IResourceContainer
{
    ResourceDictionary Resources { get; set; }
}
