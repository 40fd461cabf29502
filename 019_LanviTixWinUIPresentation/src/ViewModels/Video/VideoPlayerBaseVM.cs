using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Video;

/// <summary>
/// Base of the in-app and web video players: every play is announced (view counting, the portal's
/// last played player), and within a group only the player that played last keeps playing.
/// </summary>
public abstract class VideoPlayerBaseVM : ReactiveObject
{
    /// <summary>The player that played last in each group.</summary>
    public static Dictionary<string, VideoPlayerBaseVM> GroupDictionary { get; } = new();

    /// <summary>Raised for every player that starts playing.</summary>
    public static event VideoPlayerBaseEventHandler VideoPlayerBasePlayed;

    /// <summary>Raised when this player starts playing.</summary>
    public event VideoPlayerBaseEventHandler VideoPlayerPlayed;

    /// <summary>Players sharing a group play one at a time.</summary>
    public string Group { get; set => this.RaiseAndSetIfChanged(ref field, value); } = string.Empty;

    /// <summary>Shows the thumbnail and play icon again.</summary>
    public abstract void GotoInitialState();

    protected void OnVideoPlayerPlayed()
    {
        if (GroupDictionary.TryGetValue(Group, out var previous) && previous != this)
            previous.GotoInitialState();
        GroupDictionary[Group] = this;
        VideoPlayerPlayed?.Invoke(this);
        VideoPlayerBasePlayed?.Invoke(this);
    }
}
