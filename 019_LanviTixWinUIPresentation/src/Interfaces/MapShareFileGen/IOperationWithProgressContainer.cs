using Windows.Foundation;
using Windows.Media.Transcoding;

namespace LanviTix.WinUI.Presentation.Interfaces.MapShareFileGen;

/// <summary>
/// Holds a possibly null transcoding operation with progress, and raises
/// OperationWithProgressChanged with itself and the new operation when that operation is replaced.
/// </summary>
public interface IOperationWithProgressContainer
{
	IAsyncOperationWithProgress<TranscodeFailureReason, double>? OperationWithProgress { get; set; }

	event TypedEventHandler<IOperationWithProgressContainer, IAsyncOperationWithProgress<TranscodeFailureReason, double>?>
		OperationWithProgressChanged;
}
