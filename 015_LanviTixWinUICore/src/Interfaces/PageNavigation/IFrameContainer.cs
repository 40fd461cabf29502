/*
 * Declares a page frame that can navigate to a page type, given as a Type or a generic argument,
 * with or without a parameter. It has separate variants named for clearing the back stack and for
 * navigating only to a different page, and each navigation returns a bool. It also declares back
 * navigation, back-stack clearing and popping, splash loading, and an event for each of these
 * changes.
 */
namespace LanviTix.WinUI.Core.Interfaces.PageNavigation;

public interface IFrameContainer
{
    bool CanGoBack { get; }

    void GoBack();

    bool Navigate(Type sourcePageType);

    bool Navigate(Type sourcePageType, object parameter);

    bool Navigate<T>();

    bool Navigate<T>(object parameter);

    bool NavigateClearBackStack<T>();

    bool NavigateClearBackStack<T>(object parameter);

    bool NavigateClearBackStack(Type sourcePageType);

    bool NavigateClearBackStack(Type sourcePageType, object parameter);

    bool NavigateWhenDifferent<T>();

    bool NavigateWhenDifferent<T>(object parameter);

    bool NavigateWhenDifferent(Type sourcePageType);

    bool NavigateWhenDifferent(Type sourcePageType, object parameter);

    void ClearBackStack();

    object Content { get; }

    event EventHandler Navigated;

    event EventHandler ClearBackStackEvent;

    void LoadSplash();

    Type PopBackStack();

    event EventHandler PopBackStackEvent;
    event EventHandler GoBackEvent;
    event EventHandler GoingBackEvent;
}
