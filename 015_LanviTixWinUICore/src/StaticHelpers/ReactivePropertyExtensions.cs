/*
 * Extends ReactiveUI objects with a setter that, when the new value differs, stores it and raises
 * changing and changed notifications for the property, then a changed notification for each extra
 * name given.
 */
using System.Runtime.CompilerServices;
using ReactiveUI;

namespace LanviTix.WinUI.Core.StaticHelpers;

public static class ReactivePropertyExtensions
{
    public static TRet RaiseAndSetIfChangedAlso<TObj, TRet>(this TObj source, ref TRet backingField,
                                                       TRet newValue, string[] alsoNotify, [CallerMemberName] string propertyName = null) where TObj : ReactiveUI.IReactiveObject
    {
        ArgumentNullException.ThrowIfNull(propertyName);
        // An equal value returns early, so nothing is raised for either list.
        if (EqualityComparer<TRet>.Default.Equals(backingField, newValue))
            return newValue;

        source.RaisePropertyChanging(propertyName);
        backingField = newValue;
        source.RaisePropertyChanged(propertyName);
        // Extra names get only a changed notification, raised after the property's own.
        foreach (var item in alsoNotify)
            source.RaisePropertyChanged(item);

        return newValue;
    }
}
