/*
 * Looks up brushes by key in the running application's resources, with a caller-supplied color as
 * fallback. Top-level resources are checked first, then the "Default" theme dictionary of the root
 * and of each merged dictionary, depth first.
 */
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace LanviTix.WinUI.Core.StaticHelpers;

public static class TokenBrushes
{
    public static Brush? Find(string key)
    {
        var resources = Microsoft.UI.Xaml.Application.Current?.Resources;
        if (resources == null)
            return null;

        if (resources.TryGetValue(key, out var value) && value is Brush brush)
            return brush;

        return FindInDefaultTheme(resources, key);
    }

    public static Brush Get(string key, Color fallback)
        => Find(key) ?? new SolidColorBrush(fallback);

    /// <summary>
    /// Only a SolidColorBrush yields its color; any other brush type, or no brush, returns the
    /// fallback.
    /// </summary>
    public static Color GetColor(string key, Color fallback)
        => Find(key) is SolidColorBrush brush ? brush.Color : fallback;

    private static Brush? FindInDefaultTheme(Microsoft.UI.Xaml.ResourceDictionary dictionary, string key)
    {
        if (dictionary.ThemeDictionaries.TryGetValue("Default", out var value) &&
            value is Microsoft.UI.Xaml.ResourceDictionary themeDictionary &&
            themeDictionary.TryGetValue(key, out var themed) &&
            themed is Brush brush)
        {
            return brush;
        }

        // Recurses into each merged dictionary, checking its Default theme dictionary and then its
        // own merged dictionaries, and returns the first hit.
        foreach (var merged in dictionary.MergedDictionaries)
        {
            var found = FindInDefaultTheme(merged, key);
            if (found != null)
                return found;
        }

        return null;
    }
}
