/*
 * A reactive holder pairing a VideoEntry with a logger, a user-agent string, a chat flag and a tap
 * command; only VideoEntry raises change notifications, so replacing it updates bindings.
 */
using ReactiveUI;

namespace LanviTix.WinUI.Core.Models.Video;

public class VideoEntryContainer : ReactiveUI.ReactiveObject
{
    private VideoEntry _VideoEntry;

    public VideoEntry VideoEntry
    {
        get => _VideoEntry;
        set => this.RaiseAndSetIfChanged(ref _VideoEntry, value);
    }

    public LanviTix.WinUI.Core.Interfaces.ILanviTixLogger Logger { get; set; } = default!;

    public string UserAgent { get; set; }

    public bool IsLiveVideoChatActivated { get; set; }

    public System.Windows.Input.ICommand PosterTapCommand { get; set; }
}
