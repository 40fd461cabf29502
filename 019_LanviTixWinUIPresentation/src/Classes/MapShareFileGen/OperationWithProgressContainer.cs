/*
 * Holds the current transcode operation with progress and raises OperationWithProgressChanged with
 * the new operation whenever it is replaced, so listeners can follow the latest operation.
 */
using LanviTix.WinUI.Presentation.Interfaces.MapShareFileGen;
using Windows.Foundation;
using Windows.Media.Transcoding;

namespace LanviTix.WinUI.Presentation.Classes.MapShareFileGen
{
    public class OperationWithProgressContainer : IOperationWithProgressContainer
    {

        private IAsyncOperationWithProgress<TranscodeFailureReason, double> operationWithProgress;
        public IAsyncOperationWithProgress<TranscodeFailureReason, double> OperationWithProgress
        {
            get => operationWithProgress;
            set
            {
                // Reference comparison: assigning the same operation again raises no event, while
                // assigning null after an operation raises it with null.
                if (operationWithProgress != value)
                {
                    operationWithProgress = value;
                    OperationWithProgressChanged?.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Indicates that the operation with progress has been replaced, there should be no need to unsubscribe      
        /// </summary>
        public event TypedEventHandler<IOperationWithProgressContainer, IAsyncOperationWithProgress<TranscodeFailureReason, double>> OperationWithProgressChanged;
    }
}
