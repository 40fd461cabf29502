/*
 * Declares navigation keyed by view-model type, with an optional Action on that view model, plus
 * back navigation, content and splash.
 */
namespace LanviTix.WinUI.Core.Interfaces.PageNavigation;

public interface IMVVMNavigator
{
    void NavigateByViewModel<TViewModel>();

    void NavigateByViewModel<TViewModel>(Action<TViewModel> executer);

    void GoBack();

    bool CanGoBack();

    bool Contains<TViewModel>();

    object Content { get; }

    void LoadSplash();
}
