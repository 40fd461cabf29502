/*
 * Declares general play, plus reading a player's state as a MediaPlayerInfo and applying one back.
 */
using LanviTix.WinUI.Presentation.Classes.Video;

namespace LanviTix.WinUI.Core.Interfaces.Presentation;

public interface IVideoPlayable
{
    void ExecuteGeneralPlay();

    MediaPlayerInfo GetMediaPlayerInfo();

    void SetByMediaPlayerInfo(MediaPlayerInfo mediaPlayerInfo);
}
