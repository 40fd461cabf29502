// Stand-in for the unserved CommunityToolkit.WinUI.Animations package: awaiting a storyboard (BeginAsync).
using Microsoft.UI.Xaml.Media.Animation;

namespace CommunityToolkit.WinUI.Animations;

public static class StoryboardExtensions
{
    /// <summary>Starts the storyboard; the task completes when it raises Completed.</summary>
    public static Task BeginAsync(this Storyboard storyboard)
    {
        var completion = new TaskCompletionSource<object?>();
        void OnCompleted(object? sender, object e)
        {
            storyboard.Completed -= OnCompleted;
            completion.TrySetResult(null);
        }
        storyboard.Completed += OnCompleted;
        storyboard.Begin();
        return completion.Task;
    }
}
