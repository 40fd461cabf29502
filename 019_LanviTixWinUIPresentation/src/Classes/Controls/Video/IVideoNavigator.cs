/*
 * Contract for anything that can switch playback to the video at a given URL.
 */
namespace LanviTix.WinUI.Presentation.Classes.Controls.Video;

public interface IVideoNavigator
{
	public void GotoVideo(string videoUrl);
}
