/*
 * Declares a theme change applied either to a resource container or directly to a
 * ResourceDictionary.
 */
using Microsoft.UI.Xaml;

namespace LanviTix.WinUI.Core.Interfaces.PageNavigation;

public interface IThemeChanger
{
    void ChangeTheme(IResourceContainer resourceContainer);

    void ChangeTheme(ResourceDictionary resourceDictionary);
}
