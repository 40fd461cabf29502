/*
 * Carries a blade section, the page type to navigate to and an optional parameter as one immutable
 * message.
 */
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Presentation.Enums.Blade;

namespace LanviTix.WinUI.Presentation.Classes.Blade.Messages;

public class BladeNavigationMessage
{
    public BladeNavigationMessage(BladeSectionType type, Type navigateToPage, object? parameter = null)
    {
        Type = type;
        NavigateToPage = navigateToPage;
        Parameter = parameter;
    }

    public BladeSectionType Type { get; }

    public Type NavigateToPage { get; }

    public object? Parameter { get; }

    /// <summary>
    /// Takes the page type from T, whose Page constraint is checked at compile time, while the
    /// constructor accepts any Type.
    /// </summary>
    public static BladeNavigationMessage Create<T>(BladeSectionType type, object? parameter = null)
        where T : Page =>
        new(type, typeof(T), parameter);
}
