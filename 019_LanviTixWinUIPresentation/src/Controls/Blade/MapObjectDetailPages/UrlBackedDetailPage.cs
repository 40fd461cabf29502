namespace LanviTix.WinUI.Presentation.Controls.Blade.MapObjectDetailPages;

/// <summary>
/// Base for map object detail pages whose body is a single URL.
/// </summary>
public abstract class UrlBackedDetailPage : MapObjectDetailPage
{
    /// <summary>
    /// Derived pages construct through this; it adds no state of its own.
    /// </summary>
    protected UrlBackedDetailPage()
    {
    }
}
