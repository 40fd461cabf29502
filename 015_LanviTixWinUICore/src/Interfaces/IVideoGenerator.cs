/*
 * Builds a video from image frames, given either as file paths or as SoftwareBitmap arrays, with
 * each frame lasting frameDuration. Both return a task that yields a Windows async operation,
 * which reports progress as a double and completes with a TranscodeFailureReason.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Windows.Media.Transcoding;

namespace LanviTix.WinUI.Core.Interfaces;

public interface IVideoGenerator
{
	Task<IAsyncOperationWithProgress<TranscodeFailureReason, double>> GenerateVideoFromImagesAsync(List<string> imagePaths, string outputFilePath, TimeSpan frameDuration, int? width = null, int? height = null);

	/// <summary>
	/// Unlike the path form, this one has no width or height options; instead it takes a callback
	/// that receives the output name, the operation and its AsyncStatus.
	/// </summary>
	Task<IAsyncOperationWithProgress<TranscodeFailureReason, double>> GenerateVideoFromImagesAsync(SoftwareBitmap[] bitmaps, string animationOutFileName, TimeSpan frameDuration, Action<string, IAsyncOperationWithProgress<TranscodeFailureReason, double>, AsyncStatus> callback);
}
