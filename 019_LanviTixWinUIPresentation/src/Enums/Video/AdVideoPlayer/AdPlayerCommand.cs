/*
 * Commands sent to the ad video player: request a new ad, or resume one.
 */
namespace LanviTix.WinUI.Presentation.Enums.Video.AdVideoPlayer;

public enum AdPlayerCommand
{
	RequestAd,
	ResumeAd
}
