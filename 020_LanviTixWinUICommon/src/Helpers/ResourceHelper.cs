using Microsoft.UI.Xaml;

namespace LanviTix.WinUI.Common.Helpers;

public static class ResourceHelper
{
    /// <summary>
    /// Walks the logical Parent chain, not the visual tree, then falls back to application
    /// resources. A key whose value has the wrong type is skipped and the search goes on upward.
    /// </summary>
    public static T? GetResource<T>(this FrameworkElement frameworkElement, string key)
    {
        // Check local resources first, then move up the visual tree
        for (var current = frameworkElement; current != null; current = current.Parent as FrameworkElement)
        {
            if (current.Resources.TryGetValue(key, out var resource) && resource is T value)
            {
                return value;
            }
        }

        // Check application-level resources as a fallback
        if (Application.Current?.Resources is { } appResources && appResources.TryGetValue(key, out var appResource) && appResource is T appValue)
        {
            return appValue;
        }

        // Return default value if not found
        return default;
    }
}
