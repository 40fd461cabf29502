namespace LanviTix.WinUI.Core.Interfaces.PageNavigation;
/// <summary>
/// Interface will be used only at XAML pages
/// </summary>
public interface IView<TViewModel>
    : IResourceContainer
{
    /// <summary>
    /// The view model is settable so a view can be bound to its model after construction.
    /// </summary>
    TViewModel ViewModel { get; set; }
}
