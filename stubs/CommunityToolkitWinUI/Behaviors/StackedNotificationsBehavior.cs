// Stand-in for the unserved CommunityToolkit.WinUI.Behaviors package: StackedNotificationsBehavior, attached to an
// InfoBar through Interaction.Behaviors. Show puts a notification on top of the stack and shows it in the InfoBar;
// closing it (close button, or its Duration running out) removes it and shows the one below, until none is left.
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Xaml.Interactivity;

namespace CommunityToolkit.WinUI.Behaviors;

public class Notification
{
    public string? Title { get; set; }
    public string? Message { get; set; }
    public InfoBarSeverity Severity { get; set; } = InfoBarSeverity.Informational;
    /// <summary>Null: shown until closed.</summary>
    public TimeSpan? Duration { get; set; }
}

public class StackedNotificationsBehavior : DependencyObject, IBehavior
{
    readonly List<Notification> stack = new();
    DispatcherQueueTimer? timer;

    public DependencyObject? AssociatedObject { get; private set; }

    InfoBar? InfoBar => AssociatedObject as InfoBar;

    public void Attach(DependencyObject associatedObject)
    {
        if (ReferenceEquals(AssociatedObject, associatedObject)) return;
        Detach();
        AssociatedObject = associatedObject;
        if (InfoBar is { } bar)
        {
            bar.Closed += OnClosed;
            timer = bar.DispatcherQueue.CreateTimer();
            timer.IsRepeating = false;
            timer.Tick += OnTimerTick;
        }
        ShowTop();
    }

    public void Detach()
    {
        if (InfoBar is { } bar) bar.Closed -= OnClosed;
        if (timer is not null)
        {
            timer.Stop();
            timer.Tick -= OnTimerTick;
            timer = null;
        }
        AssociatedObject = null;
    }

    /// <param name="duration">Milliseconds; 0 shows it until closed.</param>
    public Notification Show(string message, int duration = 0) =>
        Show(new Notification { Message = message, Duration = duration > 0 ? TimeSpan.FromMilliseconds(duration) : null });

    public Notification Show(Notification notification)
    {
        stack.Remove(notification);
        stack.Add(notification);
        ShowTop();
        return notification;
    }

    public void Remove(Notification notification)
    {
        if (stack.Remove(notification)) ShowTop();
    }

    void OnClosed(InfoBar sender, InfoBarClosedEventArgs args)
    {
        if (args.Reason != InfoBarCloseReason.CloseButton || stack.Count == 0) return;
        stack.RemoveAt(stack.Count - 1);
        ShowTop();
    }

    void OnTimerTick(DispatcherQueueTimer sender, object args)
    {
        if (stack.Count > 0) stack.RemoveAt(stack.Count - 1);
        ShowTop();
    }

    void ShowTop()
    {
        timer?.Stop();
        if (InfoBar is not { } bar) return;
        if (stack.Count == 0)
        {
            bar.IsOpen = false;
            return;
        }
        var top = stack[^1];
        bar.Title = top.Title ?? string.Empty;
        bar.Message = top.Message ?? string.Empty;
        bar.Severity = top.Severity;
        bar.IsOpen = true;
        if (top.Duration is { } duration && timer is not null)
        {
            timer.Interval = duration;
            timer.Start();
        }
    }
}
