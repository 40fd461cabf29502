using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Blade;

namespace LanviTix.WinUI.Presentation.Services;

/// <summary>
/// Cache for the blade content controls: one instance per content type,
/// moved between <c>UserControl</c> hosts on demand.
///
/// <see cref="Preload{TContent}"/> enqueues a low-priority DispatcherQueue
/// item that creates the content control ahead of time, so a later
/// <see cref="Acquire{TContent}"/> only attaches the existing instance.
///
/// Detach routing: a content control is removed from its current parent
/// host before it is attached to a new one. The side-table
/// <c>_lastHosts</c> is a fallback for the case where the parent is not
/// the last host that held the content.
/// </summary>
public sealed class BladeContentCache : IBladeContentCache
{
    private readonly IWinUISyncProvider _winUISyncProvider;
    private readonly ILanviTixLogger _logger;
    private readonly Dictionary<Type, FrameworkElement> _contents = [];
    private readonly Dictionary<Type, WeakReference<UserControl>> _lastHosts = [];

    public BladeContentCache(
        IWinUISyncProvider winUISyncProvider,
        ILanviTixLogger logger)
    {
        _winUISyncProvider = winUISyncProvider;
        _logger = logger;
    }

    /// <summary>
    /// Returns the single cached instance for TContent, attaching it to host; a second call with
    /// the same host is a no-op because the content is already there.
    /// </summary>
    public TContent Acquire<TContent>(UserControl host)
        where TContent : FrameworkElement, new()
    {
        ArgumentNullException.ThrowIfNull(host);

        TContent content = GetOrCreate<TContent>();

        if (ReferenceEquals(host.Content, content))
            return content;

        // Detach must run before the assignment: a WinUI element can have only one parent, so
        // assigning content still held by another host would fail.
        Detach(content, host);
        host.Content = content;
        // Weak reference so the cache never keeps a closed host alive just to remember it.
        _lastHosts[typeof(TContent)] = new WeakReference<UserControl>(host);
        return content;
    }

    /// <summary>
    /// Clears the host only when it holds one of the cached instances; a null host or foreign
    /// content is left untouched, and the instance stays cached for reuse.
    /// </summary>
    public void Release(UserControl host)
    {
        if (host?.Content is FrameworkElement current
            && _contents.TryGetValue(current.GetType(), out FrameworkElement? cached)
            && ReferenceEquals(current, cached))
        {
            host.Content = null;
        }
    }

    public void Preload<TContent>()
        where TContent : FrameworkElement, new()
    {
        // Skips queuing when the instance already exists; an item already queued but not yet run
        // is not tracked, so a duplicate preload still reaches GetOrCreate, which returns the
        // existing one.
        if (_contents.ContainsKey(typeof(TContent)))
            return;

        _winUISyncProvider.Queue.TryEnqueue(
            DispatcherQueuePriority.Low,
            () =>
            {
                // Runs on the dispatcher with no caller to rethrow to, so a failing constructor is
                // only logged and Acquire will try again later.
                try
                {
                    GetOrCreate<TContent>();
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "[BladeContentCache] Preload of {Content} failed",
                         typeof(TContent).Name);
                }
            });
    }

    private TContent GetOrCreate<TContent>()
        where TContent : FrameworkElement, new()
    {
        if (_contents.TryGetValue(typeof(TContent), out FrameworkElement? existing))
            return (TContent)existing;

        TContent content = new();
        _contents[typeof(TContent)] = content;
        return content;
    }

    /// <summary>
    /// Prefers the live Parent; the last-host table covers content whose Parent is not a
    /// UserControl still holding it. Either branch only clears a host other than newHost that still
    /// points at this content.
    /// </summary>
    private void Detach(FrameworkElement content, UserControl newHost)
    {
        if (content.Parent is UserControl parentHost
            && !ReferenceEquals(parentHost, newHost)
            && ReferenceEquals(parentHost.Content, content))
        {
            parentHost.Content = null;
            return;
        }

        if (_lastHosts.TryGetValue(content.GetType(), out WeakReference<UserControl>? weakRef)
            && weakRef.TryGetTarget(out UserControl? host)
            && !ReferenceEquals(host, newHost)
            && ReferenceEquals(host.Content, content))
        {
            host.Content = null;
        }
    }
}
