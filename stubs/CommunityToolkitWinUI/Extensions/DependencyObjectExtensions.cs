// Stand-in for the unserved CommunityToolkit.WinUI.Extensions package: the visual-tree search the program calls
// (FindDescendant, depth first, as the package does by default).
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace CommunityToolkit.WinUI;

public static class DependencyObjectExtensions
{
    /// <summary>The first element of type T below element in the visual tree, or null.</summary>
    public static T? FindDescendant<T>(this DependencyObject element) where T : notnull, DependencyObject
    {
        int count = VisualTreeHelper.GetChildrenCount(element);
        for (int i = 0; i < count; i++)
        {
            var child = VisualTreeHelper.GetChild(element, i);
            if (child is T found) return found;
            if (child.FindDescendant<T>() is T descendant) return descendant;
        }
        return null;
    }
}
