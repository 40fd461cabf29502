using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace LanviTix.WinUI.Common.Helpers;

public static class UIElementHelper
{
    /// <summary>
    /// Strict descendant test: a control compared with itself returns false.
    /// </summary>
    public static bool IsControlDescendantOf(this UIElement control, UIElement possibleAscendant)
    {
        // Traverse the visual tree upwards from the control
        DependencyObject? parent = VisualTreeHelper.GetParent(control);

        while (parent != null)
        {
            if (parent == possibleAscendant)
            {
                return true;
            }
            parent = VisualTreeHelper.GetParent(parent);
        }

        return false;
    }
    /// <summary>
    /// True when any element in ascendant's subtree under the pointer is the control or sits
    /// inside it. FindElementsInHostCoordinates returns only hit-testable elements.
    /// </summary>
    public static bool IsControlClickedFromAscendant(this UIElement control, UIElement ascendant, PointerRoutedEventArgs pointRoutedArgs)
    {
        //https://stackoverflow.com/questions/67023100/how-do-i-know-what-control-is-clicked-in-uwp  
        List<UIElement>? elements = VisualTreeHelper.FindElementsInHostCoordinates(pointRoutedArgs.GetCurrentPoint(null).Position, ascendant).ToList();
        foreach (var elem in elements)
        {
            if (elem == control || elem.IsControlDescendantOf(control))
            {
                return true;
            }
        }

        return false;
    }
}
