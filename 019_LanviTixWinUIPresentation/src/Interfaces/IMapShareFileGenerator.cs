/*
 * Contract for a service that keeps a set of map image generators and turns them into shareable
 * files. It can produce a transcoded animation or a still picture as a StorageFile. Results arrive
 * through the callback, failures through exceptionAction, and the returned bool or tuple says
 * whether work started. The Maps variants also take an isLandscape flag.
 */
using Windows.Foundation;
using Windows.Media.Transcoding;
using Windows.Storage;
using LanviTix.WinUI.Presentation.Interfaces.MapShareFileGen;
using TectonicWinUI.Interfaces;

namespace LanviTix.WinUI.Presentation.Interfaces;

public interface IMapShareFileGenerator
{
	/// <summary>
	/// Current generators; Add and Remove change this set and raise the matching events below.
	/// </summary>
	IEnumerable<IMapImageGenerator> MapList { get; }
	void AddMapImageGenerator(IMapImageGenerator mapImageGenerator);
	void RemoveMapImageGenerator(IMapImageGenerator mapImageGenerator);

	(bool OperationStarted, IOperationWithProgressContainer? Container) GenerateMapAnimationFile(
		Action<string, IAsyncOperationWithProgress<TranscodeFailureReason, double>,
			AsyncStatus> callback, Action<Exception> exceptionAction, bool useIsTectonicLoadedProp);

	(bool OperationStarted, IOperationWithProgressContainer? Container) GenerateMapsAnimationFile(
		Action<string, IAsyncOperationWithProgress<TranscodeFailureReason, double>,
			AsyncStatus> callback, Action<Exception> exceptionAction, bool useIsTectonicLoadedProp, bool isLandscape);

	bool GenerateMapPictureFile(Action<StorageFile?> callback, Action<Exception> exceptionAction);
	bool GenerateMapsPictureFile(Action<StorageFile?> callback, Action<Exception> exceptionAction, bool isLandscape);

	/// <summary>
	/// Raised when a generator is added or removed, so listeners can keep in step with MapList.
	/// </summary>
	event Action<IMapImageGenerator> MapImageGeneratorAdded;
	event Action<IMapImageGenerator> MapImageGeneratorRemoved;
}
