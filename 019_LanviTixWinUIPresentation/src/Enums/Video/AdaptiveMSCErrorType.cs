/*
 * Error category: none, a streaming or server issue, or an unsupported format or encoding.
 */
namespace LanviTix.WinUI.Presentation.Enums.Video;

public enum AdaptiveMSCErrorType
{
	None,
	StreamingOrServerIssue,
	UnsupportedFormatOrEncodeIssue
}
