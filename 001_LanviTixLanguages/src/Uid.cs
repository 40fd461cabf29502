using System.Reflection;
using LanviTix.Languages;
using Microsoft.UI.Xaml;

namespace LanviTix.Localizer;

/// <summary>
/// Localizes one property of an element from XAML: <c>Uid.Property</c> names the property (e.g. "Header") and
/// <c>Uid.Value</c> the resource key. A key the language resources do not hold leaves the XAML's own text.
/// </summary>
public static class Uid
{
    public static readonly DependencyProperty PropertyProperty = DependencyProperty.RegisterAttached(
        "Property", typeof(string), typeof(Uid), new PropertyMetadata(null, (element, _) => Apply(element)));

    public static readonly DependencyProperty ValueProperty = DependencyProperty.RegisterAttached(
        "Value", typeof(string), typeof(Uid), new PropertyMetadata(null, (element, _) => Apply(element)));

    public static string GetProperty(DependencyObject element) => (string)element.GetValue(PropertyProperty);
    public static void SetProperty(DependencyObject element, string value) => element.SetValue(PropertyProperty, value);
    public static string GetValue(DependencyObject element) => (string)element.GetValue(ValueProperty);
    public static void SetValue(DependencyObject element, string value) => element.SetValue(ValueProperty, value);

    private static void Apply(DependencyObject element)
    {
        if (GetProperty(element) is not { Length: > 0 } property || GetValue(element) is not { Length: > 0 } key) return;
        // XAML sets the element's own text after these attributes: the localized text goes in once it is loaded.
        if (element is FrameworkElement { IsLoaded: false } unloaded)
        {
            void OnLoaded(object sender, RoutedEventArgs args) { unloaded.Loaded -= OnLoaded; Apply(unloaded); }
            unloaded.Loaded += OnLoaded;
            return;
        }
        var text = Strings.Get(key);
        if (text == "[" + key + "]") return;
        var target = element.GetType().GetProperty(property + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
        if (target?.GetValue(null) is DependencyProperty dependencyProperty) element.SetValue(dependencyProperty, text);
    }
}
