namespace LanviTix.WinUI.Presentation.Services;

/// <summary>
/// The video view counter (VideoCountsManager): it works from its constructor on, listening to played videos,
/// so the start-up only has it built once.
/// </summary>
public interface IVideoCountsManager
{
}
