/*
 * Implements the theme changer for a resource container by passing that container's Resources
 * dictionary on to the dictionary overload.
 */
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using Microsoft.UI.Xaml;

namespace LanviTix.WinUI.Presentation.Classes.PageNavigation
{
    public class DefaultThemeChanger : IThemeChanger
    {
        public void ChangeTheme(IResourceContainer resourceContainer)
        {
            this.ChangeTheme(resourceContainer.Resources);
        }

        public void ChangeTheme(ResourceDictionary resourceDictionary)
        {
        }
    }
}
