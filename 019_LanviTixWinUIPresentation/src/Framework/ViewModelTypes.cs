using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace LanviTix.WinUI.Presentation.Framework;

/// <summary>
/// Resolves the view-model type a view declares, from the view's own source code.
/// <para/>
/// The type of the view's <c>ViewModel</c> property is read rather than its runtime value, so a view constructed
/// without a view model still resolves. Results are cached per view, view-model and base type.
/// </summary>
public static class ViewModelTypes
{
    /// <summary>
    /// Keyed on all three types because the same view may be resolved against different view-model
    /// or base types.
    /// </summary>
    private static readonly ConcurrentDictionary<(Type View, Type ViewModel, Type Base), Type> cache = new();

    /// <summary>
    /// Returns the type the view's <c>ViewModel</c> property declares.
    /// </summary>
    /// <param name="viewType">The view whose declared type is read.</param>
    /// <param name="viewModelType">The type the declared property type must be assignable to.</param>
    /// <param name="baseType">The hand-written base above which the search stops.</param>
    /// <exception cref="InvalidOperationException">The view declares no matching <c>ViewModel</c> property.</exception>
    public static Type Of(Type viewType, Type viewModelType, Type baseType) => cache.GetOrAdd((viewType, viewModelType, baseType), key => Find(key.View, key.ViewModel, key.Base));

    /// <summary>
    /// Walks from the view up to, and excluding, the hand-written base.
    /// </summary>
    private static Type Find(Type viewType, Type viewModelType, Type baseType)
    {
        // Stops at the base or at the top of the hierarchy; the base's own ViewModel property is
        // never considered.
        for(Type? current = viewType; current is not null && current != baseType; current = current.BaseType)
        {
            // DeclaredOnly reads each level separately, so the most derived declaration wins over
            // an inherited one.
            PropertyInfo? property = current.GetProperty("ViewModel",
                                                         BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);

            // A ViewModel property whose type is not assignable is skipped and the walk continues
            // upward.
            if(property is not null && viewModelType.IsAssignableFrom(property.PropertyType))
            {
                return property.PropertyType;
            }
        }

        // A failed lookup throws inside GetOrAdd, so nothing is cached and the next call searches
        // again.
        throw new InvalidOperationException($"{viewType.Name} declares no ViewModel. Add a typed ViewModel property, for example: public {viewType.Name}VM? ViewModel => ( {viewType.Name}VM? )... ( see {baseType.Name} ).");
    }
}
