using Microsoft.UI.Xaml;

namespace LanviTix.WinUI.Presentation.Classes;

/// <summary>
/// Looks a XAML resource up by key: first in the application's resources, then in the given dictionary.
/// </summary>
public static class ResourceObtainer
{
    public static T? GetResourceValueOrDefault<T>(string key, ResourceDictionary? ApplicationResources = null, T? defaultValue = default)
    {
        if (Application.Current?.Resources is { } appResources && appResources.TryGetValue(key, out object? value) && value is T found)
        {
            return found;
        }

        return ApplicationResources is not null && ApplicationResources.TryGetValue(key, out object? other) && other is T fromDictionary
            ? fromDictionary
            : defaultValue;
    }
}
