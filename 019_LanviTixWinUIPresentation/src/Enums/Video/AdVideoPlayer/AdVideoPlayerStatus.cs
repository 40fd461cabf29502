/*
 * Status values of the ad video player: readiness, SDK not loaded, ad request and playback stages,
 * errors, finish reasons and clicks.
 */
namespace LanviTix.WinUI.Presentation.Enums.Video.AdVideoPlayer;

public enum AdVideoPlayerStatus
{
	Unknown,
	Ready,
	GoogleImaSdkNotLoaded,
	RequestingAd,
	AdRequested,
	AdLoaded,
	AdStarted,
	AdPaused,
	AdResumeRequested,
	AdResumed,
	AdSkipped,
	AdCompleted,
	AllAdsCompleted,
	AdError,
	ContentPauseRequested,
	ContentResumeRequested,
	AdFinished,
	AdFinishedAfterAllAdsCompleted,
	AdFinishedAfterError,
	AdFinishedAfterContentResumeRequested,
	AdClicked,
	AdVideoClicked
}
